/*
 * Sends the bill-amount text message to a customer. The flow matches the default sender but runs
 * under the "SMS Bill Amount" type. The bill number, a reformatted bill date, the amount, the
 * customer name and the firm go into the active template before the gateway URL from CALLSMSAPI is
 * requested. The connection and command are static and are overwritten on each call. Any failure,
 * including a date that does not parse, ends in the catch, so callers always receive the same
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
    public class SENDSMSAMT
    {
        private static SqlConnection con = new SqlConnection();
        static SqlCommand cmd;
        static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// billno and gamt are inserted exactly as passed. billdate must be empty or parseable by
        /// Convert.ToDateTime under the current culture.
        /// </summary>
        public static String SendSms(String cnm, String mobno, String billno, String billdate, string gamt, string passdefmsgtype, string firm, string session)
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
                // This type label and the API type label below are the same, so the template and
                // the gateway are looked up as a matching pair.
                cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Amount");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                SMStext = cmd.Parameters["@SMSText"].Value.ToString();

                if (string.IsNullOrEmpty(cnm)) cnm = "Customer";

                if (!string.IsNullOrEmpty(SMStext))
                {
                    // An empty date leaves {BillDate} blank. Otherwise the date is rewritten as
                    // two-digit day, two-digit month and four-digit year joined by hyphens. A
                    // string that does not parse throws FormatException, so nothing is sent. A
                    // null billno or gamt deletes its placeholder.
                    SMStext = SMStext.Replace("{CustomerName}", cnm).Replace("{BillNo}", billno).Replace("{BillDate}", string.IsNullOrEmpty(billdate) ? "" : Convert.ToDateTime(billdate).ToString("dd-MM-yyyy")).Replace("{BillAmount}", gamt).Replace("{Firm}", firm);


                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Bill Amount");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The message is URL-encoded, but the mobile number is inserted unchanged, so
                    // it has to be URL-safe already.
                    string strWebPage = cmd.Parameters["@SMSAPI"].Value.ToString().Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(SMStext) ?? "").Replace("@ImageLink", Image ?? "").Replace("@PdfLink", Pdf ?? "").Replace("@filetype", "msg");

                    if (OSVER.Equals("WIN7"))
                    {
                        // These ServicePointManager values are process-wide and persist after this
                        // call.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    // A non-success HTTP status makes GetResponse throw. The body of a successful
                    // reply is read and discarded.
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
                // This catches failures from the ini read, both procedures, date parsing and the
                // HTTP call. The message is built and dropped, and the caller gets the same string
                // as on success.
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true if a read stream to a fixed web address opens, and false on any exception.
        /// Nothing is read from the stream.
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
