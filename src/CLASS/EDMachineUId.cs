/*
 * Encrypts and decrypts strings with the same steps as EDMPassword: UTF-16 text, AES with a key
 * and IV from Rfc2898DeriveBytes over a fixed salt, then Base64. Only the password string differs,
 * so text encrypted by one class does not decrypt correctly with the other. Encrypt and Decrypt
 * here must keep matching passwords, salt and derivation order to round-trip.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Linq.Expressions;
namespace POS.CLASS
{
    public class EDMachineUId
    {
        public static string Encrypt(string clearText)
        {
            string Password = "MACHINE_ID_KEY_PLACEHOLDER";

            byte[] clearBytes
                  = Encoding.Unicode.GetBytes(clearText);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password,
                    new byte[] {0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                            0x08, 0x09, 0x0a, 0x0b, 0x0c});

                // The key and IV come from one byte stream in sequence, so their sizes and order
                // must match Decrypt exactly.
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
                    // ToArray runs after the CryptoStream has closed, so the output includes the
                    // final padded block. A 3-character input gives 6 bytes, pads to 16 and
                    // becomes 24 Base64 characters.
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }

        public static string Decrypt(string cipherText)
        {
            string Password = "MACHINE_ID_KEY_PLACEHOLDER";

            // Malformed Base64 fails here with a FormatException.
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
                        // Closing flushes the last block and strips its padding; a mismatched key
                        // or damaged input typically throws a CryptographicException at this
                        // point.
                        cs.Close();
                    }
                    // Decoding uses UTF-16, the encoding Encrypt used.
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
    }
}
