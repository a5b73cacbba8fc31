/*
 * Drives the item master and the setting screens through their real forms and checks what they
 * write to the database. Each test signs in through a cached Login (Main) and opens a screen by
 * clicking a second-level menu item. It then types into controls found by name, clicks buttons,
 * and compares the messages shown and the rows read back. ItemEntry seeds the masters a new item
 * needs and fills the item form. Activated wraps item saves in a licence row that is deleted again
 * when the using block ends, and names get a tick-count tail so reruns against the same database
 * do not collide.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

namespace POS.Tests
{
    /// <summary>
    /// A new item as a user keys it into the item master, for the item tests and those of the
    /// screens that take such an item (billing, barcode labels).
    /// </summary>
    static class ItemEntry
    {
        static void Exec(string sql, params object[] args) { Ui.Exec(sql, args); }

        /// <summary>What a new item needs beside the seeded tax structures: the item code series, a group and a category.</summary>
        public static void Masters(string firm, string session, string group, string category)
        {
            // The item code series is inserted only when the firm has none, so repeated calls keep
            // one series row starting at reference 1. The group and category inserts that follow
            // are unconditional, so each call needs fresh names.
            Exec("if not exists(select 1 from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm=@p1)"
                + " insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm) values('I','Item Code','All','1','','',1,@p0,@p1)",
                session, firm);
            Exec("insert into APOS_Group_Master(GroupCode,Firm) values(@p0,@p1)", group, firm);
            // The category name is written as both its code and its description, so the item
            // form's category box can be given the same text the caller passes in.
            Exec("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm) values(@p0,@p0,@p1)", category, firm);
        }

        /// <summary>
        /// Sets the item form's boxes in one Ui.Run call. mrp, cost and rate default to 30, 20 and
        /// 25, which the item tests expect back as the saved MRP, purchase cost and sale rate, with
        /// 21.00 as the landed cost under the GST5 purchase tax.
        /// </summary>
        public static void Fill(ItemMaster im, string description, string group, string category, string mrp = "30", string cost = "20", string rate = "25")
        {
            Ui.Run(() =>
            {
                Ui.Find<Control>(im, "txtDescription").Text = description;
                Ui.Find<Control>(im, "cmbIGroup").Text = group;
                Ui.Find<Control>(im, "cmbICategory").Text = category;
                // UOM and both taxes are fixed at PCS and GST5, the values the item test reads
                // back from the saved rows.
                Ui.Find<Control>(im, "cmbUOM").Text = "PCS";
                Ui.Find<Control>(im, "cmbSTCODE").Text = "GST5";
                Ui.Find<Control>(im, "cmbPurcTax").Text = "GST5";
                // the MRP first: it brings back the costs and rates saved for that MRP, or clears them
                Ui.Find<Control>(im, "txtMRP").Text = mrp;
                Ui.Find<Control>(im, "txtPCost").Text = cost;
                Ui.Find<Control>(im, "txtRate").Text = rate;
            });
        }
    }

    /// <summary>
    /// The item master (through the AdminLogin gate) and the dialogs it opens, the POS information
    /// screen and the series, default and report setting screens.
    /// </summary>
    public class ItemsTests
    {
        /// <summary>
        /// Hands the ITEMS database name to Ui.OwnDatabase once, before any test of this class
        /// runs.
        /// </summary>
        static ItemsTests() { Ui.OwnDatabase("ITEMS"); }


        /// <summary>
        /// The signed-in main window, shared by the tests of this class so that signing in happens
        /// again only after it is disposed.
        /// </summary>
        static Login main;

        static Login Main()
        {
            // Reuses the cached window while it is not disposed, checking IsDisposed through
            // Ui.Run. Otherwise it signs in again, closes every MDI child the sign-in left open
            // and drops the messages so far, so a test's first TakeMessages sees only its own
            // steps.
            if (main != null && Ui.Run(() => !main.IsDisposed))
                return main;
            main = Ui.SignIn();
            Ui.Run(() => { foreach (var c in main.MdiChildren) c.Close(); });
            Ui.TakeMessages();
            return main;
        }

        static void Menu(string text)
        {
            Login m = Main();
            // Only the drop-down items directly under each top-level menu are searched, and the
            // first whose text matches exactly is clicked. First throws when none matches, so a
            // renamed menu entry fails the test here.
            Ui.Run(() => m.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text).PerformClick());
            // Ui.Pump follows each click, before the caller looks for the form the click opened.
            Ui.Pump();
        }

        static ItemMaster OpenItemMaster()
        {
            Menu("Create Item");
            Ui.Run(() =>
            {
                // Create Item first opens the AdminLogin gate, and signing in there as admin is
                // what brings up the item master.
                AdminLogin gate = Ui.OpenForm<AdminLogin>();
                Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                Ui.Find<TextBox>(gate, "txtPassword").Text = "admin";
                Ui.Find<Button>(gate, "button1").PerformClick();
            });
            Ui.Pump(600);
            // The item master is looked up only after the gate's login and the longer pump.
            return Ui.Run(() => Ui.OpenForm<ItemMaster>());
        }

        static string Cs { get { return Ui.ConnectionString; } }

        static DataTable Query(string sql, params object[] args)
        {
            // Reads straight from the database with the program's connection string, binding each
            // argument to @p0, @p1 and so on by position. For example, code and firm fill
            // "Item_Code=@p0 and Firm=@p1".
            var da = new SqlDataAdapter(sql, Cs);
            for (int i = 0; i < args.Length; i++)
                da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i]);
            var dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        static void Exec(string sql, params object[] args) { Ui.Exec(sql, args); }

        /// <summary>
        /// Reads the main window's caption, which carries the firm and the session that the two
        /// methods below parse out.
        /// </summary>
        static string Title() { Login m = Main(); return Ui.Run(() => m.Text); }
        /// <summary>
        /// Takes the shortest text between "-&gt;" and "-@-" and trims it, so a caption holding
        /// "-&gt; MY COMPANY -@-" gives "MY COMPANY". A caption without both markers gives an empty
        /// string.
        /// </summary>
        static string Firm() { return System.Text.RegularExpressions.Regex.Match(Title(), "->(.*?)-@-").Groups[1].Value.Trim(); }
        /// <summary>
        /// Searches the caption from just after the first "--" and returns the first run of digits,
        /// dash and digits whole, dash included. Without "--", IndexOf gives -1 and the whole
        /// caption is searched. The caption is read twice, each time through Main.
        /// </summary>
        static string Session() { return System.Text.RegularExpressions.Regex.Match(Title().Substring(Title().IndexOf("--") + 1), @"(\d+)[-](\d+)").Value; }

        /// <summary>
        /// The tests begin behind the licence: the plan limits an activation writes (AUTO_DBConfig,
        /// encrypted as Registration stores them) are put in for the test and taken out after it.
        /// </summary>
        static IDisposable Activated(int items)
        {
            // One encrypted "1000" fills the customer, bill and other totals, and @p1 (encrypted
            // "TEST") fills both PLANTYPE and DF. Only TOTITEM, bound to @p4, depends on the items
            // argument.
            string e = POS.CLASS.EDLicense.Encrypt("1000");
            Exec("insert into AUTO_DBConfig(TOTITEM,TOTCUST,TOTBILL,TOTAR,TOTAS,TOTDB,PLANTYPE,DF,SESSION,FIRM) values(@p4,@p0,@p0,@p0,@p0,@p0,@p1,@p1,@p2,@p3)", e, POS.CLASS.EDLicense.Encrypt("TEST"), Session(), Firm(), POS.CLASS.EDLicense.Encrypt(items.ToString()));
            // Disposing deletes every AUTO_DBConfig row, not just the one inserted here, so the
            // table is empty again after each using block.
            return new Undo(() => Exec("delete from AUTO_DBConfig"));
        }

        /// <summary>
        /// Runs the given action on each Dispose call, which lets a using block undo what a test
        /// set up.
        /// </summary>
        sealed class Undo : IDisposable
        {
            readonly Action a;
            public Undo(Action a) { this.a = a; }
            public void Dispose() { a(); }
        }

        static void CloseAll()
        {
            // Closes every form but the cached main window and any form whose type is plain Form.
            // The list is copied first because closing a form removes it from
            // Application.OpenForms while that collection is being enumerated, and the messages
            // the closes raise are dropped.
            Ui.Run(() => { foreach (var x in Application.OpenForms.Cast<Form>().Where(x => x != main && x.GetType().Name != "Form").ToList()) x.Close(); });
            Ui.TakeMessages();
        }

        /// <summary>
        /// These three helpers reach a named control through Ui.Find inside a single Ui.Run call.
        /// </summary>
        static void Type(Control f, string box, string text) { Ui.Run(() => { Ui.Find<Control>(f, box).Text = text; }); }
        static void Click(Control f, string button) { Ui.Run(() => Ui.Find<Button>(f, button).PerformClick()); }
        static string Text(Control f, string box) { return Ui.Run(() => Ui.Find<Control>(f, box).Text); }

        /// <summary>
        /// Seeds the item masters for the firm and session parsed from the main window's caption.
        /// </summary>
        static void ItemMasters(string group, string category) { ItemEntry.Masters(Firm(), Session(), group, category); }

        static string Tip(ItemMaster im)
        {
            var tip = Ui.Field<ToolTip>(im, "tooltip");
            // Reads ToolTip's non-public tooltip_window field by reflection and joins that
            // window's text to the tooltip title, giving for example "Empty: Please Enter
            // Description".
            return Ui.Run(() => tip.ToolTipTitle + ": " + ((Control)typeof(ToolTip).GetField("tooltip_window", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tip)).Text);
        }

        [Fact]
        public void ItemMasterCreatesAnItemWithItsRatesAndTax()
        {
            // Drops the first nine digits of the tick count and keeps its fast-changing tail, so
            // the group, category and description are new on each run.
            string u = DateTime.Now.Ticks.ToString().Substring(9);
            ItemMasters("GRP" + u, "CAT" + u);
            using (Activated(1000))
            {
                ItemMaster im = OpenItemMaster();
                // Opening the item master raises no message.
                Assert.Empty(Ui.TakeMessages());
                // The code box already holds the series' next code when the form opens, and it is
                // kept here to find the saved rows.
                string code = Text(im, "txtICode");
                ItemEntry.Fill(im, "SOAP " + u, "GRP" + u, "CAT" + u);
                // the landed purchase cost: cost plus the 5% of the purchase tax
                Assert.Equal("21.00", Text(im, "txtLPCost"));
                Click(im, "btnSave");
                // The save shows exactly this one message.
                Assert.Equal(new[] { "ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL" }, Ui.TakeMessages());
                DataRow item = Query("select * from APOS_Item_Master where Item_Code=@p0 and Firm=@p1", code, Firm()).Rows[0];
                // POS1, MAIN, T-Taxable and Y are not typed by Fill, so they come from the form or
                // the database. The values are compared as objects, so these columns must come
                // back as strings, while Rate is converted and compared as a number.
                Assert.Equal(new object[] { "SOAP " + u, "POS1", "MAIN", "GRP" + u, "CAT" + u, "PCS", "GST5", "T-Taxable", "30", "Y" },
                    new[] { "Description", "POS_Code", "Location", "Item_Group", "Item_Category", "UOM", "Tax", "Tax_Type", "MRP", "Active" }.Select(c => item[c]).ToArray());
                Assert.Equal(25.0, Convert.ToDouble(item["Rate"]));
                // The purchase row keeps the cost as typed ("20") beside the landed cost "21.00".
                DataRow pm = Query("select * from APOS_PurchaseMaster where Item_Code=@p0 and Firm=@p1", code, Firm()).Rows[0];
                Assert.Equal(new object[] { "SOAP " + u, "MAIN", "GST5", "20", "21.00", "30" },
                    new[] { "Item_Description", "Location", "Tax", "Purchase_Cost", "Purchase_CostLP", "MRP" }.Select(c => pm[c]).ToArray());
                // The rate row ties sale rate 25 to MRP 30 for the counter, with the sale tax and
                // the purchase cost beside them.
                DataRow rate = Query("select * from APOS_TempRate where Item_Code=@p0 and Firm=@p1", code, Firm()).Rows[0];
                Assert.Equal(new object[] { "POS1", "MAIN", "30", "25", "GST5", "20" },
                    new[] { "POS_Code", "Location", "MRP", "Rate_F", "Sale_Tax", "Pur_Cost" }.Select(c => rate[c]).ToArray());
                // the form is cleared for the next item, with the next code of the series
                Assert.Equal((int.Parse(code) + 1).ToString(), Text(im, "txtICode"));
                Assert.Equal("", Text(im, "txtDescription"));
                // the saved item's code brings it back when the code box is left
                Ui.Run(() => { Ui.Find<TextBox>(im, "txtICode").Text = code; Ui.Call(im, "txtICode_Leave", im, EventArgs.Empty); });
                Assert.Empty(Ui.TakeMessages());
                Assert.Equal("SOAP " + u, Text(im, "txtDescription"));
                CloseAll();
            }
        }

        [Fact]
        public void ItemMasterRefusesAnIncompleteItemAndOneOverThePlan()
        {
            string u = DateTime.Now.Ticks.ToString().Substring(9);
            ItemMasters("GRP" + u, "CAT" + u);
            // The plan limit is set to the firm's current item count, so any further item is over
            // the plan.
            int count = Query("select Item_Code from APOS_Item_Master where Firm=@p0", Firm()).Rows.Count;
            using (Activated(count))
            {
                ItemMaster im = OpenItemMaster();
                string code = Text(im, "txtICode");
                // Fill with an empty description: the save's refusal comes through the tooltip.
                ItemEntry.Fill(im, "", "GRP" + u, "CAT" + u);
                Click(im, "btnSave");
                Assert.Equal("Empty: Please Enter Description", Tip(im));
                Type(im, "txtDescription", "OIL " + u);
                // A code five past the one offered is refused as ahead of the series.
                Type(im, "txtICode", (int.Parse(code) + 5).ToString());
                Click(im, "btnSave");
                Assert.Equal("Wrong Input: You can't enter Item Code bigger than Current Code", Tip(im));
                // leaving the code box loads the item of that code, here none: the form is cleared
                Type(im, "txtICode", code);
                Ui.Run(() => Ui.Find<Control>(im, "txtDescription").Focus());
                // Fill runs again because loading the unused code cleared the form.
                ItemEntry.Fill(im, "OIL " + u, "GRP" + u, "CAT" + u);
                Click(im, "btnSave");
                // With the description and the code now accepted, the plan limit stops the save,
                // and Single requires it to be the only message taken.
                Assert.Contains("You can't create more than " + count + " Item", Ui.TakeMessages().Single());
                // Checks across all firms that no item with this description was written.
                Assert.Equal(0, Query("select 1 from APOS_Item_Master where Description=@p0", "OIL " + u).Rows.Count);
                CloseAll();
            }
        }

        /// <summary>
        /// Stock > Print Bar Code hands an item saved in the item master, the counter, the number
        /// of labels and the sheet type to the label viewer: one row of the item per label, with
        /// its MRP and rate as the sheet's prices.
        /// </summary>
        [Fact]
        public void PrintBarCodeGivesTheViewerOneRowPerLabel()
        {
            // code is declared outside the using block because it is needed after the licence row
            // is gone.
            string u = DateTime.Now.Ticks.ToString().Substring(9), code;
            ItemMasters("GRP" + u, "CAT" + u);
            using (Activated(1000))
            {
                ItemMaster im = OpenItemMaster();
                code = Text(im, "txtICode");
                ItemEntry.Fill(im, "SOAP " + u, "GRP" + u, "CAT" + u);
                Click(im, "btnSave");
                CloseAll();
            }
            // The label screen is opened after the licence row has been deleted, with only the
            // saved item behind it.
            Menu("Print Bar Code");
            BarCodePrinting f = Ui.Run(() => Ui.OpenForm<BarCodePrinting>());
            var report = Ui.Run(() =>
            {
                Ui.Field<ComboBox>(f, "cmbPOS").Text = "POS1";
                // textBox1 is reached as a field of the form rather than through Ui.Find.
                f.textBox1.Text = code;
                Ui.Field<NumericUpDown>(f, "nudQty").Value = 3;
                Ui.Field<ComboBox>(f, "cmbType").SelectedItem = "L";
                Ui.Field<Button>(f, "btnOk").PerformClick();
                // The viewer's ReportSource is read by reflection to get the report object the
                // screen handed it.
                var viewer = Ui.OpenForm<POS.Report.Print_Barcodes>().Controls.Find("crystalReportViewer1", true).First();
                return viewer.GetType().GetProperty("ReportSource").GetValue(viewer);
            });
            // Reads a non-public instance property of that report object by name; Tables and
            // Parameters are read this way.
            Func<string, object> get = p => report.GetType().GetProperty(p, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(report);
            var rows = ((System.Collections.Generic.List<DataTable>)get("Tables"))[0].Rows.Cast<DataRow>();
            // Three labels give three rows of the same item.
            Assert.Equal(new[] { code, code, code }, rows.Select(r => r["Item_Code"].ToString()));
            var prices = ((System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>)get("Parameters")).ToDictionary(p => p.Key, p => p.Value);
            // TPPRICE is the rate 25 and MRP is the 30 that Fill typed, while CMPNAME is the firm
            // name.
            Assert.Equal(new object[] { "MY COMPANY", "25", "30" }, new[] { "CMPNAME", "TPPRICE", "MRP" }.Select(k => prices[k]));
            Assert.Empty(Ui.TakeMessages());
            CloseAll();
        }

        [Fact]
        public void GroupAndCategoryMadeFromTheItemMasterLandInIt()
        {
            string u = DateTime.Now.Ticks.ToString().Substring(9);
            // No ItemMasters call: the group and the category are made through the item master's
            // own help dialogs.
            using (Activated(1000))
            {
                ItemMaster im = OpenItemMaster();
                // The group help handler is called directly and opens GroupMaster.
                Ui.Run(() => Ui.Call(im, "pbGroupHelp_Click", im, EventArgs.Empty));
                Ui.Pump();
                GroupMaster gm = Ui.Run(() => Ui.OpenForm<GroupMaster>());
                Type(gm, "txtGroup", "GRP" + u);
                Click(gm, "btnSave");
                Assert.Equal(1, Query("select 1 from APOS_Group_Master where GroupCode=@p0 and Firm=@p1", "GRP" + u, Firm()).Rows.Count);
                // The item master's group list, whose items are DataRowViews with a GroupCode
                // column, holds the new group while the form stays open.
                Assert.Contains("GRP" + u, Ui.Run(() => Ui.Find<ComboBox>(im, "cmbIGroup").Items.Cast<DataRowView>().Select(r => r["GroupCode"].ToString()).ToList()));
                Ui.Run(() => Ui.Call(im, "pbCategoryHelp_Click", im, EventArgs.Empty));
                Ui.Pump();
                ItemCategoryMaster cm = Ui.Run(() => Ui.OpenForm<ItemCategoryMaster>());
                // The category code differs from its description, so the check below shows that
                // the item master's box displays the description.
                Type(cm, "txtCode", "C" + u);
                Type(cm, "txtDescription", "CAT" + u);
                Type(cm, "txtHSN", "3401");
                Click(cm, "btnSave");
                Assert.Empty(Ui.TakeMessages());
                // the category is picked in the item master, which brings its HSN along
                Assert.Equal("CAT" + u, Text(im, "cmbICategory"));
                Assert.Equal("3401", Text(im, "txtHSN"));
                CloseAll();
            }
        }

        [Fact]
        public void PointOfSaleInformationCreatesACounterWithItsSeries()
        {
            // Turns on Create Multiple POS for this machine, inserting the switch only when no
            // active one exists, so repeated runs add nothing.
            Exec("if not exists(select 1 from APOS_Attributes where Attributes='Create Multiple POS' and Machine_Name=@p0 and Active='True')"
                + " insert into APOS_Attributes(Attributes,Machine_Name,Active,Firm) values('Create Multiple POS',@p0,'True',@p1)", Environment.MachineName, Firm());
            // Substring(11) keeps a shorter tick tail than the item names use, so the counter code
            // stays short.
            string pos = "C" + DateTime.Now.Ticks.ToString().Substring(11);
            Menu("Create POS");
            PointofSaleInformation f = Ui.Run(() => Ui.OpenForm<PointofSaleInformation>());
            Assert.Empty(Ui.TakeMessages());
            Ui.Run(() =>
            {
                Ui.Find<Control>(f, "cmbPOSCode").Text = pos;
                Ui.Find<Control>(f, "txtDescription").Text = "COUNTER " + pos;
                var type = Ui.Find<ComboBox>(f, "cmbType");
                // The first counter type in the list is taken.
                type.SelectedIndex = 0;
                Ui.Find<Button>(f, "btnOk").PerformClick();
            });
            Assert.Equal(new[] { "POS Created Successfully" }, Ui.TakeMessages());
            DataRow r = Query("select * from APOS_SaleInfo where POS_Code=@p0 and Firm=@p1", pos, Firm()).Rows[0];
            Assert.Equal("COUNTER " + pos, r["POS_Description"]);
            // The test does not type "001"; it comes from the screen or the database.
            Assert.Equal("001", r["Company_Code"]);
            // Creating the counter writes eight series rows for it, each starting at reference
            // 000001.
            Assert.Equal(8, Query("select 1 from APOS_Transaction_Type where Transaction_Location=@p0 and Reference_No='000001'", pos).Rows.Count);
            // The screen's counter grid lists the new code in its first column.
            Assert.Contains(pos, Ui.Run(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + "").ToList()));
            CloseAll();
            // the new counter has no location: other screens that take the first counter must not get it
            Exec("delete from APOS_SaleInfo where POS_Code=@p0; delete from APOS_Transaction_Type where Transaction_Location=@p0", pos);
        }

        [Fact]
        public void RefNoSetupSavesASeriesForACounter()
        {
            // The location is a new name, so the row read back is the one this save wrote.
            string loc = "S" + DateTime.Now.Ticks.ToString().Substring(11);
            Menu("Create Series");
            RefNoSetup f = Ui.Run(() => Ui.OpenForm<RefNoSetup>());
            Assert.Empty(Ui.TakeMessages());
            Ui.Run(() =>
            {
                // "R Receipt" becomes type R, description Receipt and prefix R in the saved row.
                Ui.Find<ComboBox>(f, "cmbTType").Text = "R Receipt";
                Ui.Find<Control>(f, "cmbLocation").Text = loc;
                Ui.Find<Control>(f, "cmbCodeType").Text = "1- By Reference no.";
                Ui.Find<Control>(f, "txtCode").Text = "00050";
                Ui.Find<Button>(f, "btnSave").PerformClick();
            });
            Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
            DataRow r = Query("select * from APOS_Transaction_Type where Transaction_Location=@p0", loc).Rows[0];
            // The reference keeps its leading zeros as text, LTrnType is saved as Ssn, and the
            // session is the one parsed from the caption.
            Assert.Equal(new object[] { "R", "Receipt", "00050", "R", "Ssn", Session() },
                new[] { "Transaction_Type", "Transaction_Description", "Reference_No", "Prefix", "LTrnType", "Session" }.Select(c => r[c]).ToArray());
            // The series grid shows the location in its fifth column (index 4).
            Assert.Contains(loc, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvTranType").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[4].Value + "").ToList()));
            CloseAll();
        }

        [Fact]
        public void ItemCodeHelpListsCodesWithoutANumberTail()
        {
            // Maps each digit of the tick tail to a letter, 0 to A up to 9 to J, so "305" becomes
            // "DAF". The codes then hold no digit except the 1L tail on the oil code.
            string u = new string(DateTime.Now.Ticks.ToString().Substring(9).Select(c => (char)('A' + c - '0')).ToArray());
            string[] codes = { "SOAP" + u, "OIL" + u + "1L" };
            foreach (string c in codes)
                Exec("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Firm,Active) values(@p0,@p0,'POS1',@p1,'Y')", c, Firm());
            using (Activated(1000))
            {
                ItemMaster im = OpenItemMaster();
                // Calls the item help handler directly; the list it opens is a ListofUser form
                // whose first grid column holds the codes.
                Ui.Run(() => Ui.Call(im, "pbItemHelp_Click", im, EventArgs.Empty));
                Ui.Pump();
                var listed = Ui.Run(() => Ui.Find<DataGridView>(Ui.OpenForm<ListofUser>(), "dgvHELP").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "").ToList());
                Assert.Empty(Ui.TakeMessages());
                Assert.Contains(codes[0], listed);
                Assert.Contains(codes[1], listed);
                CloseAll();
            }
            // Deletes the two items so that later item counts, such as the plan test's, do not
            // include them.
            Exec("delete from APOS_Item_Master where Item_Code in (@p0,@p1)", codes[0], codes[1]);
        }

        [Fact]
        public void DefaultSettingsSavesATitleOnce()
        {
            string title = "T" + DateTime.Now.Ticks.ToString().Substring(11);
            Menu("Default Settings");
            Default f = Ui.Run(() => Ui.OpenForm<Default>());
            Assert.Empty(Ui.TakeMessages());
            // The same title is saved twice, and the tab is selected on each pass before the title
            // box is set.
            for (int i = 0; i < 2; i++)
                Ui.Run(() =>
                {
                    var tabs = Ui.Find<TabControl>(f, "tabControl1");
                    tabs.SelectedTab = Ui.Field<TabPage>(f, "tbTitleSetup");
                    Ui.Find<Control>(f, "cmbTitle").Text = title;
                    Ui.Find<Button>(f, "btnSave").PerformClick();
                });
            // The first save writes the title, and the second is refused as a duplicate.
            Assert.Equal(new[] { "Title Saved Successfully", "Title Already Exist" }, Ui.TakeMessages());
            Assert.Equal(1, Query("select 1 from APOS_Title where Title=@p0", title).Rows.Count);
            CloseAll();
        }

        [Fact]
        public void ReportSetupSavesTheCheckedDetails()
        {
            Menu("Report Setup");
            ReportSetup f = Ui.Run(() => Ui.OpenForm<ReportSetup>());
            Assert.Empty(Ui.TakeMessages());
            string first = Ui.Run(() =>
            {
                var list = Ui.Find<CheckedListBox>(f, "checkedListBox1");
                // Flips the first entry's check, so the save always changes it whatever state it
                // was loaded in.
                bool was = list.GetItemChecked(0);
                list.SetItemChecked(0, !was);
                Ui.Find<Button>(f, "btnOk").PerformClick();
                // Returns the entry text and its new state as "name=True" or "name=False", the
                // text that bool.ToString gives.
                return list.Items[0] + "=" + !was;
            });
            Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
            string[] kv = first.Split('=');
            // Active is compared as text with "True" or "False".
            Assert.Equal(kv[1], Query("select Active from AUTO_ReportSetup where Attributes=@p0", kv[0]).Rows[0][0]);
            CloseAll();
        }
    }
}
