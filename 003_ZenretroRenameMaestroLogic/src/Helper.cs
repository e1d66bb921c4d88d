using System.IO;
using System.Collections.Generic;

namespace Zenretro.RenameMaestro.Logic
{
    internal static class Helper
    {
        /// <summary>
        /// Builds a flag string in the fixed order R, H, A, S, C, E, O, T, e.g. a read-only
        /// archived file gives "RA".
        /// </summary>
        internal static string GetAttributes(FileInfo fileInfo)
        {
            string output = "";

            if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                output += "R";
            }

            if ((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                output += "H";
            }

            if ((fileInfo.Attributes & FileAttributes.Archive) == FileAttributes.Archive)
            {
                output += "A";
            }

            if ((fileInfo.Attributes & FileAttributes.System) == FileAttributes.System)
            {
                output += "S";
            }

            if ((fileInfo.Attributes & FileAttributes.Compressed) == FileAttributes.Compressed)
            {
                output += "C";
            }

            if ((fileInfo.Attributes & FileAttributes.Encrypted) == FileAttributes.Encrypted)
            {
                output += "E";
            }

            if ((fileInfo.Attributes & FileAttributes.Offline) == FileAttributes.Offline)
            {
                output += "O";
            }

            if ((fileInfo.Attributes & FileAttributes.Temporary) == FileAttributes.Temporary)
            {
                output += "T";
            }

            return output;
        }

        /// <summary>
        /// Converts digit strings to longs; null or empty input gives null.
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
                                                    // Only after a failed conversion, the last 18 digits
                                                    // are used, which always fit in a long. Input of 18
                                                    // characters or fewer that still fails makes
                                                    // Substring throw.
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
