using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// A new shop bills from the start: a database made from db/ with this machine's LOCAL_DB rows as
    /// start.sh writes them, and nothing else but the plan row an activation writes.
    /// </summary>
    public class NewShopTests
    {
        static NewShopTests() { Ui.OwnDatabase("NEWSHOP"); }

        /// <summary>This class's main window: others left open by other classes are on their databases.</summary>
        static Login main;

        static object Scalar(string sql, params object[] args)
        {
            using (var con = new SqlConnection(Ui.ConnectionString))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < args.Length; i += 2) cmd.Parameters.AddWithValue((string)args[i], args[i + 1]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        static void Menu(string text)
        {
            Ui.Run(() => main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text).PerformClick());
            Ui.Pump();
        }

        /// <summary>
        /// A menu entry behind the supervisor gate; the screen it opens in this main window (the
        /// program opens one of a kind, so one left open by another class is closed first).
        /// </summary>
        static T Gate<T>(string menu) where T : Form
        {
            Ui.Run(() => { foreach (var f in Application.OpenForms.OfType<T>().ToList()) f.Close(); });
            Menu(menu);
            Ui.Run(() =>
            {
                var gate = main.MdiChildren.OfType<AdminLogin>().Last();
                Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                Ui.Find<TextBox>(gate, "txtPassword").Text = "admin";
                Ui.Find<Button>(gate, "button1").PerformClick();
            });
            Ui.Pump(800);
            return Ui.Run(() => main.MdiChildren.OfType<T>().Last());
        }

        static void Set(Control f, string control, string text) { Ui.Run(() => Ui.Find<Control>(f, control).Text = text); }
        static void Click(Control f, string button) { Ui.Run(() => Ui.Find<Button>(f, button).PerformClick()); }

        /// <summary>
        /// Create POS makes the first counter; Create / Alter Query gives it its series (Series) and
        /// the firm its item codes (Reference No for the location); the item master offers the
        /// seeded GST structures and saves an item at GST5 for 105.00; a bill of two lines of it
        /// (2 x 105, and 1 x 105 less 10%) is saved with the tax taken out of the price: 304.50, of
        /// which 290.00 taxable and 14.50 GST, half SGST and half CGST.
        /// </summary>
        [Fact]
        public void NewCounterBillsAnItemWithItsGst()
        {
            main = Ui.SignIn();
            Ui.Run(() => { foreach (var c in main.MdiChildren) c.Close(); });
            string session = System.Text.RegularExpressions.Regex.Match(Ui.Run(() => main.Text.Substring(main.Text.IndexOf("--") + 1)), @"(\d+)[-](\d+)").Value;
            // the plan limits an activation writes (AUTO_DBConfig, encrypted as Registration stores them)
            string plan = POS.CLASS.EDLicense.Encrypt("1000");
            Scalar("insert into AUTO_DBConfig(TOTITEM,TOTCUST,TOTBILL,TOTAR,TOTAS,TOTDB,PLANTYPE,DF,SESSION,FIRM) values(@e,@e,@e,@e,@e,@e,@t,@t,@s,'MY COMPANY')",
                "@e", plan, "@t", POS.CLASS.EDLicense.Encrypt("TEST"), "@s", session);
            Ui.TakeMessages();

            Menu("Create POS");
            Ui.Run(() =>
            {
                var f = main.MdiChildren.OfType<PointofSaleInformation>().Last();
                Ui.Find<Control>(f, "cmbPOSCode").Text = "POS1";
                Ui.Find<Control>(f, "txtDescription").Text = "COUNTER 1";
                Ui.Find<ComboBox>(f, "cmbType").SelectedIndex = 0;
                Ui.Find<ComboBox>(f, "cmbDSMode").SelectedIndex = 0;
                Ui.Find<ComboBox>(f, "cmbBType").Text = "THERMAL3";
                Ui.Find<Button>(f, "btnOk").PerformClick();
                f.Close();
            });
            Menu("Create / Alter Query");
            Ui.Run(() =>
            {
                var q = main.OwnedForms.OfType<CREATEALTERQUERY>().Last();
                Ui.Find<Button>(q, "btnSERIES").PerformClick();
                Ui.Find<RadioButton>(q, "rbtnLOCATION").Checked = true;
                Ui.Find<Button>(q, "btnREFERENCENO").PerformClick();
                q.Close();
            });
            Assert.Equal(new[] { "POS Created Successfully", "CA QUERY FINISHED SUCCESSFULLY", "CA QUERY FINISHED SUCCESSFULLY" }, Ui.TakeMessages());

            var im = Gate<ItemMaster>("Create Item");
            Ui.Run(() => Ui.Call(im, "pbGroupHelp_Click", im, EventArgs.Empty));
            Ui.Pump();
            var gm = Ui.Run(() => Ui.OpenForm<GroupMaster>());
            Set(gm, "txtGroup", "GENERAL");
            Click(gm, "btnSave");
            Ui.Run(() => Ui.Call(im, "pbCategoryHelp_Click", im, EventArgs.Empty));
            Ui.Pump();
            var cm = Ui.Run(() => Ui.OpenForm<ItemCategoryMaster>());
            Set(cm, "txtCode", "C1");
            Set(cm, "txtDescription", "SOAPS");
            Set(cm, "txtHSN", "3401");
            Click(cm, "btnSave");
            string code = Ui.Run(() => Ui.Find<Control>(im, "txtICode").Text);
            Assert.Equal(new[] { "GST12", "GST18", "GST28", "GST5", "IGST12", "IGST18", "IGST28", "IGST5", "NT" },
                Ui.Run(() => Ui.Find<ComboBox>(im, "cmbSTCODE").Items.Cast<System.Data.DataRowView>().Select(r => r[0].ToString()).ToArray()));
            ItemEntry.Fill(im, "SOAP", "GENERAL", "SOAPS", "105", "80", "105");
            Click(im, "btnSave");
            Assert.Equal(new[] { "ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL" }, Ui.TakeMessages());
            Ui.Run(() => im.Close());

            var pos = Gate<POSBilling>("Sale of Goods");
            foreach (var line in new[] { new { qty = 2m, disc = "0" }, new { qty = 1m, disc = "10" } })
            {
                Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCode").Text = code; Ui.Call(pos, "txtCode_Leave", pos, EventArgs.Empty); });
                Ui.Run(() =>
                {
                    Ui.Find<NumericUpDown>(pos, "numericUpDown1").Value = line.qty;
                    Ui.Find<TextBox>(pos, "txtDisc").Text = line.disc;
                    Ui.Find<Button>(pos, "btnADDITEM").PerformClick();
                });
            }
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            Assert.Equal("B000001", billNo);
            Ui.Run(() =>
            {
                Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9));
                pos.Activate();
                var mode = Ui.Find<ComboBox>(pos, "cmbSMode");
                mode.Focus();
                mode.Text = "CASH";
                Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.H));
                Ui.Find<TextBox>(pos, "txtTAmt").Text = "305";
                Ui.Find<Button>(pos, "btnSaveBill").PerformClick();
            });
            Ui.Pump();
            Assert.Empty(Ui.TakeMessages());
            string bill = "from APOS_BillPrint where Bill_No=@b and POS_Code='POS1' and Session=@s";
            Assert.Equal(new[] { 304.5, 290.0, 14.5 }, new[] { "Amount", "Taxable_Amt", "VAT" }.Select(c => Convert.ToDouble(Scalar("select " + c + " " + bill, "@b", billNo, "@s", session))).ToArray());
            string lines = "from APOS_Billing where Bill_No=@b and POS_Code='POS1' and Session=@s and Tax_Code='GST5'";
            Assert.Equal(new[] { 7.25, 7.25 }, new[] { "VT_Value", "ST_Value" }.Select(c => Convert.ToDouble(Scalar("select sum(" + c + ") " + lines, "@b", billNo, "@s", session))).ToArray());
            Assert.Equal("B000002", Scalar("select Current_No from APOS_Series_Master where OrderBill='B-Bill' and POS_Code='POS1'"));
            Ui.Run(() => main.Close());
        }
    }
}
