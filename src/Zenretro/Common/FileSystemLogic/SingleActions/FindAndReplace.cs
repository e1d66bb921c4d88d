/*
 * Replaces a wildcard pattern inside each name section, over the whole section, after a given
 * number of leading characters, or within only the last few characters. The "Fi*" text is escaped
 * and then rewritten into a regular expression, and each section passes through Replace, which
 * swaps either the first match or every match. Null sections stay null. Unlike the numbering
 * actions, the result is returned as newList without going through InsertVariousText.
 */
using System; 
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
    internal class FindAndReplace : ActionOnFileNameBase
    {
        internal FindAndReplace(List<FileInformation> fileInfo) : base(fileInfo){}

        protected override List<string> DoActionOnFileSection(List<string> fileSections)
        {
            List<string> newList = new List<string>(fileSections.Count);
            string find = GetSection("Fi*");
            bool matchCase = GetSectionAsBool("Ma*").Value;
            bool firstOccurrence = GetSectionAsBool("Oc*").Value;

            // After escaping, "?" becomes "\?" and then a single ASCII letter; ":" is not escaped
            // and becomes one digit. Each "*" becomes a lazy ".*?", or a greedy ".*" when the
            // pattern ends with "*". For example, "img*:" becomes "img.*?\d".
            find = Regex.Escape(find);
            find = find.Replace(@"\?", "[a-zA-Z]");
            find = find.Replace(":", @"\d");
            find = find.EndsWith(@"\*") ? find.Replace(@"\*", ".*") : find.Replace(@"\*", ".*?");

            string replace = GetSection("Re*");

            switch (GetStartingCode())
            {
                case ("M"):
                {
                    // Mode M searches only the last startingPos characters: "photo123" with
                    // startingPos 3 keeps "photo" and searches "123".
                    int startingPos = GetStartingPos();
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else
                        {
                            int length = fileSections[loop].Length;
                            // A section shorter than startingPos is searched in full.
                            if (length < startingPos)
                            {
                                newList.Add(Replace(fileSections[loop], find, replace, firstOccurrence, matchCase));
                            }
                            else
                            {
                                newList.Add(fileSections[loop].Substring(0, length - startingPos) + Replace(fileSections[loop].Substring(length - startingPos), find, replace, firstOccurrence, matchCase));
                            }
                        }
                    }
                    break;
                }
                case ("B"):
                {
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else
                        {
                            newList.Add(Replace(fileSections[loop], find, replace, firstOccurrence, matchCase));
                        }
                    }
                    break;
                }
                // Mode P keeps the first startingPos characters and searches the rest. "abcd" with
                // startingPos 2 keeps "ab" and searches "cd". Unlike mode M, a section shorter
                // than startingPos is left unchanged.
                case ("P"):
                {
                    int startingPos = GetStartingPos();
                    for (int loop = 0; loop < fileSections.Count; loop++)
                    {
                        if (fileSections[loop] == null)
                        {
                            newList.Add(null);
                        }
                        else if (fileSections[loop].Length < startingPos)
                        {
                            newList.Add(fileSections[loop]);
                        }
                        else
                        {
                            newList.Add(fileSections[loop].Substring(0, startingPos) + Replace(fileSections[loop].Substring(startingPos), find, replace, firstOccurrence, matchCase));
                        }
                    }
                    break;
                }
            }

            return newList;
        }

        private static string Replace(string target, string find, string replace, bool firstOccurrence, bool matchCase)
        {
            if (firstOccurrence)
            {
                // Singleline lets "." match any character, and IgnoreCase is added only when
                // matchCase is false. The first match is spliced out by index, so replace is
                // inserted literally here.
                MatchCollection matches = Regex.Matches(target, find, RegexOptions.Singleline | (matchCase ? RegexOptions.None : RegexOptions.IgnoreCase));

                if (matches.Count > 0)
                {
                    return target.Substring(0, matches[0].Index) + replace + target.Substring(matches[0].Index + matches[0].Length);
                }
                else
                {
                    return target;
                }
            }
            else
            {
                // A lone ".*" would also match the empty string left at the end, so "abc" would
                // become "XX". Using ".+" gives a single "X". On this path replace goes through
                // Regex.Replace, so "$" sequences in it act as substitutions.
                find = find == ".*" ? ".+" : find;

                return Regex.Replace(target, find, replace, RegexOptions.Singleline | (matchCase ? RegexOptions.None : RegexOptions.IgnoreCase));
            }
        }
    }
}
