/*
 * Sends chat messages and file attachments from a point-of-sale program by driving a Chrome window
 * through Selenium. initializewhatsapp must run first: it opens the browser into the shared static
 * driver, loads page selectors from an INI file and sets the wait lengths every sender reads. Most
 * senders then fetch a message template from the CALLSMSTEXT procedure and a URL prefix from
 * CALLSMSAPI, fill the template's placeholders, open prefix plus phone number, check the page for
 * an invalid-number notice, and type the text or attach a file and click send. Results come back
 * as strings, not exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Selenium;

namespace POS.CLASS
{
    /// <summary>
    /// All state is static, so the class holds one browser session and one set of selectors and
    /// waits for the whole process. Every method is called on the type except
    /// CheckInternetConnection, which needs an instance. Each sender overwrites the shared
    /// connection, command, url and text fields, so their contents between calls belong to
    /// whichever call ran last.
    /// </summary>
    class WHATSAPPAUTOMATION
    {

        /// <summary>
        /// Shared data-access helper; each method that talks to the database first calls
        /// CreateConnection on it and then copies the connection string of its SqlCon into a fresh
        /// SqlConnection stored in con.
        /// </summary>
        private static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// con and cmd are replaced at the start of every sender and reused for the second
        /// stored-procedure call inside it; a closed SqlConnection can be opened again, which is
        /// what the two open/close pairs per method rely on.
        /// </summary>
        private static SqlConnection con;
        private static SqlDataAdapter da;
        private static SqlCommand cmd;
        private static DataSet dsRPTPATH;

        /// <summary>
        /// Folder holding SETTING.ini. It stays empty until initializewhatsapp sets it, so
        /// initializewhatsappspeed called before that passes the bare name "SETTING.ini" to
        /// IniFile.
        /// </summary>
        static string reportpath = "";
        /// <summary>
        /// Page source captured after each navigation, searched once for the invalid-number notice
        /// and not read again.
        /// </summary>
        static string wrongphone = "";
        /// <summary>
        /// Final message text typed into the chat box. Template senders fill it from CALLSMSTEXT
        /// and replace placeholders in it; SendBAllSms builds it by joining the five part fields
        /// below; SendSuppCustBalSms builds it from the caller's text box.
        /// </summary>
        static string smstext = "";
        /// <summary>
        /// The five parts are used only by SendBAllSms, which clears all of them at its start so a
        /// part left over from an earlier call is never joined into a new message.
        /// </summary>
        static string smsbtext = "";
        static string smsamttext = "";
        static string earnpnttext = "";
        static string rdmpnttext = "";
        static string totpnttext = "";
        /// <summary>
        /// URL prefix returned by CALLSMSAPI; the phone number is appended to it by plain
        /// concatenation, so the stored prefix must end exactly where the number belongs.
        /// </summary>
        static string url = "";
        static string cnm = "";
        /// <summary>
        /// Starting selectors for the page elements. Both initialisation methods overwrite all five
        /// from INI section "SP", so these values apply only until one of them runs. cssselector is
        /// passed to FindElementByCss; the other four are XPath expressions despite the prefix and
        /// go to FindElementByXPath.
        /// </summary>
        static string cssselector = "._ak1r";
        /// <summary>
        /// Attach control, clicked before a file input can be filled; matched on an icon attribute
        /// of a span.
        /// </summary>
        static string cssattach = "//span[@data-icon = 'plus']";
        /// <summary>
        /// File input that accepts any type; every PDF path in this class is sent through it.
        /// </summary>
        static string cssinputdoc = "//input[@accept='*']";
        /// <summary>
        /// File input limited to image and some video types; only the image branch of SendBulkSms
        /// and SendSingleSms uses it.
        /// </summary>
        static string cssinputimg = "//input[@accept='image/*,video/mp4,video/3gpp,video/quicktime']";
        /// <summary>
        /// Send control clicked after a file has been attached; text-only paths never use it and
        /// submit with a key code instead.
        /// </summary>
        static string csssend = "//span[@data-icon = 'send']";

        /// <summary>
        /// Browser driver shared by all senders. It is null until initializewhatsapp runs; a sender
        /// called earlier throws inside its try block and reports "Failed", or the exception
        /// message in sendinitialzesms.
        /// </summary>
        static Selenium.ChromeDriver seleniumChromeDriver;

        /// <summary>
        /// Pause lengths passed to Wait. Every branch of initializewhatsapp replaces all four, so
        /// these starting values hold only before it runs. waittimeeafterallevent serves only as
        /// the closing pause after some file sends.
        /// </summary>
        static int waittime = 1000;
        static int waittimesmall = 3500;
        static int waittimelong = 5000;
        static int waittimeeafterallevent = 3000;

        /// <summary>
        /// Opens the browser session and configures the class; it must succeed before any sender is
        /// called. speedtype is compared exactly and case-sensitively with "Fast" and "Slow";
        /// anything else, null included, picks the middle preset. Returns "SUCCESS" in capitals,
        /// unlike the senders' "Success", or the exception message when any step throws.
        /// </summary>
        public static string initializewhatsapp(string speedtype)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // Fixed folder for the settings file, kept in the static field so
                // initializewhatsappspeed can later reread the same SETTING.ini.
                reportpath = @"C:\ZENTETRA\";

                IniFile ini = new IniFile(reportpath + "SETTING.ini");

                // Replaces all five selector defaults with the values under section "SP", so a
                // changed page layout can be followed by editing the INI file alone; whatever
                // IniReadValue returns is used as it is.
                cssselector = ini.IniReadValue("SP", "WACSSSELECTOR");
                cssattach = ini.IniReadValue("SP", "WACSSATTACH");
                cssinputdoc = ini.IniReadValue("SP", "WACSSINPUTDOC");
                cssinputimg = ini.IniReadValue("SP", "WACSSINPUTIMG");
                csssend = ini.IniReadValue("SP", "WACSSSEND");

                // Every navigation in the senders waits waittimesmall, then waittimelong, then
                // waittime twice. With "Fast" that is 1000 + 3500 + 2800 + 2800 = 10100, with the
                // default 1000 + 5000 + 3500 + 3500 = 13000, and with "Slow" 1000 + 9500 + 5000 +
                // 5000 = 20500, before any typing or attaching starts.
                if (speedtype == "Fast")
                {
                    waittimesmall = 1000;
                    waittime = 2800;
                    waittimelong = 3500;
                    waittimeeafterallevent = 2000;
                }
                else if (speedtype == "Slow")
                {
                    waittimesmall = 1000;
                    waittime = 5000;
                    waittimelong = 9500;
                    waittimeeafterallevent = 6500;
                }
                else
                {
                    waittimesmall = 1000;
                    waittime = 3500;
                    waittimelong = 5000;
                    waittimeeafterallevent = 3000;
                }

                // ServicePointManager settings are process-wide, so they also govern later .NET
                // HTTP requests such as the one in CheckInternetConnection. The |= adds TLS 1.2 to
                // the protocols already enabled instead of replacing them.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                // Start takes a browser name and a base URL; the relative Get("/") then loads the
                // root of that base. The driver is stored in the field before the window calls, so
                // a failure while positioning still leaves a started driver there.
                seleniumChromeDriver = new ChromeDriver();
                seleniumChromeDriver.Start("chrome", @"https://web.whatsapp.com/");
                seleniumChromeDriver.Get("/");
                // The window is always placed at x 455, y 0 and sized 900 by 716, so the
                // scroll-into-view and click steps run against the same layout on every start.
                seleniumChromeDriver.Window.SetPosition(455, 0);
                seleniumChromeDriver.Window.SetSize(900, 716);

                return "SUCCESS";
            }
            catch (System.Exception Exc)
            {
                // The caller receives the raw exception message and has to treat anything other
                // than "SUCCESS" as a failed start.
                return Exc.Message.ToString();
            }
        }

        /// <summary>
        /// Closes the browser session. The field keeps pointing at the disposed driver, so
        /// initializewhatsapp must run again before another send; called before any initialisation,
        /// the null field throws and its message is returned.
        /// </summary>
        public static string disposewhatsapp()
        {
            try
            {
                seleniumChromeDriver.Dispose();
                return "SUCCESS";
            }
            catch (System.Exception Exc)
            {
                return Exc.Message.ToString();
            }
        }

        /// <summary>
        /// Rereads the five selectors and resets three pauses without restarting the browser;
        /// waittimeeafterallevent keeps the value set by initializewhatsapp. Its presets differ
        /// from those of initializewhatsapp, for example "Fast" sets waittime to 2000 rather than
        /// 2800. There is no try block here, so an exception from IniFile reaches the caller
        /// instead of becoming a returned message.
        /// </summary>
        public static string initializewhatsappspeed(string speedtype)
        {
            IniFile ini = new IniFile(reportpath + "SETTING.ini");

            cssselector = ini.IniReadValue("SP", "WACSSSELECTOR");
            cssattach = ini.IniReadValue("SP", "WACSSATTACH");
            cssinputdoc = ini.IniReadValue("SP", "WACSSINPUTDOC");
            cssinputimg = ini.IniReadValue("SP", "WACSSINPUTIMG");
            csssend = ini.IniReadValue("SP", "WACSSSEND");

            // After "Fast" here, a navigation pause totals 1000 + 3000 + 2000 + 2000 = 8000; after
            // "Slow", 1000 + 9000 + 5000 + 5000 = 20000; otherwise 1000 + 5000 + 3000 + 3000 =
            // 12000.
            if (speedtype == "Fast")
            {
                waittimesmall = 1000;
                waittime = 2000;
                waittimelong = 3000;
            }
            else if (speedtype == "Slow")
            {
                waittimesmall = 1000;
                waittime = 5000;
                waittimelong = 9000;
            }
            else
            {
                waittimesmall = 1000;
                waittime = 3000;
                waittimelong = 5000;
            }

            return "NET SPEED SET SUCCESSFULLY";
        }

        /// <summary>
        /// Sends straight from the caller's form: url comes in as an argument rather than from
        /// CALLSMSAPI, and number, message and file path are read from text boxes, trimmed. Which
        /// boxes are filled chooses the path: message only, file only, or file followed by message.
        /// Replies carry a title and a second line split by "\n". The text boxes are read directly,
        /// so this must run on the thread that owns them.
        /// </summary>
        public static string sendinitialzesms(string url, TextBox txtWhatsAppNo, TextBox txtMessage, TextBox txtPath)
        {
            try
            {
                // Pause, navigate to prefix plus number, then pause waittimelong and waittime
                // before reading the page, giving it time either to open the chat or to show the
                // invalid-number notice.
                seleniumChromeDriver.Wait(waittimesmall);
                seleniumChromeDriver.Get(url + txtWhatsAppNo.Text.Trim());
                seleniumChromeDriver.Wait(waittimelong);
                seleniumChromeDriver.Wait(waittime);
                    // The source is read only once, after the pauses; a notice that appears later
                    // than that is not seen, and the method goes on as if the number were valid.
                    wrongphone = seleniumChromeDriver.PageSource();
                seleniumChromeDriver.Wait(waittime);
                // string.Contains is an ordinal, case-sensitive match on this English sentence, so
                // a page showing the notice in other wording or another language does not trigger
                // the early return.
                if (wrongphone.Contains("Phone number shared via url is invalid"))
                {
                    return "Invalid No.\nPhone number not active on whats app !";
                }
                // Message only: the path box is empty after trimming and the message box is not.
                if (String.IsNullOrEmpty(txtPath.Text.Trim()) && !String.IsNullOrEmpty(txtMessage.Text.Trim()))
                {
                    // The element found by cssselector is only scrolled into view; the click goes
                    // to whichever element has focus at that moment, and the typed keys go there
                    // too, so the chat box must hold focus once the page has loaded.
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    // A key code is held down while the message is typed and released afterwards;
                    // the separate key code sent at the end is the only step on this path that
                    // submits the text, since no send control is clicked.
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(txtMessage.Text.Trim());
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success\nWhatsApp Message sent Sucessfully !";
                }
                else if (!String.IsNullOrEmpty(txtPath.Text.Trim()) && String.IsNullOrEmpty(txtMessage.Text.Trim()))
                {
                    seleniumChromeDriver.Wait(waittime);
                    // Clicking the attach control first exposes the file inputs; sending a path to
                    // a file input with SendKeys is how WebDriver selects a file, so the path must
                    // exist on the machine running the browser.
                    seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(txtPath.Text.Trim());
                    // waittimelong gives the attachment time to load before the send control is
                    // looked up and clicked; the closing pause lets the upload go through before
                    // the method returns.
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimelong);
                    return "Success\nWhatsApp Message sent Sucessfully !";
                }
                else
                {
                    // Reached when both boxes have text, and also when both are empty, in which
                    // case an empty path is sent to the file input. The file goes first as its own
                    // message; the text is then typed and submitted as a second one.
                    seleniumChromeDriver.Wait(waittime);
                    seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(txtPath.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimelong);

                    // Second half of the combined path: the same focus click, held key and closing
                    // key code as the message-only branch, now after the file has been sent.
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(txtMessage.Text.Trim());
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success\nWhatsApp Message sent Sucessfully !";
                }
            }
            catch (System.Exception Exc)
            {
                // Any failure, such as an element that cannot be found, returns the exception's
                // own message instead of a fixed word, so callers must treat every reply not
                // starting with "Success" as an error.
                return Exc.Message.ToString();
            }
        }

        /// <summary>
        /// Sends one entry of a batch. The prefix always comes from the "SMS WhatsApp" API type;
        /// message text, image path and PDF path come from the caller's text boxes, and filetype
        /// picks which one is sent. Only the text branch replaces {CustomerName}, using custname.
        /// </summary>
        public static string SendBulkSms(string mobno, string custname, TextBox smsg, TextBox imagepath, TextBox pdfpath, string filetype, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                //==Get API Details from API Name System=====
                cmd = new SqlCommand("CALLSMSAPI", con);
                // CALLSMSAPI gets three inputs and returns the prefix through @SMSAPI.
                // AddWithValue infers the parameter types from the .NET values, so @IsEnabled goes
                // as the string "1".
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                // The output parameter is capped at 1050 characters. If the procedure leaves it
                // NULL, Value is DBNull and its ToString is empty, so only the number is passed to
                // Get.
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                // The connection is open only around ExecuteNonQuery; output values are filled in
                // when the command completes, so reading @SMSAPI after Close still works.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                // The database call runs before this check, so an empty number still costs one
                // procedure call, and a database error reports "Failed" even when the number is
                // empty.
                if (!String.IsNullOrEmpty(mobno))
                {
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + mobno);                 
                        seleniumChromeDriver.Wait(waittimelong);
                        seleniumChromeDriver.Wait(waittime);
                        wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    // filetype is matched exactly: "Text" types the message, "Pdf" attaches
                    // pdfpath, and every other value, lowercase spellings included, attaches
                    // imagepath through the image input. A null filetype throws here and the
                    // method returns "Failed".
                    if (filetype.Equals("Text"))
                    {
                        seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                        seleniumChromeDriver.ActiveElement().Click(null);
                        seleniumChromeDriver.Wait(waittimesmall);
                        seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                        // The trimmed message has {CustomerName} replaced with custname; a null
                        // custname removes the placeholder, since String.Replace treats a null new
                        // value as empty.
                        seleniumChromeDriver.SendKeys(smsg.Text.Trim().Replace("{CustomerName}", custname));
                        seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                        seleniumChromeDriver.Wait(waittimesmall);
                        seleniumChromeDriver.SendKeys("\uE007");
                        seleniumChromeDriver.Wait(waittimesmall);
                        return "Success";
                    }
                    else if (filetype.Equals("Pdf"))
                    {
                        // PDF branch: attach, fill the any-type file input, wait waittimelong for
                        // the preview, click send, wait waittimelong again.
                        seleniumChromeDriver.Wait(waittime);
                        seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                        seleniumChromeDriver.Wait(waittimesmall);
                        seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(pdfpath.Text.Trim());
                        seleniumChromeDriver.Wait(waittimelong);
                        seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                        seleniumChromeDriver.Wait(waittimelong);
                        return "Success";
                    }
                    else
                    {
                        // Image branch: same steps through the image-only input, but both later
                        // pauses use waittime, which in every speed preset of both initialisation
                        // methods is shorter than waittimelong.
                        seleniumChromeDriver.Wait(waittime);
                        seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                        seleniumChromeDriver.Wait(waittimesmall);
                        seleniumChromeDriver.FindElementByXPath(cssinputimg).ScrollIntoView(false).SendKeys(imagepath.Text.Trim());
                        seleniumChromeDriver.Wait(waittime);
                        seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                        seleniumChromeDriver.Wait(waittime);
                        return "Success";
                    }                    
                }
                else
                {
                    // Null or empty mobno ends here without touching the browser; the number is
                    // not trimmed, so a string of spaces passes the check.
                    return "MOBILE NO. NOT FOUND OR SOMETHING ELSE";
                }
            }
            catch (SqlException ex)
            {
                // Both handlers return the same "Failed" and the ToString result is discarded, so
                // callers cannot tell a database error from a browser error.
                ex.ToString();
                return "Failed";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Same flow as SendBulkSms for a single recipient, with two differences: the text branch
        /// types the trimmed message without any placeholder replacement, and the PDF branch ends
        /// with waittimeeafterallevent instead of waittimelong.
        /// </summary>
        public static string SendSingleSms(string mobno, TextBox smsg, TextBox imagepath, TextBox pdfpath, string filetype, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                //==Get API Details from API Name System=====
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                // Same order as in SendBulkSms: prefix lookup first, then the number check, so an
                // empty mobno still reaches the database.
                if (!String.IsNullOrEmpty(mobno))
                {
                    seleniumChromeDriver.Wait(waittimesmall);
                    // Navigation and invalid-number check match SendBulkSms; with the default
                    // preset of initializewhatsapp they take 13000 before the text or file step
                    // begins.
                    seleniumChromeDriver.Get(url + mobno);                    
                        seleniumChromeDriver.Wait(waittimelong);
                        seleniumChromeDriver.Wait(waittime);
                        wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    // Exact, case-sensitive match; anything other than "Text" or "Pdf" falls to
                    // the image branch.
                    if (filetype.Equals("Text"))
                    {
                        seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                        seleniumChromeDriver.ActiveElement().Click(null);
                        seleniumChromeDriver.Wait(waittimesmall);                        
                        seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                        seleniumChromeDriver.SendKeys(smsg.Text.Trim());
                        seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                        seleniumChromeDriver.Wait(waittimesmall);
                        seleniumChromeDriver.SendKeys("\uE007");
                        seleniumChromeDriver.Wait(waittimesmall);
                        return "Success";
                    }
                    else if (filetype.Equals("Pdf"))
                    {
                        seleniumChromeDriver.Wait(waittime);
                        seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                        seleniumChromeDriver.Wait(waittimesmall);
                        seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(pdfpath.Text.Trim());
                        seleniumChromeDriver.Wait(waittimelong);
                        seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                        // The closing pause after a PDF send is waittimeeafterallevent: 2000 with
                        // "Fast", 3000 by default and 6500 with "Slow", as set by
                        // initializewhatsapp.
                        seleniumChromeDriver.Wait(waittimeeafterallevent);
                        return "Success";
                    }
                    else
                    {
                        seleniumChromeDriver.Wait(waittime);
                        seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                        seleniumChromeDriver.Wait(waittimesmall);
                        seleniumChromeDriver.FindElementByXPath(cssinputimg).ScrollIntoView(false).SendKeys(imagepath.Text.Trim());
                        seleniumChromeDriver.Wait(waittime);
                        seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                        seleniumChromeDriver.Wait(waittime);
                        return "Success";
                    }
                }
                else
                {
                    return "MOBILE NO. NOT FOUND OR SOMETHING ELSE";
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return "Failed";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Notifies an administrator of a bill amount. The template comes from CALLSMSTEXT for "SMS
        /// Bill Amount(Admin)" and the given firm, the prefix from CALLSMSAPI for the same type,
        /// and the text goes to admmobno. No fallback replaces an empty cnm.
        /// </summary>
        public static string SendAmtAdminSms(string cnm, string admmobno, string admbillno, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // CALLSMSTEXT takes the message type, the SMS type, the status "Active" and the
                // firm, and returns the template through @SMSText.
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Amount(Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                // The template output is capped at 520 characters.
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // A NULL template comes back as DBNull, whose ToString is empty, which sends the
                // method to "Failed" below without opening a chat.
                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                // Both the template and the admin number must be non-empty; either missing returns
                // "Failed" without a second database call or any browser step.
                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(admmobno))
                {
                    // Each placeholder is replaced everywhere it occurs, in this order. For
                    // example "Bill {BillNo}: {BillAmount}" with admbillno "B12" and gamt "450.00"
                    // becomes "Bill B12: 450.00"; placeholders the template lacks are simply not
                    // found, and unknown ones stay in the text.
                    smstext = smstext.Replace("{CustomerName}", cnm).Replace("{BillNo}", admbillno).Replace("{BillAmount}", gamt).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    // The second command reuses con, which was closed after the first call and is
                    // reopened here; the API type equals the SMS type, so each message kind can
                    // have its own prefix.
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Bill Amount(Admin)");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    // Navigation pause, page read and invalid-number check as in the other
                    // senders; with "Fast" they total 10100 before typing.
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + admmobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    // Text-only submission: focus click, the held key code around the typed
                    // template, then the closing key code; no send control is clicked.
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");                    
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return "Failed";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Sends the customer a bill-amount message from the "SMS Bill Amount" template. An empty
        /// cnm becomes "Customer" before filling, and billdate is reformatted. mobno is not
        /// checked, so an empty number navigates to the bare prefix.
        /// </summary>
        public static string SendAmtSms(string cnm, string mobno, string billno, string billdate, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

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

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                // The fallback is applied to the parameter before the template check, so it
                // affects only the {CustomerName} placeholder.
                if (string.IsNullOrEmpty(cnm))
                    cnm = "Customer";
                if (!String.IsNullOrEmpty(smstext))
                {
                    // billdate goes through Convert.ToDateTime, which parses with the current
                    // culture, and is written as two-digit day, two-digit month and four-digit
                    // year joined by hyphens. An empty billdate blanks the placeholder; text that
                    // cannot be parsed throws FormatException and returns "Failed" before the
                    // browser is touched.
                    smstext = smstext.Replace("{CustomerName}", cnm).Replace("{BillNo}", billno).Replace("{BillDate}", string.IsNullOrEmpty(billdate) ? "" : Convert.ToDateTime(billdate).ToString("dd-MM-yyyy")).Replace("{BillAmount}", gamt).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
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
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    // No emptiness check on mobno here, unlike SendBulkSms; an empty number sends
                    // the browser to the prefix alone.
                    seleniumChromeDriver.Get(url + mobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");                    
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                // A single handler covers database, parsing and browser errors alike, since
                // SqlException and FormatException both derive from Exception.
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Sends the "SMS Default" template, filling only {CustomerName}, with "Customer" when cnm
        /// is empty, and {Firm}. The number is used as given, without an emptiness check.
        /// </summary>
        public static string SendSms(string cnm, string mobno, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Default");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (string.IsNullOrEmpty(cnm))
                    cnm = "Customer";
                // An empty or NULL template returns "Failed" after one database call and no
                // browser work.
                if (!String.IsNullOrEmpty(smstext))
                {
                    smstext = smstext.Replace("{CustomerName}", cnm).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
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
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + mobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");                    
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Earned-points message from the "SMS Point" template. {Point} takes gpoint as given, so
        /// the text shows whatever formatting the caller used, such as "10" or "10.00"; the
        /// "Customer" fallback is applied inside the Replace call rather than to the parameter.
        /// </summary>
        public static string SendPointSms(string mobno, string gpoint, string cnm, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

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

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext))
                {
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{Point}", gpoint).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Point");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    // The prefix fetched for "SMS Point" is used here; if the procedure returned
                    // NULL it is empty and only the number reaches Get.
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + mobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");                    
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Redeemed-points counterpart of SendPointSms: same flow with the "SMS Redeem Point"
        /// template and prefix, and gpoint fills {RdmPoint} instead of {Point}.
        /// </summary>
        public static string SendPointRdmSms(string mobno, string gpoint, string cnm, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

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

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext))
                {
                    // The fallback name is chosen inline, leaving cnm itself untouched; gpoint is
                    // inserted as text with no numeric check.
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{RdmPoint}", gpoint).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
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
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + mobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");                    
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Total-points message for a member card from the "SMS Total Point" template; ccustcard
        /// fills {MemberCard} and ctotalpoint {TotalPoint}. Neither value nor mobno is checked for
        /// emptiness, so an empty card number replaces its placeholder with nothing.
        /// </summary>
        public static string SendCPointSms(string cnm, string ccustcard, string ctotalpoint, string mobno, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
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

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext))
                {
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{MemberCard}", ccustcard).Replace("{TotalPoint}", ctotalpoint).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Total Point");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + mobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }


        /// <summary>
        /// Combines up to five templates into one message for a bill. Each flag, compared exactly
        /// with "Y", switches one part on: smsbill the "SMS Default" template, smsamt the bill
        /// amount, spoint earned points, sdpoint redeemed points, pntsms the card total. Each part
        /// costs one procedure call; the parts are filled, joined with line breaks and sent once
        /// using the "SMS Default" prefix.
        /// </summary>
        public static string SendBAllSms(string cnm, string mobno, string billno, string billdate, string gamt, string gpoint, string rdmpoint, string ctotalpoint, string ccustcard, string smsamt, string smsbill, string spoint, string sdpoint, string pntsms, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // Static parts survive between calls; clearing them here keeps a part from an
                // earlier bill out of this message when its flag is now off.
                smsbtext = smsamttext = earnpnttext = rdmpnttext = totpnttext = "";

                // Lowercase "y" or any other value leaves this part empty.
                if (smsbill == "Y")
                {
                    cmd = new SqlCommand("CALLSMSTEXT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@SMSType", "SMS Default");
                    cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                    cmd.Parameters.AddWithValue("@SMSFirm", firm);
                    cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                    cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    smsbtext = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!String.IsNullOrEmpty(smsbtext))
                    {
                        smsbtext = smsbtext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{Firm}", firm);
                    }
                }

                // Same billdate handling as SendAmtSms: current-culture parse, two-digit day and
                // month with four-digit year, and a FormatException on bad text that aborts the
                // whole message before anything is sent.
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

                    smsamttext = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!String.IsNullOrEmpty(smsamttext))
                    {
                        smsamttext = smsamttext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{BillNo}", billno).Replace("{BillDate}", string.IsNullOrEmpty(billdate) ? "" : Convert.ToDateTime(billdate).ToString("dd-MM-yyyy")).Replace("{BillAmount}", gamt).Replace("{Firm}", firm);
                    }
                }

                if (spoint == "Y" && !string.IsNullOrEmpty(gpoint) && Convert.ToDouble(gpoint) != 0 && Convert.ToDouble(gpoint) != 0.00)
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
                    earnpnttext = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!String.IsNullOrEmpty(earnpnttext))
                    {
                        earnpnttext = earnpnttext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{Point}", gpoint).Replace("{Firm}", firm);
                    }
                }

                // Redeemed points follow the same rule with rdmpoint: empty or zero skips the
                // part, non-numeric text aborts the whole send.
                if (sdpoint == "Y" && !string.IsNullOrEmpty(rdmpoint) && Convert.ToDouble(rdmpoint) != 0 && Convert.ToDouble(rdmpoint) != 0.00)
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
                    rdmpnttext = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!String.IsNullOrEmpty(rdmpnttext))
                    {
                        rdmpnttext = rdmpnttext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{RdmPoint}", rdmpoint).Replace("{Firm}", firm);
                    }
                }

                // The card total is included only when a card number exists; ctotalpoint itself is
                // not checked, so an empty total removes its placeholder from the text.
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
                    totpnttext = cmd.Parameters["@SMSText"].Value.ToString();

                    if (!String.IsNullOrEmpty(totpnttext))
                    {
                        totpnttext = totpnttext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm) ? "Customer" : cnm).Replace("{MemberCard}", ccustcard).Replace("{TotalPoint}", ctotalpoint).Replace("{Firm}", firm);
                    }
                }

                // Parts that are null, empty or whitespace are dropped and the rest joined with
                // "\n" in fixed order. With only smsbtext "Hello" and earnpnttext "You earned 10"
                // filled, smstext is "Hello\nYou earned 10"; with none filled it is empty.
                smstext = String.Join("\n", new[] { smsbtext, smsamttext, earnpnttext, rdmpnttext, totpnttext }.Where(p => !string.IsNullOrWhiteSpace(p)));

                // No part produced means "Failed" with no prefix lookup and no browser step.
                if (!String.IsNullOrEmpty(smstext))
                {
                    //==Get API Details from API Name System=====
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    // The prefix is always looked up under "SMS Default", whichever parts were
                    // included.
                    cmd.Parameters.AddWithValue("@APIType", "SMS Default");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    // mobno is not checked for emptiness before navigating.
                    seleniumChromeDriver.Get(url + mobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    // The joined text, line breaks included, is typed while the held key code is
                    // down, then submitted with the closing key code.
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Sends a sale bill PDF as an attachment: the prefix comes from "SMS WhatsApp", the number
        /// from a text box, trimmed, and pdfpath is a path string given directly. No text
        /// accompanies the file. Reading txtMobileNo requires running on the thread that owns the
        /// control.
        /// </summary>
        public static string SendSaleBillSms(string pdfpath, TextBox txtMobileNo, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                //==Get API Details from API Name System=====
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                // An empty trimmed number returns "Failed" after the prefix lookup and before any
                // browser step.
                if (!String.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + txtMobileNo.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    // One more waittime pause on top of the navigation pauses, then attach, fill
                    // the any-type input with pdfpath, wait waittimelong, click send. With "Fast"
                    // the pauses before the attach click total 10100 + 2800 = 12900.
                    seleniumChromeDriver.Wait(waittime);
                    seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(pdfpath);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                    // Closing pause from waittimeeafterallevent so the upload can go through
                    // before the method returns and a following send navigates away.
                    seleniumChromeDriver.Wait(waittimeeafterallevent);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Same PDF send as SendSaleBillSms, but the number is read from a Label's text rather than
        /// a text box.
        /// </summary>
        public static string SendCustomerArrBillSms(string pdfpath, Label lblMobileNo, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                //==Get API Details from API Name System=====
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                // The trimmed label text decides whether anything is sent; an empty label returns
                // "Failed".
                if (!String.IsNullOrEmpty(lblMobileNo.Text.Trim()))
                {
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + lblMobileNo.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.Wait(waittime);
                    seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(pdfpath);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimeeafterallevent);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Identical in every step to SendSaleBillSms: "SMS WhatsApp" prefix, number from the
        /// trimmed text box, PDF attached through the any-type input, closing pause
        /// waittimeeafterallevent.
        /// </summary>
        public static string SendSaleMBillSms(string pdfpath, TextBox txtMobileNo, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                //==Get API Details from API Name System=====
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                if (!String.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + txtMobileNo.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.Wait(waittime);
                    seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(pdfpath);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimeeafterallevent);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Admin notice for a modified bill amount using the "SMS Bill Modify Amount(Admin)"
        /// template and prefix; oldbillamt fills {BillOldAmount} and gamt {BillNewAmount}. The
        /// customer name is read from a text box, trimmed, with "Customer" when empty.
        /// </summary>
        public static string SendBMAmtAdminSms(TextBox cnm, string admmobno, string admbillno, string oldbillamt, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Modify Amount(Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                // Both the template and admmobno must be non-empty, else "Failed" without any
                // browser step.
                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(admmobno))
                {
                    // Example: "{BillNo} changed {BillOldAmount} to {BillNewAmount}" with
                    // admbillno "B7", oldbillamt "300" and gamt "350" gives "B7 changed 300 to
                    // 350".
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm.Text.Trim()) ? "Customer" : cnm.Text.Trim()).Replace("{BillNo}", admbillno).Replace("{BillOldAmount}", oldbillamt).Replace("{BillNewAmount}", gamt).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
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
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + admmobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Admin notice for a cancelled bill from the "SMS Bill Cancel Amount(Admin)" template and
        /// prefix; gamt fills {BillCancelAmount}, and the name comes from a text box with
        /// "Customer" when blank.
        /// </summary>
        public static string SendBCAmtAdminSms(TextBox cnm, string admmobno, string admbillno, string oldbillamt, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Bill Cancel Amount(Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(admmobno))
                {
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(cnm.Text.Trim()) ? "Customer" : cnm.Text.Trim()).Replace("{BillNo}", admbillno).Replace("{BillCancelAmount}", gamt).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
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
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + admmobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Sends the "SMS CP" template with {CustomerName} from txtcnm, or "Customer" when blank,
        /// and {Firm}. The number comes from the mobno text box, trimmed, and is not checked for
        /// emptiness.
        /// </summary>
        public static string SendCPSms(TextBox txtcnm, TextBox mobno, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS CP");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext))
                {
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(txtcnm.Text.Trim()) ? "Customer" : txtcnm.Text.Trim()).Replace("{Firm}", firm);
                    
                    //==Get API Details from API Name System=====
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS CP");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + mobno.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Tells a customer that value was added to a wallet, using the "SMS Wallet Amount(Added)"
        /// template. Name, number and added value come from text boxes; wtransaction and gamt are
        /// strings from the caller. A blank contact box returns "Failed" before the prefix lookup.
        /// </summary>
        public static string SendWalletSms(TextBox txtCUSTNAME, TextBox txtCONTACT, string wtransaction, TextBox txtADDVALUE, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Wallet Amount(Added)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(txtCONTACT.Text.Trim()))
                {
                    // Example: "{WalletValueAdded} added, balance {WalletAmount}" with the add box
                    // "500" and gamt "1200" becomes "500 added, balance 1200".
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(txtCUSTNAME.Text.Trim()) ? "Customer" : txtCUSTNAME.Text.Trim()).Replace("{WalletTransactionNo}", wtransaction).Replace("{WalletValueAdded}", txtADDVALUE.Text.Trim()).Replace("{WalletAmount}", gamt).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Wallet Amount(Added)");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + txtCONTACT.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Admin counterpart of SendWalletSms, using the "SMS Wallet Amount(Added Admin)" template
        /// and prefix and sending to admmobno; both the template and admmobno must be non-empty.
        /// </summary>
        public static string SendWalletAdminSms(TextBox txtCUSTNAME, string admmobno, string wtransaction, TextBox txtADDVALUE, string gamt, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Wallet Amount(Added Admin)");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(admmobno))
                {
                    // There is no "Customer" fallback here: a blank name box, once trimmed, simply
                    // removes the {CustomerName} placeholder.
                    smstext = smstext.Replace("{CustomerName}", txtCUSTNAME.Text.Trim()).Replace("{WalletTransactionNo}", wtransaction).Replace("{WalletValueAdded}", txtADDVALUE.Text.Trim()).Replace("{WalletAmount}", gamt).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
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
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + admmobno);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Sends a wallet receipt PDF the same way SendSaleBillSms sends a bill: "SMS WhatsApp"
        /// prefix, trimmed number from a text box, pdfpath through the any-type input, closing
        /// pause waittimeeafterallevent.
        /// </summary>
        public static string SendWalletReceiptSms(string pdfpath, TextBox txtMobileNo, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                //==Get API Details from API Name System=====
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                if (!String.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + txtMobileNo.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.Wait(waittime);
                    seleniumChromeDriver.FindElementByXPath(cssattach).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.FindElementByXPath(cssinputdoc).ScrollIntoView(false).SendKeys(pdfpath);
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.FindElementByXPath(csssend).ScrollIntoView(false).Click();
                    seleniumChromeDriver.Wait(waittimeeafterallevent);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }


        /// <summary>
        /// Enquiry message from the "SMS Enquiry" template; currdate and currtime are inserted as
        /// given, so their format is whatever the caller produced. Both the template and the
        /// trimmed number must be non-empty.
        /// </summary>
        public static string SendEnquirySms(TextBox txtMobileNo, TextBox txtCNM, string currdate, string currtime, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Enquiry");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                smstext = cmd.Parameters["@SMSText"].Value.ToString();

                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    smstext = smstext.Replace("{CustomerName}", string.IsNullOrEmpty(txtCNM.Text.Trim()) ? "Customer" : txtCNM.Text.Trim()).Replace("{Date}", currdate).Replace("{Time}", currtime).Replace("{Firm}", firm);

                    //==Get API Details from API Name System=====
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Enquiry");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();

                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Get(url + txtMobileNo.Text.Trim());
                    seleniumChromeDriver.Wait(waittimelong);
                    seleniumChromeDriver.Wait(waittime);
                    wrongphone = seleniumChromeDriver.PageSource();
                    seleniumChromeDriver.Wait(waittime);
                    if (wrongphone.Contains("Phone number shared via url is invalid"))
                    {
                        return "Invalid No.";
                    }
                    seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                    seleniumChromeDriver.ActiveElement().Click(null);
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                    seleniumChromeDriver.SendKeys(smstext);
                    seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                    seleniumChromeDriver.Wait(waittimesmall);
                    seleniumChromeDriver.SendKeys("\uE007");
                    seleniumChromeDriver.Wait(waittimesmall);
                    return "Success";
                }
                else
                {
                    return "Failed";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }

        /// <summary>
        /// Instance method, unlike the rest, so a caller needs an object of this class. Returns
        /// true when a stream to a fixed public web address can be opened; the using blocks close
        /// it at once and nothing is read. Any exception, such as a failed name lookup or a
        /// timeout, gives false.
        /// </summary>
        public bool CheckInternetConnection()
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

        /// <summary>
        /// Sends a balance reminder. The template is the caller's text box, not CALLSMSTEXT; only
        /// the prefix comes from the database. scname fills both {SuppName} and {CustName},
        /// remamount fills {Amount}. mobno is not checked, and a blank text box still opens the
        /// chat and submits empty text.
        /// </summary>
        public static string SendSuppCustBalSms(string sccode, string scname, string mobno, string remamount, TextBox smsg, string passdefmsgtype, string firm, string session)
        {
            try
            {
                //=_==== DATABASE FOR SETTING CONNECTION STRING ==_===/
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                //==Get API Details from API Name System=====
                cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@APIType", "SMS WhatsApp");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                url = cmd.Parameters["@SMSAPI"].Value.ToString();

                // Example: "Dear {CustName}, due {Amount}" with scname "Shop 7" and remamount
                // "750" becomes "Dear Shop 7, due 750".
                smstext = smsg.Text.Trim().Replace("{SuppName}", scname).Replace("{CustName}", scname).Replace("{Amount}", remamount).Replace("{Firm}", firm);

                seleniumChromeDriver.Wait(waittimesmall);
                seleniumChromeDriver.Get(url + mobno);
                seleniumChromeDriver.Wait(waittimelong);
                seleniumChromeDriver.Wait(waittime);
                wrongphone = seleniumChromeDriver.PageSource();
                seleniumChromeDriver.Wait(waittime);
                if (wrongphone.Contains("Phone number shared via url is invalid"))
                {
                    return "Invalid No.";
                }
                seleniumChromeDriver.FindElementByCss(cssselector).ScrollIntoView(false);
                seleniumChromeDriver.ActiveElement().Click(null);
                seleniumChromeDriver.Wait(waittimesmall);
                seleniumChromeDriver.Keyboard.KeyDown("\uE00A");
                seleniumChromeDriver.SendKeys(smstext);
                seleniumChromeDriver.Keyboard.KeyUp("\uE00A");
                seleniumChromeDriver.Wait(waittimesmall);
                seleniumChromeDriver.SendKeys("\uE007");
                seleniumChromeDriver.Wait(waittimesmall);
                return "Success";
            }
            catch (SqlException ex)
            {
                // SqlException and every other exception both end as "Failed", so a database error
                // and a missing page element give the caller the same reply.
                ex.ToString();
                return "Failed";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Failed";
            }
        }
    }
}
