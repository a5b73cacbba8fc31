/*
 * Decrypts the Base64 AES ciphertext of the database password, deriving key and IV from a
 * passphrase and salt fixed in the method. A stored value decrypts only if it was made with this
 * same passphrase, salt, key-then-IV order and UTF-16 encoding.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
namespace POS.CLASS
{
    /// <summary>
    /// Decrypts the database password stored in LOCAL_DB.
    /// It has its own passphrase, so its output cannot be read by the other ED classes.
    /// </summary>
    public class EDLConn
    {
        public static string Decrypt(string cipherText)
        {
            string Password = "DB_PASSWORD_KEY_PLACEHOLDER";

            // Null or non-Base64 input throws here. Nothing in this method catches exceptions, so
            // the caller must handle them.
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
                        cs.Close();
                    }
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
    }
}
