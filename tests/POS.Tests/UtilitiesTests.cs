using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Utilities: the Google Drive backup list and the bill range PDF export, opened from the main
    /// window's menu as a signed-in user does.
    /// </summary>
    public class UtilitiesTests
    {
        static UtilitiesTests() { Ui.OwnDatabase("UTILITIES"); }

        static Login main;
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "util-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        /// <summary>Signs in once, picks the first firm and session, and returns the main window.</summary>
        static Login Main()
        {
            if (main != null && Ui.Run(() => !main.IsDisposed))
                return main;
            Directory.CreateDirectory(Dir);
            main = Ui.SignIn();
            Ui.TakeMessages();
            return main;
        }

        /// <summary>Clicks an entry of the main window's menus by its text and returns the form it opened.</summary>
        static T Open<T>(string menu) where T : Form
        {
            Login m = Main();
            Ui.Run(() => m.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == menu).PerformClick());
            Ui.Pump();
            return Ui.Run(() => Ui.OpenForm<T>());
        }

        static string Title() { Login m = Main(); return Ui.Run(() => m.Text); }
        static string Session() { return System.Text.RegularExpressions.Regex.Match(Title().Substring(Title().IndexOf("--") + 1), @"(\d+)[-](\d+)").Value; }

        static void Exec(string sql, params object[] args) { Ui.Exec(sql, args); }

        static object Scalar(string sql, params object[] args)
        {
            var d = new DataLAccess();
            d.CreateConnection();
            using (var con = d.SqlCon)
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        static void Proc(string name, params object[] nv)
        {
            var d = new DataLAccess();
            d.CreateConnection();
            using (var con = d.SqlCon)
            using (var cmd = new SqlCommand(name, con) { CommandType = System.Data.CommandType.StoredProcedure })
            {
                for (int i = 0; i < nv.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nv[i], nv[i + 1]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>One bill of one line (2 x 100 + 18% GST) on the running date, as POSBilling saves it (BILLRECORD, BILLPRINTRECORD).</summary>
        static void Bill(string no, string pos, DateTime date)
        {
            Proc("BILLRECORD", "@Action", "BILLINSERT", "@S_No", "1", "@Bill_No", no, "@Prefix", "", "@Item_Code", "I1", "@Item_Description", "ITEM ONE",
                "@MRP", "118", "@Item_Rate", "100", "@VAT_Percentage", "18", "@Rate", "100", "@Quantity", "2", "@SubTotal", "200", "@Discount", "0", "@VAT", "36",
                "@Taxable_Amt", "200", "@NonTax_Amt", "0", "@NetAmount", "236", "@Tax_Code", "GST18", "@POS_Code", pos, "@DPOS", pos, "@Date", date, "@Bill_Status", "Paid", "@Type", "I",
                "@Location", "MAIN", "@Session", Session(), "@Firm", "MY COMPANY", "@VT", "9", "@VT_Value", "18", "@ST", "9", "@ST_Value", "18", "@Sett_Type", "Bill");
            Proc("BILLPRINTRECORD", "@Action", "BILLPRINTINSERT", "@POS_Code", pos, "@DPOS", pos, "@SubTotal", "200", "@Amount", "236.00", "@Discount", "0", "@VAT", "36",
                "@Bill_No", no, "@Prefix", "", "@Date", date, "@Taxable_Amt", "200", "@NonTax_Amt", "0", "@Bill_Status", "Paid", "@Sett_Mode", "CASH", "@Cash", "236", "@Sett_Date", date,
                "@Sett_Type", "Bill", "@Billing_Time", "10:00", "@Cust_Code", "", "@ConsCustCode", "", "@Location", "MAIN", "@Session", Session(), "@Firm", "MY COMPANY");
        }

        /// <summary>
        /// The token the Google sign-in stores after a user's first consent (FileDataStore
        /// "PTRBSToken", key = the Windows user), still valid for years, so the real broker uses it
        /// without a browser or the network.
        /// </summary>
        static Google.Apis.Util.Store.FileDataStore SignedIn()
        {
            var store = new Google.Apis.Util.Store.FileDataStore("PTRBSToken", false);
            store.StoreAsync(Environment.UserName, new Google.Apis.Auth.OAuth2.Responses.TokenResponse
            {
                AccessToken = "stand-in", RefreshToken = "stand-in", TokenType = "Bearer", ExpiresInSeconds = 10L * 365 * 24 * 3600, IssuedUtc = DateTime.UtcNow
            }).Wait();
            return store;
        }

        [Fact]
        public void DriveBackupListsDownloadsAndDeletesFiles()
        {
            Main();
            string drive = Path.Combine(Dir, "drive"), local = Path.Combine(Dir, "local") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(drive);
            Directory.CreateDirectory(local);
            Environment.SetEnvironmentVariable("GDRIVE_STUB_DIR", drive);
            File.WriteAllText(Path.Combine(drive, "POSDB_backup1.bak"), "backup one");
            File.WriteAllText(Path.Combine(drive, "POSDB_backup2.bak"), "backup two");
            // The backup settings as activation (Registration) writes them, and the attribute ticked.
            Exec("insert into APOS_Attributes(Active,Attributes,Machine_Name,Firm) values('True','Backup to Google Drive',@p0,'MY COMPANY')", Environment.MachineName);
            Exec("insert into AUTO_FTPINFO(ServerName,GDriveFolderId,OAuthClientId,OAuthClientSecret,BackupPath,Active,Session,Firm) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,'MY COMPANY')",
                Environment.MachineName, POS.CLASS.EDLicense.Encrypt("folder1"), POS.CLASS.EDLicense.Encrypt("client1.apps"), POS.CLASS.EDLicense.Encrypt("secret1"), local, POS.CLASS.EDLicense.Encrypt("True"), Session());
            var token = SignedIn();
            var web = StandIn.SmsGateway();
            try
            {
                var f = Open<GoogleDriveFile>("Google Drive Backup");
                var grid = Ui.Run(() => Ui.Find<DataGridView>(f, "dgvGDRIVEFILE"));
                Func<string[]> names = () => Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].FormattedValue.ToString()).ToArray());
                Assert.Equal(new[] { "POSDB_backup1.bak", "POSDB_backup2.bak" }, names());
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(f, "txtSearchFile").Text = "name contains 'backup2'";
                    Ui.Find<Button>(f, "btnGetFile").PerformClick();
                });
                Assert.Equal(new[] { "POSDB_backup2.bak" }, names());
                Ui.Run(() => Ui.Call(f, "dgvGDRIVEFILE_CellClick", grid, new DataGridViewCellEventArgs(0, 0)));
                Ui.Pump();
                Assert.Equal("backup two", File.ReadAllText(local + "POSDB_backup2.bak"));
                Ui.Run(() => Ui.Call(f, "dgvGDRIVEFILE_CellClick", grid, new DataGridViewCellEventArgs(1, 0)));
                Ui.Pump();
                Assert.False(File.Exists(Path.Combine(drive, "POSDB_backup2.bak")));
                Assert.Equal(new[] { "Download complete.", "No file found" }, Ui.TakeMessages());
                Ui.Run(() => f.Close());
            }
            finally
            {
                web.Dispose();
                token.DeleteAsync<Google.Apis.Auth.OAuth2.Responses.TokenResponse>(Environment.UserName).Wait();
                Exec("delete from APOS_Attributes where Attributes='Backup to Google Drive'; delete from AUTO_FTPINFO");
            }
        }

        [Fact]
        public void BillRangeIsExportedAndMergedIntoOnePdf()
        {
            Main();
            string single = Path.Combine(Dir, "single") + "/", merged = Path.Combine(Dir, "merged") + "/";
            Directory.CreateDirectory(single);
            Directory.CreateDirectory(merged);
            string ini = File.ReadAllText(@"C:\ZENTETRA\SETTING.ini");
            File.WriteAllText(@"C:\ZENTETRA\SETTING.ini", ini.Replace("=BILLMERGE/", "=" + single).Replace("=MERGEBILL/", "=" + merged));
            // The screen exports the bills of the first counter in its list, in the counter's B-Bill series.
            string pos = (string)Scalar("select top 1 POS_Code from APOS_SaleInfo where Firm='MY COMPANY'");
            if (pos == null)
                Exec("insert into APOS_SaleInfo(POS_Code,Firm,Company_Name) values(@p0,'MY COMPANY','MY COMPANY')", pos = "POS1");
            Exec("if not exists(select 1 from APOS_Series_Master where OrderBill='B-Bill' and POS_Code=@p0 and Session=@p1 and Firm='MY COMPANY')"
                + " insert into APOS_Series_Master(OrderBill,Series_No,Current_No,POS_Code,SBS,Type,Session,Firm,SeriesChar,SeriesPrefix) values('B-Bill','R','R1',@p0,'N','0',@p1,'MY COMPANY','R','R%')", pos, Session());
            var date = DateTime.ParseExact(System.Text.RegularExpressions.Regex.Match(Title(), @"(\d+)/(\d+)/(\d+)").Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            int n = 100000 + (int)(DateTime.Now.Ticks / 10000 % 800000);
            for (int i = 0; i < 3; i++)
                Bill("R" + (n + i), pos, date);

            // The range query reads the number after the series letter of every bill in the table
            // (CAST ... AS INT before the other filters), so other tests' bills of other series are
            // set aside while it runs, and put back after.
            Exec("select * into UT_BillsAside from APOS_BillPrint where Bill_No not like 'R%'; delete from APOS_BillPrint where Bill_No not like 'R%'");
            try
            {
                Export(pos, n, date);
                // Without the merge folder the merge fails: that error alone is shown, the failed
                // file is not opened and the single PDFs are kept.
                Directory.Delete(merged, true);
                var shown = ExportRange(n);
                Assert.True(shown.Count == 1 && !shown[0].Contains("Access denied"), string.Join("\n", shown));
                Assert.True(File.Exists(single + "R" + n + ".pdf"));
            }
            finally
            {
                Exec("insert into APOS_BillPrint select * from UT_BillsAside; drop table UT_BillsAside");
            }
        }

        /// <summary>Exports bills n and n + 1 of the range screen and returns the messages shown.</summary>
        static System.Collections.Generic.List<string> ExportRange(int n)
        {
            var f = Open<ExportBillRangePdf>("Export Bill Range to PDF");
            Ui.Run(() =>
            {
                var from = Ui.Find<ComboBox>(f, "cmbFBill");
                var to = Ui.Find<ComboBox>(f, "cmbTBill");
                from.SelectedIndex = from.FindStringExact(n.ToString());
                to.SelectedIndex = to.FindStringExact((n + 1).ToString());
                Ui.Find<Button>(f, "btnOk").PerformClick();
            });
            var shown = Ui.TakeMessages();
            Ui.Run(() => f.Close());
            return shown;
        }

        void Export(string pos, int n, DateTime date)
        {
            string merged = Path.Combine(Dir, "merged") + "/";
            // Opening the merged file with Process.Start fails under mono (Access denied): the program shows that.
            var shown = ExportRange(n);
            Assert.True(shown.Count == 1 && shown[0].Contains("Access denied"), string.Join("\n", shown));
            string file = merged + date.ToString("MMMM") + Session() + ".pdf";
            Assert.True(File.Exists(file));
            var reader = new iTextSharp.text.pdf.PdfReader(file);
            // The pages' text runs, joined: each bill's exported pages are in the merged file.
            var text = string.Concat(Enumerable.Range(1, reader.NumberOfPages).SelectMany(p => System.Text.RegularExpressions.Regex.Matches(
                System.Text.Encoding.ASCII.GetString(reader.GetPageContent(p)), @"\((.*?)\)Tj").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value)));
            reader.Close();
            Assert.Contains("R" + n + pos, text);
            Assert.Contains("R" + (n + 1) + pos, text);
            Assert.DoesNotContain("R" + (n + 2), text);
        }
    }
}
