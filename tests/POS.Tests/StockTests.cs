/*
 * Integration tests for the sale, purchase, stock and transfer reports. Each test seeds its rows
 * straight into the database with parameterised SQL, signs in, and opens a filter form from the
 * main menu. It then sets the filters, clicks the report button and checks the DataTable the
 * report viewer was given. Begin must run before any seeder that writes a Session column, because
 * it fills the shared Ssn field from the main window's title. Codes carry a random Tag or Digits
 * suffix so that each test's rows can be told apart from rows left by other tests and earlier runs
 * in the same database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Sale, purchase and stock reports: each filter screen, opened from the main window's menu
    /// (through the admin password gate where the program puts one), hands the rows it selects
    /// for the chosen dates and codes to the report viewer. Bills are written the way
    /// POSBilling's BILLRECORD / BILLPRINTRECORD write them.
    /// </summary>
    public class StockTests
    {
        /// <summary>
        /// A static constructor runs before the first static member or instance of the class is
        /// used, so this call comes before every test in the class.
        /// </summary>
        static StockTests() { Ui.OwnDatabase("STOCK"); }

        /// <summary>
        /// Gives six upper-case hex characters from a fresh GUID, for example "3F9A1C". Tests
        /// append them to POS, bill, item and location codes.
        /// </summary>
        static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>
        /// Random.Next excludes its upper bound, so the result is a six-digit number from 100000 to
        /// 999998. Tests that need arithmetic on a code use this, for example to build
        /// IR&lt;n+1&gt; from IR&lt;n&gt;.
        /// </summary>
        static string Digits() { return new Random().Next(100000, 999999).ToString(); }

        /// <summary>Session of the signed-in firm, read from the main window's title by Begin.</summary>
        static string Ssn = "";

        static SqlCommand Command(string text, object[] args)
        {
            var cmd = new SqlCommand(text, new SqlConnection(Ui.ConnectionString));
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            cmd.Connection.Open();
            return cmd;
        }

        static void Sql(string text, params object[] args)
        {
            // Disposing a SqlCommand does not close its connection, so the connection is closed
            // here explicitly.
            using (var cmd = Command(text, args)) { cmd.ExecuteNonQuery(); cmd.Connection.Close(); }
        }

        static string Scalar(string text, params object[] args)
        {
            // Convert.ToString turns both a null result (no row) and DBNull into "", so a missing
            // row reads as an empty string rather than throwing.
            using (var cmd = Command(text, args)) { string v = Convert.ToString(cmd.ExecuteScalar()); cmd.Connection.Close(); return v; }
        }

        /// <summary>Signs in as admin and picks the first firm and session, as a user does.</summary>
        static Login Begin()
        {
            Ui.TakeMessages();
            Login main = Ui.SignIn();
            // The session is the digits-dash-digits group right after "--" at the end of the
            // title. A title ending "--1-2" gives "1-2". If nothing matches, Ssn becomes "" and
            // later seeded rows carry an empty session.
            Ssn = Regex.Match(Ui.Run(() => main.Text), @"--(\d+-\d+)$").Groups[1].Value;
            return main;
        }

        static void End(Login main)
        {
            Ui.Run(() => main.Close());
        }

        static DateTime RunDate(Login main)
        {
            string d = Regex.Match(Ui.Run(() => main.Text), @"Running Date ->(\d+/\d+/\d+)").Groups[1].Value;
            // The title gives the day first, and one-digit days and months are allowed.
            // InvariantCulture keeps parsing independent of the machine's locale. If the title has
            // no running date, d is "" and ParseExact throws FormatException.
            return DateTime.ParseExact(d, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Clicks the menu entry with this text; a gated one is passed with admin/admin.</summary>
        static T Menu<T>(Login main, string text, bool gate = false) where T : Form
        {
            // Items flattens every top-level menu and all of its nested drop-downs. The first
            // entry whose Text equals text exactly is clicked. First throws
            // InvalidOperationException if no entry has that text.
            Ui.Run(() => main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(Items).First(i => i.Text == text).PerformClick());
            Ui.Pump();
            // For gated entries, the password form has to be passed before the requested form of
            // type T exists, so the fill-and-login step comes between the menu click and the
            // lookup of T.
            if (gate)
            {
                Ui.Run(() =>
                {
                    var g = Ui.OpenForm<ADMINSUPERLOGIN>();
                    Ui.Find<TextBox>(g, "txtUserID").Text = "admin";
                    Ui.Find<TextBox>(g, "txtPassword").Text = "admin";
                    Ui.Find<Button>(g, "btnLogin").PerformClick();
                });
                Ui.Pump();
            }
            return Ui.Run(() => Ui.OpenForm<T>());
        }

        static IEnumerable<ToolStripMenuItem> Items(ToolStripMenuItem m)
        {
            // Depth-first and pre-order: the item comes first, then each submenu's items in turn.
            // Only ToolStripMenuItem entries are kept, so separators and other strip items are
            // skipped.
            return new[] { m }.Concat(m.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(Items));
        }

        /// <summary>Clicks the button, then returns the rows the report viewer it opens was handed.</summary>
        static DataTable Report<T>(Form filter, string button) where T : Form
        {
            Ui.Run(() => Ui.Find<Button>(filter, button).PerformClick());
            Ui.Pump();
            return Ui.Run(() =>
            {
                T report = Ui.OpenForm<T>();
                // The rows are read by reflection: the viewer control named crystalReportViewer1
                // supplies its ReportSource, and that object's non-public instance property Tables
                // supplies the data. The assertions therefore check the data given to the report,
                // not its rendered output. If either property is absent, GetProperty returns null
                // and GetValue throws.
                var viewer = report.Controls.Find("crystalReportViewer1", true).First();
                object doc = viewer.GetType().GetProperty("ReportSource").GetValue(viewer);
                var tables = (IList)doc.GetType().GetProperty("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc);
                DataTable shown = (DataTable)tables[0];
                // The report form is closed before returning, so that a later Report call on the
                // same filter finds the newly opened report.
                report.Close();
                return shown;
            });
        }

        static List<string> Col(DataTable t, string column)
        {
            // The values are sorted, so assertions do not depend on the report's row order. Rows
            // B2 and B1 give ["B1","B2"]. A DBNull cell reads as "".
            return t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(x => x).ToList();
        }

        /// <summary>Opens the item lookup with this handler and double-clicks the item's row.</summary>
        static void Pick(Form owner, string opener, string code)
        {
            // The named handler is invoked on owner, with owner as both target and sender, and the
            // row is then taken by double-click.
            Pick(() => Ui.Call(owner, opener, owner, EventArgs.Empty), code, DoubleClick);
        }

        /// <summary>Opens a code help with open, makes the code's row current and hands it to pick
        /// (dialog, grid, row index), the way a user picks it.</summary>
        static void Pick(Action open, string code, Action<ListofUser, DataGridView, int> pick)
        {
            Ui.Run(open);
            Ui.Pump();
            Ui.Run(() =>
            {
                var list = Ui.OpenForm<ListofUser>();
                var grid = Ui.Find<DataGridView>(list, "dgvHELP");
                // This matches the help row whose first cell equals code exactly. First throws if
                // the code is not listed, and a row with an empty first cell throws
                // NullReferenceException.
                int i = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == code).Index;
                // Both the current cell and the row index i are set, so the pick action can rely
                // on either.
                grid.CurrentCell = grid.Rows[i].Cells[0];
                pick(list, grid, i);
            });
            Ui.Pump();
        }

        /// <summary>
        /// This raises the list's CellDoubleClick handler for column 0 of row i, with the grid as
        /// sender.
        /// </summary>
        static void DoubleClick(ListofUser list, DataGridView grid, int i) { Ui.Call(list, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, i)); }

        /// <summary>F1 on a lookup box, as a user opens its code help.</summary>
        static Action F1(Control box) { return () => Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.F1)); }

        /// <summary>One sold line and its bill, with the columns POSBilling's BILLRECORD / BILLPRINTRECORD fill.</summary>
        static void Bill(string pos, string bill, string item, DateTime date, double qty, double amount, string person = "")
        {
            // Rate is amount / qty: qty 2 and amount 50 give Rate 25. Quantity is stored as text
            // from qty.ToString(). The POS code fills both POS_Code and DPOS, the item code
            // doubles as the description, and amount fills NetAmount, SubTotal and Taxable_Amt.
            // person defaults to "", so SalePerson gets an empty string, not NULL.
            Sql("INSERT INTO APOS_Billing(Bill_Status,Bill_No,POS_Code,DPOS,Location,Session,Firm,Sett_Type,Date,Item_Code,Item_Description,Quantity,MRP,Rate,NetAmount,SubTotal,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,ITYPE,Type,S_No,SalePerson) " +
                "VALUES('Paid',@p0,@p1,@p1,'MAIN',@p2,'MY COMPANY','Bill',@p3,@p4,@p4,@p5,@p6,@p6,@p7,@p7,0,0,@p7,0,'GST0','N','Normal','1',@p8)",
                bill, pos, Ssn, date, item, qty.ToString(), amount / qty, amount, person);
            // The bill's print row is paid in full in cash: amount fills Cash, Amount, SubTotal
            // and Taxable_Amt. The same person goes into Sale_Person.
            Sql("INSERT INTO APOS_BillPrint(Bill_Status,Bill_No,POS_Code,DPOS,Location,Session,Firm,Sett_Type,Date,Cash,Sett_Mode,Amount,SubTotal,Taxable_Amt,Discount,VAT,Sale_Person,Billing_Time) " +
                "VALUES('Paid',@p0,@p1,@p1,'MAIN',@p2,'MY COMPANY','Bill',@p3,@p4,'CASH',@p4,@p4,@p4,0,0,@p5,'10:00:00 AM')",
                bill, pos, Ssn, date, amount, person);
        }

        /// <summary>An item of the item master and its stock (QOH 5, MRP 10) at a location.</summary>
        static void Item(string code, string pos, string group = "", string loc = "MAIN")
        {
            // In the item master, MRP is text ('10') while Rate is numeric (10). The stock row
            // reuses the item code as both Short_Code and BarCode. The pos argument goes only into
            // the item master, never into the stock row. Calling this twice with different
            // locations gives one code two master rows and two stock rows.
            Sql("INSERT INTO APOS_Item_Master(Item_Code,Description,POS_Code,Firm,UOM,Item_Group,Item_Category,Rate,MRP,Location,Active) VALUES(@p0,@p1,@p2,'MY COMPANY','PCS',@p3,'CAT',10,'10',@p4,'Y')", code, "Item " + code, pos, group, loc);
            Sql("INSERT INTO APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Location,Firm,UOM,Item_Group,QOH,FQOH,Free_Qty,MRP,Opening_Balance,BarCode) VALUES(@p0,@p1,@p0,@p3,'MY COMPANY','PCS',@p2,5,0,0,'10','0',@p0)", code, "Item " + code, group, loc);
        }

        /// <summary>A purchase entry line at MAIN (the entry screen itself is missing from the program).</summary>
        static void Purchase(string code, string refno, DateTime date, double qty, double amount)
        {
            // Date and PEDATE both take date, and Pur_EntryNo and Reference_No both take refno.
            // Rate is amount / qty, so 40 over 4 gives 10. The whole amount is non-taxed: Tax
            // 'NT', Tax_Amt 0, NonTax_Amt equal to amount.
            Sql("INSERT INTO APOS_PurchaseEntry(Date,PEDATE,Supplier_Code,Pur_EntryNo,Reference_No,Location,Session,Firm,S_No,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Tax,Tax_Amt,NonTax_Amt,VT,VT_Value,ST,ST_Value) VALUES(@p0,@p0,'S1',@p1,@p1,'MAIN',@p2,'MY COMPANY','1',@p3,@p4,'PCS',@p5,@p6,@p7,'NT',0,@p7,'0',0,'0',0)",
                date, refno, Ssn, code, "Item " + code, amount / qty, qty.ToString(), amount);
        }

        [Fact]
        public void EDailySaleReportShowsTheDaysBillsOfThePos()
        {
            string t = Tag(), pos = "P" + t;
            Sql("INSERT INTO APOS_SaleInfo(POS_Code,Firm) VALUES(@p0,'MY COMPANY')", pos);
            Login main = Begin();
            DateTime day = RunDate(main);
            // B1 is for this POS on the running date, B2 is for this POS one day earlier, and B3
            // is for another POS on the running date. The daily report expects only B1. The
            // periodic report from the day before expects B1 and B2. B3 is left out of both
            // because of its POS.
            Bill(pos, "B1" + t, "I" + t, day, 2, 50);
            Bill(pos, "B2" + t, "I" + t, day.AddDays(-1), 1, 25);
            Bill("X" + t, "B3" + t, "I" + t, day, 1, 25);
            var f = Menu<EDailySaleReport>(main, "E-Daily Sale Report");
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbPOS").Text = pos);
            var rows = Report<POS.Report.ESaleReportForm>(f, "btnOK");
            Assert.Equal(new[] { "B1" + t }, Col(rows, "Bill_No"));
            Ui.Run(() => { Ui.Find<RadioButton>(f, "rbtnPeriodically").Checked = true; Ui.Find<DateTimePicker>(f, "dateTimePicker1").Value = day.AddDays(-1); });
            // Choosing the periodic radio button makes the same button open a different report
            // form, so a different form type is read here.
            rows = Report<POS.Report.ESaleReportFormPD>(f, "btnOK");
            Assert.Equal(new[] { "B1" + t, "B2" + t }, Col(rows, "Bill_No"));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void TopBottomItemSaleReportShowsTheItemsSold()
        {
            string t = Tag(), pos = "P" + t;
            Sql("INSERT INTO APOS_SaleInfo(POS_Code,Firm,Company_Name) VALUES(@p0,'MY COMPANY','MY COMPANY')", pos);
            Item("A" + t, pos);
            Item("B" + t, pos);
            Login main = Begin();
            DateTime day = RunDate(main);
            // A is sold on the running date and B the day before. The default daily top-sale
            // report lists only A. The periodic bottom-sale report from the day before lists both.
            Bill(pos, "B1" + t, "A" + t, day, 3, 30);
            Bill(pos, "B2" + t, "B" + t, day.AddDays(-1), 1, 10);
            var f = Menu<TopBottomItemSaleReport>(main, "Top / Bottom Item Sale");
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbPOS").Text = pos);
            Assert.Equal(new[] { "A" + t }, Col(Report<POS.Report.TopSaleForm>(f, "btnOK"), "Item_Code"));
            Ui.Run(() =>
            {
                Ui.Find<RadioButton>(f, "rbtnPeriodically").Checked = true;
                Ui.Find<RadioButton>(f, "rbtnBItemSale").Checked = true;
                Ui.Find<DateTimePicker>(f, "dateTimePicker1").Value = day.AddDays(-1);
            });
            Assert.Equal(new[] { "A" + t, "B" + t }, Col(Report<POS.Report.BottomSalePDForm>(f, "btnOK"), "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void GroupSaleReportShowsTheSalesOfTheGroupRange()
        {
            string t = Tag(), pos = "P" + t;
            Sql("INSERT INTO APOS_SaleInfo(POS_Code,Firm) VALUES(@p0,'MY COMPANY')", pos);
            Sql("INSERT INTO APOS_Group_Master(GroupCode,Firm,POS_Code) VALUES(@p0,'MY COMPANY',@p1)", "G1" + t, pos);
            Sql("INSERT INTO APOS_Group_Master(GroupCode,Firm,POS_Code) VALUES(@p0,'MY COMPANY',@p1)", "G2" + t, pos);
            Item("A" + t, pos, "G1" + t);
            Item("B" + t, pos, "G2" + t);
            Login main = Begin();
            DateTime day = RunDate(main);
            Bill(pos, "B1" + t, "A" + t, day, 2, 20);
            Bill(pos, "B2" + t, "B" + t, day, 1, 10);
            var f = Menu<GroupSale>(main, "Group Sale Report", true);
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(f, "cmbPOS").Text = pos;
                // From-group and to-group are both G1, so only item A, which is in G1, is in
                // range. FindStringExact returns -1 when the group is not in the list, which
                // leaves nothing selected.
                foreach (var c in new[] { Ui.Find<ComboBox>(f, "cmbFGroup"), Ui.Find<ComboBox>(f, "cmbTGroup") })
                    c.SelectedIndex = c.FindStringExact("G1" + t);
            });
            var rows = Report<POS.Report.GroupSaleForm>(f, "btnOk");
            Assert.Equal(new[] { "A" + t }, Col(rows, "Item_Code"));
            // NetAmount 20 is the amount of B1, the only bill for an item in G1.
            Assert.Equal(20.0, Convert.ToDouble(rows.Rows[0]["NetAmount"]));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void SalePersonReportShowsTheBillsOfTheSalesperson()
        {
            string t = Tag(), pos = "P" + t;
            Sql("INSERT INTO APOS_SaleInfo(POS_Code,Firm) VALUES(@p0,'MY COMPANY')", pos);
            Sql("INSERT INTO AUTO_Employee(Employee_Id,Employee_Name,Status,Mobile_No) VALUES(@p0,'Ravi','Active','9000000001')", "E1" + t);
            Sql("INSERT INTO AUTO_Employee(Employee_Id,Employee_Name,Status,Mobile_No) VALUES(@p0,'Mina','Active','9000000002')", "E2" + t);
            Item("A" + t, pos);
            Login main = Begin();
            DateTime day = RunDate(main);
            Bill(pos, "B1" + t, "A" + t, day, 2, 20, "E1" + t);
            Bill(pos, "B2" + t, "A" + t, day, 1, 10, "E2" + t);
            var f = Menu<SalePersonWiseSaleReport>(main, "Sale Person Sale Report", true);
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(f, "cmbPOS").Text = pos;
                // The person range covers only E1, so only B1 qualifies. Employee_Name is expected
                // to be joined from AUTO_Employee by the sale person's id.
                f.cmbSPerson.Text = "E1" + t;
                f.cmbTPerson.Text = "E1" + t;
            });
            var rows = Report<POS.Report.SALEPERSONFORM>(f, "btnOK");
            Assert.Equal(new[] { "B1" + t }, Col(rows, "Bill_No"));
            Assert.Equal("Ravi", rows.Rows[0]["Employee_Name"].ToString());
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void ItemPurchaseReportShowsThePurchasesOfTheItemRange()
        {
            string t = Tag();
            Item("A" + t, "POS1");
            Item("B" + t, "POS1");
            Login main = Begin();
            DateTime day = RunDate(main);
            Purchase("A" + t, "PE1" + t, day, 4, 40);
            Purchase("B" + t, "PE2" + t, day, 1, 10);
            Purchase("A" + t, "PE3" + t, day.AddDays(-1), 1, 10);
            var f = Menu<ITEMPURCHASE>(main, "Item Purchase");
            // The location box is checked for MAIN before the picks, because every Purchase row in
            // this test is written at MAIN.
            Assert.Equal("MAIN", Ui.Run(() => Ui.Find<ComboBox>(f, "cmbLOC").Text));
            Pick(f, "pictureBox2_Click", "A" + t);
            // After both lookups have picked A, the range is A to A. PE2 drops out because its
            // item is B, and PE3 drops out because it is dated the day before. Only PE1 remains,
            // with Quantity "4", stored from 4.ToString().
            Pick(f, "pictureBox1_Click", "A" + t);
            Assert.Equal("A" + t, Ui.Run(() => f.cmbTICode.Text));
            var rows = Report<POS.Report.ITEMPURCHASEFORM>(f, "btnOK");
            Assert.Equal(new[] { "A" + t }, Col(rows, "Item_Code"));
            Assert.Equal("4", rows.Rows[0]["Quantity"].ToString());
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void StockStatusOnDateToLookupFillsTheToCode()
        {
            string t = Tag();
            Item("A" + t, "POS1");
            Login main = Begin();
            var f = Menu<StockStatusOnDate>(main, "SSORD-Stock Status On Date Report", true);
            Pick(F1(f.cmbtoCode), "A" + t, DoubleClick);
            Assert.Equal("A" + t, Ui.Run(() => f.cmbtoCode.Text));
            // Picking in the To lookup must leave the From box untouched.
            Assert.Equal("", Ui.Run(() => f.cmbFrmCode.Text));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        /// <summary>A row chosen with Select in the To item lookup of the sale/purchase consolidate filter fills the To item.</summary>
        [Fact]
        public void SalePurchaseConsolidateToLookupSelectFillsTheToItem()
        {
            string t = Tag();
            Item("A" + t, "POS1");
            Login main = Begin();
            var f = Menu<SalePurchaseConsolidate>(main, "SPCR-Sale Purchase Consolidate Report", true);
            // Here the row is taken with the dialog's Select button instead of a double-click.
            Pick(F1(f.cmbtoitem), "A" + t, (list, grid, i) => Ui.Call(list, "btnSelect_Click", list, EventArgs.Empty));
            Assert.Equal("A" + t, Ui.Run(() => f.cmbtoitem.Text));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        /// <summary>A click on a supplier in the To supplier lookup fills the To supplier only.</summary>
        [Fact]
        public void SupplierWiseItemsToLookupClickFillsTheToSupplier()
        {
            string s = "S" + Tag();
            Sql("INSERT INTO APOS_Supplier_Master(Supplier_Code,Supplier_Name) VALUES(@p0,@p0)", s);
            Login main = Begin();
            var f = Menu<SupplierWiseItems>(main, "SWIR-Supplier Wise Item Report", true);
            // Here the row is taken with a cell-content click.
            Pick(F1(f.cmbTSupp), s, (list, grid, i) => Ui.Call(list, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, i)));
            Assert.Equal(s, Ui.Run(() => f.cmbTSupp.Text));
            Assert.Equal("", Ui.Run(() => f.cmbFSupp.Text));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        static PhysicalStock OpenPhysicalStock(Login main)
        {
            return Menu<PhysicalStock>(main, "Goods Physical Stock", true);
        }

        static void Count(PhysicalStock f, string code, decimal counted)
        {
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(f, "txtCode").Text = code;
                // Setting Text from code does not raise Leave, so the Leave handler is called
                // directly to look up the item before the count and levels are filled in and the
                // line is added.
                Ui.Call(f, "txtCode_Leave", f, EventArgs.Empty);
                Ui.Find<NumericUpDown>(f, "numericUpDown2").Value = counted;
                Ui.Find<TextBox>(f, "txtMINLEVEL").Text = "1";
                Ui.Find<TextBox>(f, "txtMAXLEVEL").Text = "50";
                Ui.Find<Button>(f, "btnAdd").PerformClick();
            });
            Ui.Pump();
        }

        [Fact]
        public void PhysicalStockSavesTheCountAndPostsItAsStock()
        {
            string t = Tag(), code = "A" + t, loc = "L" + t, pos = "P" + t;
            Item(code, pos, loc: loc);
            // The item master is set to MRP 9 and Rate 9, so the final check can show that posting
            // the count restores 10 and 10.
            Sql("UPDATE APOS_Item_Master SET MRP='9',Rate=9 WHERE Item_Code=@p0", code);
            Sql("INSERT INTO APOS_TempRate(Item_Code,Location,Firm,MRP,QOH,POS_Code) VALUES(@p0,@p1,'MY COMPANY','10',5,@p2)", code, loc, pos);
            // a second location with its own POS; with 'Def Loc POS' on, the item prices of that POS are posted
            Sql("INSERT INTO APOS_DefaultLocation(Location,Default_Set,Firm) VALUES(@p0,'False','MY COMPANY')", loc);
            Sql("INSERT INTO APOS_LocationAssign(Location,POS_Code,Firm) VALUES(@p0,@p1,'MY COMPANY')", loc, pos);
            // Any existing option row for this machine is deleted before inserting, so exactly one
            // row is active during the test.
            Sql("DELETE FROM APOS_Attributes WHERE Attributes='Def Loc POS' AND Machine_Name=@p0", Environment.MachineName);
            Sql("INSERT INTO APOS_Attributes(Active,Attributes,Machine_Name,Firm) VALUES('True','Def Loc POS',@p0,'MY COMPANY')", Environment.MachineName);
            try
            {
                Login main = Begin();
                var f = OpenPhysicalStock(main);
                // The chosen entry in cmbPOS is the test's own location, which is assigned to the
                // test's POS.
                Ui.Run(() => { var c = Ui.Find<ComboBox>(f, "cmbPOS"); c.SelectedIndex = c.FindStringExact(loc); });
                Count(f, code, 7);
                var grid = Ui.Run(() => Ui.Find<DataGridView>(f, "dgvPHYSTOCK"));
                // The columns read are code, description, MRP, stock and counted quantity. The MRP
                // of 10 cannot come from the item master, which was just set to 9. The 5 is the
                // seeded QOH.
                Assert.Equal(new[] { code, "Item " + code, "10", "5", "7" }, Ui.Run(() => new[] { 1, 2, 4, 5, 6 }.Select(i => grid.Rows[0].Cells[i].Value.ToString()).ToArray()));
                Ui.TakeMessages();
                Ui.Run(() => Ui.Find<Button>(f, "btnOk").PerformClick());
                Ui.Pump();
                Assert.Equal("RECORD SAVED SUCCESSFULLY", Ui.TakeMessages().Last());
                // The saved count row stores the location in both Location and POS_Code, under the
                // signed-in session.
                Assert.Equal("7", Scalar("SELECT Phy_QOH FROM APOS_Physical_Stock WHERE Item_Code=@p0 AND Location=@p1 AND POS_Code=@p1 AND Session=@p2", code, loc, Ssn));
                Assert.Equal("7", Scalar("SELECT CAST(QOH AS int) FROM APOS_PurchaseMaster WHERE Item_Code=@p0", code));
                Assert.Equal("7", Scalar("SELECT CAST(QOH AS int) FROM APOS_TempRate WHERE Item_Code=@p0", code));
                // MRP is text, so + concatenates. Rate is cast to int and then to varchar, so a
                // stored 10.00 reads as "10".
                Assert.Equal("10|10", Scalar("SELECT MRP+'|'+CAST(CAST(Rate AS int) AS varchar(10)) FROM APOS_Item_Master WHERE Item_Code=@p0", code));
                Assert.Equal(0, Ui.Run(() => grid.Rows.Count));
                End(main);
            }
            finally
            {
                // The finally block removes the option and the location row even when an assertion
                // fails, so later tests on this machine do not start with them.
                Sql("DELETE FROM APOS_Attributes WHERE Attributes='Def Loc POS' AND Machine_Name=@p0", Environment.MachineName);
                Sql("DELETE FROM APOS_DefaultLocation WHERE Location=@p0", loc);
            }
        }

        [Fact]
        public void PhysicalStockRefusesAnUnknownItem()
        {
            Login main = Begin();
            var f = OpenPhysicalStock(main);
            Ui.TakeMessages();
            // This code is never seeded, so it must be refused with a not-found message and
            // nothing added to the grid.
            Count(f, "NO" + Tag(), 3);
            Assert.Contains("Item Code not found", Ui.TakeMessages());
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvPHYSTOCK").Rows.Count));
            End(main);
        }

        [Fact]
        public void PhysicalStockReportShowsTheCountsOfTheLocation()
        {
            string t = Tag();
            Login main = Begin();
            DateTime day = DateTime.Today; // this filter's pickers start on today, not on the running date
            // A is at MAIN today, B is at another location today, and C is at MAIN three days
            // earlier. @p0 fills both POS_Code and Location. Contains is used instead of Equal
            // because other rows at MAIN for today may already be in the database.
            foreach (var row in new[] { new { Code = "A" + t, Loc = "MAIN", Date = day }, new { Code = "B" + t, Loc = "L" + t, Date = day }, new { Code = "C" + t, Loc = "MAIN", Date = day.AddDays(-3) } })
                Sql("INSERT INTO APOS_Physical_Stock(POS_Code,Help_On,S_No,Item_Code,Item_Description,Unit,MRP,QOH,Phy_QOH,Date,Time,Location,Firm,Session) VALUES(@p0,'Item','1',@p1,@p1,'PCS','10',5,'7',@p2,'10:00:00',@p0,'MY COMPANY',@p3)",
                    row.Loc, row.Code, row.Date, Ssn);
            var f = Menu<PhysicalStockReport>(main, "Physical Stock Report", true);
            var rows = Report<POS.Report.PHYSTOCKFORM>(f, "btnOk");
            Assert.Contains("A" + t, Col(rows, "Item_Code"));
            Assert.DoesNotContain("B" + t, Col(rows, "Item_Code"));
            Assert.DoesNotContain("C" + t, Col(rows, "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void StockLedgerShowsTheSalesAndPurchasesOfTheItem()
        {
            string t = Tag();
            Sql("INSERT INTO APOS_SaleInfo(POS_Code,POS_Description,Firm) VALUES(@p0,@p0,'MY COMPANY')", "P" + t);
            Item("A" + t, "POS1");
            Item("B" + t, "POS1");
            // A second stock row for A at another location. The expectation of exactly one B1 row
            // below shows that this row must not duplicate the ledger line.
            Item("A" + t, "POS1", "", "L" + t);
            Login main = Begin();
            DateTime day = RunDate(main);
            Purchase("A" + t, "PE1" + t, day, 10, 100);
            Purchase("B" + t, "PE2" + t, day, 10, 100);
            Bill("POS1", "B1" + t, "A" + t, day, 2, 20);
            Bill("POS1", "B2" + t, "B" + t, day, 1, 10);
            var f = Menu<StockLedger>(main, "Stock Ledger Report", true);
            // The POS box is expected to be filled from APOS_SaleInfo, which is why a POS with a
            // description is seeded first.
            Assert.NotEqual(0, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbPOS").Items.Count));
            Ui.Run(() => { Ui.Find<ComboBox>(f, "cmbFrmItem").Text = "A" + t; Ui.Find<ComboBox>(f, "cmbToItem").Text = "A" + t; });
            var rows = Report<POS.Report.StockLedgerForm>(f, "btnOk");
            // The item range A to A excludes B2. The single ledger row for bill B1 also carries
            // PE1, the purchase reference of the same item.
            Assert.Equal(new[] { "B1" + t }, Col(rows, "Bill_No"));
            Assert.Equal("PE1" + t, rows.Rows[0]["Reference_No"].ToString());
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void ItemReceiptReportShowsTheItemsReceivedAtTheLocation()
        {
            string n = Digits();
            Login main = Begin();
            DateTime day = RunDate(main);
            // Rows are written with the same pattern as the physical stock report: IR at MAIN on
            // the running date, IS at another location, and IT at MAIN three days earlier. The
            // first run, with no codes chosen, expects IR but not IS or IT.
            foreach (var row in new[] { new { Code = "IR" + n, Loc = "MAIN", Date = day }, new { Code = "IS" + n, Loc = "L" + n, Date = day }, new { Code = "IT" + n, Loc = "MAIN", Date = day.AddDays(-3) } })
                Sql("INSERT INTO APOS_Transfer_Receipt(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TRSTATUS) VALUES(@p0,'MY COMPANY',@p1,@p2,@p3,'4',@p4,@p4,'PCS',10,40,'Received')",
                    Ssn, row.Loc, row.Date, "TR" + n, row.Code);
            var f = Menu<ItemReceipt>(main, "Item Receipt");
            var rows = Report<POS.Report.ItemReceiptForm>(f, "btnOK");
            Assert.Contains("IR" + n, Col(rows, "Item_Code"));
            Assert.DoesNotContain("IS" + n, Col(rows, "Item_Code"));
            Assert.DoesNotContain("IT" + n, Col(rows, "Item_Code"));
            // Both code boxes filled: the prefixed codes from IR<n> to IR<n+1> are listed.
            foreach (int k in new[] { 1, 2 })
                Sql("INSERT INTO APOS_Transfer_Receipt(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TRSTATUS) VALUES(@p0,'MY COMPANY','MAIN',@p1,@p2,'4',@p3,@p3,'PCS',10,40,'Received')",
                    Ssn, day, "TR" + n, "IR" + (int.Parse(n) + k));
            Ui.Run(() => { f.cmbFICode.Text = "IR" + n; f.cmbTICode.Text = "IR" + (int.Parse(n) + 1); });
            rows = Report<POS.Report.ItemReceiptForm>(f, "btnOK");
            // With n = 123456, the rows IR123457 and IR123458 are added, and the range IR123456 to
            // IR123457 lists the first two. All the codes have the same length, so Col's string
            // sort matches numeric order.
            Assert.Equal(new[] { "IR" + n, "IR" + (int.Parse(n) + 1) }, Col(rows, "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }

        [Fact]
        public void TransferIssueHistoryShowsTheItemsIssuedFromTheLocation()
        {
            string n = Digits();
            Login main = Begin();
            DateTime day = RunDate(main);
            // This uses the same three-row pattern as the receipt test, written to the issue table
            // with status 'Issued'. Only IR, at MAIN on the running date, is expected in the
            // default history.
            foreach (var row in new[] { new { Code = "IR" + n, Loc = "MAIN", Date = day }, new { Code = "IS" + n, Loc = "L" + n, Date = day }, new { Code = "IT" + n, Loc = "MAIN", Date = day.AddDays(-3) } })
                Sql("INSERT INTO APOS_Transfer_Issue(Session,Firm,Location,Date,Reference_No,Quantity,Item_Code,Item_Description,UOM,Rate,Amount,TISTATUS) VALUES(@p0,'MY COMPANY',@p1,@p2,@p3,'4',@p4,@p4,'PCS',10,40,'Issued')",
                    Ssn, row.Loc, row.Date, "TI" + n, row.Code);
            var f = Menu<TransferIssueHistory>(main, "Transfer Issue History");
            var rows = Report<POS.Report.TransferIssueHistoryForm>(f, "btnOk");
            Assert.Contains("IR" + n, Col(rows, "Item_Code"));
            Assert.DoesNotContain("IS" + n, Col(rows, "Item_Code"));
            Assert.DoesNotContain("IT" + n, Col(rows, "Item_Code"));
            Assert.Empty(Ui.TakeMessages());
            End(main);
        }
    }
}
