/*
 * Base for actions that read their settings from one action string made of fields, each starting
 * with the marker "&%:$" plus a key such as "Wh*" and running to the next marker. Typed getters
 * convert a field and return null when it is missing or empty. The "spl*" field holds a one-letter
 * code for where an edit applies (end E, a distance from the end M, beginning B, a distance from
 * the start P) followed by that distance, and the insert and integrate helpers apply per-file text
 * at that place. act must be set before any getter runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  abstract class ActionBase
  {
    protected string act;
    /// <summary>
    /// en-GB, without user overrides, so dates are read day-first whatever the machine's culture.
    /// </summary>
    internal static readonly CultureInfo ukCulture = new CultureInfo("en-GB", false);

    internal string GetSection(string sectionStart)
    {
      try
      { //inclusive beginning "&%:$" & exclusive ending "&%:$"
        int start = act.IndexOf("&%:$" + sectionStart);
        if (start < 0)
          throw new Exception();
        // Skips past marker and key; e.g. "&%:$Wh*3&%:$" with key "Wh*" gives "3". A missing key
        // or closing marker makes Substring throw, which the catch turns into null.
        start = start + sectionStart.Length + @"&%:$".Length;
        return act.Substring(start, act.IndexOf("&%:$", start) - start);
      }
      catch
      { return null; }
    }

    internal int? GetSectionAsInt(string sectionStart)
    {
      string text = GetSection(sectionStart);
      // Text that is not a number throws from Convert instead of returning null.
      if (string.IsNullOrEmpty(text))
        return null;
      else
        return Convert.ToInt32(text);
    }

    internal long? GetSectionAsInt64(string sectionStart)
    {
      string text = GetSection(sectionStart);
      if (string.IsNullOrEmpty(text))
        return null;
      else
        return Convert.ToInt64(text);
    }

    internal bool? GetSectionAsBool(string sectionStart)
    {
      string text = GetSection(sectionStart);
      if (string.IsNullOrEmpty(text))
        return null;
      // Any text other than "0" counts as true.
      return text != "0";
    }

    internal DateTime? GetSectionAsDateTime(string sectionStart)
    {
      string text = GetSection(sectionStart);
      if (string.IsNullOrEmpty(text))
        return null;
      else
        return Convert.ToDateTime(text, ukCulture);
    }

    internal int GetStartingPos()
    {
      // The distance starts one character after the code letter; e.g. "&%:$spl*M3&%:$" gives code
      // "M" and position 3.
      int start = act.IndexOf("&%:$spl*") + 5 + @"&%:$".Length;
      return Convert.ToInt32(act.Substring(start, act.IndexOf("&%:$", start) - start));
    }

    internal string GetStartingCode()
    {
      return act.Substring(act.IndexOf("&%:$spl*") + 4 + @"&%:$".Length, 1);
    }

    internal static string InsertAtEndMinus(string fileSection, int position, string insertText) //position is from back
    {
      // Inserts position characters before the end: "abcde", 2, "X" gives "abcXde"; a section
      // shorter than position gets the text at the front.
      int initLen = fileSection.Length;
      if (fileSection.Length < position)
        fileSection = insertText + fileSection;
      else
        fileSection = fileSection.Substring(0, initLen - position) + insertText + fileSection.Substring(initLen - position);
      return fileSection;
    }

    internal static string InsertAtStartPlus(string fileSection, int position, string insertText) //position is from start
    {
      // "abcde", 2, "X" gives "abXcde"; a section shorter than position gets the text at the end.
      if (fileSection.Length < position)
        fileSection = fileSection + insertText;
      else
        fileSection = fileSection.Substring(0, position) + insertText + fileSection.Substring(position);
      return fileSection;
    }

    internal void InsertVariousText(List<string> fileSection, List<string> toInsert)
    {//fileSection.Count == toInsert.Count
      // Both lists must have the same length and are matched by index; a null insert text makes
      // that section null too, and an unknown code leaves the list unchanged.
      switch (GetStartingCode())
      {
        case "E":
          for (int i = 0; i < fileSection.Count; i++)
            if(toInsert[i] == null)
              fileSection[i] = null;
            else
              fileSection[i] += toInsert[i];
          break;
        case "M":
          int satPosM = GetStartingPos();
          for (int i = 0; i < fileSection.Count; i++)
            if (toInsert[i] == null)
              fileSection[i] = null;
            else
              fileSection[i] = InsertAtEndMinus(fileSection[i], satPosM, toInsert[i]);
          break;
        case "B":
          for (int i = 0; i < fileSection.Count; i++)
            if (toInsert[i] == null)
              fileSection[i] = null;
            else
              fileSection[i] = toInsert[i] + fileSection[i];
          break;
        case "P":
          int satPosP = GetStartingPos();
          for (int i = 0; i < fileSection.Count; i++)
            if (toInsert[i] == null)
              fileSection[i] = null;
            else
              fileSection[i] = InsertAtStartPlus(fileSection[i], satPosP, toInsert[i]);
          break;
        default:
          return;
      }
    }

    #region integrate sections in fileSections
    /// <summary>
    /// Builds a new list where len ("Wh*", which must be present) characters of each section are
    /// overwritten by the characters at the same place in the matching new section. Codes other
    /// than M, B and P add nothing, so the result is then empty.
    /// </summary>
    protected List<string> IntegrateSections(List<string> fileSections, List<string> newSections)
    {
      List<string> result = new List<string>(fileSections.Count);
      int len = (int)GetSectionAsInt("Wh*");
      switch (GetStartingCode())
      {
        case "M":
          int satPosM = GetStartingPos();
          for (int i = 0; i < fileSections.Count; i++)
            if (newSections[i] == null)
              result.Add(null);
            else
              result.Add(IntegrateAtEndMinus(fileSections[i], satPosM, len, newSections[i]));
          break;
        case "B":
          for (int i = 0; i < fileSections.Count; i++)
            if (newSections[i] == null)
              result.Add(null);
            else
              result.Add(IntegrateAtStart(fileSections[i], len, newSections[i]));
          break;
        case "P":
          int satPosP = GetStartingPos();
          for (int i = 0; i < fileSections.Count; i++)
            if (newSections[i] == null)
              result.Add(null);
            else
              result.Add(IntegrateAtStartPlus(fileSections[i], satPosP, len, newSections[i]));
          break;
      }
      return result;
    }

    protected static string IntegrateAtEndMinus(string oldSection, int position, int len, string newSection)
    { //position is from back
      // Caps len at position so the replaced span never passes the end; old "abcdef", position 4,
      // len 2, new "ABCDEF" gives "abCDef".
      if (position < len)
        len = position;

      // A section too short to reach the span is returned unchanged.
      if (oldSection.Length < position - len)
        return oldSection;

      // When the span starts before the section's start, only its part inside the section is taken
      // from newSection.
      if (oldSection.Length < position)
        return newSection.Substring(0, oldSection.Length - position + len) + oldSection.Substring(oldSection.Length - position + len);
      else
        return oldSection.Substring(0, oldSection.Length - position) + newSection.Substring(oldSection.Length - position, len) + oldSection.Substring(oldSection.Length - position + len);
    }

    protected static string IntegrateAtStart(string oldSection, int len, string newSection)
    {
      // A section no longer than len is replaced by the whole new section.
      if (oldSection.Length <= len)
        return newSection.Substring(0);
      int take = len;
      if (newSection.Length <= len)
        take = newSection.Length;
      // E.g. old "abcdef", len 2, new "XYZ" gives "XYcdef".
      return newSection.Substring(0, take) + (oldSection.Length <= len ? "" : oldSection.Substring(len));
    }

    protected static string IntegrateAtStartPlus(string oldSection, int position, int len, string newSection)
    { //position is from start
      // A section shorter than position is returned unchanged.
      if (oldSection.Length < position)
        return oldSection;

      // Old "abcdef", position 1, len 2, new "ABCDEF" gives "aBCdef"; when the span passes the
      // end, the rest comes from newSection.
      if (oldSection.Length < position + len)
        return oldSection.Substring(0, position) + newSection.Substring(position);
      else
        return oldSection.Substring(0, position) + newSection.Substring(position, len) + oldSection.Substring(position + len);
    }
    #endregion
  }
}
