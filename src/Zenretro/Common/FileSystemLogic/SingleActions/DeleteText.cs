/*
 * Deletes "Wh*" characters from each base name or extension at the place set by the position code,
 * editing the given list in place.
 */
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  class DeleteText : ActionOnFileNameBase
  {
    internal DeleteText(List<FileInformation> fileInfo)
      : base(fileInfo)
    {}

    protected override List<string> DoActionOnFileSection(List<string> fileSections)
    {
      string s;
      // "Wh*" must be present, since casting a null result throws.
      int len = (int)GetSectionAsInt("Wh*");
      switch (GetStartingCode())
      {
        case "E":
          for (int i = 0; i < fileSections.Count; i++)
          {
            s = fileSections[i];
            // Removes len characters from the end; a shorter section becomes empty, a missing one
            // stays missing.
            if (string.IsNullOrEmpty(s) || s.Length < len)
              fileSections[i] = s == null ? null : "";
            else
              fileSections[i] = s.Substring(0, s.Length - len);
          }
          break;
        case "M":
          int satPosM = GetStartingPos();
          for (int i = 0; i < fileSections.Count; i++)
          {
            s = fileSections[i];
            // Sections shorter than the position stay unchanged. Otherwise len characters are
            // removed starting position characters from the end: "abcdef", position 3, len 2 gives
            // "abcf". When len reaches the end, everything from there is removed.
            if(string.IsNullOrEmpty(s) || s.Length < satPosM)
            {}
            else
              if(satPosM <= len)
                fileSections[i] = s.Substring(0, s.Length - satPosM);
              else
                fileSections[i] = s.Substring(0, s.Length - satPosM) + s.Substring(s.Length - satPosM + len);
          }
          break;
        case "B":
          for (int i = 0; i < fileSections.Count; i++)
          {
            s = fileSections[i];
            // Removes len characters from the start; a missing section stays missing.
            if (string.IsNullOrEmpty(s) || s.Length <= len)
              fileSections[i] = s == null ? null : "";
            else
              fileSections[i] = s.Substring(len);
          }

          break;
        case "P":
          int satPosP = GetStartingPos();
          for (int i = 0; i < fileSections.Count; i++)
          {
            s = fileSections[i];
            // Sections shorter than the position stay unchanged; "abcdef", position 2, len 2 gives
            // "abef", and a span passing the end keeps only the first position characters.
            if(string.IsNullOrEmpty(s) || s.Length < satPosP)
            {}
            else
            if (s.Length - satPosP <= len)
              fileSections[i] = s.Substring(0, satPosP);
            else
              fileSections[i] = s.Substring(0, satPosP) + s.Substring(satPosP+len);
          }
          break;
      }
      return fileSections;
    }
  }
}
