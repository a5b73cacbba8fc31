/*
 * Checks the setting screens, the discount master and the state and settlement-head print screens
 * against the MASTERS database. Each test seeds its rows through Query and signs in afresh. It
 * opens a screen from a second-level menu item, going through the ADMINSUPERLOGIN gate for the
 * discount master, and drives controls found by name inside Ui.Run. It then compares the messages
 * taken and the rows read back, and closes the main window at the end. Unique gives seeded codes a
 * tick-count tail so reruns do not collide.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Settings and masters: the item master (through the AdminLogin gate) and its dialogs, the
    /// discount master (through ADMINSUPERLOGIN), the setting screens and the two print screens.
    /// </summary>
    public class MastersTests
    {
        /// <summary>
        /// Hands the MASTERS database name to Ui.OwnDatabase before any test of this class runs.
        /// </summary>
        static MastersTests() { Ui.OwnDatabase("MASTERS"); }

        static Login SignIn()
        {
            // Signs in for each test, closes only the CurrentDate children the sign-in opened, and
            // drops the messages so far.
            Login main = Ui.SignIn();
            Ui.Run(() => { foreach (var c in main.MdiChildren.OfType<CurrentDate>().ToList()) c.Close(); });
            Ui.TakeMessages();
            return main;
        }

        static void Menu(Login main, string text)
        {
            // Searches only the drop-down items under each top-level menu and clicks the first
            // whose text matches; First throws when none does.
            Ui.Run(() => main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .First(i => i.Text == text).PerformClick());
            Ui.Pump();
        }

        static void Gate(Login main, string menu, string gateType)
        {
            Menu(main, menu);
            Ui.Run(() =>
            {
                // Takes the last open form with the gate's type name, which is the one the menu
                // click just opened.
                Form gate = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == gateType);
                Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                Ui.Find<TextBox>(gate, "txtPassword").Text = "admin";
                // The gates name their login button differently: button1 on AdminLogin, btnLogin
                // on any other gate type.
                Ui.Find<Button>(gate, gateType == "AdminLogin" ? "button1" : "btnLogin").PerformClick();
            });
            Ui.Pump(600);
        }

        static DataTable Query(string sql, params object[] args)
        {
            var cs = Ui.ConnectionString;
            using (var da = new SqlDataAdapter(sql, cs))
            {
                for (int i = 0; i < args.Length; i++)
                    da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i]);
                var dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Fills Discount Master's header for an Item scheme: counter, code, description, Active,
        /// and Fixed or Open mode. Call on the UI thread.
        /// </summary>
        static void ItemScheme(DiscountMaster dm, string pos, string code, bool open)
        {
            Ui.Find<ComboBox>(dm, "cmbPCode").Text = pos;
            Ui.Find<ComboBox>(dm, "cmbDisc").Text = code;
            Ui.Find<TextBox>(dm, "txtDescription").Text = "TEN OFF";
            Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
            Ui.Find<RadioButton>(dm, "radioButton12").Checked = true;
            Ui.Find<RadioButton>(dm, open ? "rbtnOpen" : "rbtnFixed").Checked = true;
        }

        static string Unique(string prefix)
        {
            // Appends the tick count without its first ten digits, so codes made in different runs
            // differ.
            return prefix + DateTime.Now.Ticks.ToString().Substring(10);
        }

        static DataTable ViewerData(Form f)
        {
            // The viewer's data is read from the first DataGridView inside it, and its DataSource
            // is cast to a DataTable.
            return Ui.Run(() => (DataTable)Ui.Find<Control>(f, "crystalReportViewer1").Controls.OfType<DataGridView>().First().DataSource);
        }

        [Fact]
        public void StatesAndSettlementHeadsArePrinted()
        {
            string state = Unique("ST");
            // The state name is unique, so the viewer row the test looks for can only be this one.
            Query("insert into AUTO_State(Country,State,StateCode) values('India',@p0,'99')", state);
            Login main = SignIn();
            // Both print screens are opened from the menu before either form is looked up.
            Menu(main, "States");
            Menu(main, "Settlement Heads");
            Assert.Empty(Ui.TakeMessages());
            StateForm sf = Ui.Run(() => Ui.OpenForm<StateForm>());
            Assert.Contains(ViewerData(sf).Rows.Cast<DataRow>(), r => (string)r["State"] == state);
            // The viewer's first TextBox names the report shown, and it must contain StateReport.
            Assert.Contains("StateReport", Ui.Run(() => sf.Controls.Find("crystalReportViewer1", true)[0].Controls.OfType<TextBox>().First().Text));
            SettlementRForm rf = Ui.Run(() => Ui.OpenForm<SettlementRForm>());
            // CASH is not seeded here, so the settlement heads must already hold it.
            Assert.Contains(ViewerData(rf).Rows.Cast<DataRow>(), r => (string)r["Settlement_Code"] == "CASH");
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void DiscountMasterSavesScheme()
        {
            string pos = Unique("P");
            // A fresh counter for MY COMPANY, so the discount code is new for it.
            Query("insert into APOS_SaleInfo(POS_Code,POS_Description,POS_Type,Firm) values(@p0,@p0,'T - Self Service','MY COMPANY')", pos);
            Login main = SignIn();
            Gate(main, "Discount Master", "ADMINSUPERLOGIN");
            DiscountMaster dm = Ui.Run(() => Ui.OpenForm<DiscountMaster>());
            string code = Unique("D");
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(dm, "cmbPCode").Text = pos;
                // Saving with only the counter chosen is refused with the prompt for a discount
                // code, the first message expected.
                Ui.Find<Button>(dm, "btnSave").PerformClick();
                Ui.Find<ComboBox>(dm, "cmbDisc").Text = code;
                Ui.Find<TextBox>(dm, "txtDescription").Text = "TEN OFF";
                Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
                Ui.Find<RadioButton>(dm, "rbtnFixed").Checked = true;
                Ui.Find<Button>(dm, "btnSave").PerformClick();
            });
            Ui.Pump();
            Assert.Equal(new[] { "PLEASE CHOOSE/ENTER DISCOUNT CODE", "Discount Code Created Successfully" }, Ui.TakeMessages());
            // The created scheme is recorded by code and counter, with Active stored as the word
            // Active.
            DataTable t = Query("select * from AUTO_CHECKDISC where DiscCode=@p0 and POS_Code=@p1", code, pos);
            Assert.Equal("Active", t.Rows[0]["Active"]);
            // Saved again on the counter's group, Auto in Open mode: the group's line is written.
            string grp = Unique("G");
            Query("insert into APOS_Group_Master(GroupCode,POS_Code,Firm) values(@p0,@p1,'MY COMPANY')", grp, pos);
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(dm, "cmbDisc").Text = code;
                Ui.Find<TextBox>(dm, "txtDescription").Text = "TEN OFF";
                Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
                Ui.Find<RadioButton>(dm, "rbtnOpen").Checked = true;
                // Open mode takes a range, here 0 to 50, and the discount 10 goes in the second
                // column (index 1) of the first grid row.
                Ui.Find<TextBox>(dm, "txtFrom").Text = "0";
                Ui.Find<TextBox>(dm, "txtTo").Text = "50";
                Ui.Find<RadioButton>(dm, "radioButton10").Checked = true;
                Ui.Find<DataGridView>(dm, "dgvDISCOUNT").Rows[0].Cells[1].Value = "10";
                Ui.Find<Button>(dm, "btnSave").PerformClick();
            });
            Ui.Pump();
            Assert.Equal(new[] { "Discount Code Created Successfully" }, Ui.TakeMessages());
            // The group's line is keyed by the scheme code, the counter, and the group code in
            // Code.
            Assert.Equal("10", Query("select Discount from APOS_Discount_Master where Discount_Code=@p0 and POS_Code=@p1 and Code=@p2", code, pos, grp).Rows[0][0].ToString());
            Ui.Run(() => { dm.Close(); main.Close(); });
        }

        /// <summary>
        /// An item scheme saved Fixed, then saved again in Open mode with the range left empty:
        /// only the range hint shows and the saved scheme stays as it was.
        /// </summary>
        [Fact]
        public void DiscountMasterKeepsSchemeWhenOpenRangeIsEmpty()
        {
            string pos = Unique("P"), item = Unique("I"), code = Unique("D");
            Query("insert into APOS_SaleInfo(POS_Code,POS_Description,POS_Type,Firm) values(@p0,@p0,'T - Self Service','MY COMPANY')", pos);
            // This is the only item on the counter, so the first grid row is this item and the
            // saved line's Code is its code.
            Query("insert into APOS_Item_Master(Item_Code,POS_Code,Firm,Description,Rate) values(@p0,@p1,'MY COMPANY','ITEM',50)", item, pos);
            Login main = SignIn();
            Gate(main, "Discount Master", "ADMINSUPERLOGIN");
            DiscountMaster dm = Ui.Run(() => Ui.OpenForm<DiscountMaster>());
            // The first pass saves Fixed; the second repeats the save in Open mode with txtFrom
            // and txtTo untouched.
            foreach (bool open in new[] { false, true })
            {
                Ui.Run(() =>
                {
                    ItemScheme(dm, pos, code, open);
                    // For an item scheme the discount goes in the fourth column (index 3).
                    Ui.Find<DataGridView>(dm, "dgvDISCOUNT").Rows[0].Cells[3].Value = "10";
                    Ui.Find<Button>(dm, "btnSave").PerformClick();
                });
                Ui.Pump();
                // The Open save shows no message, and the discount read back is still 10 after
                // both passes.
                Assert.Equal(open ? new string[0] : new[] { "Discount Code Created Successfully" }, Ui.TakeMessages());
                Assert.Equal("10", Query("select Discount from APOS_Discount_Master where Discount_Code=@p0 and POS_Code=@p1 and Code=@p2", code, pos, item).Rows[0][0].ToString());
            }
            Ui.Run(() => { dm.Close(); main.Close(); });
        }

        /// <summary>
        /// An item scheme saved for one category's item: with the code picked again, Auto or
        /// Manual, the other category lists its own item for entry.
        /// </summary>
        [Fact]
        public void DiscountMasterListsCategoryItemsOutsideTheSavedScheme()
        {
            string pos = Unique("P"), a = Unique("I"), b = Unique("I"), ca = Unique("C"), cb = Unique("C"), code = Unique("D");
            Query("insert into APOS_SaleInfo(POS_Code,POS_Description,POS_Type,Firm) values(@p0,@p0,'T - Self Service','MY COMPANY')", pos);
            // Each category gets one item on the counter, so picking category cb can list only
            // item b.
            foreach (var ic in new[] { new[] { a, ca }, new[] { b, cb } })
            {
                Query("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm) values(@p0,@p0,'MY COMPANY')", ic[1]);
                Query("insert into APOS_Item_Master(Item_Code,POS_Code,Firm,Description,Rate,Item_Category) values(@p0,@p1,'MY COMPANY','ITEM',50,@p2)", ic[0], pos, ic[1]);
            }
            Login main = SignIn();
            Gate(main, "Discount Master", "ADMINSUPERLOGIN");
            DiscountMaster dm = Ui.Run(() => Ui.OpenForm<DiscountMaster>());
            Ui.Run(() =>
            {
                ItemScheme(dm, pos, code, false);
                Ui.Find<ComboBox>(dm, "cmbCat").Text = ca;
                Ui.Find<DataGridView>(dm, "dgvDISCOUNT").Rows[0].Cells[3].Value = "10";
                Ui.Find<Button>(dm, "btnSave").PerformClick();
            });
            Ui.Pump();
            Assert.Equal(new[] { "Discount Code Created Successfully" }, Ui.TakeMessages());
            // Both radioButton14 and radioButton13 are tried with the same saved code, covering
            // the Auto and Manual choices the summary names.
            foreach (string mode in new[] { "radioButton14", "radioButton13" })
            {
                var shown = Ui.Run(() =>
                {
                    Ui.Find<ComboBox>(dm, "cmbDisc").Text = code;
                    Ui.Find<RadioButton>(dm, mode).Checked = true;
                    Ui.Find<RadioButton>(dm, "radioButton12").Checked = true;
                    Ui.Find<ComboBox>(dm, "cmbCat").Text = cb;
                    return Ui.Find<DataGridView>(dm, "dgvDISCOUNT").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                });
                Assert.Equal(new[] { b }, shown);
                // The code box is cleared between passes, so the next pass picks the code afresh.
                Ui.Run(() => Ui.Find<ComboBox>(dm, "cmbDisc").Text = "");
            }
            Assert.Empty(Ui.TakeMessages());
            Ui.Run(() => { dm.Close(); main.Close(); });
        }

        [Fact]
        public void AttributesSwitchesAreSavedForThisMachine()
        {
            Login main = SignIn();
            Menu(main, "Attributes");
            Attributes at = Ui.Run(() => Ui.OpenForm<Attributes>());
            Ui.Run(() =>
            {
                var list = Ui.Find<CheckedListBox>(at, "checkedListBox1");
                // The Create Multiple POS entry is found by its text, wherever it sits in the
                // list.
                list.SetItemChecked(list.Items.IndexOf("Create Multiple POS"), true);
                Ui.Find<Button>(at, "btnApply").PerformClick();
            });
            // Contains only requires this message to be among those taken.
            Assert.Contains("Record Saved Successfully", Ui.TakeMessages());
            // The switch is stored per machine and firm, with Active as the text True.
            Assert.Equal("True", Query("select Active from APOS_Attributes where Attributes='Create Multiple POS' and Machine_Name=@p0 and Firm='MY COMPANY'", Environment.MachineName).Rows[0][0]);
            Ui.Run(() => main.Close());
        }
    }
}
