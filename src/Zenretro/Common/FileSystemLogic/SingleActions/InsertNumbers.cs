/*
 * Builds one number string per name section and passes them, with the sections, to
 * InsertVariousText, returning fileSections. The number is a counter stepping by "Inc*" from "Fr*"
 * toward "To*", or the fixed "Fr*" value. When "Curr*" is set, it is the offset of the digits in
 * each original name, computed by GetCurrentIncrements, which EasyRename also uses.
 */
using System; 
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
    internal class InsertNumbers : ActionOnFileNameBase
    {
        internal InsertNumbers(List<FileInformation> originalFileInfo, List<FileInformation> currentFileInfo) : base(originalFileInfo, currentFileInfo) { }

        protected override List<string> DoActionOnFileSection(List<string> fileSections)
        {
            List<string> newList = new List<string>(fileSections.Count);            
            int? padding = GetSectionAsInt("Pad*");
            long inc = GetSectionAsInt64("Inc*").Value;
            long? to = GetSectionAsInt64("To*");
            long? from = GetSectionAsInt64("Fr*");
            long? fromCopy = from;
            bool isCurrent = GetSectionAsBool("Curr*").Value;

            // The per-entry branch is used when "Curr*" is set or when to is present and differs
            // from from. Otherwise every entry gets the same value.
            if (isCurrent || !(fromCopy == to) && to != null)
            {
                for (int loop = 0; loop < fileSections.Count; loop++)
                {
                    if (fileSections[loop] == null)
                    {
                        newList.Add(null);
                    }
                    else if (isCurrent)
                    {
                        // The increments come from the original names and are recomputed on each
                        // pass; the entry at the same index is used.
                        List<long?> currentIncrements = GetCurrentIncrements(FileUtility.JustFilesNames(originalFileInfo));
                        fromCopy = from + currentIncrements[loop];
                        // Increment offsets larger than the limit of from plus the absolute value
                        // of to give an empty string instead of a number.
                        if (fromCopy != null && (to == null || (Math.Abs(fromCopy.Value) <= (from + Math.Abs(to.Value)))))
                        {
                            newList.Add(padding != null ? fromCopy.ToString().PadLeft((int)padding, '0') : fromCopy.ToString());
                        }
                        else
                        {
                            newList.Add("");
                        }
                    }
                    else
                    {
                        // The counter keeps stepping after it passes to, but only values still
                        // within range are written. From 1 to 5 with inc 2 gives 1, 3, 5, "", "".
                        // With inc 0 neither test holds, so every entry is empty.
                        if ((fromCopy <= to && inc > 0) || (fromCopy >= to && inc < 0))
                        {
                            newList.Add(padding != null ? fromCopy.ToString().PadLeft((int)padding, '0') : fromCopy.ToString());
                        }
                        else
                        {
                            newList.Add("");
                        }
                        fromCopy = fromCopy + inc;
                    }
                }
            }
            else
            {
                for (int loop = 0; loop < fileSections.Count; loop++)
                {
                    if (fileSections[loop] == null)
                    {
                        newList.Add(null);
                    }
                    else
                    {
                        // With padding 3 and from 7 every entry becomes "007". If from is null,
                        // the null nullable prints as an empty string.
                        newList.Add(padding != null ? fromCopy.ToString().PadLeft((int)padding, '0') : fromCopy.ToString());
                    }
                }
            }
            InsertVariousText(fileSections, newList);

            return fileSections;
        }

        /// <summary>
        /// Takes every digit in each name, not only one run, in its original order, converts the
        /// result to a number and subtracts the smallest. "a1b2" and "a1b5" give 12 and 15, so the
        /// offsets are 0 and 3. A name without digits stays null, and if no name has any, every
        /// entry is null.
        /// </summary>
        internal static List<long?> GetCurrentIncrements(List<string> fileSections)
        {
            List<string> numbers = new List<string>(fileSections.Count);

            #region Grabs digits from filenames
            for (int loop = 0; loop < fileSections.Count; loop++)
            {
                numbers.Add("");
                for (int count = fileSections[loop].Length - 1; count >= 0; count--)
                {
                    if (Char.IsDigit(fileSections[loop], count))
                    {
                        numbers[loop] = fileSections[loop][count] + numbers[loop];
                    }
                }
            }
            #endregion

            // Digit runs too long for a long are cut to their last 18 digits.
            List<long?> inputAsInt64Safe = Helper.GetLongs(numbers, allowCutDown: true);

            // Starts at Int64.MaxValue so that the first non-null value always becomes the
            // minimum; null entries are ignored.
            long minNum = Int64.MaxValue;
            foreach (long? loLong in inputAsInt64Safe)
            {
                minNum = loLong != null ? Math.Min((long)loLong, minNum) : minNum;
            }

            for (int loop = 0; loop < inputAsInt64Safe.Count; loop++)
            {
                // Subtracting from a null entry keeps it null, so names without digits stay
                // without a number.
                inputAsInt64Safe[loop] = inputAsInt64Safe[loop] - minNum;
            }

            return inputAsInt64Safe;
        }
    }
}
