/*
 * Packs a name and a licence number into one Base64 string using Rijndael, keyed by the UTF-8
 * bytes of a salt, and unpacks it again. Encrypt appends the licence zero-padded to six digits,
 * and Decrypt depends on that by splitting off the final six characters. Both methods share the
 * fixed IV field and replace the algorithm field on every call.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Zenretro.Security {
    public class SecurityCentral {
        readonly byte[] iv = { 193, 234, 234, 172, 231, 255, 102, 096, 024, 149, 025, 123, 238, 058, 092, 128 };
        SymmetricAlgorithm algorithm;

        public string Encrypt(string name, string salt, int licence) {
            algorithm = new RijndaelManaged();
            algorithm.IV = iv;
            UTF8Encoding enc = new UTF8Encoding();
            // The salt's UTF-8 length must be 16, 24 or 32 bytes, or setting the key throws.
            algorithm.Key = enc.GetBytes(salt);

            MemoryStream mem = new MemoryStream();
            CryptoStream cryptostream = new CryptoStream(mem, algorithm.CreateEncryptor(), CryptoStreamMode.Write);
            // For example, "Ann" with licence 42 encrypts the text "Ann000042".
            byte[] buffer = enc.GetBytes(name + licence.ToString().PadLeft(6, '0'));
            cryptostream.Write(buffer, 0, buffer.Length);
            cryptostream.FlushFinalBlock();

            return Convert.ToBase64String(mem.ToArray());
        }
        public void Decrypt(string encrypted, string salt, out string name, out int licence) {
            algorithm = new RijndaelManaged();
            algorithm.IV = iv;
            UTF8Encoding enc = new UTF8Encoding();
            algorithm.Key = enc.GetBytes(salt);
            CryptoStream csDecryptedStream = new CryptoStream(new MemoryStream(Convert.FromBase64String(encrypted)), algorithm.CreateDecryptor(), CryptoStreamMode.Read);
            // The Base64 text is longer than the decrypted bytes, so the unused tail of this
            // buffer stays zero.
            byte[] b = new byte[encrypted.Length];
            csDecryptedStream.Read(b, 0, encrypted.Length);
            // Trimming removes those zero bytes from the tail.
            string plaintast = enc.GetString(b).Trim(new char[] { '\0' });
            name = plaintast.Substring(0, plaintast.Length - 6);
            licence = Convert.ToInt32(plaintast.Substring(plaintast.Length - 6));
        }
    }
}
