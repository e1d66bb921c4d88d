/*
 * Encrypts a name and licence number into a Base64 string with Rijndael, and splits such a string
 * back into both parts. Each call builds a fresh cipher from the shared init vector and the UTF-8
 * bytes of the salt, so decryption needs the same salt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Zenretro.Common.Security
{
  public class SecurityCentral
  {
    // Placeholder initialisation vector; supply the real 16-byte value.
    private readonly byte[] init = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    private SymmetricAlgorithm mobjCryptoService;

    public string Encrypt(string name, string salt, int licence)
    {
      return TryEncrypt(name, salt, licence);
    }

    private string TryEncrypt(string name, string salt, int licence)
    {
      SecurityCentral instance = this;
      mobjCryptoService = new RijndaelManaged();
      instance.mobjCryptoService.IV = init;

      var Cipher = new UTF8Encoding();
      // The salt's UTF-8 byte count must be a valid Rijndael key length (16, 24 or 32), or setting
      // Key throws.
      mobjCryptoService.Key = Cipher.GetBytes(salt);

      var ms = new MemoryStream(); ;
      var cs = new CryptoStream(ms, mobjCryptoService.CreateEncryptor(), CryptoStreamMode.Write);
      // The licence is zero-padded to six digits so decryption can split at a fixed offset, e.g.
      // "Ann" and 42 give "Ann000042".
      byte[] in1 = Cipher.GetBytes(name + licence.ToString().PadLeft(6, '0'));
      cs.Write(in1, 0, in1.Length);
      cs.FlushFinalBlock();

      return Convert.ToBase64String(ms.ToArray());
    }

    public void Decrypt(string encrypted, string salt, out string name, out int licence)
    {
      TryDecrypt(encrypted, salt, out name, out licence);
    }

    private void TryDecrypt(string buffer, string salt, out string username, out int licence)
    {
      SecurityCentral instance = this;
      mobjCryptoService = new RijndaelManaged();
      instance.mobjCryptoService.IV = init;

      var Cipher = new UTF8Encoding();
      instance.mobjCryptoService.Key = Cipher.GetBytes(salt);
      var cs = new CryptoStream(new MemoryStream(Convert.FromBase64String(buffer)), mobjCryptoService.CreateDecryptor(), CryptoStreamMode.Read);

      // Base64 text is longer than the bytes it encodes, so its length bounds the plaintext, and
      // unused bytes stay zero.
      var compareToBuffer = new byte[buffer.Length];

      cs.Read(compareToBuffer, 0, buffer.Length);
      string val = Cipher.GetString(compareToBuffer);
      // Trimming NULs drops the unfilled tail of the buffer before splitting.
      string str1 = val.Trim(new Char[] { '\0' });
      // The last six characters are the licence, and everything before them is the name.
      username = str1.Substring(0, str1.Length - 6);
      licence = Convert.ToInt32(str1.Substring(str1.Length - 6));
    }
  }
}
