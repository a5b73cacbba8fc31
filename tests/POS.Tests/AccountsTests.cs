/*
 * Works the program's account screens as a user would, by opening them from the main window's menu
 * or dialogs, and then checks both the messages they show and the rows they leave in the database.
 * The signed-in main window is created once and kept in a static field that every test reuses.
 * Query and Exec talk to the database directly, with positional @p0, @p1 … parameters. They seed
 * the rows a screen needs and read back what it saved. Seeded keys carry the suffix from Unique so
 * that runs don't collide. Activated and CloseAll wrap a test: the first puts plan limits in
 * place, and the second closes what the test opened.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Customers, cards, points, balances, receipts, day book and employees: each screen opened
    /// from the main window's menu (or its password gate) and its dialogs, as a user works them.
    /// </summary>
    public class AccountsTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test of this class touches any member,
        /// so "ACCOUNTS" reaches Ui.OwnDatabase ahead of every sign-in and query below.
        /// </summary>
        static AccountsTests() { Ui.OwnDatabase("ACCOUNTS"); }

        /// <summary>
        /// The main window shared by all tests in this class. It is reused while it is not
        /// disposed, and it is replaced by a fresh sign-in otherwise.
        /// </summary>
        static Login main;

        /// <summary>Signs in as admin and picks the first firm once; the screens read firm, session and date from the title.</summary>
        static Login Main()
        {
            // The cached window is reused only when it exists and has not been disposed. The
            // disposed check itself is wrapped in Ui.Run, like every other control access in this
            // class.
            if (main != null && Ui.Run(() => !main.IsDisposed))
                return main;
            Ui.TakeMessages();
            main = Ui.SignIn();
            // After a fresh sign-in, every MDI child is closed, so the first screen a test opens
            // isn't sharing the window with leftovers.
            Ui.Run(() => { foreach (var c in main.MdiChildren) c.Close(); });
            Ui.TakeMessages();
            return main;
        }

        /// <summary>
        /// Looks only one level deep: it checks the drop-down items of each top-level menu for an
        /// exact text match. First throws when no item has that text, which fails the test. When
        /// two items share the text, the first one found is clicked. The form of type T is then
        /// fetched after the click.
        /// </summary>
        static T Menu<T>(string text) where T : Form
        {
            Login m = Main();
            Ui.Run(() =>
            {
                var item = m.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text);
                item.PerformClick();
            });
            Ui.Pump();
            return Ui.Run(() => Ui.OpenForm<T>());
        }

        static DataTable Query(string sql, params object[] args)
        {
            var con = new SqlConnection(Ui.ConnectionString);
            var da = new SqlDataAdapter(sql, con);
            for (int i = 0; i < args.Length; i++)
                da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i]);
            var dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Each call goes through Main, so reading the title signs in first when no window is open.
        /// </summary>
        static string Title() { Login m = Main(); return Ui.Run(() => m.Text); }
        /// <summary>
        /// Takes the lazily matched text between "-&gt;" and "-@-", trimmed. For example, a title
        /// containing "-&gt;SHOP1 -@-" gives "SHOP1". With no match, Groups[1].Value is the empty
        /// string.
        /// </summary>
        static string Firm() { return System.Text.RegularExpressions.Regex.Match(Title(), "->(.*?)-@-").Groups[1].Value.Trim(); }
        /// <summary>
        /// Starts one character past the first "--", or at 0 when there is none, since IndexOf then
        /// returns -1. It returns the first digits-dash-digits run found there, e.g. "12-13". Title
        /// is read twice here.
        /// </summary>
        static string Session() { return System.Text.RegularExpressions.Regex.Match(Title().Substring(Title().IndexOf("--") + 1), @"(\d+)[-](\d+)").Value; }

        static void Exec(string sql, params object[] args) { Ui.Exec(sql, args); }

        /// <summary>
        /// The tests begin behind the licence: the plan limits an activation writes (AUTO_DBConfig,
        /// encrypted as Registration stores them) are put in for the test and taken out after it.
        /// </summary>
        static IDisposable Activated()
        {
            Main();
            // The same encrypted "1000" fills all six TOT columns. PLANTYPE and DF both get the
            // encrypted "TEST". SESSION and FIRM come from the title, so the row belongs to the
            // signed-in firm and session.
            string e = POS.CLASS.EDLicense.Encrypt("1000");
            Exec("insert into AUTO_DBConfig(TOTITEM,TOTCUST,TOTBILL,TOTAR,TOTAS,TOTDB,PLANTYPE,DF,SESSION,FIRM) values(@p0,@p0,@p0,@p0,@p0,@p0,@p1,@p1,@p2,@p3)", e, POS.CLASS.EDLicense.Encrypt("TEST"), Session(), Firm());
            // Disposing deletes every AUTO_DBConfig row, not only the one inserted here. The using
            // blocks around it remove the limits even when an assert throws.
            return new Undo(() => Exec("delete from AUTO_DBConfig"));
        }

        /// <summary>A reference-number series as the Ref. No. setup screen writes it.</summary>
        static void Series(string description, string location, string prefix)
        {
            // Inserts only when no series with this description and location exists for the firm,
            // so a repeated call keeps the existing counter and prefix. @p0 fills both
            // Transaction_Type and Transaction_Description. The numbering starts at '00001' with
            // Ref_Auto set to 1.
            Exec("if not exists(select 1 from APOS_Transaction_Type where Transaction_Description=@p0 and Transaction_Location=@p1 and Firm=@p4)"
                + " insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm) values(@p0,@p0,'Ssn','00001',@p1,@p2,1,@p3,@p4)",
                description, location, prefix, Session(), Firm());
        }

        /// <summary>
        /// Runs its action each time Dispose is called, so the using blocks above get their
        /// clean-up from it.
        /// </summary>
        sealed class Undo : IDisposable
        {
            readonly Action a;
            public Undo(Action a) { this.a = a; }
            public void Dispose() { a(); }
        }

        static void CloseAll()
        {
            // Keeps the main window and any form whose type is exactly Form. ToList takes a
            // snapshot first, because closing a form removes it from Application.OpenForms while
            // the loop would still be walking it.
            Ui.Run(() => { foreach (var x in Application.OpenForms.Cast<Form>().Where(x => x != main && x.GetType().Name != "Form").ToList()) x.Close(); });
            Ui.TakeMessages();
        }

        [Fact]
        public void CustomerProfileSavesACustomerBillingCanUse()
        {
            // The series must exist before the screen opens, since the code read from cmbCustCode
            // right after opening is the one the save is expected to store.
            Series("Customer Code", "", "C");
            // With limits in place, the plan's customer cap does not block the save. The last test
            // in this class shows the opposite.
            using (Activated())
            {
                CustomerProfile f = Menu<CustomerProfile>("Create Customer");
                // Opening the screen is expected to raise no message at all.
                Assert.Empty(Ui.TakeMessages());
                string code = Ui.Run(() => Ui.Find<ComboBox>(f, "cmbCustCode").Text);
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(f, "txtCName").Text = "ASHA RAO";
                    Ui.Find<TextBox>(f, "txtMobileNo").Text = "9876500011";
                    Ui.Find<TextBox>(f, "txtOpnBal").Text = "150";
                    Ui.Find<ComboBox>(f, "cmbOpnBalType").Text = "Dr";
                    Ui.Find<Button>(f, "btnSave").PerformClick();
                });
                Assert.Contains("Customer Record Saved Successfully", Ui.TakeMessages());
                // The customer is found by name plus mobile, and exactly one such row must exist.
                DataTable c = Query("select Cust_Code,Cust_Status,AD from APOS_Customer where Cust_Name='ASHA RAO' and Cust_MobileNo='9876500011'");
                Assert.Equal(1, c.Rows.Count);
                Assert.Equal("Active", c.Rows[0]["Cust_Status"]);
                // The opening balance typed as 150 Dr goes to APOS_SCOpnBal under OpnType
                // 'Customer', keyed by the new customer's code.
                Assert.Equal(150m, Convert.ToDecimal(Query("select OpnBal from APOS_SCOpnBal where OpnType='Customer' and OpnSCCode=@p0", c.Rows[0]["Cust_Code"]).Rows[0][0]));
                Assert.Equal(code, c.Rows[0]["Cust_Code"]);
                // the series moved on for the next customer
                Assert.NotEqual(code, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbCustCode").Text));
                CloseAll();
            }
        }

        /// <summary>
        /// Ticks currently has 18 digits, so dropping the first 8 leaves about 10 digits that
        /// change every 100 ns. For example, 638000000012345678 gives "0012345678". Leading zeros
        /// can appear.
        /// </summary>
        static string Unique() { return DateTime.Now.Ticks.ToString().Substring(8); }

        /// <summary>A card customer as the customer profile saves one.</summary>
        static void Customer(string code, string name, string mobile, string card)
        {
            // Point '25.00' and AD '1' are the values the card tests read back: 25.00 as total
            // points, and AD flipping between "1" and "0".
            Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_MobileNo,Cust_Identifier,Cust_Status,AD,Point,Value) values(@p0,@p1,@p2,@p3,'Active','1','25.00','0.00')", code, name, mobile, card);
        }

        static void Click(Form f, string button)
        {
            Ui.Run(() => Ui.Find<Button>(f, button).PerformClick());
        }

        static void Type(Form f, string box, string text)
        {
            // Sets Text on any control type, so it serves text boxes and combo boxes alike.
            Ui.Run(() => { Ui.Find<Control>(f, box).Text = text; });
        }

        [Fact]
        public void CustomerLevelIsSavedUpdatedAndDeleted()
        {
            // The suffix keeps the member type new, so the first save inserts rather than asks to
            // update.
            string type = "GOLD" + Unique();
            CUSTOMERLEVELMASTER f = Menu<CUSTOMERLEVELMASTER>("Customer Level Master");
            Type(f, "txtMemType", type); Type(f, "txtAmount", "1000"); Type(f, "txtMAMOUNT", "5000"); Type(f, "txtUPOINT", "2"); Type(f, "txtDISCOUNT", "5");
            Click(f, "btnSAVE");
            Assert.Contains("MEMBERSHIP DETAIL SAVED SUCCESSFULLY", Ui.TakeMessages());
            Assert.Contains(type, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvMember").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "").ToList()));
            // Saving the same member type a second time takes the update path, not a second
            // insert.
            Type(f, "txtMemType", type); Type(f, "txtAmount", "2000"); Type(f, "txtMAMOUNT", "6000"); Type(f, "txtUPOINT", "3"); Type(f, "txtDISCOUNT", "7.5");
            Click(f, "btnSAVE");
            // The exact order matters: the question comes first, then the success message. This
            // shows the update went through after the question.
            Assert.Equal(new[] { "MEMBER TYPE ALREADY EXIST. DO YOU WANT TO UPDATE?", "MEMBERSHIP DETAIL UPDATED SUCCESSFULLY" }, Ui.TakeMessages());
            DataTable t = Query("select Amount,MUPoint,MDAmt from APOS_CustomerLevel where Member_Type=@p0", type);
            // The values are compared as strings. 2000 is stored as "2000", while 3 and 7.5 come
            // back with two decimals as "3.00" and "7.50".
            Assert.Equal(new object[] { "2000", "3.00", "7.50" }, t.Rows[0].ItemArray.Select(v => (object)v.ToString()).ToArray());
            Type(f, "txtMemType", type);
            Click(f, "btnDELETE");
            Assert.Contains("MEMBERSHIP TYPE DELETED SUCCESSFULLY", Ui.TakeMessages());
            Assert.Equal(0, Query("select 1 from APOS_CustomerLevel where Member_Type=@p0", type).Rows.Count);
            // Deleting the type a second time, after it is gone, must report that it doesn't
            // exist.
            Type(f, "txtMemType", type);
            Click(f, "btnDELETE");
            Assert.Contains("MEMBERSHIP TYPE DOESN'T EXIST", Ui.TakeMessages());
            CloseAll();
        }

        [Fact]
        public void AddCardDeactivatesAndActivatesACardFoundByMobile()
        {
            string u = Unique();
            Customer("AC" + u, "CARD HOLDER " + u, "91" + u, "CARD" + u);
            ADCARD f = Menu<ADCARD>("Add Card");
            // Typing the mobile number alone is expected to fill in the card number and the
            // holder's name.
            Type(f, "txtCONTACT", "91" + u);
            Assert.Equal("CARD" + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtCARD").Text));
            Assert.Equal("CARD HOLDER " + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtCUSTNAME").Text));
            Click(f, "btnDEACTIVATE");
            Assert.Contains("CARD SUCCESSFULLY DEACTIVATED", Ui.TakeMessages());
            // Deactivation is stored as AD "0" on the customer row, and activation at 194 puts it
            // back to "1".
            Assert.Equal("0", Query("select AD from APOS_Customer where Cust_Code=@p0", "AC" + u).Rows[0][0]);
            // The card number is typed again before the second deactivate, so that lookup runs by
            // card rather than by the earlier mobile entry.
            Type(f, "txtCARD", "CARD" + u);
            Click(f, "btnDEACTIVATE");
            Assert.Contains("CARD ALREADY DEACTIVATED", Ui.TakeMessages());
            Click(f, "btnACTIVATE");
            Assert.Contains("CARD SUCCESSFULLY ACTIVATED", Ui.TakeMessages());
            Assert.Equal("1", Query("select AD from APOS_Customer where Cust_Code=@p0", "AC" + u).Rows[0][0]);
            // An unknown card number must be refused on activate.
            Type(f, "txtCARD", "NOCARD" + u);
            Click(f, "btnACTIVATE");
            Assert.Contains("CUSTOMER/CARD NOT FOUND", Ui.TakeMessages());
            CloseAll();
        }

        [Fact]
        public void UpdateCardMovesACustomerToANewCard()
        {
            string u = Unique();
            Customer("UC" + u, "MOVER " + u, "92" + u, "OLD" + u);
            Customer("UD" + u, "OTHER " + u, "93" + u, "TAKEN" + u);
            UPDATECARD f = Menu<UPDATECARD>("Update Card");
            Type(f, "txtCURRENT", "OLD" + u);
            Assert.Equal("MOVER " + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtCUSTOMER").Text));
            // A card already held by the second customer must be refused as the new card.
            Type(f, "txtNEW", "TAKEN" + u);
            Click(f, "btnUPDATE");
            Assert.Contains("CARD ALREADY ASSIGNED ANOTHER CUSTOMER", Ui.TakeMessages());
            Type(f, "txtNEW", "NEW" + u);
            Click(f, "btnUPDATE");
            Assert.Contains("CARD UPDATED SUCCESSFULLY", Ui.TakeMessages());
            // After the move, Cust_Identifier holds the new card and Old_Card keeps the previous
            // one.
            DataRow r = Query("select Cust_Identifier,Old_Card from APOS_Customer where Cust_Code=@p0", "UC" + u).Rows[0];
            Assert.Equal("NEW" + u, r[0]);
            Assert.Equal("OLD" + u, r[1]);
            // The old card no longer identifies anyone once it has moved, so a second update from
            // it must fail.
            Type(f, "txtCURRENT", "OLD" + u); Type(f, "txtNEW", "NEWER" + u);
            Click(f, "btnUPDATE");
            Assert.Contains("CARD DOESN'T EXIST", Ui.TakeMessages());
            CloseAll();
        }

        [Fact]
        public void UsePointDiscountRecordsPointsAndDiscountPerCard()
        {
            string u = Unique();
            Customer("UP" + u, "POINTS " + u, "94" + u, "PC" + u);
            USEPOINTDISCOUNT f = Menu<USEPOINTDISCOUNT>("Use Point Discount");
            Type(f, "txtCONTACT", "94" + u);
            Assert.Equal("PC" + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtCARD").Text));
            // 25.00 is the Point value seeded by Customer.
            Assert.Equal("25.00", Ui.Run(() => Ui.Find<TextBox>(f, "txtTPOINT").Text));
            Type(f, "txtUPOINT", "10"); Type(f, "txtDISCOUNT", "20");
            Click(f, "btnSAVE");
            Assert.Contains("Point As Discount Saved Successfully", Ui.TakeMessages());
            // A second save for the same card updates it, which leaves exactly one APOS_USEDPoint
            // row, as checked next.
            Type(f, "txtCONTACT", "94" + u); Type(f, "txtUPOINT", "12"); Type(f, "txtDISCOUNT", "24");
            Click(f, "btnSAVE");
            Assert.Contains("Point As Discount Updated Successfully", Ui.TakeMessages());
            DataTable t = Query("select Customer_Name,UPoint,DAmt from APOS_USEDPoint where Card_No=@p0", "PC" + u);
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(new object[] { "POINTS " + u, "12.00", "24.00" }, t.Rows[0].ItemArray.Select(v => (object)v.ToString()).ToArray());
            // The card number is looked for in the second column of the discount grid.
            Assert.Contains("PC" + u, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvPDISC").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "").ToList()));
            CloseAll();
        }

        static void Settlement(string type, string code, double dr, double cr)
        {
            // Every seeded row shares AR_ReceiptNo 'X'. Type 'AR' rows belong to customers and
            // 'AS' rows to suppliers, and dr/cr are passed as doubles.
            Exec("insert into APOS_AR_CustSettlement(AR_ReceiptNo,Type,Cust_Code,DR,CR,Status,Session,Firm) values('X',@p0,@p1,@p2,@p3,'Paid',@p4,@p5)", type, code, dr, cr, Session(), Firm());
        }

        static DataGridViewRow GridRow(Form f, string grid, string code)
        {
            // Returns the first row whose first cell text equals code. First throws when the code
            // isn't listed.
            return Ui.Run(() => Ui.Find<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value + "" == code));
        }

        [Fact]
        public void CustomerBalanceShowsTheBalanceAndSetsTheOpeningBalance()
        {
            string u = Unique();
            Customer("CB" + u, "BALANCE " + u, "95" + u, "");
            // One debit of 500 and one credit of 120 give the balance that is checked below.
            Settlement("AR", "CB" + u, 500, 0);
            Settlement("AR", "CB" + u, 0, 120);
            CustomerBalance f = Menu<CustomerBalance>("Customer Balance");
            Assert.Empty(Ui.TakeMessages());
            DataGridViewRow r = GridRow(f, "dgvCustBalance", "CB" + u);
            // Cells 3 to 7 are the type, opening, debit, credit and balance. With an opening of 0,
            // the balance is 0 + 500 − 120 = 380, shown as "380.00 Dr".
            Assert.Equal(new[] { "Dr", "0.00", "500.00", "120.00", "380.00 Dr" }, Ui.Run(() => Enumerable.Range(3, 5).Select(c => r.Cells[c].Value + "").ToArray()));
            // Editing the grid row in place sets a 1000 Cr opening, which the button then saves.
            Ui.Run(() => { r.Cells[3].Value = "Cr"; r.Cells[4].Value = "1000"; });
            Click(f, "btnSetOpnBalance");
            Assert.Contains("Record Saved Successfully", Ui.TakeMessages());
            // A Cr opening is stored in OpnCredit.
            Assert.Equal(1000m, (decimal)Query("select OpnCredit from APOS_SCOpnBal where OpnSCCode=@p0", "CB" + u).Rows[0][0]);
            // The row is looked up again after saving, rather than using the row held before the
            // save.
            r = GridRow(f, "dgvCustBalance", "CB" + u);
            // The balance becomes 500 − 120 − 1000 = −620, shown as "620.00 Cr".
            Assert.Equal("620.00 Cr", Ui.Run(() => r.Cells[7].Value + ""));
            CloseAll();
        }

        [Fact]
        public void SupplierBalanceShowsTheBalanceAndSetsTheOpeningBalance()
        {
            string u = Unique();
            Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,MobileNo) values(@p0,@p1,@p2)", "SB" + u, "SUPPLIER " + u, "96" + u);
            Settlement("AS", "SB" + u, 0, 800);
            Settlement("AS", "SB" + u, 300, 0);
            SupplierBalance f = Menu<SupplierBalance>("Supplier Balance");
            Assert.Empty(Ui.TakeMessages());
            DataGridViewRow r = GridRow(f, "dgvSuppBalance", "SB" + u);
            // A credit of 800 against a debit of 300 leaves "500.00 Cr" with no opening.
            Assert.Equal("500.00 Cr", Ui.Run(() => r.Cells[7].Value + ""));
            Ui.Run(() => { r.Cells[3].Value = "Dr"; r.Cells[4].Value = "200"; });
            Click(f, "btnSetOpnBalance");
            Assert.Contains("Record Saved Successfully", Ui.TakeMessages());
            // A Dr opening is stored in OpnDebit. At 293 the balance is 800 − 300 − 200 = "300.00
            // Cr".
            Assert.Equal(200m, (decimal)Query("select OpnDebit from APOS_SCOpnBal where OpnSCCode=@p0", "SB" + u).Rows[0][0]);
            r = GridRow(f, "dgvSuppBalance", "SB" + u);
            Assert.Equal("300.00 Cr", Ui.Run(() => r.Cells[7].Value + ""));
            CloseAll();
        }

        [Fact]
        public void EmployeeAttendanceIsMadeThenModified()
        {
            string u = Unique();
            Exec("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values(@p0,@p1,'Active')", "EA" + u, "WORKER A " + u);
            Exec("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values(@p0,@p1,'Active')", "EB" + u, "WORKER B " + u);
            EMPLOYEEPRESENT f = Menu<EMPLOYEEPRESENT>("Employee Attendance");
            // a day of its own, so other tests' attendance doesn't count
            DateTime day = new DateTime(2000, 1, 1).AddDays(long.Parse(u) % 9000);
            // The chosen day is set before Add, so the grid is built for that day.
            Ui.Run(() => Ui.Find<DateTimePicker>(f, "dateATT").Value = day);
            Click(f, "btnADD");
            // Rows are matched on cell 4, the employee id. Cells 0, 1 and 2 are present, absent
            // and leave, as the stored marks below show.
            Func<string, DataGridViewRow> row = id => Ui.Run(() => Ui.Find<DataGridView>(f, "dgvAttendance").Rows.Cast<DataGridViewRow>().First(r => r.Cells[4].Value + "" == id));
            DataGridViewRow a = row("EA" + u);
            // every employee starts absent; A is marked present
            Assert.True(Ui.Run(() => (bool)a.Cells[1].Value));
            // A is switched from absent to present before saving. B stays as loaded.
            Ui.Run(() => { a.Cells[0].Value = true; a.Cells[1].Value = false; });
            Click(f, "btnOK");
            Assert.Contains("Employee Attendance Made Successfully", Ui.TakeMessages());
            // Joins the four Y/N columns in the order Present, Absent, Leave, Holiday. "YNNN" is
            // present and "NYNN" is absent.
            Func<string, string> marks = id => string.Join("", Query("select Present,Absent,Leave,Holiday from AUTO_EmployeeAttendance where Employee_Id=@p0 and Date=@p1", id, day).Rows[0].ItemArray);
            Assert.Equal("YNNN", marks("EA" + u));
            Assert.Equal("NYNN", marks("EB" + u));
            // A second save for a day already made is refused, with a hint to modify instead.
            Click(f, "btnOK");
            Assert.Contains("Attendance Made Successfully.. You Can Only Modify", Ui.TakeMessages());
            // In MODIFY mode, Add reloads the stored day, and B shows as absent again.
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbATYPE").SelectedItem = "MODIFY");
            Click(f, "btnADD");
            DataGridViewRow b = row("EB" + u);
            Assert.True(Ui.Run(() => (bool)b.Cells[1].Value));
            // Reset marks everyone absent again, A included; then B is on leave
            Click(f, "btnReset");
            Ui.Run(() => { b.Cells[1].Value = false; b.Cells[2].Value = true; });
            Click(f, "btnOK");
            Assert.Contains("Attendance Modify Successfully", Ui.TakeMessages());
            Assert.Equal("NNYN", marks("EB" + u));
            // A now reads absent even though A was stored present, so Reset's marks are what get
            // saved for every row.
            Assert.Equal("NYNN", marks("EA" + u));
            CloseAll();
        }

        /// <summary>The rows the Crystal Reports stand-in was given by the report form's viewer.</summary>
        static DataTable ReportData(Form report)
        {
            return Ui.Run(() =>
            {
                // Searches all nested controls. First throws when no viewer by that name exists.
                var viewer = report.Controls.Find("crystalReportViewer1", true).First();
                object doc = viewer.GetType().GetProperty("ReportSource").GetValue(viewer);
                // ReportSource is read through reflection, then its non-public instance property
                // Tables, cast to List<DataTable>. Only the first table is returned.
                var tables = (System.Collections.Generic.List<DataTable>)doc.GetType().GetProperty("Tables", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(doc);
                return tables[0];
            });
        }

        [Fact]
        public void EmployeePaymentIsSavedModifiedCancelledAndReported()
        {
            string u = Unique();
            // The prefix is "E" plus u from index 6, about four digits. The first number is
            // expected to be that prefix followed by the series' starting "00001".
            Series("PmtComm", "", "E" + u.Substring(6));
            Exec("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values(@p0,@p1,'Active')", "EP" + u, "PAID " + u);
            EmployeePaymentCommission f = Menu<EmployeePaymentCommission>("Employee Payment / Commission");
            string no = Ui.Run(() => Ui.Find<TextBox>(f, "txtEMPCOMMNO").Text);
            Assert.Equal("E" + u.Substring(6) + "00001", no);
            Type(f, "txtEMPID", "EP" + u);
            // Typing the id is expected to show the employee's name in label7.
            Assert.Equal("Employee Name: PAID " + u, Ui.Run(() => Ui.Find<Label>(f, "label7").Text));
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbPMTTYPE").Text = "PAYMENT");
            Type(f, "txtADVAMT", "500");
            Click(f, "btnSAVE");
            Assert.Contains("EMPLOYEE PAYMENT SAVED SUCCESSFULLY", Ui.TakeMessages());
            // The number on the form moves on to "00002" after a save.
            Assert.Equal("E" + u.Substring(6) + "00002", Ui.Run(() => Ui.Find<TextBox>(f, "txtEMPCOMMNO").Text));
            DataRow r = Query("select EmpName,PmtCommType,PmtCommAmt,PmtCommStatus from AUTO_EMPPMTCOMM where PmtCommNo=@p0", no).Rows[0];
            // PmtCommAmt comes back as decimal 500m, and a fresh payment's status is "Completed".
            Assert.Equal(new object[] { "PAID " + u, "PAYMENT", 500m, "Completed" }, r.ItemArray);

            Ui.Run(() => Ui.Find<RadioButton>(f, "rbtnMODIFY").Checked = true);
            // In modify mode, typing an existing number loads that payment, its employee id
            // included.
            Type(f, "txtEMPCOMMNO", no);
            Assert.Equal("EP" + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtEMPID").Text));
            // (under mono the stored date can't be put back into the picker: its message is dropped here)
            Ui.TakeMessages();
            Type(f, "txtADVAMT", "650");
            Click(f, "btnSAVE");
            Assert.Contains("EMPLOYEE PAYMENT UPDATE SUCCESSFULLY", Ui.TakeMessages());
            Assert.Equal(650m, Query("select PmtCommAmt from AUTO_EMPPMTCOMM where PmtCommNo=@p0", no).Rows[0][0]);

            // The employee id is typed before the report is asked for. The report is then expected
            // to hold only this payment.
            Type(f, "txtEMPID", "EP" + u);
            Ui.Run(() => Ui.Field<ToolStripMenuItem>(f, "employeePaymentCommissionReportToolStripMenuItem").PerformClick());
            Ui.Pump();
            Report.EMPPMTCOMMFORM rep = Ui.Run(() => Ui.OpenForm<Report.EMPPMTCOMMFORM>());
            DataTable d = ReportData(rep);
            Assert.Equal(1, d.Rows.Count);
            Assert.Equal(no, d.Rows[0]["PmtCommNo"]);

            Type(f, "txtEMPCOMMNO", no);
            // Cancelling keeps the row and sets PmtCommStatus to "Cancelled".
            Click(f, "btnCANCEL");
            Assert.Contains("PMT./COMM. CANCELLED SUCCESSFULLY", Ui.TakeMessages());
            Assert.Equal("Cancelled", Query("select PmtCommStatus from AUTO_EMPPMTCOMM where PmtCommNo=@p0", no).Rows[0][0]);
            CloseAll();
        }

        /// <summary>The till as the POS screen creates it, with a receipt/payment series of its own.</summary>
        static void Till()
        {
            // The insert happens only when POS1 is missing for the firm, so every test can call
            // this.
            Exec("if not exists(select 1 from APOS_SaleInfo where POS_Code='POS1' and Firm=@p0) insert into APOS_SaleInfo(POS_Code,Firm) values('POS1',@p0)", Firm());
        }

        /// <summary>
        /// Picks a day book type as a user does: the pick resets the entry and, under Windows, the
        /// list then still shows the picked type.
        /// </summary>
        static void ChooseType(DayBookMngt f, int index)
        {
            Ui.Run(() =>
            {
                var c = Ui.Find<ComboBox>(f, "cmbDBType");
                // The index is set and then Text is set to the same item. The cast requires the
                // list items to be strings.
                c.SelectedIndex = index;
                c.Text = (string)c.Items[index];
            });
        }

        [Fact]
        public void DayBookSavesAReceiptVoucherPrintsAndCancelsIt()
        {
            string u = Unique();
            Till();
            // Receipt numbers for POS1 come from this series, which is why txtRefNo must start
            // with "R".
            Series("Receipt", "POS1", "R");
            Login m = Main();
            // Same search as Menu, but the Day Book item first opens a password gate, so the day
            // book form is fetched only after signing in there.
            Ui.Run(() => m.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == "Day Book").PerformClick());
            Ui.Pump();
            ADMINSUPERLOGIN gate = Ui.Run(() => Ui.OpenForm<ADMINSUPERLOGIN>());
            Type(gate, "txtUserID", "admin"); Type(gate, "txtPassword", "admin");
            Click(gate, "btnLogin");
            Ui.Pump();
            DayBookMngt f = Ui.Run(() => Ui.OpenForm<DayBookMngt>());
            Assert.Empty(Ui.TakeMessages());

            // a new head made in the head dialog lands in the day book's head list
            Ui.Run(() => Ui.Call(f, "pictureBox2_Click", f, EventArgs.Empty));
            DayBookMasterCreation h = Ui.Run(() => Ui.OpenForm<DayBookMasterCreation>());
            Type(h, "txtHead", "RENT " + u);
            Click(h, "btnSave");
            Ui.Run(() => h.Close());
            // The head list holds DataRowView items, so the new head is looked for in their DBHead
            // column.
            Assert.Contains("RENT " + u, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbDBHead").Items.Cast<DataRowView>().Select(r => r["DBHead"] + "").ToList()));

            ChooseType(f, 0);
            string refno = Ui.Run(() => Ui.Find<TextBox>(f, "txtRefNo").Text);
            Assert.StartsWith("R", refno);
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSMode").Text = "CASH");
            // The cash in hand shown after picking CASH is kept as a baseline for the check after
            // cancelling.
            string cash = Ui.Run(() => { Ui.Call(f, "cmbSMode_TextChanged", f, EventArgs.Empty); return Ui.Find<TextBox>(f, "txtCashInHand").Text; });
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbDBHead").Text = "RENT " + u);
            Type(f, "txtAmount", "250"); Type(f, "txtNarration", "shop rent " + u);
            Click(f, "btnAdd");
            Click(f, "btnOk");
            Assert.Contains("Record Saved Successfully", Ui.TakeMessages());
            DataRow r = Query("select DayBook_Head,Amount,Cash,Status,POS_Code,Location from APOS_DayBook_Management where Reference_No=@p0", refno).Rows[0];
            // The saved row has the head, Amount and Cash both 250, status "Paid", till POS1, and
            // location "MAIN".
            Assert.Equal(new object[] { "RENT " + u, 250m, 250m, "Paid", "POS1", "MAIN" }, r.ItemArray);
            // The receipt is also booked in AUTO_BANKBALANCE under the same reference number.
            Assert.Equal(250m, Convert.ToDecimal(Query("select Receipt from AUTO_BANKBALANCE where RPNO=@p0", refno).Rows[0][0]));

            // The print toolbar handler opens the voucher print dialog. The report it produces
            // must carry this reference number.
            Ui.Run(() => Ui.Call(f, "toolStripButton2_Click", f, EventArgs.Empty));
            VoucherPrint vp = Ui.Run(() => Ui.OpenForm<VoucherPrint>());
            Ui.Run(() => Ui.Find<ComboBox>(vp, "cmbVoucherNo").Text = refno);
            Click(vp, "btnPrint");
            Ui.Pump();
            DataTable d = ReportData(Ui.Run(() => Ui.OpenForm<Report.VoucherPrintForm>()));
            Assert.Equal(refno, d.Rows[0]["Reference_No"]);

            Ui.Run(() => Ui.Find<RadioButton>(f, "rbtnMODIFY").Checked = true);
            // In modify mode, the type is picked again and the reference retyped so that Delete
            // finds this voucher.
            ChooseType(f, 0);
            Type(f, "txtRefNo", refno);
            Click(f, "btnDelete");
            Assert.Contains("OPERATION PERFORM SUCCESSFULLY", Ui.TakeMessages());
            // Delete cancels the voucher: the row stays, with status "Cancelled".
            Assert.Equal("Cancelled", Query("select Status from APOS_DayBook_Management where Reference_No=@p0", refno).Rows[0][0]);
            // the cancelled receipt no longer counts in the cash in hand
            Ui.Run(() => { Ui.Find<ComboBox>(f, "cmbSMode").Text = "CASH"; Ui.Call(f, "cmbSMode_TextChanged", f, EventArgs.Empty); });
            Assert.Equal(cash, Ui.Run(() => Ui.Find<TextBox>(f, "txtCashInHand").Text));
            CloseAll();
        }

        [Fact]
        public void ARSettlementTakesACustomerReceiptThatIsReconciled()
        {
            string u = Unique();
            Till();
            // The receipt number shown on opening comes from the "AR Receipt" series, hence the
            // "AR" prefix.
            Series("AR Receipt", "POS1", "AR");
            Series("Receipt", "POS1", "R");
            Customer("AR" + u, "DEBTOR " + u, "97" + u, "");
            using (Activated())
            {
                ARSettlement f = Menu<ARSettlement>("AR Settlement");
                Assert.Empty(Ui.TakeMessages());
                string receipt = Ui.Run(() => Ui.Find<ComboBox>(f, "cmbReceipt").Text);
                Assert.StartsWith("AR", receipt);

                // the customer picked in the list lands in the receipt
                Ui.Run(() => Ui.Call(f, "pictureBox1_Click", f, EventArgs.Empty));
                FormList list = Ui.Run(() => Ui.OpenForm<FormList>());
                Type(list, "txtSearch", "AR" + u);
                Click(list, "btnSelect");
                Assert.Equal("AR" + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtCCode").Text));
                Assert.Equal("DEBTOR " + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtCName").Text));

                Type(f, "txtCRAmt", "300");
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSMode").Text = "CASH");
                Click(f, "btnSave");
                Assert.Contains("RECORD SAVED SUCCESSFULLY", Ui.TakeMessages());
                DataRow r = Query("select Cust_Name,Type,Cash_Amt,CR,Status,ReconStatus from APOS_AR_CustSettlement where AR_ReceiptNo=@p0", receipt).Rows[0];
                // Cash_Amt returns as decimal 300m but CR as double 300.0, so the expected types
                // differ. A new receipt starts unreconciled as "N".
                Assert.Equal(new object[] { "DEBTOR " + u, "AR", 300m, 300.0, "Paid", "N" }, r.ItemArray);

                // F5 reconciles the customer's receipts
                Type(f, "txtCCode", "AR" + u);
                // F5 is delivered straight to the form's KeyDown handler.
                Ui.Run(() => Ui.Call(f, "AR_Settlement_KeyDown", f, new KeyEventArgs(Keys.F5)));
                ReconcileForm rec = Ui.Run(() => Ui.OpenForm<ReconcileForm>());
                Ui.Run(() =>
                {
                    var g = Ui.Find<DataGridView>(rec, "dgvRecon");
                    // Only this customer's one receipt is expected to be listed for reconciling.
                    Assert.Equal(1, g.Rows.Count);
                    g.Rows[0].Cells["Reconciled"].Value = true;
                });
                Click(rec, "btnSave");
                Assert.Contains("Saved", Ui.TakeMessages());
                Assert.Equal("Y", Query("select ReconStatus from APOS_AR_CustSettlement where AR_ReceiptNo=@p0", receipt).Rows[0][0]);
                CloseAll();
            }
        }

        [Fact]
        public void ARSettlementBooksAPaytmReceiptInTheBankBalance()
        {
            string u = Unique();
            Till();
            Series("AR Receipt", "POS1", "AR");
            Series("Receipt", "POS1", "R");
            Customer("PT" + u, "PAYTM DEBTOR " + u, "95" + u, "");
            using (Activated())
            {
                ARSettlement f = Menu<ARSettlement>("AR Settlement");
                string receipt = Ui.Run(() => Ui.Find<ComboBox>(f, "cmbReceipt").Text);
                Type(f, "txtCCode", "PT" + u);
                Type(f, "txtCRAmt", "250");
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSMode").Text = "PAYTM");
                Click(f, "btnSave");
                Assert.Contains("RECORD SAVED SUCCESSFULLY", Ui.TakeMessages());
                // A PAYTM receipt is booked in AUTO_BANKBALANCE under the receipt number.
                Assert.Equal(250m, Query("select Receipt from AUTO_BANKBALANCE where RPNO=@p0", receipt).Rows[0][0]);
                CloseAll();
            }
        }

        static T Dialog<T>(Form owner, string opener, object args = null) where T : Form
        {
            // The handler named by opener is called with owner as sender and args, or
            // EventArgs.Empty when none is given. The form of type T is fetched afterwards.
            Ui.Run(() => Ui.Call(owner, opener, owner, args ?? EventArgs.Empty));
            Ui.Pump();
            return Ui.Run(() => Ui.OpenForm<T>());
        }

        static void Pick(FormList list, string code)
        {
            Type(list, "txtSearch", code);
            Click(list, "btnSelect");
        }

        [Fact]
        public void CustomerProfileDialogsHandTheirPickToTheProfile()
        {
            string u = Unique();
            // "8" plus u minus its first digit keeps the mobile the same length as u.
            Customer("CD" + u, "OLD NAME " + u, "8" + u.Substring(1), "");
            // The flags, due days and dates are filled in so the profile can load this customer
            // for modifying.
            Exec("update APOS_Customer set Cust_SMS=1,Cust_PMBNo=0,DueDays=15,DefCust='N',Cust_DOB=@p1,Cust_SpouseDOB=@p1,Cust_MarriageDate=@p1,Cust_InfoDate=@p1,Cust_LoyalityEffDate=@p1,Cust_Gender='M' where Cust_Code=@p0", "CD" + u, DateTime.Today);
            Exec("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values(@p0,@p1,'Active')", "SP" + u, "SELLER " + u);
            using (Activated())
            {
                CustomerProfile f = Menu<CustomerProfile>("Create Customer");
                GeographyMaster g = Dialog<GeographyMaster>(f, "pbCity_Click");
                Type(g, "txtCity", "PUNE" + u); Type(g, "txtState", "MAHARASHTRA"); Type(g, "txtCountry", "India");
                Click(g, "btnSave");
                // The new city must show up in the profile's city list, read from its City column.
                Assert.Contains("PUNE" + u, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbCity").Items.Cast<DataRowView>().Select(r => r["City"] + "").ToList()));
                LocalityMaster l = Dialog<LocalityMaster>(f, "pbLocality_Click");
                Type(l, "txtLocality", "KOTHRUD" + u);
                Click(l, "btnSave");
                Assert.Contains("KOTHRUD" + u, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbLocality").Items.Cast<DataRowView>().Select(r => r["Locality_Name"] + "").ToList()));
                // These dialogs are only checked to open.
                Assert.NotNull(Dialog<GuestCategory>(f, "pictureBox4_Click"));
                Assert.NotNull(Dialog<SearchClient>(f, "pictureBox6_Click"));
                Assert.NotNull(Dialog<CustDetail>(f, "detailToolStripMenuItem_Click"));

                // the customer picked in the list is loaded for modifying, and saved back
                Pick(Dialog<FormList>(f, "pbCustHelp_Click"), "CD" + u);
                Assert.Equal("CD" + u, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbCustCode").Text));
                Assert.True(Ui.Run(() => Ui.Find<RadioButton>(f, "rbtnCUSTM").Checked));
                Assert.Equal("OLD NAME " + u, Ui.Run(() => Ui.Find<TextBox>(f, "txtCName").Text));
                Assert.Equal("15", Ui.Run(() => Ui.Find<TextBox>(f, "txtDueDays").Text));
                // (this customer has no opening balance row: the profile's message for that is dropped here)
                Ui.TakeMessages();
                // A key press in the salesperson box opens the same list, and the pick fills in
                // the seller's name.
                Pick(Dialog<FormList>(f, "cmbSalePerson_KeyPress", new KeyPressEventArgs('s')), "SP" + u);
                Assert.Equal("SELLER " + u, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSalePerson").Text));
                Type(f, "txtCName", "NEW NAME " + u);
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbCity").Text = "PUNE" + u);
                Click(f, "btnSave");
                Assert.Contains("Customer Record Updated Successfully", Ui.TakeMessages());
                DataRow r = Query("select Cust_Name,Cust_City,Cust_SalePerson from APOS_Customer where Cust_Code=@p0", "CD" + u).Rows[0];
                Assert.Equal(new object[] { "NEW NAME " + u, "PUNE" + u, "SELLER " + u }, r.ItemArray);
                CloseAll();
            }
        }

        [Fact]
        public void ARSettlementPaysASupplier()
        {
            string u = Unique();
            Till();
            Series("AS Receipt", "POS1", "AS");
            Series("Payment", "POS1", "P");
            Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,MobileNo) values(@p0,@p1,@p2)", "SP" + u, "CREDITOR " + u, "96" + u);
            using (Activated())
            {
                ARSettlement f = Menu<ARSettlement>("AR Settlement");
                // Supplier payments live on the second tab, and the payment number is read only
                // after switching to it.
                Ui.Run(() => Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = 1);
                Ui.Pump();
                string payment = Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSRECEIPT").Text);
                Assert.StartsWith("AS", payment);
                // the supplier list (F1) hands code and name over like this
                Ui.Run(() => f.PassValue("SP" + u, "CREDITOR " + u));
                Type(f, "txtPAmount", "400");
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSSMode").Text = "CASH");
                Click(f, "btnSave");
                Assert.Contains("RECORD SAVED SUCCESSFULLY", Ui.TakeMessages());
                DataRow r = Query("select Cust_Name,Type,Cash_Amt,DR,Status from APOS_AR_CustSettlement where AR_ReceiptNo=@p0", payment).Rows[0];
                // A supplier payment is stored as type "AS" with the amount in DR, read back as
                // double 400.0.
                Assert.Equal(new object[] { "CREDITOR " + u, "AS", 400m, 400.0, "Paid" }, r.ItemArray);
                // picking the payment's number brings it back, its date included
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSRECEIPT").Text = payment);
                Assert.Empty(Ui.TakeMessages());
                Assert.Equal(DateTime.Today, Ui.Run(() => Ui.Find<DateTimePicker>(f, "datePayment").Value.Date));
                CloseAll();
            }
        }

        static object ReportParameter(Form report, string name)
        {
            return Ui.Run(() =>
            {
                var viewer = report.Controls.Find("crystalReportViewer1", true).First();
                object doc = viewer.GetType().GetProperty("ReportSource").GetValue(viewer);
                // Reads the non-public Parameters list of name/value pairs. First throws when no
                // parameter has that name.
                var ps = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>)doc.GetType().GetProperty("Parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(doc);
                return ps.First(p => p.Key == name).Value;
            });
        }

        [Fact]
        public void ARSettlementRouteDialogsHandTheirChoiceToTheReports()
        {
            string u = Unique();
            Till();
            Customer("RT" + u, "ROUTED " + u, "99" + u, "");
            Exec("update APOS_Customer set Cust_Route=@p1 where Cust_Code=@p0", "RT" + u, "ROUTE" + u);
            using (Activated())
            {
                ARSettlement f = Menu<ARSettlement>("AR Settlement");
                PAYMENTWITHROUTE w = Dialog<PAYMENTWITHROUTE>(f, "toolStripPrint_Click");
                Ui.Run(() =>
                {
                    var c = Ui.Find<ComboBox>(w, "cmbRoute");
                    // The route is selected by its position in the list. IndexOf gives −1 when the
                    // route is missing.
                    c.SelectedIndex = c.Items.Cast<DataRowView>().Select(r => r["Cust_Route"] + "").ToList().IndexOf("ROUTE" + u);
                    Ui.Find<CheckBox>(w, "chkWithDate").Checked = true;
                });
                Click(w, "btnPrint");
                Ui.Pump();
                Assert.EndsWith("OF ROUTE -ROUTE" + u, (string)ReportParameter(Ui.Run(() => Ui.OpenForm<Report.PAYMENTWITHROUTEFORM>()), "HEADER"));

                PAYMENTROUTE r = Dialog<PAYMENTROUTE>(f, "toolStripCDOPrint_Click");
                // The party is chosen at index 1, and dates are included.
                Ui.Run(() => { Ui.Find<CheckBox>(r, "chkWithDate").Checked = true; Ui.Find<ComboBox>(r, "cmbParty").SelectedIndex = 1; });
                Click(r, "btnPrint");
                Ui.Pump();
                Assert.StartsWith("PENDING PAYMENT FROM", (string)ReportParameter(Ui.Run(() => Ui.OpenForm<Report.PAYMENTROUTEFORM>()), "HEADER"));
                Assert.Empty(Ui.TakeMessages());
                CloseAll();
            }
        }

        [Fact]
        public void CustomerIsNotCreatedWithoutANameOrBeyondThePlan()
        {
            string u = Unique();
            // no activated plan: the customer limit stays in force
            CustomerProfile f = Menu<CustomerProfile>("Create Customer");
            Ui.TakeMessages();
            // A code with no name must save nothing and show no message.
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbCustCode").Text = "CX" + u);
            Click(f, "btnSave");
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal(0, Query("select 1 from APOS_Customer where Cust_Code=@p0", "CX" + u).Rows.Count);
            Type(f, "txtCName", "NO PLAN " + u);
            Click(f, "btnSave");
            // Single requires exactly one message, and that message must be the plan's limit. No
            // customer row may be written.
            Assert.StartsWith("You can't create more than", Ui.TakeMessages().Single());
            Assert.Equal(0, Query("select 1 from APOS_Customer where Cust_Name=@p0", "NO PLAN " + u).Rows.Count);
            CloseAll();
        }

    }
}
