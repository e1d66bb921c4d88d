/*
 * Changes the letter case of each name section according to the integer stored under the "Ch*"
 * key, then merges the results back through IntegrateSections. Every listed mode keeps null
 * sections as null, so newList stays aligned with fileSections index by index. A value outside 0
 * to 4 adds nothing to newList before IntegrateSections.
 */
using System; 
using System.Collections.Generic;
using System.Text;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
    internal class ChangeCase : ActionOnFileNameBase
    {
        internal ChangeCase(List<FileInformation> fileInfo) : base(fileInfo){}

        protected override List<string> DoActionOnFileSection(List<string> fileSections)
        {
            List<string> newList = new List<string>(fileSections.Count);

            // Modes: 0 upper case, 1 lower case, 2 capitalises each space-separated word, 3
            // capitalises only the first character of the section, 4 swaps the case of every
            // character.
            switch (GetSectionAsInt("Ch*"))
            {
                case 0:
                {
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else
                        {
                            newList.Add(fileSections[loop].ToUpper());
                        }
                    }
                    break;
                }
                case 1:
                {
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else
                        {
                            newList.Add(fileSections[loop].ToLower());
                        }
                    }                    
                    break;
                }
                case 2:
                {
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else
                        {
                            // Splitting on single spaces keeps empty pieces, and Join puts every
                            // space back. "hELLO  wORLD" splits into "hELLO", "" and "wORLD", the
                            // empty piece fails the length check, and the result is "Hello
                            // World".
                            string[] fileNameParts = fileSections[loop].Split(new char[] { ' ' });
                            for (int count = 0; count < fileNameParts.Length; count++)
                            {
                                if (fileNameParts[count].Length >= 1)
                                {
                                    fileNameParts[count] = fileNameParts[count].Substring(0, 1).ToUpper() + fileNameParts[count].Substring(1).ToLower();
                                }
                            }
                            newList.Add(string.Join(" ", fileNameParts));
                        }
                    }
                    break;
                }
                case 3:
                {
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else if (fileSections[loop].Length == 0)
                        {
                            // An empty section is passed through, since Substring(0, 1) below
                            // would throw on it.
                            newList.Add(fileSections[loop]);
                        }
                        else
                        {
                            // Only the first character is raised and the rest lowered: "mY FILE"
                            // becomes "My file".
                            newList.Add(fileSections[loop].Substring(0, 1).ToUpper() + fileSections[loop].Substring(1).ToLower());
                        }
                    }
                    break;
                }
                case 4:
                {
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else
                        {
                            StringBuilder switchedCases = new StringBuilder();
                            for (int count = 0; count < fileSections[loop].Length; count++)
                            {
                                // A character equal to its own upper-case form is lowered, any
                                // other is raised. Digits and symbols equal their upper form, and
                                // ToLower leaves them unchanged, so "aB1" becomes "Ab1".
                                if (fileSections[loop].Substring(count, 1) == fileSections[loop].Substring(count, 1).ToUpper())
                                {
                                    switchedCases.Append(fileSections[loop].Substring(count, 1).ToLower());
                                }
                                else
                                {
                                    switchedCases.Append(fileSections[loop].Substring(count, 1).ToUpper());
                                }
                            }
                            newList.Add(switchedCases.ToString());
                        }
                    }
                    break;
                }
            }

            return IntegrateSections(fileSections, newList);
        }
    }
}
