/*
 * Inserts a formatted date into each section at the place set by the position code. Without "To*"
 * every file gets the "Fr*" date. With "To*" the date steps per file by "IncDig*" units of the
 * kind in "IncTyp*".
 */
using System;
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  class InsertDatesTimes : ActionOnFileNameBase
  {
    internal InsertDatesTimes(List<FileInformation> fileInfo)
      : base(fileInfo)
    {}

    protected override List<string> DoActionOnFileSection(List<string> fileSections)
    {
      List<string> toInsert = new List<string>(fileSections.Count);
      // "Fr*" must be present, since casting a null date throws.
      DateTime fromT = (DateTime)GetSectionAsDateTime("Fr*");
      DateTime? toT = GetSectionAsDateTime("To*");
      string form = GetSection("Fo*"); //fo == Format
      if (toT == null)
      { //we don't increment
        for (int i = 0; i < fileSections.Count; i++)
          if (fileSections[i] == null)
            toInsert.Add(null);
          else 
            try
            { toInsert.Add(fromT.ToString(form)); }
            catch
            { toInsert.Add(""); }
        InsertVariousText(fileSections, toInsert);
        return fileSections;
      }

      int? typ = GetSectionAsInt("IncTyp*"); //incTyp == Increment Type
      int? amount = GetSectionAsInt("IncDig*");
      DateTime tmp = fromT;
      
      for (int i = 0; i < fileSections.Count; i++)
      {
        // Once the date passes "To*" in the stepping direction, later files get empty text; from 1
        // Jan to 3 Jan by one day gives 1, 2 and 3 Jan, then empty.
        if (tmp > toT && amount > 0 || tmp < toT && amount < 0)
        {//we hit limit
          for (; i < fileSections.Count; i++)
          if (fileSections[i] == null)
            toInsert.Add(null);
          else 
            toInsert.Add("");//begone with you
          break;
        }

        // Null sections do not use up a step, so only files that get a date advance it.
        if (fileSections[i] == null)
          toInsert.Add(null);
        else 
        {
          // A format the date cannot use gives empty text instead of failing.
          try
          { toInsert.Add(tmp.ToString(form)); }
          catch
          { toInsert.Add(""); }
          // Type 4 is weeks of seven days; an unknown type leaves the date fixed.
          switch (typ)
          {
            case 0: tmp = tmp.AddSeconds((int)amount); break;
            case 1: tmp = tmp.AddMinutes((int)amount); break;
            case 2: tmp = tmp.AddHours((int)amount); break;
            case 3: tmp = tmp.AddDays((int)amount); break;
            case 4: tmp = tmp.AddDays(((int)amount)*7); break;
            case 5: tmp = tmp.AddMonths((int)amount); break;
            case 6: tmp = tmp.AddYears((int)amount); break;
          }
        }
      }

      InsertVariousText(fileSections, toInsert);
      return fileSections;
    }
  }
}
