/*
 * Converts between positive whole numbers and letter strings with no zero digit, where 1 is A, 26
 * is Z and 27 is AA, in upper or lower case.
 */
using System;
using System.Text;

namespace Zenretro.Common.FileSystemLogic
{
  static class Base26
  {
    internal static string ConvertToBase26(double i, bool upperCase)
    {
      StringBuilder result = new StringBuilder();

      // Zero or negative input yields an empty string.
      while (i > 0)
      {
        double remainder = i % 26;
        // A remainder of 0 stands for Z; e.g. 52 gives Z, then (52-1)/26 truncates to 1 giving A,
        // so "AZ".
        remainder = remainder == 0 ? 26 : remainder;
        result.Insert(0, (char)(remainder + (upperCase ? (int)'A' : (int)'a') - 1));
        i = Math.Truncate((i - 1) / 26);
      }
      return result.ToString();
    }

    internal static double ConvertFromBase26(string val)
    {
      // Mixed-case text is rejected before any digit is read.
      if (val.ToUpper() != val && val.ToLower() != val)
        throw new ArgumentException("All of the text must be either UPPER CASE or lower case.", val);

      double ret = 0;
      for (int i = 0; i < val.Length; i++)
      {
        char letter = val[(val.Length - 1) - i];
        char cap = letter.ToString().ToUpper() == letter.ToString() ? 'A' : 'a';
        if (cap == 'A' && (val[i] < 'A' || val[i] > 'Z') || cap == 'a' && (val[i] < 'a' || val[i] > 'z'))
          throw new ArgumentException("This text can only contain letters of the alphabet.", val);
        // Letters are read from the right, so "AB" gives 2 + 26*1 = 28.
        ret += Math.Pow(26, i) * ((int)letter - (int)cap + 1);
      }
      return ret;
    }
  }
}
