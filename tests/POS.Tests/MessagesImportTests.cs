/*
 * Drives the point-of-sale message and import/export screens the way a user would. Each test opens
 * a form by clicking a main-window menu entry by its text, sets controls by name, and presses
 * buttons. It then checks the pop-up messages, database rows, the requests the gateway object
 * recorded, or the cells of the Excel sheet the screen wrote. Main signs in lazily and caches the
 * window in a static field, so later tests reuse that session and the shared scratch folder Dir.
 * Exec and NewCustomer write fixture rows before a screen opens, and Scalar reads single values
 * back over its own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Messages (SMS, WhatsApp, mail) and the import/export screens, opened from the main
    /// window's menus as a signed-in user does.
    /// </summary>
    public class MessagesImportTests
    {
        /// <summary>
        /// A static constructor runs once, before any static member is used, so this call precedes
        /// Main's sign-in and every test in the class.
        /// </summary>
        static MessagesImportTests() { Ui.OwnDatabase("MESSAGES"); }

        /// <summary>
        /// Null until the first Main call, then shared by all tests here, so sign-in and the image
        /// files happen once per run of this class.
        /// </summary>
        static Login main;
        /// <summary>
        /// A per-run scratch folder under the temp path; eight hex characters from a new Guid keep
        /// separate runs apart. It is only created inside Main, which Open calls, so tests open a
        /// screen before writing here.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "msgimp-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        /// <summary>Signs in once, picks the first firm and session, and returns the main window.</summary>
        static Login Main()
        {
            // The early return makes the rest one-time: later calls neither sign in again nor
            // rewrite the images.
            if (main != null)
                return main;
            // CreateDirectory does nothing if the folder already exists, so this is harmless even
            // if the path were reused.
            Directory.CreateDirectory(Dir);
            main = Ui.SignIn();
            // The return value is dropped so messages raised during sign-in do not show up in the
            // first test's later TakeMessages result.
            Ui.TakeMessages();
            // Writes two blank 8x8 JPEGs under these file names into a fixed folder on drive C;
            // the tests never check their pixels, and each Bitmap is disposed by its using block.
            foreach (var img in new[] { "textmessageimage.jpg", "whatsappimage.jpg" })
                using (var b = new System.Drawing.Bitmap(8, 8))
                    b.Save(@"C:\ZENTETRA\" + img, System.Drawing.Imaging.ImageFormat.Jpeg);
            return main;
        }

        /// <summary>Clicks a menu entry of the main window by its text and returns the form it opened.</summary>
        static T Open<T>(string menu) where T : Form
        {
            // Going through Main means the first Open in a run also performs the sign-in.
            Login m = Main();
            // Items walks the whole menu tree, so an entry inside any submenu matches. First
            // throws InvalidOperationException when no entry has exactly this text, which fails
            // the test here.
            Ui.Run(() => Items(m.MainMenuStrip.Items).First(i => i.Text == menu).PerformClick());
            Ui.Pump();
            // The opened form is looked up by its type T only after the click and the Pump call.
            return Ui.Run(() => Ui.OpenForm<T>());
        }

        /// <summary>
        /// Depth-first, pre-order walk: each menu item is yielded before its dropdown children, to
        /// any depth. OfType skips items that are not ToolStripMenuItem, such as separators, and
        /// with them anything below.
        /// </summary>
        static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (var i in items.OfType<ToolStripMenuItem>())
            {
                yield return i;
                foreach (var c in Items(i.DropDownItems))
                    yield return c;
            }
        }

        /// <summary>
        /// Finds the button by control name, not caption, which matters on screens where name and
        /// caption disagree.
        /// </summary>
        static void Click(Form f, string button)
        {
            Ui.Run(() => Ui.Find<Button>(f, button).PerformClick());
            Ui.Pump(100);
        }

        static object Scalar(string sql, params object[] args)
        {
            // The application's DataLAccess supplies the connection in SqlCon after
            // CreateConnection; the using block disposes it after this single query.
            var d = new DataLAccess();
            d.CreateConnection();
            using (var con = d.SqlCon)
            using (var cmd = new SqlCommand(sql, con))
            {
                // AddWithValue infers each parameter's SQL type from the .NET value passed in.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }


        /// <summary>Makes a message type the default through Default Settings' Message Setup tab.</summary>
        static void DefaultMessageType(string type)
        {
            // Opens the screen fresh for each call and closes it after saving, so the new default
            // is stored before the next screen opens.
            var d = Open<Default>("Default Settings");
            Ui.Run(() =>
            {
                // The Message Setup tab is selected before its controls are set.
                Ui.Find<TabControl>(d, "tabControl1").SelectedTab = Ui.Field<TabPage>(d, "tbMessageSetup");
                // The combo's Text is set directly, so the callers' strings Text, Whats App and
                // Whats App Automation must match the screen's entries as written.
                Ui.Find<ComboBox>(d, "cmbMessagType").Text = type;
                Ui.Find<CheckBox>(d, "chkDefMsg").Checked = true;
                Ui.Find<Button>(d, "btnSave").PerformClick();
                d.Close();
            });
        }

        static void Exec(string sql, params object[] args) { Ui.Exec(sql, args); }

        /// <summary>
        /// Inserts a customer with a fresh code and returns the mobile, which the tests use to find
        /// that customer's grid row. With an 18-digit tick count, Substring(9) leaves 9 digits, so
        /// the mobile is 10 digits starting with 8.
        /// </summary>
        static string NewCustomer(string name)
        {
            string code = Unique("MC"), mobile = "8" + DateTime.Now.Ticks.ToString().Substring(9);
            Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_MobileNo) values(@p0,@p1,@p2)", code, name, mobile);
            return mobile;
        }

        /// <summary>
        /// With an 18-digit tick count, Substring(10) leaves 8 digits, so Unique("MC") gives MC
        /// followed by 8 digits. Two calls within the same tick would return the same value.
        /// </summary>
        static string Unique(string prefix)
        {
            return prefix + DateTime.Now.Ticks.ToString().Substring(10);
        }


        /// <summary>
        /// Saving with no message type raises a validation message. Once the type and text are set,
        /// ticking the name and firm boxes appends placeholders, save stores the template, and
        /// SendSms fills the placeholders when sending.
        /// </summary>
        [Fact]
        public void SmsTemplateIsSavedAndFilledIntoTheDefaultSms()
        {
            var f = Open<ConfigureSmsText>("Configure SMS Text");
            Click(f, "btnSAVE");
            Assert.Contains("Please Choose valid Message Type", Ui.TakeMessages());
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(f, "cmbMessageType").Text = "Text";
                Ui.Find<ComboBox>(f, "cmbSMSTYPE").Text = "SMS Default";
                Ui.Find<TextBox>(f, "txtSMS").Text = "Welcome ";
                Ui.Find<CheckBox>(f, "chkCNM").Checked = true;
                Ui.Find<CheckBox>(f, "chkFirm").Checked = true;
                // Ticking chkCNM and then chkFirm has appended both placeholders after the typed
                // Welcome, checked in the same Run before saving.
                Assert.Equal("Welcome {CustomerName}{Firm}", Ui.Find<TextBox>(f, "txtSMS").Text);
            });
            Click(f, "btnSAVE");
            // Single checks there was exactly one message; the pattern accepts Updated because a
            // rerun against the same database replaces the existing template.
            Assert.Matches("Record (Saved|Updated) Successfully", Ui.TakeMessages().Single());
            Assert.Equal("Welcome {CustomerName}{Firm}", Scalar("select SMSText from AUTO_ConfigureSmsText where MessageType='Text' and SMSType='SMS Default' and SMSFirm='MY COMPANY'"));
            // Billing sends the default SMS through SENDSMS with this template.
            using (var gw = StandIn.SmsGateway())
            {
                // SendSms fills {CustomerName} with the passed name and {Firm} with the passed
                // firm, so the saved template becomes Welcome Ravi followed directly by the firm
                // text.
                Assert.Equal("SMS SEND", POS.CLASS.SENDSMS.SendSms("Ravi", "8000000001", "Text", "MY COMPANY", "x"));
                // Contains matches one whole recorded request, so the kind, number and filled text
                // must all agree exactly.
                Assert.Contains("/sms?kind=SMS Default&to=8000000001&text=Welcome RaviMY COMPANY", gw.Requests);
            }
            Ui.Run(() => f.Dispose());
        }

        /// <summary>
        /// With Text the default message type, the SMS tab texts the ticked customer through the
        /// SMS gateway; with Whats App, the WhatsApp tab sends to the ticked row through the
        /// WhatsApp gateway: both at the addresses the installation wrote.
        /// </summary>
        [Fact]
        public void SmsGoesToTickedCustomersAndWhatsAppShowsStatusPerRow()
        {
            // Each run adds a customer with a unique name and mobile, so the grid lookups by
            // mobile find exactly this customer even when earlier runs left others.
            string name = Unique("Zed "), mobile = NewCustomer(name);
            // The gateway object lives to the end of this using block, so its Requests list covers
            // both the SMS and the WhatsApp parts.
            using (var gw = StandIn.SmsGateway())
            {
                // Text makes the screen opened next send through the SMS path.
                DefaultMessageType("Text");
                var f = Open<SENDCUSTOMERMESSAGE>("Send Customer Message");
                // Clears messages raised while opening, so the next check sees only the send's
                // result.
                Ui.TakeMessages();
                // Tab 0: SMS to the ticked customer.
                Ui.Run(() =>
                {
                    var grid = Ui.Find<DataGridView>(f, "dgvCust");
                    // Column 1 is matched to the mobile, and column 0 takes the tick.
                    grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].FormattedValue.ToString() == mobile).Cells[0].Value = true;
                    Ui.Find<TextBox>(f, "txtMESSAGE").Text = "Sale today";
                });
                Click(f, "btnSEND");
                Assert.Contains("SMS SEND SUCCESSFULLY", Ui.TakeMessages());
                // Ticked numbers are joined with a trailing comma, so one ticked customer gives
                // to= followed by the mobile and a comma.
                Assert.Contains("/sms?kind=SMS Bulk&to=" + mobile + ",&text=Sale today", gw.Requests);
                // A click on the customer's name cell lists the customer's mobile for the typed send.
                Ui.Run(() =>
                {
                    var grid = Ui.Find<DataGridView>(f, "dgvCust");
                    var r = grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells[1].FormattedValue.ToString() == mobile);
                    grid.CurrentCell = r.Cells[2];
                    // Setting CurrentCell does not raise CellClick, so the handler is called by
                    // name with column 2, the name cell, and the row's index.
                    Ui.Call(f, "dgvCust_CellClick", grid, new DataGridViewCellEventArgs(2, r.Index));
                });
                Click(f, "btnSEND");
                Assert.Contains("SMS SEND SUCCESSFULLY", Ui.TakeMessages());
                // Counts identical requests in the whole list: the first send plus the typed send
                // give two, and any extra identical send would fail this.
                Assert.Equal(2, gw.Requests.Count(r => r == "/sms?kind=SMS Bulk&to=" + mobile + ",&text=Sale today"));
                // ALL CUSTOMER ticked after those sends texts each customer once.
                Ui.Run(() => Ui.Find<CheckBox>(f, "chkAllCust").Checked = true);
                Click(f, "btnSEND");
                Assert.Contains("SMS SEND SUCCESSFULLY", Ui.TakeMessages());
                // Last picks the newest bulk request, the one sent with ALL CUSTOMER ticked.
                string all = gw.Requests.Last(r => r.StartsWith("/sms?kind=SMS Bulk&to="));
                // Takes the text between &to= and &text= and splits it on commas;
                // RemoveEmptyEntries drops the empty piece after the trailing comma, so
                // to=81,82,&text= yields 81 and 82.
                string[] to = all.Substring(all.IndexOf("&to=") + 4, all.IndexOf("&text=") - all.IndexOf("&to=") - 4).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // The recipient count must equal the number of distinct mobiles that are neither
                // null nor empty, so customers sharing a number are texted once.
                Assert.Equal(Convert.ToInt32(Scalar("select count(distinct Cust_MobileNo) from APOS_Customer where Cust_MobileNo<>''")), to.Length);
                // This customer's mobile appears exactly once, even though it was texted twice
                // earlier.
                Assert.Single(to, mobile);
                Ui.Run(() => f.Dispose());
                // The screen reads the default type as it opens.
                DefaultMessageType("Whats App");
                f = Open<SENDCUSTOMERMESSAGE>("Send Customer Message");
                // Tab 1: WhatsApp; an empty text is refused, then the ticked row gets its status.
                Ui.Run(() => Ui.Find<TabControl>(f, "tabSMS").SelectedIndex = 1);
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbFileType").Text = "Text");
                Click(f, "btnSEND");
                // An empty WhatsApp text is refused with this message.
                Assert.Contains("MESSAGE SHOULDN'T EMPTY", Ui.TakeMessages());
                DataGridViewRow row = null;
                Ui.Run(() =>
                {
                    Ui.Find<ComboBox>(f, "cmbWType").Text = "Default";
                    // {CustomerName} is filled per row, so the request below carries Hi plus this
                    // customer's name.
                    Ui.Find<TextBox>(f, "txtWMessage").Text = "Hi {CustomerName}";
                    row = Ui.Find<DataGridView>(f, "dgvWCust").Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].FormattedValue.ToString() == mobile);
                    row.Cells[0].Value = true;
                });
                Click(f, "btnSEND");
                Assert.Contains("WHATSAPP SMS SEND SUCCESSFULLY", Ui.TakeMessages());
                // Column 3 of the WhatsApp grid holds the per-row status that the send writes
                // back.
                Assert.Equal("SMS SEND", Ui.Run(() => row.Cells[3].Value));
                // A Text file type sends type=msg with empty image and pdf fields.
                Assert.Contains("/whatsapp?kind=SMS WhatsApp&to=" + mobile + "&text=Hi " + name + "&type=msg&image=&pdf=", gw.Requests);
                // IN RANGE: a number too large is reported; the row's own range goes through the gateway too.
                Ui.Run(() =>
                {
                    // Clearing the status lets the later check prove that the range send wrote it
                    // again.
                    row.Cells[3].Value = null;
                    Ui.Find<CheckBox>(f, "chkRANGE").Checked = true;
                    Ui.Find<TextBox>(f, "txtWMessage").Text = "Hi {CustomerName}";
                    // A To value far beyond the grid's rows; the send raises exactly one message,
                    // whose wording is not checked.
                    Ui.Find<TextBox>(f, "txtWATo").Text = "9999999999";
                });
                Click(f, "btnSEND");
                // The later count of two identical WhatsApp requests also shows that this rejected
                // send did not message the customer.
                Assert.Single(Ui.TakeMessages());
                Ui.Run(() =>
                {
                    // From and To both set to this row's index pick just this row, so the range is
                    // given in grid row indices.
                    Ui.Find<TextBox>(f, "txtWAFrom").Text = row.Index.ToString();
                    Ui.Find<TextBox>(f, "txtWATo").Text = row.Index.ToString();
                });
                Click(f, "btnSEND");
                Assert.Equal("SMS SEND", Ui.Run(() => row.Cells[3].Value));
                Assert.Equal(2, gw.Requests.Count(r => r == "/whatsapp?kind=SMS WhatsApp&to=" + mobile + "&text=Hi " + name + "&type=msg&image=&pdf="));
                Ui.Run(() => f.Dispose());
            }
        }

        /// <summary>
        /// With Whats App Automation as the default, the message to a typed number reaches the
        /// WhatsApp Web object. A ticked customer whose number is 12345 gets Invalid No. in its
        /// status and nothing is typed for it.
        /// </summary>
        [Fact]
        public void WhatsAppAutomationTypesTheMessageInWhatsAppWeb()
        {
            string bad = Unique("Wrong ");
            // The five-digit mobile is the number WhatsApp Web refuses; the row is found later by
            // its unique name in column 2.
            Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_MobileNo) values(@p0,@p1,'12345')", Unique("MW"), bad);
            // Both objects are created before the try, so the finally can dispose them whichever
            // assertion fails.
            var gw = StandIn.SmsGateway();
            var web = StandIn.WhatsAppWeb();
            try
            {
                DefaultMessageType("Whats App Automation");
                // As after sign-in: the default message type starts the browser.
                Login m = Main();
                // StartWhatsApp is called by name on the cached main window, after the new default
                // has been saved.
                Ui.Run(() => Ui.Call(m, "StartWhatsApp"));
                var f = Open<SENDCUSTOMERMESSAGE>("Send Customer Message");
                Ui.TakeMessages();
                Ui.Run(() =>
                {
                    Ui.Find<TabControl>(f, "tabSMS").SelectedIndex = 1;
                    Ui.Find<ComboBox>(f, "cmbFileType").Text = "Text";
                    Ui.Find<ComboBox>(f, "cmbWType").Text = "Default";
                    Ui.Find<TextBox>(f, "txtWMOBILENO").Text = "919800000001";
                    Ui.Find<TextBox>(f, "txtWMessage").Text = "Order ready";
                });
                Click(f, "btnSEND");
                Assert.Contains("WHATSAPP SMS SEND SUCCESSFULLY", Ui.TakeMessages());
                // web.Messages records each send as the number and the text joined by a tab.
                Assert.Contains("919800000001\tOrder ready", web.Messages);
                // A number WhatsApp Web refuses: the ticked row's status says so.
                DataGridViewRow row = null;
                Ui.Run(() =>
                {
                    // The typed number is cleared so this send goes to the ticked row instead.
                    Ui.Find<TextBox>(f, "txtWMOBILENO").Text = "";
                    row = Ui.Find<DataGridView>(f, "dgvWCust").Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].FormattedValue.ToString() == bad);
                    row.Cells[0].Value = true;
                });
                Click(f, "btnSEND");
                Assert.Equal("Invalid No.", Ui.Run(() => row.Cells[3].Value));
                // Still one entry, so nothing was typed for the refused number.
                Assert.Single(web.Messages);
                Ui.Run(() => f.Dispose());
            }
            finally
            {
                // The finally restores shared state for later tests, including deleting the
                // Automation default row so screens opened later do not read it.
                Ui.EndWhatsApp();
                web.Dispose();
                gw.Dispose();
                Exec("delete from AUTO_DefaultMsgType where MessageType=@p0", "Whats App Automation");
            }
        }

        /// <summary>
        /// A one-row sheet is imported through btnExport, whose caption reads IMPORT, and the item
        /// lands in three tables. btnBlank and btnImport then write Import.xlsx, whose row for the
        /// item shows its name, three rates and POS code.
        /// </summary>
        [Fact]
        public void MenuItemsImportFromSheetAndExportWithRates()
        {
            string code = Unique("MI"), folder = Path.Combine(Dir, "items"), sheet = Path.Combine(Dir, code + ".xlsx");
            var f = Open<ImportExportMenuItems>("Import / Export Menu Items");
            // The import reads 21 columns by position: ... BarCode, EAN, MRP, purchase rate,
            // purchase tax, opening, free qty, three rates, tax, POS code.
            object[] values = { code, "Item " + code, "0", "0", "GENERAL", "GENERAL", "0", "0", "0", "0", "0", "120", "80", "0", "5", "0", "110", "105", "100", "0", "POS1" };
            using (var xp = new ExcelPackage(new FileInfo(sheet)))
            {
                var ws = xp.Workbook.Worksheets.Add("Inventory");
                // Row 1 gets throwaway headers H0 to H20 and row 2 the values, so the import takes
                // its data from the second row.
                for (int c = 0; c < values.Length; c++) { ws.Cells[1, c + 1].Value = "H" + c; ws.Cells[2, c + 1].Value = values[c]; }
                xp.Save();
            }
            Ui.Run(() => Ui.Find<TextBox>(f, "txtFILEPATH").Text = sheet);
            // The caption is checked so a swap of the two buttons' roles would fail here rather
            // than silently export.
            Assert.Equal("IMPORT", Ui.Run(() => Ui.Find<Button>(f, "btnExport").Text));
            Click(f, "btnExport");
            Assert.Contains("Menu Items Import Successfully", Ui.TakeMessages());
            Assert.Equal("Item " + code, Scalar("select Description from APOS_Item_Master where Item_Code=@p0 and POS_Code='POS1'", code));
            // The first of the three rates, 110, is stored as Rate_F for location MAIN.
            Assert.Equal("110", Convert.ToString(Scalar("select Rate_F from APOS_TempRate where Item_Code=@p0 and Location='MAIN'", code)));
            Assert.Equal("Item " + code, Scalar("select Item_Description from APOS_PurchaseMaster where Item_Code=@p0", code));
            // Export: the item with its three rates.
            Ui.Run(() => Ui.Find<TextBox>(f, "txtFILEPATH").Text = folder);
            // Blank format and export are clicked in this order, matching the two messages
            // asserted next; btnImport is the export button on this screen.
            Click(f, "btnBlank");
            Click(f, "btnImport");
            Assert.Equal(new[] { "Blank Format created Successfully", "Data Exported successfully" }, Ui.TakeMessages());
            using (var xp = new ExcelPackage(new FileInfo(folder + @"\Import.xlsx")))
            {
                var ws = xp.Workbook.Worksheets[1];
                // Range(2, End.Row - 1) covers rows 2 through End.Row and skips the header; with
                // End.Row 5 that is rows 2 to 5. Single requires exactly one row with this code.
                int r = Enumerable.Range(2, ws.Dimension.End.Row - 1).Single(i => ws.Cells[i, 1].Text == code);
                // The export places the name, the three rates and the POS code in columns 2, 15,
                // 16, 17 and 19, a layout different from the import's positions.
                Assert.Equal(new[] { "Item " + code, "110", "105", "100", "POS1" }, new[] { 2, 15, 16, 17, 19 }.Select(c => ws.Cells[r, c].Text));
            }
            Ui.Run(() => f.Dispose());
        }

        /// <summary>
        /// An inserted purchase line appears in PurchaseImport.xlsx, which has one sheet row for
        /// every APOS_PurchaseEntry row.
        /// </summary>
        [Fact]
        public void PurchaseLinesExportToPurchaseImportSheet()
        {
            string no = Unique("PE");
            // Quantity is stored as text and Rate as a number; the cells checked below read them
            // back as 3 and 40.
            Exec("insert into APOS_PurchaseEntry(Pur_EntryNo,Date,Item_Description,Quantity,Rate,Tax,Tax_Amt,NonTax_Amt,VT,VT_Value,ST,ST_Value,Amount) values(@p0,'2026-04-02','Soap','3',40,'NT',0,120,'2.5',1.5,'2.5',1.5,123)", no);
            var f = Open<PURCHASEIMPORT>("Purchase Import");
            string folder = Path.Combine(Dir, "pur");
            Ui.Run(() => Ui.Find<TextBox>(f, "txtPATH").Text = folder);
            Click(f, "btnBLANKFORMAT");
            Click(f, "btnIMPORT");
            Assert.Equal(new[] { "Blank Format created Successfully", "Purchase Exported Successfully" }, Ui.TakeMessages());
            using (var xp = new ExcelPackage(new FileInfo(folder + "\\PurchaseImport.xlsx")))
            {
                var ws = xp.Workbook.Worksheets[1];
                // Sheet rows minus the header must equal the table's row count, so every purchase
                // line is exported, not only this one.
                Assert.Equal(Convert.ToInt32(Scalar("select count(*) from APOS_PurchaseEntry")), ws.Dimension.End.Row - 1);
                int r = Enumerable.Range(2, ws.Dimension.End.Row - 1).Single(i => ws.Cells[i, 1].Text == no);
                // The texts expected in columns 2, 3, 4, 5, 6, 8, 9, 16, 17 and 24, in that order;
                // column 2 holds the date in day/month/year form.
                Assert.Equal(new[] { "02/04/2026", "Credit Sale", "Soap", "3", "40", "Purchase @ 0%", "120", "Inputvat @ 2.5%", "1.5", "123" },
                    new[] { 2, 3, 4, 5, 6, 8, 9, 16, 17, 24 }.Select(c => ws.Cells[r, c].Text));
            }
            Ui.Run(() => f.Dispose());
        }

        /// <summary>
        /// A bill row whose APOS_BillPrint row has settlement Cash is exported into
        /// SaleImport.xlsx, with Cash Sale in column 3.
        /// </summary>
        [Fact]
        public void SaleLinesExportToSaleImportSheet()
        {
            string no = Unique("SB");
            Exec("insert into APOS_Billing(Bill_No,Date,Item_Description,Quantity,MRP,VAT_Percentage,Taxable_Amt,NonTax_Amt,VT,VT_Value,ST,ST_Value,NetAmount) values(@p0,'2026-04-03','Tea','2','50','5',95.24,0,'2.5',2.38,'2.5',2.38,100)", no);
            // The BillPrint row shares the Bill_No and supplies the settlement mode the export
            // reads.
            Exec("insert into APOS_BillPrint(Bill_No,Sett_Mode,Cust_Code) values(@p0,'Cash','C1')", no);
            var f = Open<SALEIMPORT>("Sale Import");
            string folder = Path.Combine(Dir, "sale");
            Ui.Run(() => Ui.Find<TextBox>(f, "txtPATH").Text = folder);
            Click(f, "btnBLANKFORMAT");
            Click(f, "btnIMPORT");
            Assert.Equal(new[] { "Blank Format created Successfully", "Sale Exported Successfully" }, Ui.TakeMessages());
            using (var xp = new ExcelPackage(new FileInfo(folder + @"\SaleImport.xlsx")))
            {
                var ws = xp.Workbook.Worksheets[1];
                int r = Enumerable.Range(2, ws.Dimension.End.Row - 1).Single(i => ws.Cells[i, 1].Text == no);
                // VAT_Percentage 5 appears as Sales @ 5% and VT 2.5 as Output Vat @ 2.5% in the
                // expected row.
                Assert.Equal(new[] { "03/04/2026", "Cash Sale", "Tea", "2", "50", "Sales @ 5%", "95.24", "Output Vat @ 2.5%", "2.38", "100" },
                    new[] { 2, 3, 4, 5, 6, 8, 9, 16, 17, 24 }.Select(c => ws.Cells[r, c].Text));
            }
            Ui.Run(() => f.Dispose());
        }

        /// <summary>
        /// Saving an empty query raises no message. A saved query is listed in dgvCAQUERY, and
        /// ticking its column 3 and pressing Run executes it and sets CAStatus to 1.
        /// </summary>
        [Fact]
        public void SchemaScriptIsKeptAndRunWhenTicked()
        {
            string table = Unique("CAQ_T");
            var f = Open<CREATEALTERQUERY>("Create / Alter Query");
            Click(f, "btnSAVE");
            // Saving with an empty query box gives no message at all.
            Assert.Empty(Ui.TakeMessages());
            Ui.Run(() => Ui.Find<TextBox>(f, "txtQuery").Text = "create table " + table + "(A int)");
            Click(f, "btnSAVE");
            Assert.Contains("QUERY SAVED SUCCESSFULLY", Ui.TakeMessages());
            Ui.Run(() =>
            {
                // Single over column 0 requires exactly one saved query that mentions the unique
                // table name.
                var row = Ui.Find<DataGridView>(f, "dgvCAQUERY").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString().Contains(table));
                row.Cells[3].Value = true;
            });
            Click(f, "btnRUN");
            Assert.Empty(Ui.TakeMessages());
            // Counting rows only succeeds if the create statement ran; the new table is empty, so
            // the count is 0.
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from " + table)));
            // CAStatus 1 marks the query that Run has executed.
            Assert.Equal(1, Convert.ToInt32(Scalar("select CAStatus from AUTO_CAQUERY where CAQuery=@p0", "create table " + table + "(A int)")));
            Ui.Run(() => f.Dispose());
        }

        /// <summary>
        /// A 44-column CustDetail sheet is imported, then edited so column 42 holds Y and imported
        /// again, which saves nothing. The export then writes Import.xlsx with one row per
        /// customer.
        /// </summary>
        [Fact]
        public void CustomersExportToSheetAndImportFromSheet()
        {
            // The mobile is 9 followed by the tick digits from index 9 on, distinct from
            // NewCustomer's numbers starting with 8.
            string code = Unique("IC"), mobile = "9" + DateTime.Now.Ticks.ToString().Substring(9);
            string folder = Path.Combine(Dir, "cust");
            var f = Open<ImportExportCustomerDetail>("Import / Export Customers");
            // Import: a CustDetail sheet in the template's 44 columns.
            string sheet = Path.Combine(Dir, code + ".xlsx");
            using (var xp = new ExcelPackage(new FileInfo(sheet)))
            {
                var ws = xp.Workbook.Worksheets.Add("CustDetail");
                // All 44 cells default to 0 so none is empty; then the code, the name in column 4
                // and the mobile in column 13 are set, and columns 21 and 25 to 28 get a fixed
                // date string.
                for (int c = 1; c <= 44; c++) { ws.Cells[1, c].Value = "H" + c; ws.Cells[2, c].Value = "0"; }
                ws.Cells[2, 1].Value = code; ws.Cells[2, 4].Value = "Imported " + code; ws.Cells[2, 13].Value = mobile;
                ws.Cells[2, 21].Value = "01/01/2000"; ws.Cells[2, 25].Value = "01/01/2000"; ws.Cells[2, 26].Value = "01/01/2000";
                ws.Cells[2, 27].Value = "01/01/2000"; ws.Cells[2, 28].Value = "01/01/2000";
                xp.Save();
            }
            Ui.Run(() => Ui.Find<TextBox>(f, "txtFILEPATH").Text = sheet);
            Click(f, "btnImport");
            Assert.Contains("Customer Details Import Successfully", Ui.TakeMessages());
            Assert.Equal("Imported " + code, Scalar("select Cust_Name from APOS_Customer where Cust_Code=@p0", code));
            Assert.Equal(mobile, Scalar("select Cust_MobileNo from APOS_Customer where Cust_Code=@p0", code));
            // A row with Y under Send SMS (True/False) is not saved, and the import does not report success.
            string bad = Unique("IC");
            // The same file is rewritten with only the code and column 42 changed, so the failed
            // import comes from the Y alone.
            using (var xp = new ExcelPackage(new FileInfo(sheet)))
            {
                xp.Workbook.Worksheets["CustDetail"].Cells[2, 1].Value = bad;
                xp.Workbook.Worksheets["CustDetail"].Cells[2, 42].Value = "Y";
                xp.Save();
            }
            Click(f, "btnImport");
            Assert.DoesNotContain("Customer Details Import Successfully", Ui.TakeMessages());
            // Scalar returns null for a missing row, so this shows the row with Y was not
            // inserted.
            Assert.Null(Scalar("select Cust_Name from APOS_Customer where Cust_Code=@p0", bad));
            // Export: blank format first, then Import.xlsx holds the Customer rows.
            Ui.Run(() => Ui.Find<TextBox>(f, "txtFILEPATH").Text = folder);
            Click(f, "btnBlnkFormat");
            Click(f, "btnExport");
            Assert.Equal(new[] { "Blank Format created Successfully", "Data Exported successfully" }, Ui.TakeMessages());
            using (var xp = new ExcelPackage(new FileInfo(folder + @"\Import.xlsx")))
            {
                var ws = xp.Workbook.Worksheets[1];
                int rows = ws.Dimension.End.Row - 1;
                // The export includes every customer, including those created by other tests in
                // this run.
                Assert.Equal(Convert.ToInt32(Scalar("select count(*) from APOS_Customer")), rows);
                Assert.Contains(Enumerable.Range(2, rows), r => (ws.Cells[r, 1].Text == code && ws.Cells[r, 4].Text == "Imported " + code));
            }
            Ui.Run(() => f.Dispose());
        }
    }
}
