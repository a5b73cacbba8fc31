/*
 * Tests the report screens end to end. Each test signs into the main window, writes its rows
 * straight into the database with SQL or the program's stored procedures, and opens a filter
 * screen from the menus, passing the supervisor gate when one appears. It then presses OK and
 * checks what the Crystal viewer was handed. The rows and parameters are read through reflection
 * on non-public Tables and Parameters properties of the ReportDocument. Every test follows the
 * same order: Main, then seeding with the Session and Day read from the main window's title, then
 * Open and Show or a direct call, then CloseAll. Codes come from Uid so that tests sharing one
 * database do not see each other's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Report viewer families not covered by GstReportTests: the bill history reports on the Daily
    /// choice, the transfer register and the customer list, opened from the main window's menus
    /// against rows written as the billing and transfer screens write them.
    /// </summary>
    public class ReportViewerTests
    {
        /// <summary>
        /// The static constructor runs once, before any member of the class is used, so
        /// Ui.OwnDatabase("VIEWERS") has already run when any test's Main signs in.
        /// </summary>
        static ReportViewerTests() { Ui.OwnDatabase("VIEWERS"); }

        /// <summary>
        /// This is the firm Main picks in the firm grid and the one stamped on the seeded rows.
        /// Rows seeded under "OTHER FIRM" are there to prove that a report leaves them out.
        /// </summary>
        const string Firm = "MY COMPANY";
        static readonly Random Rnd = new Random();
        /// <summary>
        /// Returns six digits from 100000 to 999999, since the upper bound of Next is exclusive.
        /// Tests prefix it with a letter, and the transfer receipt test adds to int.Parse of it,
        /// which relies on it being all digits.
        /// </summary>
        static string Uid() { return Rnd.Next(100000, 999999).ToString(); }

        static void Exec(string sql, CommandType type, params object[] nv)
        {
            var d = new DataLAccess();
            d.CreateConnection();
            using (var c = new SqlConnection(d.SqlCon.ConnectionString))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c) { CommandType = type };
                for (int i = 0; i < nv.Length; i += 2) cmd.Parameters.AddWithValue((string)nv[i], nv[i + 1]);
                cmd.ExecuteNonQuery();
            }
        }

        static Login Main()
        {
            // Messages left by an earlier test are dropped first, so each test's closing
            // Assert.Empty(Ui.TakeMessages()) sees only its own.
            Ui.TakeMessages();
            Login main = Ui.Run(() => { var l = new Login(); l.Show(); return l; });
            Ui.Pump();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(main, "txtUserId").Text = "admin";
                Ui.Find<TextBox>(main, "txtPassword").Text = "admin";
                Ui.Find<Button>(main, "btnSignIn").PerformClick();
            });
            Ui.Pump();
            Ui.Run(() =>
            {
                // The firm is chosen the way a user does it: select the first cell of the first
                // row whose cells hold Firm, then send Return to the grid's KeyDown handler. First
                // throws if no row holds Firm.
                var choose = Ui.OpenForm<CHOOSEFIRM>();
                var grid = Ui.Find<DataGridView>(choose, "dgvFirm");
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == Firm));
                row.Cells[0].Selected = true;
                Ui.Call(choose, "dgvFirm_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
            Ui.Pump();
            // MDI children opened at sign-in are closed so that OpenForm and the MdiChildren
            // lookups find only the screens this test opens.
            Ui.Run(() => { foreach (Form f in main.MdiChildren) f.Close(); });
            return main;
        }
        /// <summary>
        /// The text is cut from one past the first "--", and the first digits-dash-digits run in it
        /// is taken. A title holding "--24-25" gives "-24-25" and then "24-25". Without "--",
        /// IndexOf gives -1, and the cut starts at 0, so the whole title is searched.
        /// </summary>
        static string Session(Login main) { string t = Ui.Run(() => main.Text); return Regex.Match(t.Substring(t.IndexOf("--") + 1), @"(\d+)[-](\d+)").Value; }
        /// <summary>
        /// This reads the dd/MM/yyyy date after "Running Date -&gt;" in the title, day first. When
        /// the title has no such text, the group is empty and ParseExact throws a FormatException.
        /// </summary>
        static DateTime Day(Login main) { return DateTime.ParseExact(Regex.Match(Ui.Run(() => main.Text), @"Running Date ->(\d+/\d+/\d+)").Groups[1].Value, "dd/MM/yyyy", null); }

        /// <summary>Clicks a menu entry, passes the supervisor gate with admin/admin when it asks, and returns the filter screen.</summary>
        static T Open<T>(Login main, string menu) where T : Form
        {
            // all is declared as null first so the lambda can call itself. It lists each menu item
            // before its own sub-items, at every depth.
            Func<ToolStripItemCollection, IEnumerable<ToolStripMenuItem>> all = null;
            all = items => items.OfType<ToolStripMenuItem>().SelectMany(m => new[] { m }.Concat(all(m.DropDownItems)));
            // The first item whose text equals menu is clicked, so a top-level entry wins over a
            // nested one of the same text. No match makes First throw.
            Ui.Run(() => all(main.MainMenuStrip.Items).First(m => m.Text == menu).PerformClick());
            Ui.Pump();
            // Menus without the supervisor gate open no ADMINSUPERLOGIN, and the null check lets
            // them go straight on to the filter screen.
            var gate = Ui.Run(() => Ui.OpenForm<ADMINSUPERLOGIN>());
            if (gate != null)
            {
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                    Ui.Find<TextBox>(gate, "txtPassword").Text = "admin";
                    Ui.Find<Button>(gate, "btnLogin").PerformClick();
                });
                Ui.Pump();
            }
            return Ui.Run(() => Ui.OpenForm<T>());
        }

        /// <summary>Sets the filter's lists (by the text they hold), presses OK and returns the rows the viewer T was given.</summary>
        static DataTable Show<T>(Form f, params string[] picks) where T : Form
        {
            Ui.Run(() =>
            {
                // The pick rule is this. Each pick goes to the first remaining list that holds
                // exactly that text, and that list is then taken out. Two equal picks (item, item)
                // therefore fill two different lists, the from and the to, in the order of the
                // form's Controls collection. A pick that no remaining list holds makes First
                // throw.
                var lists = f.Controls.OfType<ComboBox>().ToList();
                foreach (string p in picks)
                {
                    var c = lists.First(x => x.FindStringExact(p) >= 0);
                    c.SelectedIndex = c.FindStringExact(p);
                    lists.Remove(c);
                }
                // The button is found by its caption "OK", not its name.
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Ui.Pump();
            // The viewer is the open form of type T after the OK click. Its report's first table
            // is returned.
            return Ui.Run(() => Rows(Doc(Ui.OpenForm<T>())));
        }
        /// <summary>The report the viewer v shows.</summary>
        static ReportDocument Doc(Form v)
        {
            // Find searches nested containers too, so the viewer control is found even inside a
            // panel. ReportSource must be a ReportDocument, or the cast throws.
            var doc = (ReportDocument)((CrystalDecisions.Windows.Forms.CrystalReportViewer)v.Controls.Find("crystalReportViewer1", true).First()).ReportSource;
            Assert.NotNull(doc);
            return doc;
        }
        /// <summary>
        /// This reads the non-public instance property Tables as a List&lt;DataTable&gt; and
        /// returns element 0, the table a single-table report was given.
        /// </summary>
        static DataTable Rows(ReportDocument doc) { return ((List<DataTable>)typeof(ReportDocument).GetProperty("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc))[0]; }
        /// <summary>
        /// Single throws when the parameter was not set or was set more than once, so a test also
        /// fails on a duplicate parameter.
        /// </summary>
        static object Param(ReportDocument doc, string name) { return ((List<KeyValuePair<string, object>>)typeof(ReportDocument).GetProperty("Parameters", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc)).Single(p => p.Key == name).Value; }
        /// <summary>
        /// Values are returned as strings, in row order, with duplicates removed. Two lines of one
        /// bill give one "Bill_No" entry, so tests that must count lines look at the rows instead.
        /// </summary>
        static List<string> Col(DataTable t, string c) { return t.Rows.Cast<DataRow>().Select(r => r[c].ToString()).Distinct().ToList(); }
        static void CloseAll(Login main)
        {
            // The list is copied with ToList before disposing, because disposing forms changes
            // Application.OpenForms during the loop. This also disposes the main window and every
            // viewer that a test opened.
            Ui.Run(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Namespace.StartsWith("POS")).ToList()) f.Dispose(); });
        }

        /// <summary>A one-line bill on a till of its own, as POSBilling saves it.</summary>
        static string Bill(Login main)
        {
            // The bill number reuses the till's six digits: till T123456 has bill B123456. The
            // till is returned because the bill history filter is picked by it.
            string pos = "T" + Uid(), cust = "C" + Uid(), item = Uid(), no = "B" + pos.Substring(1), ssn = Session(main);
            DateTime day = Day(main);
            // The till, customer and item rows are written first, so the report joins find the
            // bill's till, customer and item.
            Exec("INSERT INTO APOS_SaleInfo(POS_Code,Firm,Company_Name,Company_Code) VALUES(@p,@f,@f,'001')", CommandType.Text, "@p", pos, "@f", Firm);
            Exec("INSERT INTO APOS_Customer(Cust_Code,Title,Cust_Name,Cust_Status) VALUES(@c,'Mr',@c,'Active')", CommandType.Text, "@c", cust);
            Exec("INSERT INTO APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm,HSN,UOM,QOH,Active) VALUES(@i,@i,'MAIN',@f,'9988','PCS',4,'True')", CommandType.Text, "@i", item, "@f", Firm);
            // BILLINSERT writes one line: 2 at a rate of 100 = 200 taxable, 18% GST = 36, split 9%
            // and 9% into 18 and 18, and a net of 236. It is dated the running day in the running
            // session.
            Exec("BILLRECORD", CommandType.StoredProcedure, "@Action", "BILLINSERT", "@S_No", "1", "@Bill_No", no, "@Prefix", "", "@Item_Code", item,
                "@Item_Description", item, "@MRP", "118", "@Item_Rate", "100", "@VAT_Percentage", "18", "@Rate", "100", "@Quantity", "2", "@SubTotal", "200", "@SerialNo", "False",
                "@Discount_Percentage", "0", "@Discount", "0", "@VAT", "36", "@Taxable_Amt", "200", "@NonTax_Amt", "0", "@NetAmount", "236", "@Tax_Code", "GST18",
                "@POS_Code", pos, "@DPOS", pos, "@Date", day, "@Bill_Status", "Paid", "@Type", "I", "@FreeWith", "", "@Cust_Code", cust, "@ConsCustCode", cust,
                "@Location", "MAIN", "@Session", ssn, "@Firm", Firm, "@VT", "9", "@VT_Value", "18", "@ST", "9", "@ST_Value", "18", "@ITYPE", "I", "@CessPer", "0", "@CessAmt", "0",
                "@SUOM", "PCS", "@MUOM", "PCS", "@UC", 1m, "@UnitType", "MU", "@Sett_Type", "Bill");
            return pos;
        }

        [Fact]
        public void BillHistoryOnTheDailyChoiceListsTheDaysBillLines()
        {
            Login main = Main();
            string pos = Bill(main);
            // The bill history screen opens from the "Item Utilization Report" menu entry.
            var f = Open<BillHistory>(main, "Item Utilization Report");
            // The Daily radio button may sit on the form or inside a panel, so both are searched.
            // It must be checked by default, with no click from the test.
            Assert.True(Ui.Run(() => f.Controls.OfType<RadioButton>().Concat(f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<RadioButton>())).First(r => r.Text == "Daily").Checked));
            // The till code is the only pick. It selects the list holding this test's till, so
            // bills of other tests' tills are not shown.
            var rows = Show<Report.BillHistoryForm>(f, pos);
            Assert.Equal(new[] { "B" + pos.Substring(1) }, Col(rows, "Bill_No"));
            // The single NetAmount of 236 is the 200 taxable plus 36 GST written by Bill.
            Assert.Equal("236", Col(rows, "NetAmount").Single());
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// More Reports > Pending Order Report lists the day's pending order lines (O-Order) with
        /// the customer order's delivery date, not a closed one; the rows are written as order
        /// booking writes them (its entry screen is not in the program).
        /// </summary>
        [Fact]
        public void PendingOrderReportListsThePendingOrders()
        {
            Login main = Main();
            string n = Uid(), ssn = Session(main);
            DateTime day = Day(main);
            // One pending ("P") and one closed ("C") order are written under the same number n,
            // told apart by prefix: P123456 and C123456. Only the pending one may appear.
            foreach (string status in new[] { "P", "C" })
            {
                Exec("INSERT INTO APOS_OrderBooking(Session,Firm,Order_Status,Order_No,POS_Code,Location,S_No,Item_Code,Item_Description,Quantity,Date,Cust_Code,Order_Type) VALUES(@s,@f,@st,@o,'POS1','MAIN','1',@o,@o,'2',@d,'WALKIN','O-Order')",
                    CommandType.Text, "@s", ssn, "@f", Firm, "@st", status, "@o", status + n, "@d", day);
                // The dates of the customer order are stored as dd/MM/yyyy text, and the delivery
                // date is two days after the running day. That is the OD_Date the report must
                // show.
                Exec("INSERT INTO APOS_CustOrder(Session,Firm,OB_Date,OB_Time,OD_Date,OD_Time,Order_No,Cust_Name,Mobile_No,Address,POS_Code) VALUES(@s,@f,@d,'10:00 AM',@dd,'05:00 PM',@o,'BUYER','9000000001','','POS1')",
                    CommandType.Text, "@s", ssn, "@f", Firm, "@d", day.ToString("dd/MM/yyyy"), "@dd", day.AddDays(2).ToString("dd/MM/yyyy"), "@o", status + n);
            }
            var rows = Show<Report.PENDIGORDERFORM>(Open<PENDIGORDER>(main, "Pending Order Report"));
            // The report is expected to have exactly one row, the pending order with its delivery
            // date, in the same text form.
            Assert.Equal(new[] { "P" + n + " " + day.AddDays(2).ToString("dd/MM/yyyy") }, rows.Rows.Cast<DataRow>().Select(r => r["Order_No"] + " " + r["OD_Date"]));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// The pick slip reprint (PICKSLIPSHOW, which no screen of the program opens, so it is
        /// given its order as a caller's PSDATA does) lists an order's line once with its own
        /// customer when another till and another firm each have a customer order of the same
        /// number in the session.
        /// </summary>
        [Fact]
        public void PickSlipListsTheOrderOnceWithItsOwnCustomer()
        {
            Login main = Main();
            string n = Uid(), pos = "T" + n, no = "O" + n, item = "I" + n, ssn = Session(main);
            // The order is dated the day before the running day, so the slip is not limited to
            // today's orders.
            DateTime day = Day(main).AddDays(-1);
            Exec("INSERT INTO APOS_SaleInfo(POS_Code,Firm,Company_Name,Company_Code) VALUES(@p,@f,@f,'001')", CommandType.Text, "@p", pos, "@f", Firm);
            Exec("INSERT INTO APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm,UOM,QOH,Active) VALUES(@i,@i,'MAIN',@f,'PCS',4,'True')", CommandType.Text, "@i", item, "@f", Firm);
            Exec("INSERT INTO APOS_OrderBooking(Session,Firm,Order_Status,Order_No,POS_Code,Location,S_No,Item_Code,Item_Description,Quantity,Date,Cust_Code,Order_Type) VALUES(@s,@f,'P',@o,@p,'MAIN','1',@i,@i,'2',@d,'WALKIN','O-Order')",
                CommandType.Text, "@s", ssn, "@f", Firm, "@o", no, "@p", pos, "@i", item, "@d", day);
            Exec("INSERT INTO APOS_OrderPrint(Session,Firm,Order_No,POS_Code,Order_Status,Location,Pick_Person) VALUES(@s,@f,@o,@p,'P','MAIN','PICKER')", CommandType.Text, "@s", ssn, "@f", Firm, "@o", no, "@p", pos);
            // Three customer orders share the order number and session. One is on this till and
            // firm, one is on another till ("X" + n) of this firm, and one is on this till under
            // another firm. Only the first one's customer may come out.
            foreach (string[] c in new[] { new[] { pos, Firm, "OWN BUYER" }, new[] { "X" + n, Firm, "OTHER TILL" }, new[] { pos, "OTHER FIRM", "OTHER FIRM" } })
                Exec("INSERT INTO APOS_CustOrder(Session,Firm,OB_Date,OB_Time,OD_Date,OD_Time,Order_No,Cust_Name,Mobile_No,Address,POS_Code) VALUES(@s,@f,@d,'10:00 AM',@d,'05:00 PM',@o,@c,'9000000001','',@p)",
                    CommandType.Text, "@s", ssn, "@f", c[1], "@d", day.ToString("dd/MM/yyyy"), "@o", no, "@c", c[2], "@p", c[0]);
            var rows = Ui.Run(() =>
            {
                var f = new Report.PICKSLIPSHOW();
                // PSDATA takes the till and the order number through controls. A ComboBox and a
                // TextBox that are never placed on a form are enough to carry the Text.
                f.PSDATA(new ComboBox { Text = pos }, new TextBox { Text = no }, "PICK SLIP", "1", ssn, Firm);
                f.Show();
                return Rows(Doc(f));
            });
            // Exactly one line is expected: the item with OWN BUYER. That is neither repeated nor
            // replaced by the other till's or the other firm's customer.
            Assert.Equal(new[] { item + " OWN BUYER" }, rows.Rows.Cast<DataRow>().Select(r => r["Item_Code"] + " " + r["Cust_Name"]));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// The bill range reprint (ReprintBillReportRange, which no screen of the program opens, so
        /// it is given its range as a caller's BILLRANGE does) lists the firm's and session's bill
        /// line once with its own customer when another firm has a bill of the same number that day.
        /// </summary>
        [Fact]
        public void BillRangeReprintListsTheFirmsBillLineOnce()
        {
            Login main = Main();
            string n = Uid(), pos = "T" + n, no = "R" + n, item = "I" + n, ssn = Session(main);
            DateTime day = Day(main).AddDays(-1);
            Exec("INSERT INTO APOS_Item_Master(Item_Code,Description,POS_Code,Firm,UOM,Location) VALUES(@i,@i,@p,@f,'PCS','MAIN')", CommandType.Text, "@i", item, "@p", pos, "@f", Firm);
            // Both firms get a till row, bill line, bill header and customer bill under the same
            // till and bill number. The quantities differ, 2 and 5, so the result shows which
            // firm's line came through.
            foreach (string[] b in new[] { new[] { Firm, "2", "OWN BUYER" }, new[] { "OTHER FIRM", "5", "OTHER FIRM" } })
            {
                Exec("INSERT INTO APOS_SaleInfo(POS_Code,Firm,Company_Name,Company_Code) VALUES(@p,@f,@f,'001')", CommandType.Text, "@p", pos, "@f", b[0]);
                Exec("INSERT INTO APOS_Billing(Bill_No,POS_Code,Date,Item_Code,Item_Description,Quantity,Rate,NetAmount,Location,Session,Firm) VALUES(@o,@p,@d,@i,@i,@q,50,100,'MAIN',@s,@f)",
                    CommandType.Text, "@o", no, "@p", pos, "@d", day, "@i", item, "@q", b[1], "@s", ssn, "@f", b[0]);
                Exec("INSERT INTO APOS_BillPrint(Bill_No,POS_Code,Date,Location,Session,Firm,Amount) VALUES(@o,@p,@d,'MAIN',@s,@f,100)", CommandType.Text, "@o", no, "@p", pos, "@d", day, "@s", ssn, "@f", b[0]);
                Exec("INSERT INTO APOS_CustBill(Cust_Code,Cust_Name,Bill_No,POS_Code,Location,Session,Firm) VALUES('WALKIN',@c,@o,@p,'MAIN',@s,@f)", CommandType.Text, "@c", b[2], "@o", no, "@p", pos, "@s", ssn, "@f", b[0]);
            }
            var rows = Ui.Run(() =>
            {
                var f = new Report.ReprintBillReportRange();
                // The same bill number is given as both ends of the range, with the day as
                // dd/MM/yyyy text. "001" matches the Company_Code of the till rows seeded above.
                f.BILLRANGE(new ComboBox { Text = no }, new ComboBox { Text = no }, day.ToString("dd/MM/yyyy"), "001", Firm, Firm, ssn);
                f.Show();
                return Rows(Doc(f));
            });
            // Exactly one row is expected, quantity 2 with OWN BUYER, the signed-in firm's line.
            Assert.Equal(new[] { "2 OWN BUYER" }, rows.Rows.Cast<DataRow>().Select(r => r["Quantity"] + " " + r["Cust_Name"]));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// Reprinting an A5 order (ReOrderForm, which no screen of the program opens, so it is
        /// given its order as a caller's ORDERNO does) hands the report the order's lines and the
        /// header it was asked for.
        /// </summary>
        [Fact]
        public void ReprintOfAnA5OrderGetsItsHeader()
        {
            Login main = Main();
            string n = Uid(), pos = "T" + n, no = "O" + n, item = "I" + n, ssn = Session(main);
            DateTime day = Day(main).AddDays(-1);
            Exec("INSERT INTO APOS_SaleInfo(POS_Code,Firm,Company_Name,Company_Code) VALUES(@p,@f,@f,'001')", CommandType.Text, "@p", pos, "@f", Firm);
            Exec("INSERT INTO APOS_Item_Master(Item_Code,Description,POS_Code,Firm,UOM,Location) VALUES(@i,@i,@p,@f,'PCS','MAIN')", CommandType.Text, "@i", item, "@p", pos, "@f", Firm);
            Exec("INSERT INTO APOS_OrderBooking(Session,Firm,Order_Status,Order_No,POS_Code,Location,S_No,Item_Code,Item_Description,Quantity,Rate,NetAmount,Date,Cust_Code,Order_Type) VALUES(@s,@f,'P',@o,@p,'MAIN','1',@i,@i,'2',50,100,@d,'WALKIN','O-Order')",
                CommandType.Text, "@s", ssn, "@f", Firm, "@o", no, "@p", pos, "@i", item, "@d", day);
            Exec("INSERT INTO APOS_OrderPrint(Session,Firm,Order_No,POS_Code,Order_Status,Location,Amount) VALUES(@s,@f,@o,@p,'P','MAIN',100)", CommandType.Text, "@s", ssn, "@f", Firm, "@o", no, "@p", pos);
            Exec("INSERT INTO APOS_CustOrder(Session,Firm,OB_Date,OB_Time,OD_Date,OD_Time,Order_No,Cust_Name,Mobile_No,Address,POS_Code) VALUES(@s,@f,@d,'10:00 AM',@d,'05:00 PM',@o,'BUYER','9000000001','',@p)",
                CommandType.Text, "@s", ssn, "@f", Firm, "@d", day.ToString("dd/MM/yyyy"), "@o", no, "@p", pos);
            var doc = Ui.Run(() =>
            {
                var f = new Report.ReOrderForm();
                // The sixth argument is "A5" and the last one is "ORDER". The test checks that
                // "ORDER" reaches the report as its Header parameter.
                f.ORDERNO(new ComboBox { Text = no }, day.ToString("dd/MM/yyyy"), new ComboBox { Text = pos }, "A5", Firm, ssn, "ORDER");
                f.Show();
                return Doc(f);
            });
            // The report's rows are read after the form is shown, and they must all be this
            // order's lines.
            Assert.Equal(new[] { no }, Col(Ui.Run(() => Rows(doc)), "Order_No"));
            Assert.Equal("ORDER", Ui.Run(() => Param(doc, "Header")));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// Reports > DSR-Day Stock Report lists each item once with its issues, receipts and
        /// wastage of the chosen date summed: an item with two issues, three receipts and no
        /// wastage is there, an issue of the day before is not counted, and an item range keeps
        /// only its items.
        /// </summary>
        [Fact]
        public void DayStockReportSumsTheIssuesAndReceiptsOfAnItemWithoutWastage()
        {
            Login main = Main();
            string n = Uid(), item = "D" + n, ssn = Session(main);
            DateTime day = Day(main);
            // The item's row carries category CAT and an opening balance of 10 at MAIN, for the
            // day stock report to list.
            Exec("INSERT INTO APOS_Item_Master(Item_Code,Description,POS_Code,Firm,UOM,Item_Category,Opening_Balance,Location) VALUES(@i,@i,'POS1',@f,'PCS','CAT','10','MAIN')", CommandType.Text, "@i", item, "@f", Firm);
            // Issues on the day: 2 + 3 = 5.
            foreach (string q in new[] { "2", "3" })
                Exec("INSERT INTO APOS_Transfer_Issue(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TISTATUS) VALUES(@s,@f,'MAIN',@d,@r,@q,@i,@i,'PCS',10,10,'Issued')",
                    CommandType.Text, "@s", ssn, "@f", Firm, "@d", day, "@r", "TI" + q + n, "@q", q, "@i", item);
            // Receipts on the day: 1 + 2 + 4 = 7.
            foreach (string q in new[] { "1", "2", "4" })
                Exec("INSERT INTO APOS_Transfer_Receipt(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TRSTATUS) VALUES(@s,@f,'MAIN',@d,@r,@q,@i,@i,'PCS',10,10,'Received')",
                    CommandType.Text, "@s", ssn, "@f", Firm, "@d", day, "@r", "TR" + q + n, "@q", q, "@i", item);
            // An issue of 9 dated the day before must not be counted. If it were, the issue total
            // would be 14, not 5.
            Exec("INSERT INTO APOS_Transfer_Issue(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TISTATUS) VALUES(@s,@f,'MAIN',@d,@r,'9',@i,@i,'PCS',10,10,'Issued')",
                CommandType.Text, "@s", ssn, "@f", Firm, "@d", day.AddDays(-1), "@r", "TI9" + n, "@i", item);
            Exec("INSERT INTO APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm,UOM,QOH,Active) VALUES(@i,@i,'MAIN',@f,'PCS',4,'True')", CommandType.Text, "@i", item, "@f", Firm);
            var f = Open<DaysStock>(main, "DSR-Day Stock Report");
            // No picks are made, so the report runs on the filter's default lists.
            var rows = Show<Report.DayStockForm>(f);
            var row = rows.Rows.Cast<DataRow>().Where(r => r["Item_Code"].ToString() == item).ToList();
            Assert.Single(row);
            // This expects Quantity 5 (the issues), Expr1 7 (the receipts) and Expr2 0 (the
            // wastage, of which none was written), all in the single row of this item.
            Assert.Equal(new[] { 5d, 7d, 0d }, new[] { "Quantity", "Expr1", "Expr2" }.Select(c => Convert.ToDouble(row[0][c])));
            // Naming the item twice puts it in both the from list and the to list, by the rule in
            // Show. Running the same filter a second time must then leave only this item.
            Assert.Equal(new[] { item }, Col(Show<Report.DayStockForm>(f, item, item), "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// Reports > RISR-Receipt Issue Summary Report lists the day's stock rows (AUTO_STOCK, as
        /// the day end writes them through IAUTOSTOCK), and an item range keeps only its items.
        /// </summary>
        [Fact]
        public void ReceiptIssueSummaryReportListsTheDaysStockOfTheItemRange()
        {
            Login main = Main();
            string n = Uid(), ssn = Session(main);
            DateTime day = Day(main);
            foreach (string item in new[] { "A" + n, "B" + n })
            {
                Exec("INSERT INTO APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm,UOM,QOH,Active) VALUES(@i,@i,'MAIN',@f,'PCS',4,'True')", CommandType.Text, "@i", item, "@f", Firm);
                // IAUTOSTOCK writes each item's opening stock row for the running day with an
                // opening balance of 5 and a closing balance of 4.
                Exec("IAUTOSTOCK", CommandType.StoredProcedure, "@Item_Code", item, "@Item_Description", item, "@UOM", "PCS", "@OpnBal", "5", "@ClsQOHBal", "4", "@MRP", "10",
                    "@StockDate", day, "@Type", "OpnStock", "@Location", "MAIN", "@Session", ssn, "@Firm", Firm);
            }
            var f = Open<ReceiptIssueSummary>(main, "RISR-Receipt Issue Summary Report");
            // The codes are sorted before comparing, because Col keeps the report's row order.
            Assert.Equal(new[] { "A" + n, "B" + n }, Col(Show<Report.ReceiptIssueSummaryForm>(f), "Item_Code").OrderBy(c => c));
            // A range from A + n to A + n must drop B + n.
            Assert.Equal(new[] { "A" + n }, Col(Show<Report.ReceiptIssueSummaryForm>(f, "A" + n, "A" + n), "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// Reports > CLR-Customer Ledger Report with no customer code lists every customer's
        /// settlements of the chosen dates only: a receipt of the day before is left out.
        /// </summary>
        [Fact]
        public void CustomerLedgerForAllCustomersListsTheSettlementsOfTheDates()
        {
            Login main = Main();
            string n = Uid(), cust = "C" + n, ssn = Session(main);
            DateTime day = Day(main);
            Exec("INSERT INTO APOS_Customer(Cust_Code,Title,Cust_Name,Cust_Status) VALUES(@c,'Mr',@c,'Active')", CommandType.Text, "@c", cust);
            // k = 0 writes a receipt on the running day and k = -1 one the day before. The receipt
            // numbers end in "0" and "-1".
            foreach (int k in new[] { 0, -1 })
                Exec("INSERT INTO APOS_AR_CustSettlement(AR_ReceiptNo,Type,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CR,Status,Session,Firm) VALUES(@r,'AR',@c,@c,'CASH',@d,100,100,'Paid',@s,@f)",
                    CommandType.Text, "@r", "AR" + n + k, "@c", cust, "@d", day.AddDays(k), "@s", ssn, "@f", Firm);
            var rows = Show<Report.CustomerLedgerForm>(Open<CustomerLedger>(main, "CLR-Customer Ledger Report"));
            // With no customer code, other tests' customers can be listed as well, so only this
            // customer's rows are checked. They must hold just the day's receipt.
            Assert.Equal(new[] { "AR" + n + "0" }, rows.Rows.Cast<DataRow>().Where(r => r["Cust_Code"].ToString() == cust).Select(r => r["AR_ReceiptNo"].ToString()));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// More Reports > Party Ledger, date wise, for a customer with a debit on the day and a
        /// credit after it: the day's debit is listed and the closing balance is that debit.
        /// </summary>
        [Fact]
        public void PartyLedgerDateWiseClosesOnTheBalanceOfItsDates()
        {
            Login main = Main();
            string n = Uid(), cust = "P" + n, ssn = Session(main);
            DateTime day = Day(main);
            Exec("INSERT INTO APOS_Customer(Cust_Code,Title,Cust_Name,Cust_Status) VALUES(@c,'Mr',@c,'Active')", CommandType.Text, "@c", cust);
            // A debit of 500 on the running day (K = 0) and a credit of 200 the day after (K = 1)
            // are written.
            foreach (var e in new[] { new { K = 0, Dr = 500d, Cr = 0d }, new { K = 1, Dr = 0d, Cr = 200d } })
                Exec("INSERT INTO APOS_AR_CustSettlement(AR_ReceiptNo,Type,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,DR,CR,Status,Session,Firm) VALUES(@r,'AR',@c,@c,'CASH',@d,@dr,@cr,'Paid',@s,@f)",
                    CommandType.Text, "@r", "AR" + n + e.K, "@c", cust, "@d", day.AddDays(e.K), "@dr", e.Dr, "@cr", e.Cr, "@s", ssn, "@f", Firm);
            var f = Open<PARTYLEDGER>(main, "Party Ledger");
            // The party field is a public member of the screen. The screen's only check box is the
            // date-wise choice, and it is ticked.
            Ui.Run(() => { f.txtPARTY.Text = cust; f.Controls.OfType<CheckBox>().Single().Checked = true; });
            // The viewer is looked up right after the click, in the same UI call with no pump, so
            // the OK handler must open it before it returns.
            var doc = Ui.Run(() => { f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); return Doc(Ui.OpenForm<Report.PARTYLEDGERFORM>()); });
            Assert.Equal(new[] { "AR" + n + "0" }, Col(Ui.Run(() => Rows(doc)), "AR_ReceiptNo"));
            // The closing balance TCRDR must be the day's 500.00 alone. Counting the later credit
            // of 200 would give 300.
            Assert.Equal("500.00", Ui.Run(() => Param(doc, "TCRDR")));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// Reports > QOH with Different Purchase Cost Report by category, then by group, at a location lists the
        /// signed-in firm's items of the category or group, not another firm's.
        /// </summary>
        [Fact]
        public void QuantityOnHandByCategoryAndGroupListsTheFirmsItems()
        {
            Login main = Main();
            string n = Uid();
            var f = Open<QuantityonHand>(main, "QOH with Different Purchase Cost Report");
            // The location is read from the filter's first list after the screen opens, so the
            // items below are written at whatever location it shows.
            string loc = Ui.Run(() => f.Controls.OfType<ComboBox>().First().Text);
            // The item codes take the first letter of the firm, giving "M" + n for MY COMPANY and
            // "O" + n for OTHER FIRM. Both get the same category and group, "C" + n, so only the
            // firm tells them apart.
            foreach (string firm in new[] { Firm, "OTHER FIRM" })
                Exec("INSERT INTO APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm,Category,Item_Group,UOM,QOH) VALUES(@i,@i,@l,@f,@c,@c,'PCS',5)", CommandType.Text, "@i", firm[0] + n, "@l", loc, "@f", firm, "@c", "C" + n);
            // The Category radio button sits inside a panel, and both ends of the range are set to
            // this test's category.
            Ui.Run(() => { f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<RadioButton>()).First(r => r.Text == "Category").Checked = true; f.cmbfrmcode.Text = f.cmbtocode.Text = "C" + n; });
            Assert.Equal(new[] { "M" + n }, Col(Show<Report.QOHCatForm>(f), "Item_Code"));
            // The same filter screen is reused. Checking Group with the same from and to code
            // switches which viewer OK opens.
            Ui.Run(() => f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<RadioButton>()).First(r => r.Text == "Group").Checked = true);
            Assert.Equal(new[] { "M" + n }, Col(Show<Report.QOHGrpForm>(f), "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>
        /// More Reports > Transfer Receipt History with both item boxes filled lists the
        /// location's receipts of the prefixed codes in that range.
        /// </summary>
        [Fact]
        public void TransferReceiptHistoryListsTheItemRange()
        {
            Login main = Main();
            string n = Uid(), ssn = Session(main);
            DateTime day = Day(main);
            // Three receipts under one reference go to items IR followed by n, n+1 and n+2: n =
            // 123456 gives IR123456, IR123457 and IR123458.
            foreach (int k in new[] { 0, 1, 2 })
                Exec("INSERT INTO APOS_Transfer_Receipt(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TRSTATUS) VALUES(@s,@f,'MAIN',@d,@r,'4',@i,@i,'PCS',10,40,'Received')",
                    CommandType.Text, "@s", ssn, "@f", Firm, "@d", day, "@r", "TR" + n, "@i", "IR" + (int.Parse(n) + k));
            var f = Open<TransferReceiptHistory>(main, "Transfer Receipt History");
            // Both item boxes are filled with the first two codes, so the third lies outside the
            // range.
            Ui.Run(() => { f.cmbFrmCode.Text = "IR" + n; f.cmbToCode.Text = "IR" + (int.Parse(n) + 1); });
            Assert.Equal(new[] { "IR" + n, "IR" + (int.Parse(n) + 1) }, Col(Show<Report.TransferReceiptHistoryForm>(f), "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        [Fact]
        public void TransferRegisterListsTheLocationsIssuesAndReceipts()
        {
            Login main = Main();
            string n = Uid(), loc = "L" + n, ssn = Session(main);
            DateTime day = Day(main);
            // A new location L + n is registered for the firm. The filter's location list then
            // holds it, and Show can pick it.
            Exec("INSERT INTO APOS_DefaultLocation(Location,Firm) VALUES(@l,@f)", CommandType.Text, "@l", loc, "@f", Firm);
            foreach (string item in new[] { "1" + n, "2" + n })
                Exec("INSERT INTO APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm,UOM,QOH,Active) VALUES(@i,@i,@l,@f,'PCS',4,'True')", CommandType.Text, "@i", item, "@l", loc, "@f", Firm);
            // Item 1 + n is issued at the location and item 2 + n is received there. Each report
            // must list only its own kind.
            Exec("INSERT INTO APOS_Transfer_Issue(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TISTATUS) VALUES(@s,@f,@l,@d,@r,'4',@i,@i,'PCS',10,40,'Issued')",
                CommandType.Text, "@s", ssn, "@f", Firm, "@l", loc, "@d", day, "@r", "TI" + n, "@i", "1" + n);
            Exec("INSERT INTO APOS_Transfer_Receipt(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TRSTATUS) VALUES(@s,@f,@l,@d,@r,'4',@i,@i,'PCS',10,40,'Received')",
                CommandType.Text, "@s", ssn, "@f", Firm, "@l", loc, "@d", day, "@r", "TR" + n, "@i", "2" + n);
            var f = Open<TransferRegister>(main, "Transfer Register");
            // With the default choice, the location pick gives the issue detail, with only the
            // issue reference.
            Assert.Equal(new[] { "TI" + n }, Col(Show<Report.TRANSFERISSUEDETAIL>(f, loc), "Reference_No"));
            // Selecting Receipt on the same screen makes the next OK open the receipt detail. Show
            // picks the location again.
            Ui.Run(() => f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<RadioButton>()).First(r => r.Text == "Receipt").Checked = true);
            Assert.Equal(new[] { "TR" + n }, Col(Show<Report.TRANSFERRECEIPTDETAIL>(f, loc), "Reference_No"));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }
    }
}
