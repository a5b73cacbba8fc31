/*
 * Sends the wallet-added notice to an administrator's number instead of the customer's.
 * CALLSMSTEXT supplies the template for the admin wallet type and firm, and the placeholders are
 * filled. CALLSMSAPI then supplies the gateway URL template, and one HTTP GET delivers the
 * message. The mobile number arrives as a plain string, while the customer name and the added
 * value are read from form text boxes. The static connection and command fields are replaced on
 * every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Web;

namespace POS.CLASS
{
    public class SENDSMSWALLETADMIN
    {
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;

        /// <summary>
        /// Returns "SMS SEND" whether the message went out, was skipped or failed. txtCUSTNAME and
        /// txtADDVALUE must not be null, or the exception lands in the catch.
        /// </summary>
        public static string SendSms(TextBox txtCUSTNAME, string admmobno, string wtransaction, TextBox txtADDVALUE, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                string smsgtext = "";
                string smsgimage = "";
                string smsgpdfile = "";
                string ostype = "WIN10";

                IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                ostype = ini.IniReadValue("SP", "OSVER");

                // CreateConnection runs before dlac.SqlCon's connection string is read into the
                // new connection.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Wallet Amount(Added Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                // A NULL template comes back as DBNull, which becomes an empty string and skips
                // the send.
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                smsgtext = cmd.Parameters["@SMSText"].Value.ToString();
                if (!string.IsNullOrEmpty(smsgtext))
                {
                    // Only admmobno is checked here; a null or empty number skips the send without
                    // error.
                    if (!string.IsNullOrEmpty(admmobno))
                    {
                        // Unlike the customer version, there is no "Customer" fallback, so a blank
                        // name box puts an empty string in place of {CustomerName}. Example:
                        // "{CustomerName} added {WalletValueAdded}" with an empty name and 200
                        // gives " added 200".
                        smsgtext = smsgtext.Replace("{CustomerName}", txtCUSTNAME.Text.Trim()).Replace("{WalletTransactionNo}", wtransaction).Replace("{WalletValueAdded}", txtADDVALUE.Text.Trim()).Replace("{WalletAmount}", gamt).Replace("{Firm}", firm);

                        cmd = new SqlCommand("CALLSMSAPI", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                        cmd.Parameters.AddWithValue("@APIType", "SMS Wallet Amount(Added Admin)");
                        cmd.Parameters.AddWithValue("@IsEnabled", "1");
                        cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                        cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The gateway template is read from a 1050-character output parameter.
                        string smsgapi = cmd.Parameters["@SMSAPI"].Value.ToString();


                        // admmobno goes into the URL as given, while the message is URL-encoded.
                        // This keeps characters such as "@" and spaces in the text from being read
                        // as placeholders or breaking the URL.
                        smsgapi = smsgapi.Replace("@MobileNo", admmobno ?? "").Replace("@Message", HttpUtility.UrlEncode(smsgtext) ?? "").Replace("@ImageLink", smsgimage ?? "").Replace("@PdfLink", smsgpdfile ?? "").Replace("@filetype", "msg");
                        // Either branch sets the same process-wide settings: Expect100Continue on
                        // and TLS 1.2 only.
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
                        // A single GET. The response body is read and discarded, and closing the
                        // response frees its connection.
                        HttpWebResponse response = (HttpWebResponse)WebRequest.Create(smsgapi).GetResponse();
                        Stream stream = response.GetResponseStream();
                        StreamReader reader2 = new StreamReader(stream);
                        reader2.ReadToEnd();
                        response.Close();
                        stream.Close();
                        reader2.Close();
                    }
                }
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                // The exception is dropped and the return value matches the success path.
                ex.ToString();
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true only if a stream to the fixed address opens, and false on any exception.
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
