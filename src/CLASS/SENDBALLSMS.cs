/*
 * Composes and sends a customer SMS after a bill. SendSms looks up each enabled message template
 * through the CALLSMSTEXT procedure and fills its placeholders from the bill and loyalty values.
 * It joins the non-blank results into one text, fetches an HTTP gateway URL template through
 * CALLSMSAPI, and requests the filled URL. The static connection, command and data-access fields
 * are shared by all calls and reassigned on each lookup. CheckInternetConnection separately tests
 * whether a well-known public website can be reached.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Speech.Synthesis;

namespace POS.CLASS
{
    public class SENDBALLSMS
    {
        /// <summary>
        /// Overwritten by every lookup below. Each output value is read from it before the next
        /// lookup replaces it.
        /// </summary>
        static SqlCommand cmd;
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();


        #region SENDSMS

        /// <summary>
        /// Builds one combined text message from the templates enabled by the "Y" flags, then sends
        /// it through the configured HTTP gateway. It returns "SMS SEND" on success and
        /// "SMS NOT SEND" when a lookup or the send fails.
        /// </summary>
        public static string SendSms(string cnm,
                                     string mobno,
                                     string billno,
                                     string billdate,
                                     string gamt,
                                     string gpoint,
                                     string rdmpoint,
                                     string ctotalpoint,
                                     string ccustcard,
                                     string smsamt,
                                     string smsbill,
                                     string spoint,
                                     string sdpoint,
                                     string pntsms,
                                     string passdefmsgtype,
                                     string firm,
                                     string session)
        {
            try
            {
                string message = "";
                string gsmstext = "";
                string gsmsbill = "";
                string gsmspoint = "";
                string gsmssdpoint = "";
                string gsmspnt = "";
                string imgpath = "";
                string pdfpath = "";
                string ossettingver = "WIN10";
                IniFile inifil = new IniFile("C:\\ZENTETRA\\SETTING.ini");
                // OSVER from the SP section of the settings file replaces the "WIN10" default. It
                // is only compared with "WIN7" before the HTTP request.
                ossettingver = inifil.IniReadValue("SP", "OSVER");

                // CreateConnection runs first so that SqlCon holds the connection string copied
                // into the new connection.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // Each flag is compared with "Y" exactly, so "y" or null leaves that message out.
                // This flag fetches the active "SMS Default" template for the message type and
                // firm.
                if (smsbill == "Y")
                {
                    cmd = new SqlCommand("CALLSMSTEXT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@SMSType", "SMS Default");
                    cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                    cmd.Parameters.AddWithValue("@SMSFirm", firm);
                    // The template comes back through an output parameter capped at 520
                    // characters. A NULL result reads as an empty string, because DBNull's
                    // ToString is empty, and the placeholder step is then skipped.
                    cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                    cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    gsmstext = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!string.IsNullOrEmpty(gsmstext))
                    {
                        // An empty or null customer name becomes "Customer", so {CustomerName}
                        // never renders blank.
                        gsmstext = gsmstext.Replace("{CustomerName}", (string.IsNullOrEmpty(cnm) ? "Customer" : cnm)).Replace("{Firm}", firm);
                    }
                }

                // This flag adds the "SMS Bill Amount" template, which carries the bill number,
                // bill date and bill amount.
                if (smsamt == "Y")
                {
                    cmd = new SqlCommand("CALLSMSTEXT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Amount");
                    cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                    cmd.Parameters.AddWithValue("@SMSFirm", firm);
                    cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                    cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    gsmsbill = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!string.IsNullOrEmpty(gsmsbill))
                    {
                        // billdate is parsed with Convert.ToDateTime and shown as two-digit day,
                        // two-digit month and four-digit year, separated by hyphens. Text that
                        // cannot be parsed throws, and the whole send then ends as "SMS NOT SEND".
                        gsmsbill = gsmsbill.Replace("{CustomerName}", (string.IsNullOrEmpty(cnm) ? "Customer" : cnm)).Replace("{BillNo}", billno).Replace("{BillDate}", (string.IsNullOrEmpty(billdate) ? "" : Convert.ToDateTime(billdate).ToString("dd-MM-yyyy"))).Replace("{BillAmount}", gamt).Replace("{Firm}", firm);
                    }
                }

                if (spoint == "Y" && !string.IsNullOrEmpty(gpoint) && Convert.ToDouble(gpoint) != 0 && Convert.ToDouble(gpoint) != 0)
                {
                    cmd = new SqlCommand("CALLSMSTEXT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@SMSType", "SMS Point");
                    cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                    cmd.Parameters.AddWithValue("@SMSFirm", firm);
                    cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                    cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    gsmspoint = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!string.IsNullOrEmpty(gsmspoint))
                    {
                        gsmspoint = gsmspoint.Replace("{CustomerName}", (!string.IsNullOrEmpty(cnm) ? cnm : "Customer")).Replace("{Point}", gpoint).Replace("{Firm}", firm);
                    }
                }

                // Redeemed points follow the same rule, using rdmpoint and the "SMS Redeem Point"
                // template.
                if (sdpoint == "Y" && !string.IsNullOrEmpty(rdmpoint) && Convert.ToDouble(rdmpoint) != 0 && Convert.ToDouble(rdmpoint) != 0)
                {
                    cmd = new SqlCommand("CALLSMSTEXT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@SMSType", "SMS Redeem Point");
                    cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                    cmd.Parameters.AddWithValue("@SMSFirm", firm);
                    cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                    cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    gsmssdpoint = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!string.IsNullOrEmpty(gsmssdpoint))
                    {
                        gsmssdpoint = gsmssdpoint.Replace("{CustomerName}", (!string.IsNullOrEmpty(cnm) ? cnm : "Customer")).Replace("{RdmPoint}", rdmpoint).Replace("{Firm}", firm);
                    }
                }

                // The total-points text needs a member card number. ctotalpoint is not checked and
                // is inserted as given; a null value simply removes its placeholder, because
                // String.Replace treats a null replacement as empty.
                if (pntsms == "Y" && !string.IsNullOrEmpty(ccustcard))
                {
                    cmd = new SqlCommand("CALLSMSTEXT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@SMSType", "SMS Total Point");
                    cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                    cmd.Parameters.AddWithValue("@SMSFirm", firm);
                    cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                    cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    gsmspnt = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!string.IsNullOrEmpty(gsmspnt))
                    {
                        gsmspnt = gsmspnt.Replace("{CustomerName}", (!string.IsNullOrEmpty(cnm) ? cnm : "Customer")).Replace("{MemberCard}", ccustcard).Replace("{TotalPoint}", ctotalpoint).Replace("{Firm}", firm);
                    }
                }
                // This sets the order of the final text: bill amount, points earned, points
                // redeemed, total points, and then the default text last, whatever order the
                // blocks above run in.
                string[] messages = new[] { gsmsbill, gsmspoint, gsmssdpoint, gsmspnt, gsmstext };
                 // Blank parts are dropped and the rest are joined with a blank line between them.
                 // For example, a bill text "A" and a default text "B" give "A\n\nB".
                 message = string.Join("\n\n", messages.Where(p => !string.IsNullOrWhiteSpace(p)));


                // When every part is empty, no gateway lookup or request is made, and the method
                // still returns "SMS SEND".
                if (!string.IsNullOrEmpty(message))
                {
                    #region Send SMS

                    // The gateway URL template is always looked up under the "SMS Default" API
                    // type, whichever messages were included.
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

                    string gsms = cmd.Parameters["@SMSAPI"].Value.ToString();
                    // The gateway template's placeholders are filled in turn: the mobile number,
                    // the URL-encoded message, empty image and PDF links, and "msg" as the file
                    // type. Encoding turns spaces into '+' and each newline into %0a.
                    string sendsms = (((gsms.Replace("@MobileNo", (mobno ?? ""))).Replace("@Message", (System.Web.HttpUtility.UrlEncode(message) ?? ""))).Replace("@ImageLink", (imgpath ?? ""))).Replace("@PdfLink", (pdfpath ?? "")).Replace("@filetype", "msg");
                    // Both branches turn on Expect100Continue and limit HTTPS to TLS 1.2. These
                    // ServicePointManager settings are process-wide, so they also apply to later
                    // web requests made elsewhere in the program.
                    if (ossettingver.Equals("WIN7"))
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                    // WebRequest.Create throws on a malformed URL, for example when the gateway
                    // template came back empty. That is caught and reported as "SMS NOT SEND".
                    HttpWebRequest resquestvab = (HttpWebRequest)WebRequest.Create(sendsms);
                    // The gateway's response body is read and then thrown away. Only an HTTP
                    // error, which raises a WebException, counts as a failure, and that failure is
                    // reported as "SMS NOT SEND".
                    HttpWebResponse respvab = (HttpWebResponse)resquestvab.GetResponse();
                    Stream smsvab = respvab.GetResponseStream();
                    StreamReader readersmsvab = new StreamReader(smsvab);
                    readersmsvab.ReadToEnd();
                    respvab.Close();
                    smsvab.Close();
                    readersmsvab.Close();

                    #endregion                  
                }

                return "SMS SEND";
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return "SMS NOT SEND";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "SMS NOT SEND";
            }
        }

        /// <summary>
        /// Unlike SendSms, this is an instance method. It opens a read stream to the Google home
        /// page and disposes it at once, and any exception, such as a DNS or timeout error, returns
        /// false. It does not test the SMS gateway itself.
        /// </summary>
        public bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                // Ignore all and just return false;
            }

            return false;
        }
        #endregion
    }
}
