/*
 * Inserts a letter sequence into each section, counting in letter digits from "Fr*" toward "To*"
 * by "Incr*", in the case set by "Case*".
 */
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  class InsertLetters : ActionOnFileNameBase
  {
    internal InsertLetters(List<FileInformation> fileInfo)
      : base(fileInfo)
    {}

    protected override List<string> DoActionOnFileSection(List<string> fileSections)
    {
      List<string> toInsert = new List<string>(fileSections.Count);
      string from = GetSection("Fr*");
      string to = GetSection("To*");
      bool up = GetSection("Case*") == "U";
      // A rule without a direction ("Incr*" empty) does not step.
      int ammount = GetSectionAsInt("Incr*") ?? 0;
      string tmp = from;

      // Equal ends put the same letters in every file.
      if(from == to)
      { //we don't increment
        for (int i = 0; i < fileSections.Count; i++)
          if (fileSections[i] == null)
            toInsert.Add(null);
          else
            toInsert.Add(from);
        InsertVariousText(fileSections, toInsert);
        return fileSections;
      }

      // Null sections do not use up a letter.
      for (int i = 0; i < fileSections.Count; i++)
        if (fileSections[i] == null)
          toInsert.Add(null);
        else
        {
          toInsert.Add(tmp);
          // E.g. from "Y" by 1 in upper case gives Y, Z, AA; only an exact match with "To*" stops
          // the count.
          tmp = Base26.ConvertToBase26(Base26.ConvertFromBase26(tmp) + ammount, up);
          // Reaching "To*" stops the sequence: the next file gets "To*" and later files get empty
          // text.
          if (tmp == to)
          {
            for (int j = i + 1; j < fileSections.Count; j++)
              if (fileSections[j] == null)
                toInsert.Add(null);
              else
              {
                toInsert.Add(tmp);
                tmp = "";
              }
            break;
          }
        }

      InsertVariousText(fileSections, toInsert);
      return fileSections;
    }
  }
}
