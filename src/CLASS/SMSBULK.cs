/*
 * Sends caller-supplied text to one number through the gateway set up for bulk messages. The text
 * is not looked up. SendSms first asks CALLDEFAULTMSGTYPE for the default message type and uses it
 * to get the bulk gateway URL template from CALLSMSAPI. If a number was given and a fixed web
 * address can be reached, it fills the URL and issues one HTTP GET. Both database lookups run even
 * when nothing is then sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace POS.CLASS
{
    class SMSBULK
    {
        /// <summary>
        /// Static fields, so every call replaces the same con and cmd.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;
        /// <summary>
        /// Returns "SMS SEND" on every path. Database errors and other exceptions are caught
        /// separately but handled the same way.
        /// </summary>
        public static string SendSms(string mobno, string smsg, string firm, string session)
        {
            try
            {
                string passdefmsgtype = "Text";
                string smsgapi = "";
                string smsgimage = "";
                string smsgpdfile = "";
                string ostype = "WIN10";


                IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                ostype = ini.IniReadValue("SP", "OSVER");

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // @DefMsg is passed as "1", and the type returns through a 50-character output
                // parameter.
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The default type replaces the starting value. A NULL output becomes an empty
                // string and is passed to CALLSMSAPI as the message type.
                passdefmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();



                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS Bulk");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL template becomes an empty string, and WebRequest.Create then throws,
                // which the general catch handles.
                smsgapi = cmd.Parameters["@SMSAPI"].Value.ToString();

                // An empty mobno skips the send. Reachability is tested only after both lookups
                // and blocks until the fixed address answers or fails.
                if (!string.IsNullOrEmpty(mobno) && CheckInternetConnection())
                {
                    // smsg is URL-encoded as given. For example, "Sale 10% off" becomes
                    // "Sale+10%25+off", so its "%" and spaces cannot break the URL.
                    smsgapi = smsgapi.Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smsg) ?? "").Replace("@ImageLink", smsgimage ?? "").Replace("@PdfLink", smsgpdfile ?? "").Replace("@filetype", "msg");
                    // Either branch sets Expect100Continue on and TLS 1.2 only, for the whole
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
                    // The body of the GET is read and dropped, and the streams are closed after
                    // the response.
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
            catch (SqlException sqlex)
            {
                // SqlException is caught first as the more specific type, and each handler returns
                // the same string.
                sqlex.ToString();
                return "SMS SEND";
            }

            catch (Exception ex)
            {
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Static, so SendSms can call it. Opens and disposes a stream to a fixed address, and
        /// returns false on any exception, such as a timeout or DNS failure.
        /// </summary>
        public static bool CheckInternetConnection()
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
