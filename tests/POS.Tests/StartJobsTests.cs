/*
 * Drives the program's Start-menu forms from a signed-in main window and checks what they leave
 * behind: rows in the shared tables, the files under C:\ZENTETRA, backup files and the message
 * texts taken after each step. Each test first builds a firm of its own with NewFirm, then signs
 * in and reaches a form through Menu, a menu field or the MDI children. It fills the controls,
 * clicks, and compares the messages and database values it reads with Scalar, which opens a fresh
 * unpooled connection for every query. Tests that take backups wrap their work in BackupDrive and
 * read a backup's contents by restoring it with FromBackup. Midnight and KeepLoop change
 * process-wide state (the TZ variable, the default web proxy, how Application.Exit ends) for the
 * span of one test, and CloseAll disposes the program's forms at the end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Start jobs reached from the main window's Start menu and the two password gates: licence
    /// activation and connection setup (up to the refusal of the maker's server), company database
    /// creation, enrolment list, number of firms, admin gates, day end, date change, financial-year
    /// day end, day-end list and sessions. Each test works on its own firm.
    /// </summary>
    public class StartJobsTests
    {
        /// <summary>
        /// The name passed here is the one DateChangeNextDayEndsAndBacksUpTheDatabase expects its
        /// backup file name to carry after the drive prefix.
        /// </summary>
        static StartJobsTests() { Ui.OwnDatabase("STARTJOBS"); }

        /// <summary>
        /// Rows keyed by machine (the Day End and Auto Backup attributes, AUTO_DAYENDINFO.MName)
        /// use this value so they match the machine the tests run on.
        /// </summary>
        static readonly string Mname = Environment.MachineName;

        // ---------- database and setup ----------
        static SqlConnection Db()
        {
            var d = new DataLAccess();
            // Only the connection string of the program's own data-access object is used; its open
            // state is not touched.
            d.CreateConnection();
            // Unpooled: a pool that has just failed to open a database keeps failing for a while.
            return new SqlConnection(new SqlConnectionStringBuilder(d.SqlCon.ConnectionString) { Pooling = false }.ConnectionString);
        }

        static object Scalar(string sql, params object[] nv)
        {
            using (var c = Db())
            {
                var cmd = new SqlCommand(sql, c);
                // Steps two at a time: index i is the name and i + 1 its value.
                for (int i = 0; i < nv.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nv[i], nv[i + 1]);
                c.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Used for inserts, RESTORE and DROP, where the scalar result means nothing.
        /// </summary>
        static void Exec(string sql, params object[] nv) { Scalar(sql, nv); }

        /// <summary>
        /// The label is built from calendar years: today in year N gives "N-(N+1)". NewFirm and
        /// every session query use this same label, so they find the same row.
        /// </summary>
        static string Session => DateTime.Today.Year + "-" + (DateTime.Today.Year + 1);

        /// <summary>A firm with one open session whose running date is the given day, a default
        /// location, optionally the "Day End" attribute of this machine and one stocked item.</summary>
        static string NewFirm(DateTime running, bool dayEnd)
        {
            // Every test gets a unique firm name, "FIRM " plus eight upper-case hex digits of a
            // new GUID, so its rows in the shared tables never mix with another test's.
            string firm = "FIRM " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            Exec("insert into AUTO_Firm(Company_Name,Country) values(@f,'India')", "@f", firm);
            // Running_Date is stored as dd/MM/yyyy text, the form RunningDate comparisons expect.
            // The session spans 60 days back to 300 days ahead, which covers every date the tests
            // pick (five days back to one day ahead).
            Exec("insert into AUTO_Session(Running_Date,Session,Firm,Status,StartDate,EndDate) values(@r,@s,@f,'True',@sd,@ed)",
                "@r", running.ToString("dd/MM/yyyy"), "@s", Session, "@f", firm, "@sd", DateTime.Today.AddDays(-60), "@ed", DateTime.Today.AddDays(300));
            Exec("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('MAIN','True',@f)", "@f", firm);
            if (dayEnd)
                Exec("insert into APOS_Attributes(Active,Attributes,Machine_Name,Firm) values('True','Day End',@m,@f)", "@m", Mname, "@f", firm);
            // IT1 opens at '5' with QOH 8. The day-end tests expect a closing balance of 8 on the
            // closed day and 8 as the next opening balance.
            Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,ActAltUOM,AlterUOM,UnitConversion,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost,Location,Firm) values('IT1','TEST ITEM','PCS',0,'',1,'5',8,0,'10','6','MAIN',@f)", "@f", firm);
            // Rate 9 fits the bill rows the tests add: 3 pieces at 9 give the NetAmount of 27.
            Exec("insert into APOS_Item_Master(Item_Code,Rate,Purchase_Tax,Tax,Location,Firm) values('IT1',9,'0','0','MAIN',@f)", "@f", firm);
            return firm;
        }

        // ---------- main window ----------
        static Login SignIn(string firm)
        {
            return Ui.SignIn(firm);
        }

        static void Menu(Login main, string text)
        {
            // Only the second level is searched, that is, the drop-down items of each top-level
            // menu, matched by exact Text. Deeper items are not found, and First throws when
            // nothing matches.
            Ui.Run(() => main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .First(i => i.Text == text).PerformClick());
            Ui.Pump();
        }

        static void CloseAll(Login main)
        {
            Ui.Run(() =>
            {
                // The forms are copied into a list before any is disposed, because disposing
                // removes them from Application.OpenForms during the loop. The namespace filter
                // leaves out the plain Form made by KeepLoop, which the session tests dispose
                // themselves.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.GetType().Namespace == "POS").ToList())
                    f.Dispose();
                // In the session tests main is already disposed by the program's exit when this
                // runs.
                main.Dispose();
            });
            Ui.TakeMessages();
        }

        /// <summary>
        /// Returns the stored text as it is, or null when the firm has no session. With more than
        /// one session row, the first row read is the one returned.
        /// </summary>
        static string RunningDate(string firm) => (string)Scalar("select Running_Date from AUTO_Session where Firm=@f", "@f", firm);

        /// <summary>The backup drive the code falls back to (D:\, a plain folder name under Mono, as
        /// are the backups named after it), removed afterwards with the backups: a folder named so
        /// breaks the build's file globbing.</summary>
        sealed class BackupDrive : IDisposable
        {
            public BackupDrive() { Directory.CreateDirectory(@"D:\"); }
            /// <summary>The backup files SQL Server wrote there (the stand-in runs in this folder).</summary>
            public string[] Backups => Directory.GetFiles(".").Select(Path.GetFileName).Where(f => f.StartsWith(@"D:\")).ToArray();
            /// <summary>
            /// Backups is evaluated again at this point, so every backup file written during the
            /// test is deleted along with the folder.
            /// </summary>
            public void Dispose() { Directory.Delete(@"D:\", true); foreach (var f in Backups) File.Delete(f); }
        }

        /// <summary>Restores a backup file as a database of its own and answers a query there (the
        /// firm as @f).</summary>
        static object FromBackup(string file, string sql, string firm)
        {
            // The file path goes in as a parameter of the RESTORE statement. The database name is
            // fixed, so only one restored copy exists at a time.
            Exec("RESTORE DATABASE BACKUPCHECK FROM DISK = @p", "@p", file);
            try
            {
                // The connection is unpooled so no pooled session stays attached to BACKUPCHECK;
                // SQL Server refuses to drop a database that still has a connection in use.
                using (var c = new SqlConnection(new SqlConnectionStringBuilder(Ui.ConnectionString) { InitialCatalog = "BACKUPCHECK", Pooling = false }.ConnectionString))
                {
                    var cmd = new SqlCommand(sql, c);
                    cmd.Parameters.AddWithValue("@f", firm);
                    c.Open();
                    return cmd.ExecuteScalar();
                }
            }
            finally { Exec("DROP DATABASE BACKUPCHECK"); }
        }

        // ---------- licence and connection ----------
        [Fact]
        public void RegistrationReportsTheLicenceServersRefusal()
        {
            string firm = NewFirm(DateTime.Today, false);
            Login main = SignIn(firm);
            Ui.TakeMessages();
            Menu(main, "Registration");
            Registration reg = Ui.Run(() => Ui.OpenForm<Registration>());
            // While Registration is open the main window stays disabled.
            Assert.False(Ui.Run(() => main.Enabled));
            Ui.Run(() => Ui.Find<TextBox>(reg, "txtReg").Text = "LIC-0001");
            Ui.Run(() => Ui.Find<Button>(reg, "btnOK").PerformClick());
            Ui.Pump();
            // With no StandIn.SmsGateway running, the first OK stops at the connection check and
            // shows only this text.
            Assert.Equal(new[] { "Net Connection not Available" }, Ui.TakeMessages());
            using (StandIn.SmsGateway())
            {
                // Once the gateway answers, the same click gets past the check and goes on to the
                // licence server, whose refusal comes back as the single message below.
                Ui.Run(() => Ui.Find<Button>(reg, "btnOK").PerformClick());
                Ui.Pump();
            }
            var msgs = Ui.TakeMessages();
            Assert.Single(msgs);
            Assert.DoesNotContain("Registered Successfully", msgs);
            Assert.Contains("SNI_ERROR_40", msgs[0]);
            // A refused registration writes no enrolment row for the firm.
            Assert.Equal(0, (int)Scalar("select count(*) from AUTOENROLL where Firm=@f", "@f", firm));
            CloseAll(main);
        }

        [Fact]
        public void RegistrationMailsTheMachineIdToTheMakerThroughTheMailServer()
        {
            Login main = SignIn(NewFirm(DateTime.Today, false));
            Menu(main, "Registration");
            Registration reg = Ui.Run(() => Ui.OpenForm<Registration>());
            Ui.TakeMessages();
            Ui.Run(() => Ui.Find<TextBox>(reg, "txtReg").Text = "LIC-0002");
            using (StandIn.SmsGateway())
            {
                // Nothing answers on the mail port: the code's own advice.
                Ui.Run(() => Ui.Call(reg, "pbSENDMAIL_Click", null, EventArgs.Empty));
                // The first send, with no StandIn.Mail running, must show the failure advice and
                // nothing else.
                Assert.Equal(new[] { "MAIL NOT SEND....PLEASE TRY TO SEND AFTER FEW MINUTES OR CHECK INTERNET CONNECTION" }, Ui.TakeMessages());
                using (var mail = StandIn.Mail())
                {
                    Ui.Run(() => Ui.Call(reg, "pbSENDMAIL_Click", null, EventArgs.Empty));
                    Assert.Equal(new[] { "MAIL SEND SUCCESSFULLY....PLEASE TRY TO REGISTER AFTER FEW MINUTES" }, Ui.TakeMessages());
                    // Exactly one mail must reach the listener from the second click.
                    string m = Assert.Single(mail.Mails);
                    Assert.Contains("X-Envelope-To: licensing@vendor.example", m);
                    // Removing "=\r\n" joins quoted-printable soft line breaks, so the licence
                    // line matches even when the encoder has split it.
                    Assert.Contains("License No. : LIC-0002", m.Replace("=\r\n", ""));
                }
            }
            CloseAll(main);
        }

        [Fact]
        public void ConnectionStringWritesTheTerminalFileAndCreateCompanyMakesTheDatabase()
        {
            // Both files are read before the form can overwrite them, and the finally block writes
            // them back, so later tests see the original connection settings.
            string terminal = File.ReadAllText(@"C:\ZENTETRA\TerminalInfo.txt");
            string settings = File.ReadAllText(@"C:\ZENTETRA\SETTING.ini");
            // A fresh database name, "CO" plus eight hex digits, so the create does not collide
            // with an existing database.
            string db = "CO" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            string firm = NewFirm(DateTime.Today, false);
            Login main = SignIn(firm);
            try
            {
                Menu(main, "Registration");
                // The Reconfigure button on Registration is the way into the ConnectionString
                // form.
                Ui.Run(() => Ui.Find<Button>(Ui.OpenForm<Registration>(), "btnReconfigure").PerformClick());
                Ui.Pump();
                ConnectionString cs = Ui.Run(() => Ui.OpenForm<ConnectionString>());
                Ui.TakeMessages();
                // An empty field is refused before anything is written.
                Ui.Run(() => Ui.Find<Button>(cs, "btnCreate").PerformClick());
                // The refused create has left TerminalInfo.txt byte-for-byte unchanged.
                Assert.Equal(terminal, File.ReadAllText(@"C:\ZENTETRA\TerminalInfo.txt"));
                using (StandIn.SmsGateway())
                    Ui.Run(() =>
                    {
                        var drive = Ui.Find<ComboBox>(cs, "cmbDrive");
                        // "/" is chosen as the drive. The same value must appear in AUTO_Drive
                        // afterwards, and the finally block removes the PCSNP_Database folder
                        // created under it.
                        drive.SelectedIndex = drive.Items.IndexOf("/");
                        Ui.Find<TextBox>(cs, "txtServernm").Text = Ui.Host;
                        Ui.Find<TextBox>(cs, "txtServerPort").Text = Ui.Port;
                        Ui.Find<TextBox>(cs, "txtDBName").Text = db;
                        Ui.Find<TextBox>(cs, "txtUserId").Text = Ui.User;
                        Ui.Find<TextBox>(cs, "txtPwd").Text = Ui.Password;
                        Ui.Find<Button>(cs, "btnCreate").PerformClick();
                    });
                Ui.Pump();
                // The decrypted first line holds database, host, user, password and port in that
                // order, followed by five "1" fields.
                Assert.Equal(db + "," + Ui.Host + "," + Ui.User + "," + Ui.Password + "," + Ui.Port + ",1,1,1,1,1",
                    DataLAccess.Decrypt(File.ReadAllLines(@"C:\ZENTETRA\TerminalInfo.txt")[0]));
                Assert.Equal(new[] { "DataBase is Created Successfully" }, Ui.TakeMessages());
                CreateCompany cc = Ui.Run(() => Ui.OpenForm<CreateCompany>());
                Assert.NotNull(cc);
                // After a successful create the connection form is disposed and CreateCompany
                // takes its place, with 19 cities and a state list that includes Delhi.
                Assert.True(Ui.Run(() => cs.IsDisposed));
                Assert.Equal(19, Ui.Run(() => Ui.Find<ComboBox>(cc, "cmbCity").Items.Count));
                Assert.Contains("Delhi", Ui.Run(() => Ui.Find<ComboBox>(cc, "cmbState").Items.Cast<object>().Select(i => Ui.Find<ComboBox>(cc, "cmbState").GetItemText(i)).ToList()));
                Assert.Equal("/", (string)Scalar("select Drive from AUTO_Drive"));
            }
            finally
            {
                File.WriteAllText(@"C:\ZENTETRA\TerminalInfo.txt", terminal);
                File.WriteAllText(@"C:\ZENTETRA\SETTING.ini", settings);
                CloseAll(main);
                // The delete is not recursive and any error is ignored, because the folder may be
                // missing or still hold files.
                try { Directory.Delete("/PCSNP_Database"); } catch (Exception) { }
            }
        }

        // ---------- enrolment and firms ----------
        [Fact]
        public void GetEnrollShowsTheEnrolNumberOfThePickedMachine()
        {
            string firm = NewFirm(DateTime.Today, false);
            // A unique machine name makes FindStringExact hit only the row inserted here.
            string pc = "PC" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Exec("insert into AUTOENROLL(Machine_Name,Location,Firm,Enroll_No) values(@m,'MAIN',@f,'ENR-77')", "@m", pc, "@f", firm);
            Login main = SignIn(firm);
            Menu(main, "Enrolment Number");
            GETENROLL f = Ui.Run(() => main.MdiChildren.OfType<GETENROLL>().Single());
            Ui.Run(() =>
            {
                var box = Ui.Find<ComboBox>(f, "cmbMName");
                // The enrolment box stays empty until a machine is picked; the selection alone
                // fills it.
                Assert.Equal("", Ui.Find<TextBox>(f, "txtEnroll").Text);
                box.SelectedIndex = box.FindStringExact(pc);
            });
            Assert.Equal("ENR-77", Ui.Run(() => Ui.Find<TextBox>(f, "txtEnroll").Text));
            CloseAll(main);
        }

        [Fact]
        public void FirmNoStoresTheNumberEncryptedAndBlankAsOne()
        {
            string firm = NewFirm(DateTime.Today, false);
            Login main = SignIn(firm);
            Menu(main, "Number of Firms");
            FIRMNO f = Ui.Run(() => Ui.OpenForm<FIRMNO>());
            Ui.Run(() => { Ui.Find<TextBox>(f, "txtFirm").Text = "3"; Ui.Find<Button>(f, "btnSave").PerformClick(); });
            string stored = (string)Scalar("select Firm_No from AUTO_FirmNo");
            // The stored value differs from the typed "3" yet decrypts to it, so the number is
            // written encrypted.
            Assert.NotEqual("3", stored);
            Assert.Equal("3", POS.CLASS.EDEncryptEnroll.Decrypt(stored));
            // A single space is saved as "1". The count is taken over the whole table without a
            // firm filter, and one row after two saves means each save replaces the row instead of
            // adding one.
            Ui.Run(() => { Ui.Find<TextBox>(f, "txtFirm").Text = " "; Ui.Find<Button>(f, "btnSave").PerformClick(); });
            Assert.Equal("1", Ui.Run(() => Ui.Find<TextBox>(f, "txtFirm").Text));
            Assert.Equal(1, (int)Scalar("select count(*) from AUTO_FirmNo"));
            Assert.Empty(Ui.TakeMessages());
            CloseAll(main);
        }

        // ---------- password gates ----------
        [Fact]
        public void AdminLoginOpensItemMasterOnlyForTheRightPassword()
        {
            string firm = NewFirm(DateTime.Today, false);
            Login main = SignIn(firm);
            // Create Item is clicked through the window's own menu field, and the AdminLogin gate
            // opens as an MDI child.
            Ui.Run(() => main.createItemToolStripMenuItem.PerformClick());
            Ui.Pump();
            AdminLogin gate = Ui.Run(() => main.MdiChildren.OfType<AdminLogin>().Single());
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                // Wrong user first, then the right user with a wrong password, so each refusal
                // text appears once and in this order.
                Ui.Find<TextBox>(gate, "txtUserID").Text = "nobody";
                Ui.Find<Button>(gate, "button1").PerformClick();
                Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                Ui.Find<TextBox>(gate, "txtPassword").Text = "wrong";
                Ui.Find<Button>(gate, "button1").PerformClick();
            });
            Assert.Equal(new[] { "Incorrect User Id", "Incorrect Password" }, Ui.TakeMessages());
            Assert.Null(Ui.Run(() => Ui.OpenForm<ItemMaster>()));
            // With admin/admin the ItemMaster opens. The gate is only hidden, not disposed, and
            // the main menu is enabled again.
            Ui.Run(() => { Ui.Find<TextBox>(gate, "txtPassword").Text = "admin"; Ui.Find<Button>(gate, "button1").PerformClick(); });
            Ui.Pump();
            Assert.NotNull(Ui.Run(() => main.MdiChildren.OfType<ItemMaster>().SingleOrDefault()));
            Assert.False(Ui.Run(() => gate.Visible));
            Assert.True(Ui.Run(() => main.MainMenuStrip.Enabled));
            CloseAll(main);
        }

        [Fact]
        public void AdminSuperLoginOpensDiscountMasterOnlyForTheRightPassword()
        {
            string firm = NewFirm(DateTime.Today, false);
            Login main = SignIn(firm);
            Menu(main, "Discount Master");
            ADMINSUPERLOGIN gate = Ui.Run(() => Ui.OpenForm<ADMINSUPERLOGIN>());
            // The menu strip stays disabled while this gate is open.
            Assert.False(Ui.Run(() => main.MainMenuStrip.Enabled));
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                Ui.Find<TextBox>(gate, "txtPassword").Text = "wrong";
                Ui.Find<Button>(gate, "btnLogin").PerformClick();
            });
            Assert.Equal(new[] { "Incorrect Password" }, Ui.TakeMessages());
            Assert.Null(Ui.Run(() => Ui.OpenForm<DiscountMaster>()));
            Ui.Run(() => { Ui.Find<TextBox>(gate, "txtPassword").Text = "admin"; Ui.Find<Button>(gate, "btnLogin").PerformClick(); });
            Ui.Pump();
            // On success DiscountMaster opens owned by the main window. Unlike AdminLogin, this
            // gate is disposed.
            Assert.Same(main, Ui.Run(() => Ui.OpenForm<DiscountMaster>().Owner));
            Assert.True(Ui.Run(() => gate.IsDisposed));
            Assert.True(Ui.Run(() => main.MainMenuStrip.Enabled));
            CloseAll(main);
        }

        // ---------- day end ----------
        [Fact]
        public void CurrentDateDayEndMovesTheRunningDateAndRollsStock()
        {
            // The running date starts three days back, and the day end moves it one day on.
            DateTime old = DateTime.Today.AddDays(-3), next = DateTime.Today.AddDays(-2);
            string firm = NewFirm(old, true);
            // A sale of '3' pieces of IT1 worth 27 on the old day supplies the Issued and
            // SaleValue figures of the stock row.
            Exec("insert into APOS_Billing(Bill_No,Item_Code,Quantity,NetAmount,Date,Location,Session,Firm) values('B1','IT1','3',27,@d,'MAIN',@s,@f)", "@d", old, "@s", Session, "@f", firm);
            Login main = SignIn(firm);
            // With a running date behind today, sign-in shows CurrentDate as an MDI child; the
            // same holds in the next test.
            CurrentDate cd = Ui.Run(() => main.MdiChildren.OfType<CurrentDate>().Single());
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Ui.Find<DateTimePicker>(cd, "dateSoftwareRunning").Value = next;
                Ui.Find<Button>(cd, "btnOK").PerformClick();
            });
            Ui.Pump();
            Assert.Equal(new[] { "Are you sure want to Day End", "Date Change Successfully", "DAY END SUCCSSFULLY" }, Ui.TakeMessages());
            Assert.Equal(next.ToString("dd/MM/yyyy"), RunningDate(firm));
            // The main window's title is rebuilt with the firm and the new running date.
            Assert.Contains("-> " + firm + "-@-Running Date ->" + next.ToString("dd/MM/yyyy") + " ", Ui.Run(() => main.Text));
            // The day-end row records the closed day as DayEndDate and the new running day as
            // Date.
            Assert.Equal("Y", (string)Scalar("select DayEnd from AUTO_DAYENDINFO where Firm=@f and DayEndDate=@d and Date=@n", "@f", firm, "@d", old, "@n", next));
            // The columns are joined with spaces, which works because they are text: opening 5,
            // less 3 issued... checked as closing balance 8, issued 3 and sale value 27 on the old
            // day's row with OpnBal '5'.
            Assert.Equal("8 3 27", (string)Scalar("select ClsQOHBal+' '+Issued+' '+SaleValue from AUTO_STOCK where Firm=@f and Item_Code='IT1' and StockDate=@d and OpnBal='5'", "@f", firm, "@d", old));
            // The closing balance of 8 becomes the item's next opening balance.
            Assert.Equal("8", (string)Scalar("select Opening_Balance from APOS_PurchaseMaster where Firm=@f", "@f", firm));
            Assert.True(Ui.Run(() => cd.IsDisposed));
            CloseAll(main);
        }

        [Fact]
        public void CurrentDateRefusesAFutureDateAndAnEarlierDayEnd()
        {
            DateTime old = DateTime.Today.AddDays(-3);
            string firm = NewFirm(old, false);
            // A finished day end covering old-2 up to old+1 is inserted, so a date before it can
            // be refused.
            Exec("insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,DayStart,DayEnd,Session,Firm) values(@m,@d,@n,'Y','Y',@s,@f)",
                "@m", Mname, "@d", old.AddDays(-2), "@n", old.AddDays(1), "@s", Session, "@f", firm);
            Login main = SignIn(firm);
            CurrentDate cd = Ui.Run(() => main.MdiChildren.OfType<CurrentDate>().Single());
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                // Picking old-1 falls before the recorded day end, and picking tomorrow is later
                // than the system date; each gives its own refusal, in this order, and the running
                // date stays as it was.
                Ui.Find<DateTimePicker>(cd, "dateSoftwareRunning").Value = old.AddDays(-1);
                Ui.Find<Button>(cd, "btnOK").PerformClick();
                Ui.Find<DateTimePicker>(cd, "dateSoftwareRunning").Value = DateTime.Today.AddDays(1);
                Ui.Find<Button>(cd, "btnOK").PerformClick();
            });
            Assert.Equal(new[] { "Software Running Date Should be greater than this date", "Date Should be less or equal to System Date" }, Ui.TakeMessages());
            Assert.Equal(old.ToString("dd/MM/yyyy"), RunningDate(firm));
            CloseAll(main);
        }

        [Fact]
        public void DateChangeNextDayEndsAndBacksUpTheDatabase()
        {
            DateTime old = DateTime.Today.AddDays(-2);
            string firm = NewFirm(old, true);
            // Auto Backup together with Day End makes the save also back up the database into the
            // drive folder.
            Exec("insert into APOS_Attributes(Active,Attributes,Machine_Name,Firm) values('True','Auto Backup',@m,@f)", "@m", Mname, "@f", firm);
            using (var drive = new BackupDrive())
            {
            Login main = SignIn(firm);
            Menu(main, "Date Change");
            DateChange dc = Ui.Run(() => Ui.OpenForm<DateChange>());
            Assert.False(Ui.Run(() => main.MainMenuStrip.Enabled));
            Ui.TakeMessages();
            // Next moves the picker one day past the running date, and Save then commits that
            // date.
            Ui.Run(() => { Ui.Find<Button>(dc, "btnNext").PerformClick(); Ui.Find<Button>(dc, "btnSave").PerformClick(); });
            Ui.Pump();
            Assert.Equal(new[] { "Are you sure want to Day End", "Date Change Successfully", "DAY END SUCCSSFULLY" }, Ui.TakeMessages());
            Assert.Equal(old.AddDays(1).ToString("dd/MM/yyyy"), RunningDate(firm));
            // The backup, named after the drive and the database, holds the firm as the save left it.
            Assert.StartsWith(@"D:\STARTJOBS", drive.Backups.Single());
            // The restored copy already shows old+1, so the backup is written after the session
            // row is updated.
            Assert.Equal(old.AddDays(1).ToString("dd/MM/yyyy"), FromBackup(drive.Backups.Single(), "select Running_Date from AUTO_Session where Firm=@f", firm));
            Assert.Contains("Running Date ->" + old.AddDays(1).ToString("dd/MM/yyyy"), Ui.Run(() => main.Text));
            // The stock for the closed day is rolled as well, with IT1 closing at 8.
            Assert.Equal("8", (string)Scalar("select ClsQOHBal from AUTO_STOCK where Firm=@f and StockDate=@d", "@f", firm, "@d", old));
            CloseAll(main);
            }
        }

        /// <summary>The clock passing midnight during a day end: this process's time zone is set
        /// twelve hours behind UTC, then fourteen ahead when the program next asks its proxy the way
        /// out (the day end's reachability check, after the start mark), so the local date moves on.
        /// Disposing puts the proxy and the time zone back.</summary>
        sealed class Midnight : IDisposable, IWebProxy
        {
            /// <summary>
            /// The proxy in place at construction is kept, both to forward requests to and to
            /// restore on Dispose.
            /// </summary>
            readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
            /// <summary>
            /// The earlier TZ value may be null, and setting it back to null removes the variable
            /// again.
            /// </summary>
            readonly string tz = Environment.GetEnvironmentVariable("TZ");
            public Midnight() { Zone("Etc/GMT+12"); WebRequest.DefaultWebProxy = this; }
            /// <summary>
            /// Without clearing the cache, TimeZoneInfo.Local and DateTime.Now would keep the zone
            /// read earlier and ignore the new TZ.
            /// </summary>
            static void Zone(string name) { Environment.SetEnvironmentVariable("TZ", name); TimeZoneInfo.ClearCachedData(); }
            /// <summary>
            /// Going from UTC-12 to UTC+14 moves local time forward 26 hours, so the local date
            /// advances by at least one day whatever the UTC time. Later calls leave it at UTC+14.
            /// </summary>
            public Uri GetProxy(Uri uri) { Zone("Etc/GMT-14"); return proxy.GetProxy(uri); }
            public bool IsBypassed(Uri uri) { return proxy.IsBypassed(uri); }
            public ICredentials Credentials { get { return proxy.Credentials; } set { proxy.Credentials = value; } }
            /// <summary>
            /// The proxy is restored before the zone.
            /// </summary>
            public void Dispose() { WebRequest.DefaultWebProxy = proxy; Zone(tz); }
        }

        [Fact]
        public void SelectedDateDayEndClosesTheRunningDateOnceAndMailsTheReport()
        {
            DateTime run = DateTime.Today.AddDays(-1);
            string firm = NewFirm(run, true);
            // The name carries the culture's month name, for example "05 March 2024.pdf". It is
            // deleted first so the File.Exists check below shows this run wrote it.
            string pdf = run.ToString("dd MMMM yyyy") + ".pdf";
            File.Delete(pdf);
            Login main = SignIn(firm);
            // The mail setup (Default Settings) names the sender and the receivers; the report goes to them.
            Menu(main, "Default Settings");
            Ui.Run(() =>
            {
                Default d = Ui.OpenForm<Default>();
                Ui.Find<TabControl>(d, "tabControl1").SelectedTab = Ui.Field<TabPage>(d, "tbMailSetup");
                Ui.Find<TextBox>(d, "txtSenderMId").Text = "dayend@shop.example";
                Ui.Find<TextBox>(d, "txtSenderMPwd").Text = "secret";
                // The receivers are entered separated by ';', and the mail's envelope must list
                // them joined by ", ".
                Ui.Find<TextBox>(d, "txtReceiverMId").Text = "owner@shop.example;accounts@shop.example";
                Ui.Find<Button>(d, "btnSave").PerformClick();
                d.Close();
            });
            Menu(main, "Selected Date Day End");
            SelectedDateDayEnd f = Ui.Run(() => Ui.OpenForm<SelectedDateDayEnd>());
            Ui.TakeMessages();
            // A date before the running date is refused after the confirmation with the
            // financial-year message.
            Ui.Run(() => { Ui.Find<DateTimePicker>(f, "dateDayEnd").Value = run.AddDays(-1); Ui.Find<Button>(f, "btnOK").PerformClick(); });
            Assert.Equal(new[] { "Are you sure want to Day End", "YOU CAN'T DAY END OF FIN YEAR...BECAUSE RUNNING DATE DOESN'T MATCH" }, Ui.TakeMessages());
            using (StandIn.SmsGateway())
            using (var mail = StandIn.Mail())
            {
                // The day end starts before midnight and ends after it; it still marks its own start row ended.
                using (new Midnight())
                    Ui.Run(() => { Ui.Find<DateTimePicker>(f, "dateDayEnd").Value = run; Ui.Find<Button>(f, "btnOK").PerformClick(); });
                // The program finishes the day end with the real proxy and time zone already back
                // in place.
                Ui.Pump();
                Assert.Equal(new[] { "Are you sure want to Day End", "DAYEND DONE SUCCESSFULLY!!" }, Ui.TakeMessages());
                string m = Assert.Single(mail.Mails);
                Assert.Contains("X-Auth-User: dayend@shop.example", m);
                Assert.Contains("X-Envelope-To: owner@shop.example, accounts@shop.example", m);
                // The day's PDF report is the attachment, named as computed above.
                Assert.Contains("name=\"" + pdf + "\"", m);
            }
            // The day-end row for the running date is marked Y even though the date moved during
            // the run.
            Assert.Equal("Y", (string)Scalar("select DayEnd from AUTO_DAYENDINFO where Firm=@f and DayEndDate=@d", "@f", firm, "@d", run));
            Assert.Equal("8", (string)Scalar("select ClsQOHBal from AUTO_STOCK where Firm=@f and StockDate=@d", "@f", firm, "@d", run));
            Assert.True(File.Exists(pdf));
            File.Delete(pdf);
            // Running the same date again only shows that the day end is already done.
            Ui.Run(() => Ui.Find<Button>(f, "btnOK").PerformClick());
            Assert.Equal(new[] { "Are you sure want to Day End", "HURRAH...DAYEND ALREADY DONE" }, Ui.TakeMessages());
            CloseAll(main);
        }

        /// <summary>An item as the item sheet import writes it (no alternate unit columns) stops the
        /// stock roll-forward: the error is shown, and the day is neither reported done nor closed.</summary>
        [Fact]
        public void SelectedDateDayEndStopsWhenTheStockCannotBeRolled()
        {
            DateTime run = DateTime.Today.AddDays(-1);
            string firm = NewFirm(run, true);
            // IT2 leaves ActAltUOM, AlterUOM and UnitConversion out of the insert.
            Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost,Location,Firm) values('IT2','SHEET ITEM','PCS','0',3,0,'10','6','MAIN',@f)", "@f", firm);
            Login main = SignIn(firm);
            Menu(main, "Selected Date Day End");
            SelectedDateDayEnd f = Ui.Run(() => Ui.OpenForm<SelectedDateDayEnd>());
            Ui.TakeMessages();
            Ui.Run(() => { Ui.Find<DateTimePicker>(f, "dateDayEnd").Value = run; Ui.Find<Button>(f, "btnOK").PerformClick(); });
            Ui.Pump();
            // Only the success text is ruled out; the error's wording is not pinned here.
            Assert.DoesNotContain("DAYEND DONE SUCCESSFULLY!!", Ui.TakeMessages());
            // Convert.ToString turns a missing row (null) and DBNull into "", so "no row" and "row
            // not ended" both pass.
            Assert.NotEqual("Y", Convert.ToString(Scalar("select DayEnd from AUTO_DAYENDINFO where Firm=@f and DayEndDate=@d", "@f", firm, "@d", run)));
            CloseAll(main);
        }

        [Fact]
        public void DayEndInfoListsTheFirmsDayEndsAndAnAdminDeletesOne()
        {
            DateTime d = DateTime.Today.AddDays(-5);
            string firm = NewFirm(d, false);
            // Two finished day ends on consecutive days, d and d+1, each with its following day as
            // Date.
            for (int i = 0; i < 2; i++)
                Exec("insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,EndTime,DayStart,DayEnd,Session,Firm) values(@m,@d,@n,'10:00:00 AM','10:01:00 AM','Y','Y',@s,@f)",
                    "@m", Mname, "@d", d.AddDays(i), "@n", d.AddDays(i + 1), "@s", Session, "@f", firm);
            Login main = SignIn(firm);
            Menu(main, "Day End Info");
            DAYENDINFO f = Ui.Run(() => Ui.OpenForm<DAYENDINFO>());
            var grid = Ui.Run(() => Ui.Find<DataGridView>(f, "dgvDAYENDINFO"));
            Assert.Equal(2, Ui.Run(() => grid.Rows.Count));
            Ui.TakeMessages();
            // Cell (7, 0) is the first row's delete column; the handler is called directly, as a
            // cell click would call it.
            Ui.Run(() => Ui.Call(f, "dgvDAYENDINFO_CellContentClick", grid, new DataGridViewCellEventArgs(7, 0)));
            Assert.Equal(new[] { "Are you sure about to delete?" }, Ui.TakeMessages());
            Assert.Equal(1, Ui.Run(() => grid.Rows.Count));
            // The row that remains has DayEndDate d+1, so the deleted first grid row was d's.
            Assert.Equal(1, (int)Scalar("select count(*) from AUTO_DAYENDINFO where Firm=@f and DayEndDate=@d", "@f", firm, "@d", d.AddDays(1)));
            Assert.Equal(1, (int)Scalar("select count(*) from AUTO_DAYENDINFO where Firm=@f", "@f", firm));

            // Anyone but an Admin is refused.
            DAYENDINFO user = Ui.Run(() => { var u = new DAYENDINFO(); u.LevelDATA("User", "clerk"); u.Owner = main; u.Show(); return u; });
            Ui.Run(() => Ui.Call(user, "dgvDAYENDINFO_CellContentClick", Ui.Find<DataGridView>(user, "dgvDAYENDINFO"), new DataGridViewCellEventArgs(7, 0)));
            Assert.Equal(new[] { "Ooops... You can't delete" }, Ui.TakeMessages());
            Assert.Equal(1, (int)Scalar("select count(*) from AUTO_DAYENDINFO where Firm=@f", "@f", firm));
            CloseAll(main);
        }

        // ---------- sessions ----------
        /// <summary>Application.Exit asks each open form to close in turn; this one, opened last,
        /// refuses, so the test's message loop outlives the program's exit.</summary>
        static Form KeepLoop()
        {
            var f = new Form { ShowInTaskbar = false };
            // Only exit requests are cancelled; the test still disposes the form itself.
            f.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.ApplicationExitCall) e.Cancel = true; };
            f.Show();
            return f;
        }

        [Fact]
        public void CreateSessionCopiesSeriesLogsOutAndExits()
        {
            string firm = NewFirm(DateTime.Today, false);
            // The new session is next year's, in the same "N-(N+1)" form.
            int y = DateTime.Today.Year + 1;
            string next = y + "-" + (y + 1);
            // The current session holds a receipt reference at 000042 and a bill series at B57, so
            // the copy into the new session can be seen to restart them.
            Exec("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Transaction_Location,Ref_Auto,Prefix,Reference_No,Session,Firm) values('R - Receipt','Receipt','Ssn','MAIN','True','R','000042',@s,@f)", "@s", Session, "@f", firm);
            Exec("insert into APOS_Series_Master(OrderBill,Series_No,Current_No,POS_Code,Type,Session,Firm) values('Bill','B','B57','POS1','Bill',@s,@f)", "@s", Session, "@f", firm);
            Login main = SignIn(firm);
            Menu(main, "Create / Delete Session");
            CreateDeleteSession f = Ui.Run(() => Ui.OpenForm<CreateDeleteSession>());
            Ui.TakeMessages();
            Ui.Run(() => Ui.Find<Button>(f, "btnSave").PerformClick());
            Assert.Equal(new[] { "Session Shouldn't Empty" }, Ui.TakeMessages());
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(f, "cmbSession").Text = next;
                // A session running from 1 March is refused; the accepted pair below is 1 April to
                // 31 March.
                Ui.Find<DateTimePicker>(f, "dateStart").Value = new DateTime(y, 3, 1);
                Ui.Find<DateTimePicker>(f, "dateEnd").Value = new DateTime(y + 1, 3, 31);
                Ui.Find<Button>(f, "btnSave").PerformClick();
            });
            Assert.Equal(new[] { "The financial year start date and end date must be correct." }, Ui.TakeMessages());
            // The loop keeper is opened before the save that exits the program.
            Form keep = Ui.Run(() => KeepLoop());
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(f, "cmbSession").Text = next;
                Ui.Find<DateTimePicker>(f, "dateStart").Value = new DateTime(y, 4, 1);
                Ui.Find<DateTimePicker>(f, "dateEnd").Value = new DateTime(y + 1, 3, 31);
                Ui.Find<Button>(f, "btnSave").PerformClick();
            });
            Ui.Pump();
            Assert.Equal(new[] { "Session Saved Successfully" }, Ui.TakeMessages());
            // The new session's running date is its start date, 1 April, as dd/MM/yyyy text.
            Assert.Equal("01/04/" + y, (string)Scalar("select Running_Date from AUTO_Session where Session=@s and Firm=@f", "@s", next, "@f", firm));
            // The copied series restart: reference 000042 becomes 000001 and bill number B57
            // becomes B1.
            Assert.Equal("000001", (string)Scalar("select Reference_No from APOS_Transaction_Type where Session=@s and Firm=@f", "@s", next, "@f", firm));
            Assert.Equal("B1", (string)Scalar("select Current_No from APOS_Series_Master where Session=@s and Firm=@f", "@s", next, "@f", firm));
            // The save logs the admin out (Logged 0) and the exit disposes the main window.
            Assert.Equal("0", Scalar("select Logged from AUTO_Login where User_Id='admin'").ToString());
            Assert.True(Ui.Run(() => main.IsDisposed));
            Ui.Run(() => keep.Dispose());
            CloseAll(main);
        }

        [Fact]
        public void NewSessionWaitsForTheDayEndOfTheSessionEnd()
        {
            // This firm has the Day End attribute, unlike the firm in the previous test, and the
            // same valid dates are refused because the current session's end day is not closed.
            string firm = NewFirm(DateTime.Today, true);
            int y = DateTime.Today.Year + 1;
            Login main = SignIn(firm);
            Menu(main, "Create / Delete Session");
            CreateDeleteSession f = Ui.Run(() => Ui.OpenForm<CreateDeleteSession>());
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(f, "cmbSession").Text = y + "-" + (y + 1);
                Ui.Find<DateTimePicker>(f, "dateStart").Value = new DateTime(y, 4, 1);
                Ui.Find<DateTimePicker>(f, "dateEnd").Value = new DateTime(y + 1, 3, 31);
                Ui.Find<Button>(f, "btnSave").PerformClick();
            });
            Assert.Equal(new[] { "First you need to get the day-end of the current session end date..." }, Ui.TakeMessages());
            // The refusal adds no session row.
            Assert.Equal(1, (int)Scalar("select count(*) from AUTO_Session where Firm=@f", "@f", firm));
            CloseAll(main);
        }

        [Fact]
        public void DeleteSessionBacksUpTheDatabaseDeletesTheSessionAndExits()
        {
            string firm = NewFirm(DateTime.Today, false);
            using (var drive = new BackupDrive())
            {
            Login main = SignIn(firm);
            Menu(main, "Create / Delete Session");
            CreateDeleteSession f = Ui.Run(() => Ui.OpenForm<CreateDeleteSession>());
            Ui.TakeMessages();
            // The keeper is opened before the delete, which also exits the program.
            Form keep = Ui.Run(() => KeepLoop());
            Ui.Run(() => { Ui.Find<ComboBox>(f, "cmbSession").Text = Session; Ui.Find<Button>(f, "btnDelete").PerformClick(); });
            Ui.Pump();
            Assert.Equal(new[] { "Are you really sure about to delete session...all session data will be lost", "Session Deleted Successfully" }, Ui.TakeMessages());
            // All sessions of the firm are gone in the live database, while the backup read next
            // still has the row.
            Assert.Equal(0, (int)Scalar("select count(*) from AUTO_Session where Firm=@f", "@f", firm));
            // The backup was taken before the delete, so it still holds the session.
            Assert.Equal(1, (int)FromBackup(drive.Backups.Single(), "select count(*) from AUTO_Session where Firm=@f", firm));
            Assert.True(Ui.Run(() => main.IsDisposed));
            Ui.Run(() => keep.Dispose());
            CloseAll(main);
            }
        }
    }
}
