/*
 * Inserts the fixed "Text*" value into each section at the place set by the position code.
 */
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  class InsertText : ActionOnFileNameBase
  {
    internal InsertText(List<FileInformation> fileInfo)
      : base(fileInfo)
    {}

    protected override List<string> DoActionOnFileSection(List<string> fileSections)
    {
      List<string> toInsert = new List<string>(fileSections.Count);
      string txt = GetSection("Text*");

      // Null sections, such as missing extensions, stay null and get no text.
      for (int i = 0; i < fileSections.Count; i++)
        if (fileSections[i] == null)
          toInsert.Add(null);
        else
          toInsert.Add(txt);

      InsertVariousText(fileSections, toInsert);
      return fileSections;
    }
  }
}
