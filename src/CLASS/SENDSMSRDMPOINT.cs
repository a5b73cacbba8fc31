/*
 * Sends a redeem-point text message to a customer through the "SMS Redeem Point" template and
 * gateway entries. The redeemed points, the customer name and the firm are filled into the active
 * template from CALLSMSTEXT. The encoded message and the number then go into the gateway URL from
 * CALLSMSAPI, which is called with a GET. The static connection and command are replaced on each
 * call. SQL errors and all other errors are caught separately but end the same way as success.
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
    public class SENDSMSRDMPOINT
    {
        private static SqlConnection con = new SqlConnection();
        static SqlCommand cmd;
        static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The mobile number comes first, the points second and the name third, which differs from
        /// the other senders' order. Because all of these are strings, swapped arguments still
        /// compile.
        /// </summary>
        public static String SendSms(String mobno, string gpoint, String cnm, string passdefmsgtype, string firm, string session)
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
                // This must match the API type label below so that the template and the gateway
                // come from the same entry.
                cmd.Parameters.AddWithValue("@SMSType", "SMS Redeem Point");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                SMStext = cmd.Parameters["@SMSText"].Value.ToString();

                // Only the template is checked. An empty mobno still leads to an HTTP call with a
                // blank number.
                if (!string.IsNullOrEmpty(SMStext))
                {
                    // A null or empty cnm becomes "Customer". gpoint is inserted verbatim, so a
                    // null value deletes {RdmPoint}.
                    SMStext = SMStext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm) ? cnm : "Customer").Replace("{RdmPoint}", gpoint).Replace("{Firm}", firm);


                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Redeem Point");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The message is URL-encoded, with spaces as '+' and '@' as "%40", before it
                    // is spliced in. The number is not encoded.
                    string strWebPage = cmd.Parameters["@SMSAPI"].Value.ToString().Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(SMStext) ?? "").Replace("@ImageLink", Image ?? "").Replace("@PdfLink", Pdf ?? "").Replace("@filetype", "msg");

                    if (OSVER.Equals("WIN7"))
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        // ServicePointManager settings are process-wide and remain after this
                        // method returns.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    // GetResponse throws for a non-success status, which ends in the general
                    // catch. The body is read and thrown away.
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
                // SqlExceptions from either procedure stop here before any HTTP request is made.
                ex.ToString();
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                // Any other failure, including from the ini read or the gateway call, returns the
                // same string.
                ex.ToString();
                return "SMS SEND";
            }
        }

    }
}
