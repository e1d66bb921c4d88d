/*
 * Turns Base64 text back into strings. DecryptData builds a password from a list of hex character
 * codes and a salt by unscrambling a constant and reading it as hex byte pairs. It derives a
 * TripleDES key and IV from the two with PasswordDeriveBytes and decodes the result as UTF-16.
 * Working values pass through the shared CurrentSection between steps. Any failure gives an empty
 * string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

public partial class StringTable
{
    public static string Decrypt(string cipherText)
    {
        string result = string.Empty;
        result = DecryptData(cipherText);
        return result;
    }

    public static int GetParityValue(int value)
    {
        // Returns 2 for even values and 1 for odd ones. For 6, 3.0 equals 3, giving 2; for 7, 3.5
        // differs from its rounding 4, giving 1.
        int result = Conversions.ToInteger(Interaction.IIf(value / 2.0 == (int)Math.Round(value / 2.0), 2, 1));
        return result;
    }

    public static string GetFirstSegment()
    {
        string result = "31 ";
        return result;
    }

    public static string GetSecondSegment()
    {
        string result = "32 ";
        return result;
    }

    public static string GetThirdSegment()
    {
        string result = "33 ";
        return result;
    }

    /// <summary>
    /// The result is space-separated with a trailing space, which DecryptData trims before
    /// splitting.
    /// </summary>
    public static string GetHexSegments()
    {
        string segments = "";
        segments = segments + GetFirstSegment();
        segments = segments + GetSecondSegment();
        segments = segments + GetThirdSegment();
        return segments;
    }

    public static string DecryptData(string cipherText)
    {
        string result;
        string password = "";
        string[] hexCodes;
        byte[] cipherBytes, plainBytes;
        MemoryStream output;
        byte[] saltBytes;
        try
        {
            string salt = "SALT_PLACEHOLDER";
            salt = UnscrambleKey(salt);
            CurrentSection.Text = "";
            hexCodes = Strings.Trim(GetHexSegments()).Split(' ');
            int upperBound = hexCodes.GetUpperBound(0);
            CurrentSection.Index = 0;
            while (CurrentSection.Index <= upperBound)
            {
                // Codes above 255 go through ChrW, and smaller ones through Chr.
                if (Conversions.ToInteger("&H" + hexCodes[CurrentSection.Index]) > 255)
                    CurrentSection.Text = CurrentSection.Text + Conversions.ToString(Strings.ChrW(Conversions.ToInteger("&H" + hexCodes[CurrentSection.Index])));
                else
                    CurrentSection.Text = CurrentSection.Text + Conversions.ToString(Strings.Chr(Conversions.ToInteger("&H" + hexCodes[CurrentSection.Index])));
                CurrentSection.Index = CurrentSection.Index + 1;
            }
            password = CurrentSection.Text;
            // Each salt byte comes from two hex characters, so a 16-character salt gives 16/2 − 1
            // = 7, plus 1, for 8 bytes.
            saltBytes = new byte[(int)Math.Round(salt.Length / 2.0 - 1.0) + 1];
            for (int index = 0; index <= saltBytes.Length - 1; index++)
                saltBytes[index] = Convert.ToByte(salt.Substring(index * 2, 2), 16);
            cipherBytes = Convert.FromBase64String(cipherText);
            CurrentSection.KeyDerivation = new PasswordDeriveBytes(password, saltBytes);
            output = new MemoryStream();
            CurrentSection.Cipher = TripleDES.Create();
            // The key takes the first 16 derived bytes and the IV the next 8, since each GetBytes
            // call continues the derived stream. Swapping the two calls would change both values.
            CurrentSection.Cipher.Key = CurrentSection.KeyDerivation.GetBytes(16);
            CurrentSection.Cipher.IV = CurrentSection.KeyDerivation.GetBytes(8);
            CurrentSection.DecryptStream = new CryptoStream(output, CurrentSection.Cipher.CreateDecryptor(), CryptoStreamMode.Write);
            CurrentSection.DecryptStream.Write(cipherBytes, 0, cipherBytes.Length);
            // Closing writes the final block and removes padding before output is read.
            CurrentSection.DecryptStream.Close();
            plainBytes = output.ToArray();
            result = Encoding.Unicode.GetString(plainBytes);
        }
        catch (Exception ex)
        {
            // Bad Base64, a wrong key or bad padding all end here and return an empty string.
            ProjectData.SetProjectError(ex);
            result = string.Empty;
            ProjectData.ClearProjectError();
        }
        return result;
    }

    public static string UnscrambleKey(string s)
    {
        string unscrambled = string.Empty;
        for (int i = 1; i <= s.Length; i++)
        {
            // The string is reversed and each character code is lowered by one. For example, "cba"
            // reverses to "abc" and becomes "`ab".
            unscrambled = unscrambled + Conversions.ToString(Strings.ChrW(Strings.AscW(Strings.Mid(Strings.StrReverse(s), i, 1)) - 1));
        }
        return unscrambled;
    }

    /// <summary>
    /// Carries the stream, cipher, key derivation and the loop's text and index between the steps
    /// of DecryptData. Each constructor sets one field and leaves the rest at their defaults.
    /// </summary>
    public struct DecryptState
    {
        public CryptoStream DecryptStream;
        public TripleDES Cipher;
        public PasswordDeriveBytes KeyDerivation;
        public StreamReader Reader;
        public string Text;
        public int Index;
        public DecryptState(int index) : this()
        {
            Index = index;
        }
        public DecryptState(string text) : this()
        {
            Text = text;
        }
    }
}
