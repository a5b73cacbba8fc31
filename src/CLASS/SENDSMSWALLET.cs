/*
 * Sends a customer a text message saying that value was added to their wallet. SendSms asks
 * CALLSMSTEXT for the active template of the wallet-added type and firm, and fills its
 * placeholders from the form's text boxes and the arguments. It then gets the gateway URL template
 * from CALLSMSAPI, puts in the number and the URL-encoded text, and issues one HTTP GET. Nothing
 * is sent when the template comes back empty or the contact box is blank. The connection and
 * command are static fields, so each call replaces the ones the previous call left.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Web;

namespace POS.CLASS
{
    public class SENDSMSWALLET
    {
        /// <summary>
        /// Shared by every call and never used as created here, because SendSms assigns a new
        /// SqlConnection each time.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;

        /// <summary>
        /// Returns "SMS SEND" on every path: after a send, after a skipped send and after a caught
        /// exception.
        /// </summary>
        public static string SendSms(TextBox txtCUSTNAME, TextBox txtCONTACT, string wtransaction, TextBox txtADDVALUE, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                string smsgtext = "";
                string smsgimage = "";
                string smsgpdfile = "";
                string ostype = "WIN10";

                IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                ostype = ini.IniReadValue("SP", "OSVER");

                // CreateConnection runs before dlac.SqlCon's connection string is copied into the
                // connection that both procedure calls use.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Wallet Amount(Added)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                // The template comes back in this 520-character output parameter. If the procedure
                // leaves it NULL, Value is DBNull, its ToString is empty, and the send is skipped.
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                // The connection is opened and closed around each procedure call, so the same con
                // serves both calls in turn.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                smsgtext = cmd.Parameters["@SMSText"].Value.ToString();
                if (!string.IsNullOrEmpty(smsgtext))
                {
                    if (!string.IsNullOrEmpty(txtCONTACT.Text.Trim()))
                    {
                        // Placeholders are filled by plain text replacement, and a blank name
                        // falls back to "Customer". Example: "Dear {CustomerName},
                        // {WalletValueAdded} added" with an empty name box and 500 in the value
                        // box becomes "Dear Customer, 500 added".
                        smsgtext = smsgtext.Replace("{CustomerName}", !string.IsNullOrEmpty(txtCUSTNAME.Text.Trim()) ? txtCUSTNAME.Text.Trim() : "Customer").Replace("{WalletTransactionNo}", wtransaction).Replace("{WalletValueAdded}", txtADDVALUE.Text.Trim()).Replace("{WalletAmount}", gamt).Replace("{Firm}", firm);

                        cmd = new SqlCommand("CALLSMSAPI", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                        cmd.Parameters.AddWithValue("@APIType", "SMS Wallet Amount(Added)");
                        cmd.Parameters.AddWithValue("@IsEnabled", "1");
                        cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                        cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        string smsgapi = cmd.Parameters["@SMSAPI"].Value.ToString();



                        // The message is URL-encoded first, so spaces become "+" and "@" becomes
                        // "%40". This keeps the text from matching the later @ImageLink or
                        // @PdfLink replacements. Both links are empty here.
                        smsgapi = smsgapi.Replace("@MobileNo", txtCONTACT.Text.Trim() ?? "").Replace("@Message", HttpUtility.UrlEncode(smsgtext) ?? "").Replace("@ImageLink", smsgimage ?? "").Replace("@PdfLink", smsgpdfile ?? "").Replace("@filetype", "msg");
                        // Both branches change process-wide settings: Expect100Continue on and TLS
                        // 1.2 only. These then hold for every later web request in the process.
                        if (ostype.Equals("WIN7"))
                        {
                            System.Net.ServicePointManager.Expect100Continue = true;
                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        }
                        else
                        {
                            System.Net.ServicePointManager.Expect100Continue = true;
                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        }
                        // A GET to the filled URL. The body is read and thrown away, so only an
                        // exception, such as a network error or an error status, changes the flow,
                        // and it lands in the catch.
                        HttpWebResponse response = (HttpWebResponse)WebRequest.Create(@smsgapi).GetResponse();
                        Stream stream = response.GetResponseStream();
                        StreamReader reader2 = new StreamReader(stream);
                        reader2.ReadToEnd();
                        response.Close();
                        stream.Close();
                        reader2.Close();
                    }
                }
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                // The exception text is built and dropped, and the caller gets the same string as
                // after a successful send.
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Opens a stream to a fixed web address and disposes of it at once. Returns true if it
        /// opened and false on any exception.
        /// </summary>
        public bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
