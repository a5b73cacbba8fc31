/*
 * Sends SMS/WhatsApp messages through an HTTP API, and can first upload an image or PDF by FTP so
 * the message carries a link to it. Each send method reads the OS setting from an ini file and
 * calls STARTFTP, which loads FTP settings into shared static fields and decides whether uploads
 * happen. It then uploads the files, gets the API URL template from the CALLSMSAPI stored
 * procedure, fills in its placeholders and issues a GET request. All state is static, so every
 * call shares the connection, command, FTP settings, links and the isexist flag. Errors are
 * appended to a log file and returned as the result string rather than thrown.
 */
using System;
using System.IO;
using System.Data;
using System.Net;
using System.Data.SqlClient;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using System.Data.OleDb;
using System.Windows.Forms;

namespace POS.CLASS
{
    class SMSWHATSAPP
    {
        // SQLCONNECTION AND SQLCOMMAND
        static SqlConnection con = new SqlConnection();
        /// <summary>
        /// Supplies the connection string; CreateConnection is called before SqlCon is read in each
        /// send method.
        /// </summary>
        private static DataLAccess dlac = new DataLAccess();
        private static SqlCommand cmd;
        /// <summary>
        /// Gates the uploads. STARTFTP sets it true only when FTP is active and the internet check
        /// passes. DoesFtpDirectoryExist also overwrites it, and a failed STARTFTP leaves the value
        /// from an earlier call.
        /// </summary>
        static bool isexist = false;
        static string url = "";
        static string smstext = "";
        static string wrongphone = "";
        /// <summary>
        /// The four ftp fields below are filled by STARTFTP and read by both upload methods to
        /// build the target URL and credentials.
        /// </summary>
        static string ftphost = "";
        static string ftppath = "";
        static string ftpuid = "";
        static string ftppwd = "";
        static string ftpFrom = "";
        static string ftpTo = "";
        /// <summary>
        /// Base for the public link of an uploaded file; each link is this value plus "/" plus the
        /// file name.
        /// </summary>
        static string pathlinkloc = "";
        static string imagelink = "";
        static string pdflink = "";
        static string linkpath = "";
        static string mname = "";
        static string uploadImagePath = "";
        static string uploadpdfpath = "";
        static string osver = "WIN10";
        static string uploadFileName = "";
        static string uploadUrl = "";
        static string ftpUrl = "";
        public static FtpWebRequest requestObj = null;
        /// <summary>
        /// Returns "SMS SEND" after the HTTP call when a mobile number is given, "SUCCESS" without
        /// any request when it is null or empty, or the exception text on failure. {CustomerName}
        /// in the message is replaced with custname, or removed when custname is empty.
        /// </summary>
        public static string SendSms(string mobno, string custname, string smsg, string imagepath,string pdfpath,string filetype, string defmsgtype, string firm, string session) 
        {
            try
            {
                // CREATE CONNECTION
                dlac.CreateConnection();
                // Replaces the shared connection on every call; STARTFTP uses this same object, so
                // this must come before it.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                IniFile WorkingDb = new IniFile("C:\\ZENTETRA\\SETTING.ini");
                // Only the exact value "WIN7" is compared later; any other value, including a
                // missing one, takes the else branch.
                osver = WorkingDb.IniReadValue("SP", "OSVER");

                mname = Environment.MachineName;
                // Case-sensitive mapping: "Pdf" gives "pdf", "Image" gives "img", and anything
                // else, such as "pdf" or "", gives "msg". A null filetype throws here and comes
                // back as exception text.
                if(filetype.Equals("Pdf"))
                    filetype = "pdf";

                else if (filetype.Equals("Image"))
                    filetype = "img";
                else
                   filetype = "msg";

                // Cleared because the fields are static and would otherwise carry the previous
                // call's links into this message.
                imagelink = "";
                pdflink = "";

                // Must run before the isexist check, since it sets the FTP fields and the flag
                // that check reads.
                STARTFTP(session, firm);

                if (isexist == true)
                {
                    if (!string.IsNullOrEmpty(imagepath))
                    {
                        
                        // UploadImageFile AND CREATE LINK PATH
                        UploadImageFile(imagepath);
                        // UploadImageFile logs and swallows its own errors, so this link is built
                        // even if the upload failed. Example: pathlinkloc "X/docs" and imagepath
                        // "D:\a\bill.jpg" give "X/docs/bill.jpg".
                        imagelink = pathlinkloc + "/" + Path.GetFileName(imagepath);

                    }

                    if (!string.IsNullOrEmpty(pdfpath))
                    {
                        

                        // UploadPdfFile AND CREATE LINK PATH
                        UploadPdfFile(pdfpath);
                        pdflink = pathlinkloc + "/" + Path.GetFileName(pdfpath);
                    }

                }
                
                

                // The stored procedure returns the URL template for the given message type in the
                // @SMSAPI output, up to 1050 characters.
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", defmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // A database null becomes an empty string here, and the later WebRequest.Create
                // then throws into the catch below.
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                if (!string.IsNullOrEmpty(mobno))
                {
                    // Ordinal, case-sensitive replacements applied in order. The message is
                    // URL-encoded after the name is inserted, so spaces become "+" and "@" becomes
                    // "%40", and message text cannot match a later placeholder. The number, links
                    // and file type are inserted without encoding.
                    url = url.Replace("@MobileNo", mobno ?? "")
                             .Replace("@Message", HttpUtility.UrlEncode(smsg.Replace("{CustomerName}", (string.IsNullOrEmpty(custname) ? "" : custname))) ?? "")
                             .Replace("@ImageLink", imagelink ?? "")
                             .Replace("@PdfLink", pdflink ?? "")
                             .Replace("@filetype", filetype ?? "");


                    // Both branches set the same values. ServicePointManager settings are
                    // process-wide and also apply to later requests made elsewhere in the process.
                    if (osver.Equals("WIN7"))
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }

                    // An HTTP error status throws WebException, which is caught below. The body is
                    // read but not checked, so any successful response counts as sent.
                    HttpWebResponse httpResponse = (HttpWebResponse)WebRequest.Create(url).GetResponse();
                    Stream dataStream = httpResponse.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    string responseFromServer = reader.ReadToEnd();
                    httpResponse.Close();
                    dataStream.Close();
                    reader.Close();

                    return "SMS SEND";
                }
                else
                {
                    return "SUCCESS";
                }
            }

            catch (SqlException ex)
            {
                // The full exception text is the return value, so callers must tell it apart from
                // "SMS SEND" and "SUCCESS".
                Log(ex.ToString());
                return ex.ToString();

            }
            catch (Exception ex)
            {
                Log(ex.ToString());
                return ex.ToString();

            }
        }

        /// <summary>
        /// Same flow as SendSms, except the message is encoded as given, with no {CustomerName}
        /// replacement. The return strings are reversed: "SUCCESS" after the HTTP call and "SMS
        /// SEND" when mobno is empty.
        /// </summary>
        public static string SendSingleSms(string mobno, string smsg, string imagepath, string pdfpath,string filetype, string defmsgtype, string firm, string session)
        {
            try
            {

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                IniFile WorkingDb = new IniFile("C:\\ZENTETRA\\SETTING.ini");
                osver = WorkingDb.IniReadValue("SP", "OSVER");

                mname = Environment.MachineName;
                imagelink = "";
                pdflink = "";

                if (filetype.Equals("Pdf"))
                    filetype = "pdf";

                else if (filetype.Equals("Image"))
                    filetype = "img";
                else
                    filetype = "msg";

                STARTFTP(session, firm);

                if (isexist == true)
                {
                    if (!string.IsNullOrEmpty(imagepath))
                    {
                        // UploadImageFile AND CREATE LINK PATH
                        UploadImageFile(imagepath);
                        imagelink = pathlinkloc + "/" + Path.GetFileName(imagepath);
                    }


                    if (!string.IsNullOrEmpty(pdfpath))
                    {
                        // UploadPdfFile AND CREATE LINK PATH
                        UploadPdfFile(pdfpath);
                        pdflink = pathlinkloc + "/" + Path.GetFileName(pdfpath);
                    }
                }
                
                

                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", defmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                if (!string.IsNullOrEmpty(mobno))
                {

                    // Here smsg is encoded directly; a null smsg gives a null result, and the ??
                    // turns it into an empty message.
                    url = url.Replace("@MobileNo", mobno ?? "")
                             .Replace("@Message", HttpUtility.UrlEncode(smsg) ?? "")
                             .Replace("@ImageLink", imagelink ?? "")
                             .Replace("@PdfLink", pdflink ?? "")
                             .Replace("@filetype", filetype ?? "");


                    if (osver.Equals("WIN7"))
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }

                    HttpWebResponse httpResponse = (HttpWebResponse)WebRequest.Create(url).GetResponse();
                    Stream dataStream = httpResponse.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    string responseFromServer = reader.ReadToEnd();
                    httpResponse.Close();
                    dataStream.Close();
                    reader.Close();

                    return "SUCCESS";
                }
                return "SMS SEND";
            }

            catch (SqlException ex)
            {
                Log(ex.ToString());
                return ex.ToString();

            }

            catch (Exception ex)
            {
                Log(ex.ToString());
                return ex.ToString();

            }
        }



        /// <summary>
        /// Uses the shared con and mname set by the caller. Of the many output parameters, it reads
        /// only the FTP host, path, user, password, path link, active flag and TEXTRETURN.
        /// </summary>
        public static void STARTFTP(string session , string firm)
        {

            try
            {
                cmd = new SqlCommand("CALLFTPINFO", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ServerName", mname);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@UserId", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@Password", SqlDbType.VarChar, 135);
                cmd.Parameters.Add("@DatabaseName", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@FtpHost", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@FtpPath", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@FtpUid", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@FtpPwd", SqlDbType.VarChar, 135);
                cmd.Parameters.Add("@GDriveFolderId", SqlDbType.VarChar, 235);
                cmd.Parameters.Add("@OAuthClientId", SqlDbType.VarChar, 235);
                cmd.Parameters.Add("@OAuthClientSecret", SqlDbType.VarChar, 235);
                cmd.Parameters.Add("@ReceiverMailId", SqlDbType.VarChar, 150);
                cmd.Parameters.Add("@SenderMailId", SqlDbType.VarChar, 150);
                cmd.Parameters.Add("@SenderPassword", SqlDbType.VarChar, 150);
                cmd.Parameters.Add("@BackupPath", SqlDbType.VarChar, 80);
                cmd.Parameters.Add("@PathLink", SqlDbType.VarChar, 110);
                cmd.Parameters.Add("@BackupTime", SqlDbType.Int);
                cmd.Parameters.Add("@Active", SqlDbType.VarChar, 135);
                // An empty @TEXTRETURN means settings were found. Any other value skips the block
                // below, so the FTP fields and isexist keep earlier values.
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmd.Parameters["@UserId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@Password"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DatabaseName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@FtpHost"].Direction = ParameterDirection.Output;
                cmd.Parameters["@FtpPath"].Direction = ParameterDirection.Output;
                cmd.Parameters["@FtpUid"].Direction = ParameterDirection.Output;
                cmd.Parameters["@FtpPwd"].Direction = ParameterDirection.Output;
                cmd.Parameters["@GDriveFolderId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@OAuthClientId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@OAuthClientSecret"].Direction = ParameterDirection.Output;
                cmd.Parameters["@ReceiverMailId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@SenderMailId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@SenderPassword"].Direction = ParameterDirection.Output;
                cmd.Parameters["@BackupPath"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PathLink"].Direction = ParameterDirection.Output;
                cmd.Parameters["@BackupTime"].Direction = ParameterDirection.Output;
                cmd.Parameters["@Active"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    ftphost = cmd.Parameters["@FtpHost"].Value.ToString();
                    ftppath = cmd.Parameters["@FtpPath"].Value.ToString();
                    ftpuid = cmd.Parameters["@FtpUid"].Value.ToString();
                    // The password and the active flag are stored encrypted and decrypted with
                    // EDLicense.Decrypt before use.
                    ftppwd = EDLicense.Decrypt(cmd.Parameters["@FtpPwd"].Value.ToString());
                    pathlinkloc = cmd.Parameters["@PathLink"].Value.ToString();
                    // Reset first so that a row that is inactive, or has no internet connection,
                    // turns uploads off for this call.
                    isexist = false;

                    // The comparison is an exact "True". Because of &&, the internet check runs
                    // only when the row is active.
                    if ( EDLicense.Decrypt(cmd.Parameters["@Active"].Value.ToString()) == "True" && CheckInternetConnection())
                    {
                        isexist = true;
                    }
                }
            }
            catch (SqlException ex)
            {
                Log(ex.ToString());
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
            }

            finally
            {
                // Closes the connection even when an exception comes after Open; closing an
                // already-closed SqlConnection is allowed.
                con.Close();
            }
        }

        /// <summary>
        /// Sends an NLST listing request in active mode without SSL, unlike the uploads, which use
        /// passive mode and SSL. It returns true if any response arrives. Any WebException gives
        /// false; other exception types propagate. It also overwrites the shared isexist flag that
        /// gates uploads.
        /// </summary>
        public static bool DoesFtpDirectoryExist(string dirPath)
        {
            isexist = false;
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dirPath);
                request.Credentials = new NetworkCredential(ftpuid, ftppwd);
                request.Method = "NLST"; // WebRequestMethods.Ftp.ListDirectory;
                request.Proxy = null;
                request.EnableSsl = false;
                request.KeepAlive = true;
                request.UseBinary = true;
                request.UsePassive = false;
                using (FtpWebResponse response = (FtpWebResponse)(request.GetResponse()))
                {
                    isexist = true;
                }
            }
            catch (WebException ex)
            {
                // Status 550 (file unavailable) is the usual reply for a missing directory. This
                // path and the fall-through both end in false.
                if (ex.Response != null && ((FtpWebResponse)ex.Response).StatusCode ==
                FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    return false;
                }
            }
            return isexist;
        }

        public static void UploadImageFile(string imgpath)
        {
            try
            {
                uploadFileName = new FileInfo(imgpath).Name;
                var request = (FtpWebRequest)WebRequest.Create(ftphost  + ftppath  + "/" + uploadFileName);
                request.Method = "STOR";
                request.Credentials = new NetworkCredential(ftpuid, ftppwd);
                request.UseBinary = true;
                request.UsePassive = true;
                request.EnableSsl = true;

                using (var ftpStream = request.GetRequestStream())
                using (var fileStream = System.IO.File.OpenRead(imgpath))
                {
                    // Copies in chunks and writes only the bytes actually read, so the last
                    // partial chunk is correct. A 20000-byte file goes as 8092, 8092 and 3816
                    // bytes, and the next Read returns 0.
                    var buffer = new byte[8092];
                    while (true)
                    {
                        var read = fileStream.Read(buffer, 0, buffer.Length);
                        if (read <= 0)
                        {
                            break;
                        }
                        ftpStream.Write(buffer, 0, read);
                    }
                }

                // Reached only after both streams are disposed, which finishes the transfer, so
                // errors on close are caught below instead of being logged as success.
                Log("File upload/transfer Passed. Succeeded");
            }
            catch (Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so the caller cannot tell
                // that the upload failed.
                Log( "File upload/transfer Failed.\r\nError Message:\r\n" + ex.Message + " Failed");
            }
        }

        /// <summary>
        /// Same as UploadImageFile, except the source is the PDF path. It also overwrites the
        /// shared uploadFileName.
        /// </summary>
        public static void UploadPdfFile(string pdfpath)
        {
            try
            {
                uploadFileName = new FileInfo(pdfpath).Name;
                var request = (FtpWebRequest)WebRequest.Create(ftphost + ftppath + "/" + uploadFileName);
                request.Method = "STOR";
                request.Credentials = new NetworkCredential(ftpuid, ftppwd);
                request.UseBinary = true;
                request.UsePassive = true;
                request.EnableSsl = true;

                using (var ftpStream = request.GetRequestStream())
                using (var fileStream = System.IO.File.OpenRead(pdfpath))
                {
                    var buffer = new byte[8092];
                    while (true)
                    {
                        var read = fileStream.Read(buffer, 0, buffer.Length);
                        if (read <= 0)
                        {
                            break;
                        }
                        ftpStream.Write(buffer, 0, read);
                    }
                }

                Log( "File upload/transfer Passed. Succeeded");
            }
            catch (Exception ex)
            {
                Log("File upload/transfer Failed.\r\nError Message:\r\n" + ex.Message + " Failed");
            }
        }


        private static void Log(string text)
        {
            try
            {

                // Each line is prefixed with a local timestamp such as "2000-01-31 14:05:09 - ".
                // Write failures are swallowed so that logging never breaks a send.
                File.AppendAllText(@"C:\ZENTETRA\WAPPAPILOG.txt", string.Format("{0:yyyy-MM-dd HH:mm:ss} - {1}\r\n", DateTime.Now, text));

            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns true only if a stream to a fixed public web page opens; the content is not read.
        /// Any exception gives false, and the call blocks until it connects or times out.
        /// </summary>
        static public bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (var stream = client.OpenRead("http://www.google.com"))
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
