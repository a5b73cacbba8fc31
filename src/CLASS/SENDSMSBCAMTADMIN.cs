/*
 * Sends a bill-cancel notice to an admin number through the "SMS Bill Cancel Amount(Admin)"
 * template and gateway entries. The customer name is read from a TextBox that the caller passes
 * in, and the cancelled amount fills {BillCancelAmount}. The flow is the same as in the other
 * senders: fetch the template, substitute the values, fetch the gateway URL, and call it. The
 * connection and command are static and are replaced on each call, and every outcome returns the
 * same string.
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
    public class SENDSMSBCAMTADMIN
    {
        private static SqlConnection con = new SqlConnection();
        static SqlCommand cmd;
        static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// cnm must be a non-null TextBox. Reading Text on null throws NullReferenceException,
        /// which the catch absorbs, so nothing is sent. gamt is the cancelled amount.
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
                // This label is matched by the API type below, so the template and the gateway
                // come from the same entry.
                cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Cancel Amount(Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                SMStext = cmd.Parameters["@SMSText"].Value.ToString();

                // Nothing is sent unless both the template and the admin number are non-empty.
                if (!string.IsNullOrEmpty(SMStext) && !string.IsNullOrEmpty(admmobno))
                {
                    // The box text is trimmed before use, and blank or whitespace-only text falls
                    // back to "Customer". For example, " Walk-in " becomes "Walk-in" and "   "
                    // becomes "Customer".
                    SMStext = SMStext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm.Text.Trim()) ? cnm.Text.Trim() : "Customer").Replace("{BillNo}", admbillno).Replace("{BillCancelAmount}", gamt).Replace("{Firm}", firm);


                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Bill Cancel Amount(Admin)");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The message is URL-encoded, turning spaces into '+' and '@' into "%40", so
                    // the message cannot trigger the later placeholder replacements. The admin
                    // number goes in unencoded.
                    string strWebPage = cmd.Parameters["@SMSAPI"].Value.ToString().Replace("@MobileNo", admmobno ?? "").Replace("@Message", HttpUtility.UrlEncode(SMStext) ?? "").Replace("@ImageLink", Image ?? "").Replace("@PdfLink", Pdf ?? "").Replace("@filetype", "msg");
                    if (OSVER.Equals("WIN7"))
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        // These ServicePointManager settings are process-wide and stay in effect
                        // for later requests.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    // A non-success status makes GetResponse throw into the catch. Otherwise the
                    // body is read and ignored.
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
                // Any failure, from reading the TextBox to the HTTP call, returns the same string
                // as success.
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true if a read stream to a fixed web address opens, and false on any exception.
        /// The stream is closed unread.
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
