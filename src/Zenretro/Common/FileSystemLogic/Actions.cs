/*
 * Holds an ordered list of action strings that can be loaded from a text file with one action per
 * line, edited by index, and turned back into newline-joined text. Load replaces the whole list
 * only when the file exists, so a missing file leaves the current actions as they were.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic
{
  public class Actions : IEnumerable
  {
    #region variables
    #region private
    private List<string> actions = new List<string>();
    #endregion
    #endregion

    #region constructors
    internal Actions(){}
    #endregion

    #region public variables
    public string this[int index]
    {
      get { return actions[index]; }
      set { actions[index] = value; }
    }

    public int Count
    { get { return actions.Count; } }
    #endregion

    //gives use of foreach loop
    public IEnumerator GetEnumerator()
    {
      foreach (string action in actions)
        yield return action;
    }

    #region public methods
    public void Load(string actionsFile)
    {
      // Splitting on '\n' alone drops empty entries between consecutive newlines, but any '\r'
      // before a newline stays on the action text.
      if (File.Exists(actionsFile))
        using (StreamReader sr = File.OpenText(actionsFile))
          actions = new List<string>(sr.ReadToEnd().Split(new char[] {'\n'}, StringSplitOptions.RemoveEmptyEntries));
    }

    public void Add(string action)
    {
      // Whitespace-only text is ignored; other text is stored with surrounding newlines and
      // whitespace removed.
      if (action.Trim().Length > 0)
        actions.Add(action.Trim(new char[]{'\n'}).Trim());
    }

    public void RemoveAt(int index)
    {
      actions.RemoveAt(index);
    }

    public void Clear()
    {
      actions = new List<string>();
    }

    /// <summary>
    /// Each action is followed by '\n', so the output ends with a newline and Load splits it back
    /// into the same entries.
    /// </summary>
    public override string ToString()
    {
      StringBuilder result = new StringBuilder();
      foreach (string action in actions)
        result.Append(action + "\n");
      return result.ToString();
    }
    #endregion
  }
}
