/*
 * Encrypts strings reversibly. Encrypt turns text into UTF-16 bytes, runs them through AES and
 * returns Base64, and Decrypt reverses each step. Both methods derive the key and IV from the same
 * password and salt with Rfc2898DeriveBytes. A value round-trips only while both methods keep the
 * password, the salt and the order in which bytes are drawn identical.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Linq.Expressions;
namespace POS.CLASS
{
    class EDMPassword
    {
        public static string Encrypt(string clearText)
        {
            string Password = "PASSWORD_KEY_PLACEHOLDER";

            byte[] clearBytes
                  = Encoding.Unicode.GetBytes(clearText);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password,
                    new byte[] {0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                            0x08, 0x09, 0x0a, 0x0b, 0x0c});

                // GetBytes continues one derivation stream, so the 32-byte key is drawn first and
                // the 16-byte IV follows it; Decrypt must draw the same sizes in the same order or
                // it gets a different key and IV.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms,
                        encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        cs.Close();
                    }
                    // The buffer is read only after the CryptoStream closes, because closing
                    // writes the final padded block. For a 10-character string, 20 UTF-16 bytes
                    // pad to 32 and become 44 Base64 characters.
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }
        public static string Decrypt(string cipherText)
        {
            string Password = "PASSWORD_KEY_PLACEHOLDER";

            // Input that is not valid Base64 throws a FormatException here, before any AES work
            // starts.
            byte[] stringBytes = Convert.FromBase64String(cipherText);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password,
                                    new byte[] {0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                            0x08, 0x09, 0x0a, 0x0b, 0x0c});
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms,
                      encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(stringBytes, 0, stringBytes.Length);
                        // Closing checks the padding of the last block, so a wrong key or altered
                        // ciphertext typically throws a CryptographicException here.
                        cs.Close();
                    }
                    // The bytes are decoded as UTF-16 to match the encoding Encrypt used.
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
    }
}
