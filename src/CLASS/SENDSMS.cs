/*
 * Sends the default text message to one mobile number through an HTTP gateway whose URL template
 * is stored in the database. SendSms first reads an OS setting from an ini file. It then asks the
 * CALLSMSTEXT procedure for the active template for the firm and message type and fills in the
 * customer name and firm. Next it asks CALLSMSAPI for the gateway URL, puts the number and the
 * URL-encoded message into it, and issues a GET. The connection and command sit in static fields
 * that each call overwrites. Every path, failures included, returns the same string.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Net;
using System.Web;

namespace POS.CLASS
{
    public class SENDSMS
    {
        /// <summary>
        /// Each SendSms call replaces this with a connection built from the DataLAccess connection
        /// string. The connection is opened and closed around each of the two procedure calls.
        /// </summary>
        private static SqlConnection con = new SqlConnection();
        static SqlCommand cmd;
        static DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// A null or empty cnm becomes "Customer". A null firm removes the {Firm} placeholder,
        /// because String.Replace with a null value deletes every match.
        /// </summary>
        public static String SendSms(String cnm, String mobno, string passdefmsgtype, string firm, string session)
        {
            try
            {
                String SMStext = "";
                String Image = "";
                String Pdf = "";
                String OSVER = "WIN10";
                IniFile SetupFile = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                OSVER = SetupFile.IniReadValue("SP", "OSVER");

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Default");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                // This output parameter holds at most 520 characters. A NULL result comes back as
                // DBNull, whose ToString is empty, so the check below then skips sending.
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                SMStext = cmd.Parameters["@SMSText"].Value.ToString();

                if (string.IsNullOrEmpty(cnm)) cnm = "Customer";

                // With no active template, there is no gateway lookup and no HTTP call, yet the
                // method still returns the same string.
                if (!string.IsNullOrEmpty(SMStext))
                {
                    SMStext = SMStext.Replace("{CustomerName}", cnm).Replace("{Firm}", firm);


                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Default");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Only the message is URL-encoded, so spaces become '+' and '@' becomes "%40".
                    // This keeps an '@' word in the template text from being hit by the later
                    // @ImageLink, @PdfLink and @filetype replacements. For example, "Hi Customer"
                    // enters the URL as "Hi+Customer", while the mobile number goes in raw.
                    string strWebPage = cmd.Parameters["@SMSAPI"].Value.ToString().Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(SMStext) ?? "").Replace("@ImageLink", Image ?? "").Replace("@PdfLink", Pdf ?? "").Replace("@filetype", "msg");

                    if (OSVER.Equals("WIN7"))
                    {
                        // ServicePointManager settings are process-wide, so they also govern later
                        // requests made anywhere in the process.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    // GetResponse throws WebException for a non-success status or an unreachable
                    // host, and the general catch below then returns the usual string. The
                    // response body is read and discarded.
                    HttpWebResponse response = (HttpWebResponse)WebRequest.Create(strWebPage).GetResponse();
                    Stream resStream = response.GetResponseStream();
                    StreamReader sr = new StreamReader(resStream);
                    sr.ReadToEnd();
                    response.Close();
                    resStream.Close();
                    sr.Close();

                }

                return "SMS SEND";
            }
            catch (SqlException ex)
            {
                // A SqlException from either procedure lands here. As in the general catch, the
                // exception text is built but not kept.
                ex.ToString();
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true when a read stream to a fixed web address can be opened, and false on any
        /// exception. The stream is disposed without being read.
        /// </summary>
        public bool CheckInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

    }
}
