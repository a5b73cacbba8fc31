/*
 * Sends a customer the message stored under the "SMS CP" type. SendSms reads the name and the
 * number from form text boxes. CALLSMSTEXT supplies the active template for that type and firm,
 * and only {CustomerName} and {Firm} are filled in. CALLSMSAPI then supplies the gateway URL
 * template, which gets the trimmed number and the encoded text before one HTTP GET. An empty
 * template stops the send, but a blank number box does not.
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
    public class SMSCP
    {
        /// <summary>
        /// Static and shared: each call replaces con and cmd.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;

        /// <summary>
        /// Returns "SMS SEND" on every path. A null txtcnm or mobno throws inside the try and is
        /// handled like any other failure.
        /// </summary>
        public static string SendSms(TextBox txtcnm, TextBox mobno, string passdefmsgtype, string firm, string session)
        {
            try
            {
                string smsgtext = "";
                string smsgapi = "";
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
                cmd.Parameters.AddWithValue("@SMSType", "SMS CP");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                // A NULL template comes back as DBNull and becomes an empty string, which skips
                // the send.
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                smsgtext = cmd.Parameters["@SMSText"].Value.ToString();
                if (!string.IsNullOrEmpty(smsgtext))
                {
                    // The name box is trimmed, and a blank one gives "Customer". Example: "Hello
                    // {CustomerName} from {Firm}" with "  Sam  " and firm "Shop" gives "Hello Sam
                    // from Shop".
                    smsgtext = smsgtext.Replace("{CustomerName}", !string.IsNullOrEmpty(txtcnm.Text.Trim()) ? txtcnm.Text.Trim() : "Customer").Replace("{Firm}", firm);
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS CP");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The URL template comes from a 1050-character output parameter.
                    smsgapi = cmd.Parameters["@SMSAPI"].Value.ToString();



                    // The number is trimmed but not encoded. An empty box leaves @MobileNo
                    // replaced by nothing, and the request still goes out. The text is URL-encoded
                    // so it cannot match a later placeholder.
                    smsgapi = smsgapi.Replace("@MobileNo", mobno.Text.Trim() ?? "").Replace("@Message", HttpUtility.UrlEncode(smsgtext) ?? "").Replace("@ImageLink", smsgimage ?? "").Replace("@PdfLink", smsgpdfile ?? "").Replace("@filetype", "msg");
                    // Either branch sets Expect100Continue on and TLS 1.2 only for the whole
                    // process.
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
                    // One GET. The body is read and discarded, and an error status or network
                    // failure throws into the catch.
                    HttpWebResponse response = (HttpWebResponse)WebRequest.Create(smsgapi).GetResponse();
                    Stream stream = response.GetResponseStream();
                    StreamReader reader2 = new StreamReader(stream);
                    reader2.ReadToEnd();
                    response.Close();
                    stream.Close();
                    reader2.Close();
                }
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                // The exception is dropped, so the return value gives no outcome.
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true if a stream to the fixed address opens, and false on any exception.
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
