using System;
using System.Collections.Generic;
using System.IO;
using Zenretro.Common.FileSystemLogic.MetaData;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  /// <summary>
  /// Inserts into each name the value of one metadata tag of that file ("Di*" directory, "Tg*"
  /// tag), joined to the name with the separator "Se*"; a date is written in the format "Fo*". A
  /// file without the tag keeps its name.
  /// </summary>
  internal class InsertFileInfo : ActionOnFileNameBase
  {
    /// <summary>
    /// Characters no name may hold, on this system or on Windows.
    /// </summary>
    private static readonly char[] InvalidInNames = (new string(Path.GetInvalidFileNameChars()) + "\\/:*?\"<>|").ToCharArray();

    internal InsertFileInfo(List<FileInformation> fileInfo) : base(fileInfo) { }

    protected override List<string> DoActionOnFileSection(List<string> fileSections)
    {
      List<string> toInsert = new List<string>(fileSections.Count);
      string directory = GetSection("Di*");
      string tag = GetSection("Tg*");
      string separator = GetSection("Se*") ?? "";
      string format = GetSection("Fo*");
      // At the start the separator follows the value; elsewhere it comes before it.
      bool separatorAfter = GetStartingCode() == "B" || GetStartingCode() == "P";

      for (int i = 0; i < fileSections.Count; i++)
      {
        if (fileSections[i] == null)
        {
          toInsert.Add(null);
          continue;
        }
        object value = MetaDataManager.GetValue(currentFileInfo[i], directory, tag);
        string text;
        try
        {
          text = value is DateTime ? ((DateTime)value).ToString(format) : Convert.ToString(value);
        }
        catch (FormatException)
        {
          text = "";
        }
        text = string.Concat(text.Split(InvalidInNames));
        toInsert.Add(text.Length == 0 ? "" : separatorAfter ? text + separator : separator + text);
      }

      InsertVariousText(fileSections, toInsert);
      return fileSections;
    }
  }
}
