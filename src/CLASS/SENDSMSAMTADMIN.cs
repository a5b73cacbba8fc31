/*
 * Sends a bill-amount notice to an admin number rather than to the customer, using the "SMS Bill
 * Amount(Admin)" template and gateway entries. The steps match the customer sender: read the ini
 * setting, fetch the template, fill it, fetch the gateway URL, issue a GET. This sender sends
 * nothing when the admin number is empty, and it does not default a missing customer name. The
 * static connection and command are overwritten per call, and every outcome returns the same
 * string.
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
    public class SENDSMSAMTADMIN
    {
        private static SqlConnection con = new SqlConnection();
        static SqlCommand cmd;
        static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// admmobno decides whether anything is sent. cnm is used as given, so a null value deletes
        /// {CustomerName} from the text.
        /// </summary>
        public static String SendSms(String cnm, String admmobno, String admbillno, string gamt, string passdefmsgtype, string firm, string session)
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
                // This label must equal the API type below so that the template and the gateway
                // belong to the same entry.
                cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Amount(Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                SMStext = cmd.Parameters["@SMSText"].Value.ToString();

                // Both the template and the admin number must be non-empty. An empty number skips
                // the second procedure call and the HTTP request.
                if (!string.IsNullOrEmpty(SMStext) && !string.IsNullOrEmpty(admmobno))
                {
                    // For example, the template "Bill {BillNo} of {CustomerName}" with admbillno
                    // "42" and a null cnm becomes "Bill 42 of ".
                    SMStext = SMStext.Replace("{CustomerName}", cnm).Replace("{BillNo}", admbillno).Replace("{BillAmount}", gamt).Replace("{Firm}", firm);


                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Bill Amount(Admin)");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Only the message is URL-encoded, so '@' inside it becomes "%40" and cannot
                    // match the later placeholder replacements. The admin number is inserted raw.
                    string strWebPage = cmd.Parameters["@SMSAPI"].Value.ToString().Replace("@MobileNo", admmobno ?? "").Replace("@Message", HttpUtility.UrlEncode(SMStext) ?? "").Replace("@ImageLink", Image ?? "").Replace("@PdfLink", Pdf ?? "").Replace("@filetype", "msg");
                    if (OSVER.Equals("WIN7"))
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    // GetResponse throws for a non-success status or a network error, which routes
                    // to the catch. The reply text is discarded.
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
                // Every exception, from the ini read to the HTTP call, ends here with the same
                // string the success path returns.
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true when a read stream to a fixed web address opens, and false on any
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
