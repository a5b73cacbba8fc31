/*
 * Sends one total-points SMS to a loyalty customer. SendSms fetches the active "SMS Total Point"
 * template through CALLSMSTEXT and fills in the customer name, member card, total points and firm.
 * It then fetches a gateway URL template through CALLSMSAPI and requests the filled URL. The
 * static command, connection and data-access fields are shared by all calls and replaced on each
 * one. Unlike the combined sender in SENDBALLSMS, no flag gates this message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Speech.Synthesis;

namespace POS.CLASS
{
    public class SENDCPOINTSMS
    {
        static SqlCommand cmd;
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();


        #region SENDSMS


        public static string SendSms(string cnm,
                                     string ccustcard,
                                     string ctotalpoint,
                                     string mobno,
                                     string passdefmsgtype,
                                     string firm,
                                     string session)
        {
            try
            {
                string gsmstext = "";
                string imgpath = "";
                string pdfpath = "";
                // OSVER from the settings file replaces the "WIN10" default and is only compared
                // with "WIN7" before the request.
                string ossettingver = "WIN10";
                IniFile inifil = new IniFile("C:\\ZENTETRA\\SETTING.ini");
                ossettingver = inifil.IniReadValue("SP", "OSVER");

                // CreateConnection has to run before SqlCon's connection string is copied into the
                // new connection.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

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
                // A NULL template reads as an empty string, because DBNull's ToString is empty,
                // and in that case nothing is sent.
                gsmstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!string.IsNullOrEmpty(gsmstext))
                {
                    // {MemberCard} and {TotalPoint} are inserted as given, and a null value
                    // removes its placeholder, because String.Replace treats a null replacement as
                    // empty. Only the customer name falls back to "Customer".
                    gsmstext = gsmstext.Replace("{CustomerName}", (!string.IsNullOrEmpty(cnm) ? cnm : "Customer")).Replace("{MemberCard}", ccustcard).Replace("{TotalPoint}", ctotalpoint).Replace("{Firm}", firm);

                    #region Send SMS

                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    // The gateway template is looked up under "SMS Total Point", while SENDBALLSMS
                    // asks for "SMS Default", so each sender can use a different gateway URL.
                    cmd.Parameters.AddWithValue("@APIType", "SMS Total Point");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    string gsms = cmd.Parameters["@SMSAPI"].Value.ToString();
                    // The message is URL-encoded before it goes into the URL, so spaces become
                    // '+'. The image and PDF links are left empty, and the file type is "msg".
                    string sendsms = (((gsms.Replace("@MobileNo", (mobno ?? ""))).Replace("@Message", (System.Web.HttpUtility.UrlEncode(gsmstext) ?? ""))).Replace("@ImageLink", (imgpath ?? ""))).Replace("@PdfLink", (pdfpath ?? "")).Replace("@filetype", "msg");
                    // Both branches set the same process-wide ServicePointManager options:
                    // Expect100Continue on and HTTPS limited to TLS 1.2.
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
                    HttpWebRequest resquestvab = (HttpWebRequest)WebRequest.Create(sendsms);
                    // The response body is read and then discarded. Only an exception from the
                    // request ends the try block early.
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
            catch (Exception ex)
            {
                ex.ToString();
                return "SMS SEND";
            }
        }


        #endregion
    }
}
