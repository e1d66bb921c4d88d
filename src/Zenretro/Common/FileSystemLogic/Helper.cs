/*
 * Turns file attribute flags into a short letter code and converts lists of digit strings into
 * nullable longs. The attribute code comes from testing each flag in a fixed order. The number
 * conversion maps each string on its own, so the output has the same length and order as the
 * input. Callers such as InsertNumbers.GetCurrentIncrements rely on that to match each number back
 * to its file by index.
 */
using System.IO;
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic
{
    internal static class Helper
    {
        internal static string GetAttributes(FileInfo fileInfo)
        {
            return GetAttributes(fileInfo.Attributes);
        }

        /// <summary>
        /// Letters always come out in the order R, H, A, S, C, E, O, T, whatever the combination:
        /// ReadOnly with Archive gives "RA", and a value with none of these eight flags gives an
        /// empty string. Other flags such as Directory add nothing.
        /// </summary>
        internal static string GetAttributes(FileAttributes attributes)
        {
            string output = "";

            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                output += "R";
            }

            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                output += "H";
            }

            if ((attributes & FileAttributes.Archive) == FileAttributes.Archive)
            {
                output += "A";
            }

            if ((attributes & FileAttributes.System) == FileAttributes.System)
            {
                output += "S";
            }

            if ((attributes & FileAttributes.Compressed) == FileAttributes.Compressed)
            {
                output += "C";
            }

            if ((attributes & FileAttributes.Encrypted) == FileAttributes.Encrypted)
            {
                output += "E";
            }

            if ((attributes & FileAttributes.Offline) == FileAttributes.Offline)
            {
                output += "O";
            }

            if ((attributes & FileAttributes.Temporary) == FileAttributes.Temporary)
            {
                output += "T";
            }

            return output;
        }

        /// <summary>
        /// Each input string yields exactly one entry: null or empty gives null, and a string
        /// Convert.ToInt64 accepts gives its value. When parsing fails and allowCutDown is set,
        /// only the last 18 characters are parsed, so a 20-digit run too large for a long keeps its
        /// low 18 digits. Without allowCutDown the failed entry becomes null.
        /// </summary>
        internal static List<long?> GetLongs(List<string> stringsToConvert, bool allowCutDown)
        {
            return new List<long?>(stringsToConvert.ConvertAll(delegate (string input)
                                        {
                                            if (string.IsNullOrEmpty(input))
                                            {
                                                return null;
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    return (long?)System.Convert.ToInt64(input);
                                                }
                                                catch
                                                {
                                                    if (allowCutDown)
                                                    {
                                                        return (long?)System.Convert.ToInt64(input.Substring(input.Length - 18));
                                                    }
                                                    else
                                                    {
                                                        return null;
                                                    }
                                                }
                                            }
                                        }));
        }
    }
}
