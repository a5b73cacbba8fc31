// What an installation writes into the shop's database for this machine, beside the terminal file:
// this machine's LOCAL_DB rows (ServerId 1: the shop's database, which billing looks items up
// through; ServerId 2: the query server that Create / Alter Query reads AUTO_CAQuery from), with
// the password stored as EDLConn.Decrypt reads it; and the gateway addresses (AUTO_SMSAPI) that
// CALLSMSAPI gives the message senders, for each message type and kind of message. start.sh runs
// it through mono's csharp at every start; the tests run the same file for each database they
// point the terminal file at.
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;

public static class Installation
{
    /// <summary>The kinds of message (APIType) the senders ask CALLSMSAPI an address for.</summary>
    static readonly string[] Kinds = { "SMS Default", "SMS Bulk", "SMS WhatsApp", "SMS Bill Amount", "SMS Bill Amount(Admin)",
        "SMS Bill Cancel Amount(Admin)", "SMS Bill Modify Amount(Admin)", "SMS CP", "SMS Enquiry", "SMS Point", "SMS Redeem Point",
        "SMS Total Point", "SMS Wallet Amount(Added)", "SMS Wallet Amount(Added Admin)" };

    /// <summary>server: "host,port"; db: the shop's database; queryDb: the query server's database on the same server;
    /// gateway: the SMS and WhatsApp gateways' address (http://host:port).</summary>
    public static void Write(string server, string db, string user, string password, string queryDb, string gateway)
    {
        using (var con = new SqlConnection("Data Source=" + server + ";Initial Catalog=" + db + ";User ID=" + user + ";Password=" + password))
        {
            con.Open();
            var cmd = new SqlCommand("delete from LOCAL_DB where mnameldb=@m;" +
                "insert into LOCAL_DB(ServerNameldb,dbnameldb,uidldb,pwdldb,PORT,CODEPAGE,mnameldb,ServerId) values(@s,@d,@u,@p,'','',@m,1);" +
                "insert into LOCAL_DB(ServerNameldb,dbnameldb,uidldb,pwdldb,PORT,CODEPAGE,mnameldb,ServerId) values(@s,@q,@u,@p,'','',@m,2)", con);
            cmd.Parameters.AddWithValue("@m", System.Environment.MachineName);
            cmd.Parameters.AddWithValue("@s", server);
            cmd.Parameters.AddWithValue("@d", db);
            cmd.Parameters.AddWithValue("@q", queryDb);
            cmd.Parameters.AddWithValue("@u", user);
            cmd.Parameters.AddWithValue("@p", StoredPassword(password));
            cmd.ExecuteNonQuery();
            // Text goes to the SMS gateway, Whats App to the WhatsApp gateway (with the file type and
            // links the senders fill in); the WhatsApp automation opens the chat link with the number
            // appended.
            foreach (string kind in Kinds)
                foreach (var api in new[] {
                    new[] { "Text", gateway + "/sms?kind=" + kind.Replace(' ', '+') + "&to=@MobileNo&text=@Message" },
                    new[] { "Whats App", gateway + "/whatsapp?kind=" + kind.Replace(' ', '+') + "&to=@MobileNo&text=@Message&type=@filetype&image=@ImageLink&pdf=@PdfLink" },
                    new[] { "Whats App Automation", "https://web.whatsapp.com/send?phone=" } })
                {
                    cmd = new SqlCommand("delete from AUTO_SMSAPI where MessageType=@t and APIType=@k;" +
                        "insert into AUTO_SMSAPI(MessageType,APIType,SMSAPI,IsEnabled) values(@t,@k,@a,'1')", con);
                    cmd.Parameters.AddWithValue("@t", api[0]);
                    cmd.Parameters.AddWithValue("@k", kind);
                    cmd.Parameters.AddWithValue("@a", api[1]);
                    cmd.ExecuteNonQuery();
                }
        }
    }

    /// <summary>The LOCAL_DB password, encrypted the way EDLConn.Decrypt reads it back.</summary>
    static string StoredPassword(string clear)
    {
        using (var aes = Aes.Create())
        {
            var pdb = new Rfc2898DeriveBytes("DB_PASSWORD_KEY_PLACEHOLDER", new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 });
            aes.Key = pdb.GetBytes(32);
            aes.IV = pdb.GetBytes(16);
            byte[] b = Encoding.Unicode.GetBytes(clear);
            return System.Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(b, 0, b.Length));
        }
    }
}
