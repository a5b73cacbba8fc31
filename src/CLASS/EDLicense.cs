/*
 * Encrypts enrolment and licence numbers to Base64 AES ciphertext and decrypts them back. Key and
 * IV are derived in each method from a fixed passphrase and salt, so a given number always
 * encrypts to the same string. Only Decrypt has a shortcut, which maps an empty string straight to
 * an empty result.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
namespace POS.CLASS
{
    /// <summary>
    /// Encrypts and decrypts stored enrolment and licence numbers.
    /// It has its own passphrase, so its output cannot be read by the other ED classes.
    /// </summary>
    public class EDLicense
    {
        public static string Encrypt(string clearText)
        {
            string Password = "LICENSE_KEY_PLACEHOLDER";

            // Encrypt has no such shortcut. "" becomes zero bytes, which padding turns into one
            // 16-byte block, giving 24 Base64 characters that Decrypt reads back as "".
            byte[] clearBytes
                  = Encoding.Unicode.GetBytes(clearText);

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
                        encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        cs.Close();
                    }
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }

        public static string Decrypt(string cipherText)
        {
            string Password = "LICENSE_KEY_PLACEHOLDER";

            // An empty value (no licence row) decrypts to "", as CryptoStream gives on .NET; Mono throws on it.
            if (cipherText == "") return "";
            // Only the exact empty string skips decoding; null still reaches this call and throws
            // ArgumentNullException.
            byte[] stringBytes = Convert.FromBase64String(cipherText);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(Password,
                                    new byte[] {0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                            0x08, 0x09, 0x0a, 0x0b, 0x0c});
                // The IV is taken after the key from the same derived stream, so these two lines
                // must stay in this order in both methods.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms,
                      encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(stringBytes, 0, stringBytes.Length);
                        // Close runs the final-block step. Ciphertext made under another
                        // passphrase usually fails its padding check here and throws.
                        cs.Close();
                    }
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
    }
}
