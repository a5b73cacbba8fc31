/*
 * Sends a bill-modify notice to an admin number through the "SMS Bill Modify Amount(Admin)"
 * template and gateway entries, reporting both the old and the new bill amount. The customer name
 * comes from a TextBox passed in by the caller. The template is fetched with CALLSMSTEXT, filled,
 * and sent by a GET to the URL returned by CALLSMSAPI. The static connection and command are
 * overwritten per call, and success and failure return the same string.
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
    public class SENDSMSBMAMTADMIN
    {
        private static SqlConnection con = new SqlConnection();
        static SqlCommand cmd;
        static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// oldbillamt fills {BillOldAmount} and gamt fills {BillNewAmount}, both as text with no
        /// formatting. A null cnm TextBox throws on Text, and the catch then returns without
        /// sending.
        /// </summary>
        public static String SendSms(TextBox cnm, String admmobno, String admbillno, String oldbillamt, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                String SMStext = "";
                String Image = "";
                String Pdf = "";
                String OSVER = "WIN10";
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                IniFile SetupFile = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                OSVER = SetupFile.IniReadValue("SP", "OSVER");
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                // The API type below uses this same label, pairing the template with its gateway.
                cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Modify Amount(Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                SMStext = cmd.Parameters["@SMSText"].Value.ToString();

                // An empty template or an empty admin number skips the gateway lookup and the HTTP
                // call.
                if (!string.IsNullOrEmpty(SMStext) && !string.IsNullOrEmpty(admmobno))
                {
                    // For example, "Bill {BillNo} changed from {BillOldAmount} to {BillNewAmount}"
                    // with "42", "500" and "450" becomes "Bill 42 changed from 500 to 450". A
                    // blank name box gives "Customer".
                    SMStext = SMStext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm.Text.Trim()) ? cnm.Text.Trim() : "Customer").Replace("{BillNo}", admbillno).Replace("{BillOldAmount}", oldbillamt).Replace("{BillNewAmount}", gamt).Replace("{Firm}", firm);


                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Bill Modify Amount(Admin)");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Only the message is URL-encoded. Its '@' characters become "%40", so they
                    // cannot collide with @ImageLink, @PdfLink or @filetype. The number is
                    // inserted raw.
                    string strWebPage = cmd.Parameters["@SMSAPI"].Value.ToString().Replace("@MobileNo", admmobno ?? "").Replace("@Message", HttpUtility.UrlEncode(SMStext) ?? "").Replace("@ImageLink", Image ?? "").Replace("@PdfLink", Pdf ?? "").Replace("@filetype", "msg");
                    if (OSVER.Equals("WIN7"))
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        // These ServicePointManager values apply to the whole process, not only to
                        // this request.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    // GetResponse throws on a non-success status or a network failure, which sends
                    // control to the catch. The reply body is discarded.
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
            catch (Exception ex)
            {
                // Exceptions from any step are absorbed here, and the caller sees the same string
                // as on success.
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true when a read stream to a fixed web address can be opened, and false on any
        /// exception.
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
