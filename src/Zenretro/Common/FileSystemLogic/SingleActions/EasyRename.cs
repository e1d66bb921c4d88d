/*
 * Replaces every name section with fixed text plus a number. The number is either a counter
 * running from the "Fr*" value toward "To*", or, when "Curr*" is set, the digits already in each
 * original name offset from the smallest of them. The sections are blanked first, and
 * InsertVariousText writes the new names into fileSections, which is the list returned.
 */
using System; 
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
    internal class EasyRename : ActionOnFileNameBase
    {
        internal EasyRename(List<FileInformation> originalFileInfo, List<FileInformation> currentFileInfo) : base(originalFileInfo, currentFileInfo){}

        protected override List<string> DoActionOnFileSection(List<string> fileSections)
        {
            List<string> newList = new List<string>(fileSections.Count);
            bool isCurrent = GetSectionAsBool("Curr*").Value;

            for (int loop = 0; loop < fileSections.Count; loop++)
            {
                // Blanking every section means none of the old text survives into the new name.
                fileSections[loop] = "";
            }

            string text = GetSection("Text*");
            long? to = GetSectionAsInt64("To*");
            long? from = GetSectionAsInt64("Fr*");
            long? fromCopy = from;

            if (isCurrent)
            {
                List<long?> currentIncrements = InsertNumbers.GetCurrentIncrements(FileUtility.JustFilesNames(originalFileInfo));
                int padding = 0;
                // Padding is the widest value among the current increments whose digit count does
                // not exceed that of to. Increments 0, 5 and 12 with from 1 give padding 2, so the
                // numbers 1, 6 and 13 become "01", "06" and "13".
                foreach (long? number in currentIncrements)
                {
                    if (number != null && number.ToString().Length > padding && (to == null || number.ToString().Length <= to.ToString().Length))
                    {
                        padding = number.ToString().Length;
                    }
                }

                for (int loop = 0; loop < fileSections.Count; loop++)
                {
                    fromCopy = from + currentIncrements[loop];
                    // A number is added only when to is absent or the number's absolute value is
                    // at most from plus the absolute value of to. With from 1 and to 10 the limit
                    // is 11, and larger values get the text alone.
                    if (fromCopy != null && (to == null || (Math.Abs(fromCopy.Value) <= (from + Math.Abs(to.Value)))))
                    {
                        newList.Add(text + fromCopy.ToString().PadLeft(padding, '0'));
                    }
                    else
                    {
                        newList.Add(text);
                    }
                }
            }
            else
            {
                // When from equals to, or to is absent, every entry gets the same number. If from
                // is also null, concatenating it adds nothing and only the text is used.
                if (fromCopy == to || to == null)
                {
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        newList.Add(text + fromCopy);                        
                    }
                }
                else
                {
                    // The counter steps by one toward to and becomes null once to has been used,
                    // so later entries get the text alone. From 3 to 1 with four files gives 3, 2,
                    // 1, then just the text.
                    long sign = fromCopy < to ? 1 : -1;
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fromCopy != null)
                        {
                            newList.Add(text + fromCopy);

                            if (fromCopy == to)
                            {
                                fromCopy = null;
                            }
                            else
                            {
                                fromCopy = fromCopy + sign;
                            }
                        }
                        else
                        {
                            newList.Add(text);
                        }
                    }
                }
            }
            InsertVariousText(fileSections, newList);

            return fileSections;
        }
    }
}
