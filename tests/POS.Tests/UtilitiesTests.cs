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
        static Login main;
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "util-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        /// <summary>Signs in once, picks the first firm and session, and returns the main window.</summary>
        static Login Main()
        {
            if (main != null && Ui.Run(() => !main.IsDisposed))
                return main;
            Directory.CreateDirectory(Dir);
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
                var choose = Ui.OpenForm<CHOOSEFIRM>();
                var grid = Ui.Find<DataGridView>(choose, "dgvFirm");
                grid.Rows[0].Cells[0].Selected = true;
                grid.Rows[0].Cells[1].Selected = true;
                Ui.Call(choose, "dgvFirm_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
            Ui.Pump();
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

        static void Exec(string sql, params object[] args)
        {
            var d = new DataLAccess();
            d.CreateConnection();
            using (var con = d.SqlCon)
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static string Root()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, "stubs")))
                d = d.Parent;
            return d.FullName;
        }

        /// <summary>
        /// With no internet here, the gateway stand-in (stubs/SmsGateway) is the HTTP proxy that
        /// answers the program's reachability check (a GET of http://www.google.com).
        /// </summary>
        static System.Diagnostics.Process Internet()
        {
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3",
                "\"" + Path.Combine(Root(), "stubs", "SmsGateway", "sms_gateway.py") + "\" 14518 \"" + Path.Combine(Dir, "web.log") + "\"") { UseShellExecute = false });
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:14518", true);
            for (int i = 0; i < 50 && !GoogleDriveFile.CheckInternetConnection(); i++)
                System.Threading.Thread.Sleep(100);
            return p;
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
            var web = Internet();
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
                web.Kill();
                token.DeleteAsync<Google.Apis.Auth.OAuth2.Responses.TokenResponse>(Environment.UserName).Wait();
                Exec("delete from APOS_Attributes where Attributes='Backup to Google Drive'; delete from AUTO_FTPINFO");
            }
        }
    }
}
