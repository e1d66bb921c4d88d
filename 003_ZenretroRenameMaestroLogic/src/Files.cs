using System.Collections.Generic;
using System;

namespace Zenretro.RenameMaestro.Logic
{
  /// <summary>
  /// Holds the original and changed file lists side by side, kept at the same index.
  /// </summary>
  public class Files
  {
    #region constructors
    internal Files(){}
    #endregion

    #region public variables
    public int Count
    { get { return originalFiles.Count; } }

    public List<FileInformation> OriginalFiles
    {
      get { return originalFiles; }
      set { originalFiles = value; }
    }

    public List<FileInformation> CurrentFiles
    {
      get { return currentFiles; }
      set { currentFiles = value; }
    }
    #endregion

    #region public methods
    /// <summary>
    /// Returns false for a path already in the list; the same object goes into both lists until an
    /// action replaces it.
    /// </summary>
    public bool Add(string filePath)
    {
      if (Exists(filePath))
        return false;
      FileInformation fileInfo = new FileInformation(filePath);
      originalFiles.Add(fileInfo);
      currentFiles.Add(fileInfo);
      return true;
    }

    public bool Add(FileInformation fileInfo)
    {
      if (Exists(fileInfo))
        return false;
      originalFiles.Add(fileInfo);
      currentFiles.Add(fileInfo);
      return true;
    }

    /// <summary>
    /// Removes from both lists so indexes stay aligned; an out-of-range index is ignored.
    /// </summary>
    public void RemoveAt(int index)
    {
      try
      {
        currentFiles.RemoveAt(index);
        originalFiles.RemoveAt(index);
      }
      catch (Exception)
      {}
    }

    public void ClearAll()
    {
      currentFiles.Clear();
      originalFiles.Clear();
    }

    public override string ToString()
    {
      return "Original Files: " + originalFiles.Count + ", Current Files: " + currentFiles.Count;
    }
    #endregion

    #region private _methods_
    /// <summary>
    /// Duplicates are checked against original full names only, by exact case-sensitive match.
    /// </summary>
    private bool Exists(string filePath)
    {
      foreach (FileInformation fileInfo in originalFiles)
        if (fileInfo.FullName == filePath)
          return true;
      return false;
    }

    private bool Exists(FileInformation fileInfo)
    {
      foreach (FileInformation fileIn in originalFiles)
        if (fileIn.FullName == fileInfo.FullName)
          return true;
      return false;
    }
    #endregion

    #region private variables
    internal List<FileInformation> originalFiles = new List<FileInformation>(); //contains original data
    internal List<FileInformation> currentFiles = new List<FileInformation>();  //contains changed data
    #endregion
  }
}
