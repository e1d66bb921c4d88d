using System;
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  /// <summary>
  /// Sets one timestamp of each file ("Ar*": C created, M modified, A accessed) to another of that
  /// file's timestamps ("Sr*": C, M or A), or ("Sr*X") to the date in "Fr*", stepped per file by
  /// "IncDig*" units of "IncTyp*" (as InsertDatesTimes steps) up to "To*". Files past "To*" keep
  /// their own time.
  /// </summary>
  internal class ChangeTimestamps : ActionOnFilePropertyBase
  {
    internal ChangeTimestamps(List<FileInformation> fileInfo) : base(fileInfo) { }

    internal override List<FileInformation> DoAction(string action)
    {
      act = action;
      List<FileInformation> result = new List<FileInformation>(fileInf.Count);
      string target = GetSection("Ar*");
      string source = GetSection("Sr*");
      DateTime? custom = GetSectionAsDateTime("Fr*");
      DateTime? toT = GetSectionAsDateTime("To*");
      int? typ = GetSectionAsInt("IncTyp*");
      int amount = GetSectionAsInt("IncDig*") ?? 0;
      DateTime? tmp = custom;

      foreach (FileInformation file in fileInf)
      {
        FileInformation copy = new FileInformation(file);
        result.Add(copy);
        DateTime? value;
        switch (source)
        {
          case "C": value = file.CreationTime; break;
          case "M": value = file.LastWriteTime; break;
          case "A": value = file.LastAccessTime; break;
          default:
            // Once the date passes "To*" in the step's direction, the remaining files keep theirs.
            if (tmp == null || toT != null && (tmp > toT && amount > 0 || tmp < toT && amount < 0))
              value = null;
            else
              value = tmp;
            if (tmp != null && toT != null)
              tmp = Step(tmp.Value, typ, amount);
            break;
        }
        if (value == null)
          continue;
        switch (target)
        {
          case "C": copy.CreationTime = value.Value; break;
          case "M": copy.LastWriteTime = value.Value; break;
          case "A": copy.LastAccessTime = value.Value; break;
        }
      }
      return result;
    }

    /// <summary>
    /// Increment type 0 to 6 means seconds, minutes, hours, days, weeks, months, years.
    /// </summary>
    private static DateTime Step(DateTime date, int? typ, int amount)
    {
      switch (typ)
      {
        case 0: return date.AddSeconds(amount);
        case 1: return date.AddMinutes(amount);
        case 2: return date.AddHours(amount);
        case 3: return date.AddDays(amount);
        case 4: return date.AddDays(amount * 7);
        case 5: return date.AddMonths(amount);
        case 6: return date.AddYears(amount);
        default: return date;
      }
    }
  }
}
