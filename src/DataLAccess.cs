/*
 * Builds this terminal's SQL Server connection from one encrypted line in a local file, and
 * provides the Encrypt and Decrypt pair that writes and reads that line. CreateConnection decrypts
 * the first line, splits it on commas and maps the fields by position into a
 * SqlConnectionStringBuilder. Encrypt and Decrypt derive the same key and IV from the same
 * password and salt, so text encrypted by one is restored by the other. Clear text is handled as
 * UTF-16 bytes and cipher text as Base64.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace POS
{
    /// <summary>
    /// Connection to this terminal's own database. ConnectionString writes the terminal file as one
    /// line, Encrypt("db,server,user,password,port,1,1,1,1,1"); CreateConnection reads it back.
    /// </summary>
    public class DataLAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            // Before the ConnectionString screen has written the terminal file (a new terminal),
            // the connection has no target; the screens that set the terminal up still open.
            if (!File.Exists(@"C:\ZENTETRA\TerminalInfo.txt"))
            {
                SqlCon = new SqlConnection();
                return;
            }
            // Only the first line is read and trimmed. Fields are positional (0 database, 1
            // server, 2 user, 3 password, 4 port), so no field may contain a comma. An empty file
            // throws IndexOutOfRangeException at [0].
            string[] info = Decrypt(File.ReadAllLines(@"C:\ZENTETRA\TerminalInfo.txt")[0].Trim()).Split(',');

            // ConnectionString writes "1" when no port was entered, so the server name is used alone.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // For example, server "SRV" with port "1433" gives "SRV,1433", while port "1" gives
            // "SRV".
            builder.DataSource = info[4] == "1" ? info[1] : info[1] + "," + info[4];
            builder.InitialCatalog = info[0];
            builder.UserID = info[2];
            builder.Password = info[3];
            // The builder quotes values itself, so a password holding a semicolon or quote still
            // yields a valid string.
            SqlCon = new SqlConnection(builder.ConnectionString);
        }

        public static string Encrypt(string clearText)
        {
            string Password = "TERMINAL_KEY_PLACEHOLDER";

            byte[] clearBytes
                  = Encoding.Unicode.GetBytes(clearText);

            using (Aes encryptor = Aes.Create())
            {
                // Key and IV come from one derived byte stream: the first 32 bytes are the key
                // (AES-256) and the next 16 are the IV. Decrypt must draw them in the same order.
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
                        // Close writes the final padded block into ms; ms.ToArray must run after
                        // this flush or the last block is lost.
                        cs.Close();
                    }
                    // Base64 turns the cipher bytes into text that fits on one line of the
                    // terminal file.
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }

        public static string Decrypt(string cipherText)
        {
            string Password = "TERMINAL_KEY_PLACEHOLDER";

            // Input that is not valid Base64 throws FormatException here. A wrong key or damaged
            // data fails with CryptographicException when the stream closes.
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
                    // Decoded as UTF-16 to match Encoding.Unicode in Encrypt.
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
    }
}
