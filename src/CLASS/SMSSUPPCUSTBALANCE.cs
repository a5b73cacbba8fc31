/*
 * Sends a balance message to a supplier or customer, using text typed into a form box instead of a
 * stored template. SendSuppBalSms fills the placeholders in that text. It gets the gateway URL
 * template registered under the WhatsApp API type from CALLSMSAPI, and issues one HTTP GET with
 * the encoded text. Neither the text nor the number is checked for emptiness, so a request is
 * attempted whenever the lookup succeeds.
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
    class SMSSUPPCUSTBALANCE
    {
        /// <summary>
        /// Static fields shared by all calls; each call replaces con and cmd.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;
        /// <summary>
        /// Returns "SUCCESS" after the request completes and "SMS SEND" after any exception, so
        /// here the two strings tell the outcomes apart.
        /// </summary>
        public static string SendSuppBalSms(string sccode, string scname, string mobno, string remamount, TextBox smsg, string passdefmsgtype, string firm, string session)
        {
            try
            {
                string smsgimage = "";
                string smsgpdfile = "";
                string ostype = "WIN10";

                IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                ostype = ini.IniReadValue("SP", "OSVER");

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // The box text is trimmed, then scname fills both {SuppName} and {CustName}, so
                // one text works for either party. Example: "Dear {CustName}, due {Amount}" with
                // scname "ABC" and remamount "1500" gives "Dear ABC, due 1500".
                string smsgtext = smsg.Text.Trim().Replace("{SuppName}", scname).Replace("{CustName}", scname).Replace("{Amount}", remamount).Replace("{Firm}", firm);
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                // The API type is fixed. passdefmsgtype only selects @MessageType.
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL template becomes an empty string, and WebRequest.Create then throws into
                // the general catch.
                string smsgapi = cmd.Parameters["@SMSAPI"].Value.ToString();
                // A null mobno becomes an empty number. The text is URL-encoded so its "@" or
                // spaces cannot disturb the URL.
                smsgapi = smsgapi.Replace("@MobileNo", mobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smsgtext) ?? "").Replace("@ImageLink", smsgimage ?? "").Replace("@PdfLink", smsgpdfile ?? "").Replace("@filetype", "msg");
                // Either branch sets Expect100Continue on and TLS 1.2 only for the whole process.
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
                // The body of the GET is read and discarded. Only an exception changes the result.
                HttpWebResponse response = (HttpWebResponse)WebRequest.Create(@smsgapi).GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader2 = new StreamReader(stream);
                reader2.ReadToEnd();
                response.Close();
                stream.Close();
                reader2.Close();
                return "SUCCESS";
            }
            catch (SqlException sqlex)
            {
                // SQL errors and all other errors both return "SMS SEND" after the exception text
                // is dropped.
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
        /// Opens and disposes a stream to a fixed address, and returns false on any exception.
        /// </summary>
        public bool CheckInternetConnection()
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
