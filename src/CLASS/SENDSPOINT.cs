/*
 * Sends a customer a message carrying a point value. SendSms takes plain strings, not form
 * controls. CALLSMSTEXT supplies the active template for the point type and firm, and the customer
 * name, point value and firm are filled in. CALLSMSAPI then supplies the gateway URL template,
 * which gets the number and the encoded text before one HTTP GET is issued. Only an empty template
 * stops the send.
 */
using System;
using System.Data;
using System.Net;
using System.Data.SqlClient;
using System.IO;
using System.Web;

namespace POS.CLASS
{
    public class SENDSPOINT
    {
        /// <summary>
        /// Static and shared by all calls; SendSms overwrites con and cmd each time.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;

        /// <summary>
        /// Returns "SMS SEND" on every path, including after a caught exception.
        /// </summary>
        public static string SendSms(string mobno, string gpoint, string cnm, string passdefmsgtype, string firm, string session)
        {
            try
            {
                string smsgtext = "";
                string smsgimage= "";
                string smsgpdfile = "";
                string ostype = "WIN10";

                IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                ostype = ini.IniReadValue("SP", "OSVER");

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Point");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                // The template comes back here, at up to 520 characters. A NULL becomes an empty
                // string through DBNull's ToString.
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                smsgtext = cmd.Parameters["@SMSText"].Value.ToString();
                // Only the template is checked. An empty or null mobno still goes ahead and is put
                // into the URL as an empty number.
                if (!string.IsNullOrEmpty(smsgtext))
                {
                    // A null or empty cnm becomes "Customer". Example: "Hi {CustomerName}, you
                    // have {Point} points" with cnm null and gpoint "120" gives "Hi Customer, you
                    // have 120 points".
                    smsgtext = smsgtext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm) ? cnm : "Customer").Replace("{Point}", gpoint).Replace("{Firm}", firm);

                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Point");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The URL template comes from the 1050-character output parameter.
                    string smsgapi = cmd.Parameters["@SMSAPI"].Value.ToString();



                    // The message is URL-encoded, for example "120 points" becomes "120+points",
                    // so its text cannot match the later @ImageLink or @PdfLink replacements.
                    smsgapi = smsgapi.Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smsgtext) ?? "").Replace("@ImageLink", smsgimage ?? "").Replace("@PdfLink", smsgpdfile ?? "").Replace("@filetype", "msg");
                    // Either branch turns Expect100Continue on and limits TLS to 1.2 for the whole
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
                    // The GET's body is read and discarded. Only an exception, such as an error
                    // status, changes the outcome, and it goes to the catch.
                    HttpWebResponse response = (HttpWebResponse)WebRequest.Create(@smsgapi).GetResponse();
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
                // The exception is discarded and the same string is returned.
                ex.ToString();
                return "SMS SEND";
            }
        }
    }
}
