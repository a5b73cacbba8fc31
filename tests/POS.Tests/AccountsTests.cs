using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

namespace POS.Tests
{
    public class AccountsTests
    {
        readonly ITestOutputHelper output;
        public AccountsTests(ITestOutputHelper o) { output = o; }

        static Login main;
        static System.Collections.Generic.List<string> log = new System.Collections.Generic.List<string>();

        /// <summary>Signs in as admin and picks the first firm once; the screens read firm, session and date from the title.</summary>
        static Login Main()
        {
            // The program is written for a dd/MM/yyyy regional setting; UI steps run with the culture of the caller.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            if (main != null && Ui.Run(() => !main.IsDisposed))
                return main;
            Ui.TakeMessages();
            string ini = @"C:\ZENTETRA\SETTING.ini";
            if (!File.ReadAllText(ini).Contains("MOBNOLEN"))
                File.AppendAllText(ini, "MOBNOLEN=10\n");
            // ... and so does the UI thread's own message loop (a timer tick runs outside any caller's context).
            Ui.Run(() => { var t = new System.Windows.Forms.Timer { Interval = 1 }; t.Tick += (s, e) => { t.Stop(); Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }; t.Start(); });
            Ui.Pump();
            main = Ui.Run(() => { var f = new Login(); f.Show(); return f; });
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
                CHOOSEFIRM choose = Ui.OpenForm<CHOOSEFIRM>();
                var grid = Ui.Find<DataGridView>(choose, "dgvFirm");
                grid.Rows[0].Cells[0].Selected = true;
                grid.Rows[0].Cells[1].Selected = true;
                Ui.Call(choose, "dgvFirm_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
            Ui.Pump();
            Ui.Run(() => { foreach (var c in main.MdiChildren) c.Close(); });
            Ui.TakeMessages();
            return main;
        }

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
            var con = new SqlConnection("Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQL_PORT") ?? "14333") + ";Initial Catalog=" + Ui.Db + ";User ID=" + Ui.User + ";Password=" + Ui.Password);
            var da = new SqlDataAdapter(sql, con);
            for (int i = 0; i < args.Length; i++)
                da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i]);
            var dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        static string Title() { Login m = Main(); return Ui.Run(() => m.Text); }
        static string Firm() { return System.Text.RegularExpressions.Regex.Match(Title(), "->(.*?)-@-").Groups[1].Value.Trim(); }
        static string Session() { return System.Text.RegularExpressions.Regex.Match(Title().Substring(Title().IndexOf("--") + 1), @"(\d+)[-](\d+)").Value; }

        static void Exec(string sql, params object[] args)
        {
            using (var con = new SqlConnection("Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQL_PORT") ?? "14333") + ";Initial Catalog=" + Ui.Db + ";User ID=" + Ui.User + ";Password=" + Ui.Password))
            {
                var cmd = new SqlCommand(sql, con);
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The tests begin behind the licence: the plan limits an activation writes (AUTO_DBConfig,
        /// encrypted as Registration stores them) are put in for the test and taken out after it.
        /// </summary>
        static IDisposable Activated()
        {
            Main();
            string e = POS.CLASS.EDLicense.Encrypt("1000");
            Exec("insert into AUTO_DBConfig(TOTITEM,TOTCUST,TOTBILL,TOTAR,TOTAS,TOTDB,PLANTYPE,DF,SESSION,FIRM) values(@p0,@p0,@p0,@p0,@p0,@p0,@p1,@p1,@p2,@p3)", e, POS.CLASS.EDLicense.Encrypt("TEST"), Session(), Firm());
            return new Undo(() => Exec("delete from AUTO_DBConfig"));
        }

        /// <summary>A reference-number series as the Ref. No. setup screen writes it.</summary>
        static void Series(string description, string location, string prefix)
        {
            Exec("if not exists(select 1 from APOS_Transaction_Type where Transaction_Description=@p0 and Transaction_Location=@p1 and Firm=@p4)"
                + " insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm) values(@p0,@p0,'Ssn','00001',@p1,@p2,1,@p3,@p4)",
                description, location, prefix, Session(), Firm());
        }

        sealed class Undo : IDisposable
        {
            readonly Action a;
            public Undo(Action a) { this.a = a; }
            public void Dispose() { a(); }
        }

        static void CloseAll()
        {
            Ui.Run(() => { foreach (var x in Application.OpenForms.Cast<Form>().Where(x => x != main && x.GetType().Name != "Form").ToList()) x.Close(); });
            Ui.TakeMessages();
        }

        [Fact]
        public void CustomerProfileSavesACustomerBillingCanUse()
        {
            Series("Customer Code", "", "C");
            using (Activated())
            {
                CustomerProfile f = Menu<CustomerProfile>("Create Customer");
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
                DataTable c = Query("select Cust_Code,Cust_Status,AD from APOS_Customer where Cust_Name='ASHA RAO' and Cust_MobileNo='9876500011'");
                Assert.Equal(1, c.Rows.Count);
                Assert.Equal("Active", c.Rows[0]["Cust_Status"]);
                Assert.Equal(150m, Convert.ToDecimal(Query("select OpnBal from APOS_SCOpnBal where OpnType='Customer' and OpnSCCode=@p0", c.Rows[0]["Cust_Code"]).Rows[0][0]));
                Assert.Equal(code, c.Rows[0]["Cust_Code"]);
                // the series moved on for the next customer
                Assert.NotEqual(code, Ui.Run(() => Ui.Find<ComboBox>(f, "cmbCustCode").Text));
                CloseAll();
            }
        }

        [Fact]
        public void Probe()
        {
            Main();
            output.WriteLine(Ui.Run(() => CultureInfo.CurrentCulture.Name + Thread.CurrentThread.ManagedThreadId));
            AppDomain.CurrentDomain.FirstChanceException += (s, e) => { lock (log) log.Add(e.Exception.GetType().Name + ": " + e.Exception.Message + "\n" + Environment.StackTrace.Split('\n').Skip(3).Take(6).Aggregate((a, b) => a + "\n" + b)); };
            foreach (var t in new[] { "Create Customer", "Customer Level Master", "Add Card", "Update Card", "Use Point Discount", "Customer Balance", "Supplier Balance", "AR Settlement", "Employee Payment / Commission", "Employee Attendance" })
            {
                Form f = Menu<Form>(t);
                output.WriteLine(t + " -> " + Ui.Run(() => string.Join(",", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name))) + " | " + string.Join(" / ", Ui.TakeMessages()));
                lock (log) { foreach (var l in log) output.WriteLine("   " + l); log.Clear(); }
                Ui.Run(() => { foreach (var x in Application.OpenForms.Cast<Form>().Where(x => x != main && x.GetType().Name != "Form").ToList()) x.Close(); });
            }
        }
    }
}
