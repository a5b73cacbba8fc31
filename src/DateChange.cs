/*
 * Runs the day-end and running-date change for a POS session in a fixed dialog owned by the Login
 * form. On load it reads the firm, session and current date from the owner's title and blocks the
 * owner's menus and shortcuts. It then loads the backup flags, the Day End flag and the session's
 * financial year from the local database. Saving validates the picked date and may first pull
 * licence-controlled settings from an online database. It then records the day end in
 * AUTO_DAYENDINFO around an update of AUTO_Session, can roll stock into opening balances and
 * rewrites the owner's title. It can end with a full database backup; closing the dialog restores
 * the owner's menus and shortcuts.
 */
using POS.CLASS;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using System.IO;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Text.RegularExpressions;
namespace POS
{
    public partial class DateChange : Form
    {
        /// <summary>
        /// Connection to the online database. It is created only inside CALLUPDATEVIAONLINE from
        /// DataMYSAccess, and every remote read in that method goes through it.
        /// </summary>
        SqlConnection mscon;
        /// <summary>
        /// Local database connection shared by every query in the form. Steps that run commands
        /// open and close it around each statement. SqlDataAdapter.Fill opens a closed connection
        /// itself and closes it again, which is why many reads here never call Open.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// SMO connection and server object, both set in BACKUPDB just before the backup runs.
        /// </summary>
        ServerConnection conn;
        Server srv;
        /// <summary>
        /// Running_Date read from AUTO_Session at load. CHECKSTARTDAYEND, STARTDAYEND and ENDDAYEND
        /// convert it to DateTime as the DayEndDate key, so it must parse in the current culture. A
        /// successful save does not update it.
        /// </summary>
        public string currrunningdate = "";
        /// <summary>
        /// Date text cut from the owner's title at load. Previous and Next step from it, btnSave
        /// compares the picked date with it, and the AUTO_Session update uses it as the expected
        /// current Running_Date.
        /// </summary>
        public string sdate = "";
        /// <summary>
        /// comname, comcode and userlevel come from CDData. userlevel decides in KEYADD whether
        /// every shortcut comes back, and comname filters the AUTOENROLL lookup during the online
        /// sync.
        /// </summary>
        public string comname = "";
        public string comcode = "";
        /// <summary>
        /// Trimmed picker text captured when SAVE is pressed. It becomes the new Running_Date and
        /// is written into the owner's title.
        /// </summary>
        public string changedate = "";
        public string userlevel = "";
        public string comlocation = "";
        public string autoenroll = "";
        /// <summary>
        /// Active text of the Auto Backup and Active Backup attributes, read at load. Only the
        /// value "True" checks or enables chkAutoBackup.
        /// </summary>
        public string bkcheck = "";
        /// <summary>
        /// Copy of the local connection string from DataLAccess, taken in the constructor.
        /// </summary>
        public string connectionString = "";
        public string bkactive = "";
        /// <summary>
        /// Folder for the backup file, copied from drive when Auto Backup is checked. BACKUPDB
        /// appends the file name directly to it, so it needs a trailing path separator.
        /// </summary>
        public string directory = "";
        public string filedbbackupName = "";
        public string sZipFile = "";
        public string defloc = "";
        public string session = "";
        public string firm = "";
        /// <summary>
        /// Backup location from the first AUTO_Drive row, or the D drive root when that table is
        /// empty.
        /// </summary>
        public string drive = "";
        /// <summary>
        /// servername, databaseName, dbuid and dbpwd are split out of the local connection string
        /// just before a backup. BACKUPDB uses the last three.
        /// </summary>
        public string servername = "";
        public string databaseName = "";
        public string dbuid = "";
        public string dbpwd = "";

        /// <summary>
        /// Licence flags decrypted from AUTOENROLL. Each starts as "False" and turns on one block
        /// of the online sync only when it decrypts to exactly "True", so a missing enrolment row
        /// leaves all of them off.
        /// </summary>
        public string lactivefeatures = "False";
        public string lactiveattributes = "False";
        public string lactiveinfo = "False";
        public string lactivedbconfig = "False";
        public string lactiveftpinfo = "False";
        public string lactiveseries = "False";
        public string lactivereferencesetup = "False";

        /// <summary>
        /// Active value of the Day End attribute, or "False" when the attribute is absent. "True"
        /// makes a fresh day end run STOCK.
        /// </summary>
        public string de = "";
        /// <summary>
        /// This machine's name, used to select per-machine attributes and the online FTP and
        /// attribute settings.
        /// </summary>
        public string mname = "";
        /// <summary>
        /// Leading text of the owner's title, read from the SP section of the settings file. It is
        /// put back in front whenever the title is rebuilt.
        /// </summary>
        public string alogintext = "";
        /// <summary>
        /// MName, DayStart and DayEnd of the matching AUTO_DAYENDINFO row, filled by
        /// CHECKSTARTDAYEND and blank when no row exists. btnSave picks its path from demname and
        /// dede.
        /// </summary>
        public string demname = "";
        public string deds = "";
        public string dede = "";
        /// <summary>
        /// Financial-year bounds of the session from AUTO_Session. If load finds no row they stay
        /// empty, and btnSave then refuses every date.
        /// </summary>
        public string startdate = "";
        public string enddate = "";

        /// <summary>
        /// Rate, Tax and Purchase_Tax of the item being rolled forward in STOCK, or empty strings
        /// when APOS_Item_Master has no row for it.
        /// </summary>
        public string sr = "";
        public string tax = "";
        public string ipurtax = "";

        /// <summary>
        /// Each method reuses these adapter, command, table and data set fields in turn, and each
        /// use replaces the previous object. Nothing held in them is meant to outlive the step that
        /// set it.
        /// </summary>
        SqlDataAdapter da;
        SqlDataAdapter daGDATE;
        SqlCommand cmd;
        SqlCommand cmdaspur;
        SqlCommand cmdasbill;
        SqlCommand cmdasorder;
        SqlCommand cmdascredit;
        SqlCommand cmdasbom;
        SqlCommand cmdassrbom;
        SqlCommand cmdaswastage;
        SqlCommand cmdasreturn;
        SqlCommand cmdasTIS;
        SqlCommand cmdasTR;
        SqlCommand cmdasTIN;
        DataTable dt;
        DataTable dtGDATE;
        DataSet ds;
        DataSet dsRUNNINGDATE;
        /// <summary>
        /// The Login owner whose menus, tool strip and title this dialog changes, assigned in
        /// DateChange_Load.
        /// </summary>
        Login frm;

        Backup bkp;
        /// <summary>
        /// Supplies the local connection string through CreateConnection and SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// count is the total number of APOS_PurchaseMaster rows for the firm and serves as the
        /// progress bar maximum. c2 counts the items STOCK has processed.
        /// </summary>
        int count = 0;
        int c2 = 0;

        /// <summary>
        /// The connection string is read before InitializeComponent, and nothing else in the form
        /// sets con. con is a new connection built from the same string, separate from dlac's own
        /// connection object.
        /// </summary>
        public DateChange()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.connectionString = dlac.SqlCon.ConnectionString;
            InitializeComponent();
            
        }
        /// <summary>
        /// Drops the window Move system command, so the dialog stays where CenterScreen placed it.
        /// Every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;


            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Windows uses the low four bits of the WM_SYSCOMMAND parameter internally, so
                    // they are masked off before the value is compared with SC_MOVE.
                    int command = m.WParam.ToInt32() & 0xfff0;

                    // Returning without calling the base handler discards the move, whether it
                    // comes from dragging the title bar or from the system menu.
                    if (command == SC_MOVE)
                        return;
                    break;
            }


            base.WndProc(ref m);
        }
        /// <summary>
        /// Stores the company name, code and user level passed in by the caller. It should be
        /// called before the dialog closes, because KEYADD reads userlevel and the online sync
        /// reads comname.
        /// </summary>
        public void CDData(string date, string cname, string ccode, string lvl)
        {
            comname = cname;
            comcode = ccode;
            userlevel = lvl;

        }
        /// <summary>
        /// Requires an Owner that is a Login form, since the cast and KEYNONE depend on it. Each
        /// database read below fills fields that btnSave relies on, and the first failure skips the
        /// remaining reads, leaving those fields at their defaults.
        /// </summary>
        private void DateChange_Load(object sender, EventArgs e)
        {
            frm = (Login)Owner;
            KEYNONE();
            // The progress label and bar stay hidden until STOCK runs.
            label2.Visible = false;
            progressBar1.Visible = false;


            // The title follows the format btnSave writes: login text, " -> ", firm, "-@-Running
            // Date ->", date, a time, "--", then the session.
            string ownerText = Owner.Text;
            // Taking the text from just after the first dash of "--" leaves the second dash in
            // front of the session. If the title has no "--", IndexOf returns -1, the whole title
            // is searched, and the first digits-dash-digits anywhere in it is taken.
            string afterDash = ownerText.Substring(ownerText.IndexOf("--") + 1);
            Regex regexs = new Regex(@"(\d+)[-](\d+)");
            // The session is the first run of digits, a dash and digits. For a tail like "-10-11"
            // the match is "10-11"; when nothing matches, the session is an empty string.
            Match matchs = regexs.Match(afterDash);
            session = matchs.Value;

            // The lazy group takes the shortest text between the first "->" and the following
            // "-@-". A title starting "Text -> Shop1-@-..." gives "Shop1" after trimming.
            string pattern = @"->(.*?)-@-";
            Match matched = Regex.Match(ownerText, pattern);
            firm = matched.Groups[1].Value.Trim();


            mname = System.Environment.MachineName;
            // alogintext comes from a fixed settings file path and is used only to rebuild the
            // owner's title.
            IniFile iniFile = new IniFile("C:\\ZENTETRA\\SETTING.ini");
            alogintext = iniFile.IniReadValue("SP", "ALOGINTEXT");

            // Takes the first digits/digits/digits in the whole title. That is the running date
            // only if the login text and the firm contain no such pattern.
            Regex regex = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match match = regex.Match(ownerText);
            sdate = match.Value;
            // The picker shows the title date until the AUTO_Session read below replaces it.
            dateGET.Text = sdate;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            try
            {



                // The location read here is kept in defloc, but STOCK replaces it with the
                // Default_Set location before using it.
                string strDEFLOC = "select Location from APOS_DefaultLocation where Firm=@Firm";
                da = new SqlDataAdapter(strDEFLOC, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }





                // ATTRIBUTESRECORD is called three times with the same machine and firm and a
                // different attribute name. Each call reads only the first row's Active value.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Auto Backup");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    bkcheck = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    // Only the exact text "True" checks the box. No row, or any other value,
                    // leaves it unchecked.
                    if (bkcheck == "True")
                    {
                        chkAutoBackup.Checked = true;
                    }
                    else
                    {
                        chkAutoBackup.Checked = false;
                    }
                }
                else
                {
                    chkAutoBackup.Checked = false;
                }





                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Backup");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    bkactive = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    // Active Backup controls whether the user may change the Auto Backup tick. The
                    // tick itself comes from the Auto Backup attribute above.
                    if (bkactive == "True")
                    {
                        chkAutoBackup.Enabled = true;
                    }
                    else
                    {
                        chkAutoBackup.Enabled = false;
                    }
                }
                else
                {
                    chkAutoBackup.Enabled = false; ;
                }



                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Day End");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // de decides in btnSave whether a fresh day end rolls stock forward.
                    de = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    de = "False";
                }

                // Running_Date, StartDate and EndDate for this session and firm feed the date
                // checks and the day-end keys used in btnSave.
                string strab = "select Running_Date,StartDate,EndDate from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strab, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    currrunningdate = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    // When the session row exists, the picker switches to the stored Running_Date,
                    // so sdate from the title and the shown date can differ.
                    dateGET.Text = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    startdate = ds.Tables["AUTO_Session"].Rows[0]["StartDate"].ToString();
                    enddate = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                }
            }
            catch (SqlException ex)
            {
                // Both catches show the message and leave the form open. Fields filled by queries
                // after the failing one keep their initial values.
                MessageBox.Show(ex.Message.ToString(), "Error - 167", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 171", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill has already left con closed on success. This Close covers a failure partway
                // through.
                con.Close();
            }
        }
        /// <summary>
        /// Disables the owner's menu strip and tool strip and clears the shortcut of each listed
        /// menu item, so the main form can't start other work while the date is changed. KEYADD
        /// undoes this, both from FormClosed and from the already-ended path in btnSave.
        /// </summary>
        private void KEYNONE()
        {
            frm.MainMenuStrip.Enabled = false;
           
            frm.toolStrip1.Enabled = false;
            frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
        }
        /// <summary>
        /// Refreshes local settings from the online database for this machine's licence. It finds
        /// the terminal location and the enrolment row locally, then decrypts the licence number
        /// and per-area flags. For each flag that is "True", it reads the matching online table
        /// filtered by software type, licence, location and firm. A non-empty online result
        /// replaces the local rows, while an empty result leaves local data as it was. Any
        /// exception ends the method without a message, and btnSave carries on.
        /// </summary>
        private void CALLUPDATEVIAONLINE()
        {
            try
            {
                DataMYSAccess md = new DataMYSAccess();
                md.CreateConnection();
                mscon = new SqlConnection(md.SqlCon.ConnectionString);
                // The Location of the PCS_INFO row with User_Level 'T' becomes comlocation. When
                // there is none, comlocation keeps its earlier value, which starts empty.
                string strDefLOC = "select Location from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(strDefLOC, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }



                // The enrolment row is matched on machine, location and comname. The online
                // queries below filter on firm, which was parsed from the owner's title.
                string strenroll = "select Enroll_No,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(strenroll, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                da.SelectCommand.Parameters.AddWithValue("@Firm", comname);
                ds = new DataSet();
                da.Fill(ds, "AUTOENROLL");
                if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    // Enroll_No is decrypted with EDLicense and the flags with EDIActive. Only the
                    // first five flags are read from the row.
                    autoenroll = EDLicense.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString());
                    lactivefeatures = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFeatures"].ToString());
                    lactiveattributes = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveAttributes"].ToString());
                    lactiveinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveInfo"].ToString());
                    lactivedbconfig = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveDbConfig"].ToString());
                    lactiveftpinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFTPInfo"].ToString());
                }

                // Delete-then-insert replaces APOS_ActiveFeature entirely, but only once online
                // rows have been fetched, so a licence with no online features keeps the old local
                // list. KEYADD later reads these rows to decide the non-admin shortcuts.
                if (lactivefeatures == "True")
                {
                    string strAFOnline = "select Module_Name,Active from PCSNP_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm";
                    SqlDataAdapter dams = new SqlDataAdapter(strAFOnline, mscon);
                    dams.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    dams.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    dams.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    dams.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtms = new DataTable();
                    dams.Fill(dtms);
                    if (dtms.Rows.Count > 0)
                    {
                        // Each delete and insert runs in its own open and close of con, with no
                        // transaction around them. An exception midway stops the loop with the
                        // rows inserted so far.
                        string strdelact = "delete from APOS_ActiveFeature";
                        cmd = new SqlCommand(strdelact, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        foreach (DataRow dr in dtms.AsEnumerable())
                        {
                            string strAF = "insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                            cmd = new SqlCommand(strAF, con);
                            cmd.Parameters.AddWithValue("@Module_Name", dr["Module_Name"].ToString());
                            cmd.Parameters.AddWithValue("@Active", dr["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                // Every online admin row rewrites the same local Admin rows in PCS_INFO and
                // AUTO_LOGIN. With several rows, the last row's values remain.
                if (lactiveinfo == "True")
                {
                    string strAOnline = "select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from PCSNP_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm";
                    SqlDataAdapter dama = new SqlDataAdapter(strAOnline, mscon);
                    dama.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    dama.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    dama.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    dama.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtm = new DataTable();
                    dama.Fill(dtm);
                    if (dtm.Rows.Count > 0)
                    {

                        foreach (DataRow dr in dtm.AsEnumerable())
                        {

                            string strLUpdate = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText=@CPrintText where User_Level='Admin'";
                            cmd = new SqlCommand(strLUpdate, con);
                            cmd.Parameters.AddWithValue("@Office_PhoneNo", dr["Office_PhoneNo"].ToString());
                            cmd.Parameters.AddWithValue("@Residence_PhoneNo", dr["Residence_PhoneNo"].ToString());
                            // The admin password is stored through EDPassword.Encrypt in both
                            // tables, so PCS_INFO and AUTO_LOGIN receive the same encrypted form.
                            cmd.Parameters.AddWithValue("@Supervisor_Password", EDPassword.Encrypt(dr["AdminPwd"].ToString()));
                            cmd.Parameters.AddWithValue("@CPrintText", dr["PrintText"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string strLogin = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                            cmd = new SqlCommand(strLogin, con);
                            cmd.Parameters.AddWithValue("@User_Level", "Admin");
                            // The user id is matched against a fixed stored value rather than a
                            // plain name.
                            cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                            cmd.Parameters.AddWithValue("@User_Password", EDPassword.Encrypt(dr["AdminPwd"].ToString()));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                    }
                }
                // FTP settings are fetched for ServerName equal to this machine's name. They
                // replace the whole local AUTO_FTPINFO table, not just this machine's rows.
                if (lactiveftpinfo == "True")
                {

                    string strFTPOnline = "select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,PathLink,BackupTime,Location,Session,Firm from PCSNP_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm";
                    SqlDataAdapter dafto = new SqlDataAdapter(strFTPOnline, mscon);
                    dafto.SelectCommand.Parameters.AddWithValue("@ServerName", mname);
                    dafto.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    dafto.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    dafto.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    dafto.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtto = new DataTable();
                    dafto.Fill(dtto);
                    if (dtto.Rows.Count > 0)
                    {

                        string strFETPdel = "delete from AUTO_FTPINFO";
                        cmd = new SqlCommand(strFETPdel, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow dr in dtto.AsEnumerable())
                        {
                            string strFTPUpdate = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,PathLink,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@GDriveFolderId,@OAuthClientId,@OAuthClientSecret,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@PathLink,@BackupTime,@Active,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(strFTPUpdate, con);
                            cmd.Parameters.AddWithValue("@ServerName", dr["ServerName"].ToString());
                            cmd.Parameters.AddWithValue("@UserId", dr["UserId"].ToString());
                            // Credential and identifier fields are encrypted with EDLicense only
                            // when non-empty, so empty values are stored as empty text. Active is
                            // encrypted in every case.
                            cmd.Parameters.AddWithValue("@Password", !string.IsNullOrEmpty(dr["Password"].ToString()) ? EDLicense.Encrypt(dr["Password"].ToString()) : dr["Password"].ToString());
                            cmd.Parameters.AddWithValue("@DatabaseName", dr["DatabaseName"].ToString());
                            cmd.Parameters.AddWithValue("@FtpHost", dr["FtpHost"].ToString());
                            cmd.Parameters.AddWithValue("@FtpPath", dr["FtpPath"].ToString());
                            cmd.Parameters.AddWithValue("@FtpUid", dr["FtpUid"].ToString());
                            cmd.Parameters.AddWithValue("@FtpPwd", !string.IsNullOrEmpty(dr["FtpPwd"].ToString()) ? EDLicense.Encrypt(dr["FtpPwd"].ToString()) : dr["FtpPwd"].ToString());
                            cmd.Parameters.AddWithValue("@GDriveFolderId", !string.IsNullOrEmpty(dr["GDriveFolderId"].ToString()) ? EDLicense.Encrypt(dr["GDriveFolderId"].ToString()) : dr["GDriveFolderId"].ToString());
                            cmd.Parameters.AddWithValue("@OAuthClientId", !string.IsNullOrEmpty(dr["OAuthClientId"].ToString()) ? EDLicense.Encrypt(dr["OAuthClientId"].ToString()) : dr["OAuthClientId"].ToString());
                            cmd.Parameters.AddWithValue("@OAuthClientSecret", !string.IsNullOrEmpty(dr["OAuthClientSecret"].ToString()) ? EDLicense.Encrypt(dr["OAuthClientSecret"].ToString()) : dr["OAuthClientSecret"].ToString());
                            cmd.Parameters.AddWithValue("@ReceiverMailId", dr["ReceiverMailId"].ToString());
                            cmd.Parameters.AddWithValue("@SenderMailId", dr["SenderMailId"].ToString());
                            cmd.Parameters.AddWithValue("@SenderPassword", (!string.IsNullOrEmpty(dr["SenderPassword"].ToString()) ? EDLicense.Encrypt(dr["SenderPassword"].ToString()) : dr["SenderPassword"].ToString()));
                            cmd.Parameters.AddWithValue("@BackupPath", dr["BackupPath"].ToString());
                            cmd.Parameters.AddWithValue("@PathLink", dr["PathLink"].ToString());
                            cmd.Parameters.AddWithValue("@BackupTime", dr["BackupTime"].ToString());
                            cmd.Parameters.AddWithValue("@Active", EDLicense.Encrypt(dr["Active"].ToString()));
                            cmd.Parameters.AddWithValue("@Location", dr["Location"].ToString());
                            cmd.Parameters.AddWithValue("@Session", dr["Session"].ToString());
                            cmd.Parameters.AddWithValue("@Firm", dr["Firm"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                    }

                }

                // Attributes are replaced only for this machine and firm, leaving other machines'
                // rows in place. The load-time reads of Auto Backup, Active Backup and Day End
                // come from this table.
                if (lactiveattributes == "True")
                {

                    string strAttOnline = "select Attributes,Active from PCSNP_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                    SqlDataAdapter damd = new SqlDataAdapter(strAttOnline, mscon);
                    damd.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    damd.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    damd.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    damd.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    damd.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtmd = new DataTable();
                    damd.Fill(dtmd);
                    if (dtmd.Rows.Count > 0)
                    {
                        string delatt = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                        cmd = new SqlCommand(delatt, con);
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow dr in dtmd.AsEnumerable())
                        {
                            string strAtt = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                            cmd = new SqlCommand(strAtt, con);
                            cmd.Parameters.AddWithValue("@Attributes", dr["Attributes"].ToString());
                            cmd.Parameters.AddWithValue("@Active", dr["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                // Each limit and plan field from PCSNP_DBCONFIG is stored encrypted with
                // EDLicense. SESSION is copied as plain text, and FIRM is set from firm.
                if (lactivedbconfig == "True")
                {

                    string strdba = "select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from PCSNP_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm";
                    SqlDataAdapter damsg = new SqlDataAdapter(strdba, mscon);
                    damsg.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    damsg.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    damsg.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    damsg.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtmsg = new DataTable();
                    damsg.Fill(dtmsg);
                    if (dtmsg.Rows.Count > 0)
                    {
                        string strdbc = "delete from AUTO_DBConfig";
                        cmd = new SqlCommand(strdbc, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        foreach (DataRow dr in dtmsg.AsEnumerable())
                        {
                            string strdbUpdate = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                            cmd = new SqlCommand(strdbUpdate, con);
                            cmd.Parameters.AddWithValue("@TOTITEM", EDLicense.Encrypt(dr["TOTITEM"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTEMP", EDLicense.Encrypt(dr["TOTEMP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSUPP", EDLicense.Encrypt(dr["TOTSUPP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTCUST", EDLicense.Encrypt(dr["TOTCUST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTBILL", EDLicense.Encrypt(dr["TOTBILL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSR", EDLicense.Encrypt(dr["TOTSR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPUR", EDLicense.Encrypt(dr["TOTPUR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTWAST", EDLicense.Encrypt(dr["TOTWAST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTRETURN", EDLicense.Encrypt(dr["TOTRETURN"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTISSUE", EDLicense.Encrypt(dr["TOTTISSUE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTRECEIPT", EDLicense.Encrypt(dr["TOTTRECEIPT"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTINTERNAL", EDLicense.Encrypt(dr["TOTTINTERNAL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAR", EDLicense.Encrypt(dr["TOTAR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAS", EDLicense.Encrypt(dr["TOTAS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTDB", EDLicense.Encrypt(dr["TOTDB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTORDER", EDLicense.Encrypt(dr["TOTORDER"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTJOB", EDLicense.Encrypt(dr["TOTJOB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPACKAGE", EDLicense.Encrypt(dr["TOTPACKAGE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPOS", EDLicense.Encrypt(dr["TOTPOS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTFIRM", EDLicense.Encrypt(dr["TOTFIRM"].ToString()));
                            cmd.Parameters.AddWithValue("@PLANTYPE", EDLicense.Encrypt(dr["PLANTYPE"].ToString()));
                            cmd.Parameters.AddWithValue("@DF", EDLicense.Encrypt(dr["DF"].ToString()));
                            cmd.Parameters.AddWithValue("@SESSION", dr["SESSION"].ToString());
                            cmd.Parameters.AddWithValue("@FIRM", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // The exception text is discarded, so a failed sync is not reported and the day
                // end continues with local data.
                ex.ToString();

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Closes the online connection whether or not the sync finished.
                mscon.Close();
            }
        }
        /// <summary>
        /// Sets the picker to one day before sdate, the title date, not one day before the date
        /// shown. Pressing it twice therefore still shows the same day.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
             DateTime datevar = System.DateTime.Parse(sdate);
             datevar = datevar.AddDays(-1);
             dateGET.Text = datevar.ToShortDateString();
            
        }
        /// <summary>
        /// Mirrors Previous: the picker shows sdate plus one day, whatever it showed before.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            
            DateTime datevar = System.DateTime.Parse(sdate);
            datevar = datevar.AddDays(1);
            dateGET.Text = datevar.ToShortDateString();
           
                
        }
        /// <summary>
        /// Validates the picked date, then on OK runs the day end in one of three ways chosen by
        /// CHECKSTARTDAYEND, and finishes with the optional backup. The order is fixed: the online
        /// sync runs before the check, STARTDAYEND marks the day end as begun before AUTO_Session
        /// changes, and ENDDAYEND marks it finished after STOCK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
           
            if (string.IsNullOrEmpty(dateGET.Text.Trim()))
            {
                MessageBox.Show("Current Date field is Required");
                return;
            }
            // These parses sit outside the try, so unparseable picker text or an empty sdate
            // raises out of the click handler.
            changedate = dateGET.Text.Trim();
            DateTime datesenteredvar = System.DateTime.Parse(this.changedate);
            // Round-tripping today through ToShortDateString gives today at midnight. A picked
            // date of today passes, and any later date is refused.
            DateTime sysdatevar = System.DateTime.Parse(System.DateTime.Today.ToShortDateString());
            DateTime sechedate = System.DateTime.Parse(this.sdate);
            if (datesenteredvar > sysdatevar)
            {
                MessageBox.Show("Date Should be less or equal to System Date");
                return;
            }
            // Both bounds are inclusive, so a date equal to StartDate or EndDate passes. Empty
            // bounds, left by a missing session row, refuse every date.
            if (string.IsNullOrEmpty(startdate) || string.IsNullOrEmpty(enddate) || datesenteredvar < System.DateTime.Parse(startdate) || datesenteredvar > System.DateTime.Parse(enddate))
            {
                MessageBox.Show("Date is out of range from financial year");
                return;
            }
            
            // Refuses a date when AUTO_DAYENDINFO already holds a later Date for this session and
            // firm. The running date therefore cannot move back behind a recorded day end.
            if (DAYENDGREATERDATEALREADYEXIST() == true)
            {
                MessageBox.Show("Software Running Date Should be greater than this date");
                return;
            }
            try
            {
                // Moving to a date earlier than the title date is allowed only when no bill exists
                // on the title date itself. Equal or later dates go straight to the confirmation
                // in the else branch.
                if (datesenteredvar < sechedate)
                {
                    
                        con.Open();

                        string strasold = "select Date from APOS_Billing where Date=@Date and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(strasold, con);
                        cmd.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(this.sdate));
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dataReader = null;
                        dataReader = cmd.ExecuteReader();
                        // HasRows is read while con is still open. Closing con afterwards leaves
                        // the reader unusable.
                        bool hasRowas = dataReader != null && dataReader.HasRows;
                        con.Close();

                        if (hasRowas)
                        {
                            // The picker goes back to sdate and the dialog stays open. Execution
                            // still falls through to the backup section below.
                            MessageBox.Show("You can't change date. Bill No. already exist on this date");
                            dateGET.Text = sdate;
                        }

                        if (!hasRowas)
                        {
                            DialogResult iResult = MessageBox.Show("Are you sure want to Day End", "Day End", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (iResult == DialogResult.OK)
                            {
                                // The online sync runs only when the web check succeeds. Otherwise
                                // the day end uses local settings as they stand.
                                if (CheckInternetConnection() == true)
                                {
                                    CALLUPDATEVIAONLINE();
                                }
                                // CHECKSTARTDAYEND fills demname and dede for the pair of current
                                // running date and picked date. The three branches follow from
                                // them: a finished day end, one still in progress, or none yet.
                                CHECKSTARTDAYEND();
                                // A row with DayEnd set means this day end has already completed,
                                // on this or another machine. Only the owner's title and shortcuts
                                // are refreshed, and AUTO_Session is not written.
                                if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                                {
                                    string strrunning = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(strrunning, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    // The title is rebuilt only if the session row still exists.
                                    // KEYADD then restores the owner's menus before the dialog
                                    // closes.
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;

                                        KEYADD();
                                    }

                                }
                                else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                                {
                                    // A row with MName but no DayEnd is a day end that has started
                                    // and not finished, so nothing is written.
                                    MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                }
                                else
                                {

                                    // With no matching row, STARTDAYEND inserts one with DayStart
                                    // 'Y' before the running date changes. A CHECKSTARTDAYEND on
                                    // another machine then finds that row while this day end runs.
                                    STARTDAYEND();
                                    
                                    string strrunning = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(strrunning, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        // An empty Running_Date is overwritten with no condition.
                                        // A set one is changed only if it still equals sdate.
                                        if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                        {
                                            string strupdate = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(strupdate, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            MessageBox.Show("Date Change Successfully");
                                            Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        }

                                        else
                                        {
                                            // Matching on the old date makes the change
                                            // conditional. If another machine has already moved
                                            // Running_Date away from sdate, no row is affected.
                                            string strupdate = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(strupdate, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                            cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            int updated = cmd.ExecuteNonQuery();
                                            con.Close();
                                            // Zero affected rows shows a message and returns,
                                            // which skips STOCK, ENDDAYEND and the backup. The row
                                            // STARTDAYEND added keeps DayEnd empty.
                                            if (updated == 0)
                                            {
                                                MessageBox.Show("Running Date has already been changed on another machine");
                                                return;
                                            }
                                            MessageBox.Show("Date Change Successfully");
                                            // The title is rebuilt in the format DateChange_Load
                                            // parses, with the new date, the current time as
                                            // hh:mm:ss tt and the session, for example "Text ->
                                            // Shop1-@-Running Date ->" + date + " 10:15:00
                                            // AM--10-11".
                                            Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        }

                                    }
                                    // STOCK runs only when the Day End attribute is "True". Its
                                    // own errors are shown in a message box, and this method then
                                    // goes on.
                                    if (de == "True")
                                    {

                                        STOCK();

                                    }
                                    label2.Visible = false;
                                    progressBar1.Visible = false;
                                    // ENDDAYEND sets DayEnd 'Y' and EndTime on the row STARTDAYEND
                                    // inserted, matched by machine, both dates, session and firm.
                                    ENDDAYEND();
                                }
                            }
                            // Cancel returns before the backup section; OK falls through to it.
                            if (iResult == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    
                }
                else
                {
                    // Runs the same day-end sequence as the earlier-date branch, without the bill
                    // check.
                    DialogResult iResult = MessageBox.Show("Are you sure want to Day End", "Day End", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (iResult == DialogResult.OK)
                    {
                        if (CheckInternetConnection() == true)
                        {
                            CALLUPDATEVIAONLINE();
                        }
                        CHECKSTARTDAYEND();
                        if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                        {
                            string strrunning = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(strrunning, con);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dsRUNNINGDATE = new DataSet();
                            da.Fill(dsRUNNINGDATE, "AUTO_Session");
                            if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                            {
                                Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;

                                KEYADD();
                            }

                        }
                        else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                        {
                            MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                        }
                        else
                        {

                            STARTDAYEND();

                            string strrunning = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(strrunning, con);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsRUNNINGDATE = new DataSet();
                            da.Fill(dsRUNNINGDATE, "AUTO_Session");
                            if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                            {
                                if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                {
                                    string strupdate = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(strupdate, con);
                                    cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    MessageBox.Show("Date Change Successfully");
                                    Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                }

                                else
                                {
                                    string strupdate = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(strupdate, con);
                                    cmd.Parameters.AddWithValue("@Running_Date", this.changedate);
                                    cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    int updated = cmd.ExecuteNonQuery();
                                    con.Close();
                                    if (updated == 0)
                                    {
                                        MessageBox.Show("Running Date has already been changed on another machine");
                                        return;
                                    }
                                    MessageBox.Show("Date Change Successfully");
                                    Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + this.changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                }

                            }
                            if (de == "True")
                            {

                                STOCK();

                            }
                            label2.Visible = false;
                            progressBar1.Visible = false;
                            ENDDAYEND();
                        }
                    }
                    if (iResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }


                // Every path through the save except Cancel and a date already moved on another
                // machine reaches this point. That includes the
                // refused earlier-date path and the "in process" path, so a checked Auto Backup
                // runs after those too.
                string stradrive = "select Drive from AUTO_Drive";
                da = new SqlDataAdapter(stradrive, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Drive");
                if (ds.Tables["AUTO_Drive"].Rows.Count > 0)
                {

                    // The first AUTO_Drive row sets the backup folder. With no row, the folder
                    // defaults to the D drive root.
                    drive = ds.Tables["AUTO_Drive"].Rows[0]["Drive"].ToString();
                }
                else
                {
                    drive = "D:\\";

                }
                // Auto Backup is the tick as the user left it. Load set it from the attributes,
                // and only Active Backup lets the user change it.
                if (chkAutoBackup.Checked)
                {
                    directory = drive;

                    // The credentials come from the local connection string. BACKUPDB connects by
                    // machine name, not by the data source parsed here.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.ConnectionString = dlac.SqlCon.ConnectionString;
                    this.servername = builder.DataSource;
                    this.databaseName = builder.InitialCatalog;
                    this.dbuid = builder.UserID;
                    this.dbpwd = builder.Password;

                    // When the folder is missing, the backup is skipped with a message and the
                    // method ends normally.
                    if (!System.IO.Directory.Exists(directory))
                    {
                        MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                    }
                    else
                    {
                        BACKUPDB();
                        // finally still runs after this return, closing con and resetting the
                        // cursor.
                        return;
                    }
                }

            }
            catch (SqlException ex)
            {
                // Any exception raised in the try reaches these two handlers and shows the same
                // client-machine message. That includes failures in the day-end queries and backup
                // failures that are not a SqlException.
                ex.ToString();

                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                con.Close();
                Cursor = Cursors.Default;
            }

          
        }

        /// <summary>
        /// Writes a full backup of databaseName through SMO to a .bak file in directory. The server
        /// is the SQL Server instance named after this machine, logged into with the SQL user and
        /// password from the connection string, so btnSave must set those fields first. The file
        /// name joins directory, database name and a ddMMyyyyhhmmss stamp. With directory "D:\" and
        /// database "POSDB", the result is "D:\POSDB" followed by fourteen digits and ".bak", and
        /// hh is a 12-hour clock.
        /// </summary>
        public void BACKUPDB()
        {
            try
            {
                conn = new ServerConnection(mname,dbuid,dbpwd);
                srv = new Server(conn);
                bkp = new Backup();
                filedbbackupName = directory + databaseName + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".bak";
                bkp.Action = BackupActionType.Database;
                bkp.Database = databaseName;
                bkp.Devices.AddDevice(filedbbackupName, DeviceType.File);
                // SqlBackup runs synchronously. Only SqlException is caught here; other exceptions
                // go back to btnSave's handlers.
                bkp.SqlBackup(srv);

               

            }
            catch (SqlException ex)
            {

                MessageBox.Show(ex.Message);
            }


        }
        /// <summary>
        /// Returns true when AUTO_DAYENDINFO has any row with a Date after the picked date for this
        /// session and firm. A SqlException yields false, letting the save go on. btnSave has
        /// already parsed the picker text, so the conversion here receives a parseable value.
        /// </summary>
        private bool DAYENDGREATERDATEALREADYEXIST()
        {
            try
            {
                string strgdate = "select Date from AUTO_DAYENDINFO where Date>@Date and Session=@Session and Firm=@Firm";
                daGDATE = new SqlDataAdapter(strgdate, con);
                daGDATE.SelectCommand.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(dateGET.Text));
                daGDATE.SelectCommand.Parameters.AddWithValue("@Session", session);
                daGDATE.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtGDATE = new DataTable();
                daGDATE.Fill(dtGDATE);
                if (dtGDATE.Rows.Count > 0)
                {

                    return true;
                }

                else
                {

                    return false;
                }
            }
            catch (SqlException)
            {

                return false;
            }

        }
        
        /// <summary>
        /// Looks up the day-end row keyed by the current running date as DayEndDate and the picked
        /// date as Date, for this session and firm. It copies that row's machine name and start and
        /// end markers, and clears all three to empty when there is no row. On an error the message
        /// box shows and the three fields keep their previous values, which btnSave then uses to
        /// choose its branch.
        /// </summary>
        private void CHECKSTARTDAYEND()
        {
            try
            {
                string strdadayend = "select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strdadayend, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(this.dateGET.Text));
                // An empty currrunningdate fails this conversion and lands in the generic catch
                // below.
                da.SelectCommand.Parameters.AddWithValue("@DayEndDate", System.Convert.ToDateTime(this.currrunningdate));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_DAYENDINFO");
                if (ds.Tables["AUTO_DAYENDINFO"].Rows.Count > 0)
                {
                    demname = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["MName"].ToString();
                    deds = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayStart"].ToString();
                    dede = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayEnd"].ToString();
                }
                else
                {
                    demname = "";
                    deds = "";
                    dede = "";
                }
            }
            catch (SqlException exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 791", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 795", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Inserts the day-end row for this machine with DayStart 'Y' and the start time. Its keys
        /// match ENDDAYEND's update, so ENDDAYEND finds the row only if currrunningdate and the
        /// picker text stay unchanged between the two calls.
        /// </summary>
        private void STARTDAYEND()
        {
            try
            {
                string strdadayend = "insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,DayStart,Session,Firm)values(@MName,@DayEndDate,@Date,@StartTime,@DayStart,@Session,@Firm)";
                cmd = new SqlCommand(strdadayend, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", System.Convert.ToDateTime(this.currrunningdate));
                cmd.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(this.dateGET.Text));
                // Times are stored as 12-hour text with AM/PM, not as DateTime values.
                cmd.Parameters.AddWithValue("@StartTime", DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@DayStart", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (SqlException exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 822", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 826", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Completes the row from STARTDAYEND by setting EndTime and DayEnd 'Y'. Once DayEnd is
        /// set, CHECKSTARTDAYEND treats this date pair as finished. If no row matches, the update
        /// affects nothing and no message is shown.
        /// </summary>
        private void ENDDAYEND()
        {
            try
            {
                string strdayendupdate = "update AUTO_DAYENDINFO set EndTime=@EndTime,DayEnd=@DayEnd where MName=@MName and DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(strdayendupdate, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", System.Convert.ToDateTime(this.currrunningdate));
                cmd.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(this.dateGET.Text));
                cmd.Parameters.AddWithValue("@EndTime", DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@DayEnd", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (SqlException exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 853", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 857", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Rolls stock forward for the day before the picked date. For the firm it calls the stored
        /// procedures ASBILL through ASTRANSFERINTERNAL at the default location. Then, for each
        /// purchase-master item at that location, it records an opening-stock row through
        /// IAUTOSTOCK and copies QOH into Opening_Balance and into each APOS_TempRate row's
        /// Opn_Bal. Progress shows in label2 and progressBar1, and any error stops the roll-forward
        /// with a message.
        /// </summary>
        private void STOCK()
        {
            try
            {
                // yestdate is the picked date minus one day, so every procedure and stock row
                // below carries the day before the picked date.
                DateTime datevar = System.DateTime.Parse(dateGET.Text.Trim());
                datevar = datevar.AddDays(-1);
                string yestdate = datevar.ToShortDateString();

              string strcount = "select count(*) from APOS_PurchaseMaster where Firm=@Firm";
                cmd = new SqlCommand(strcount, con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                count = System.Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();

                progressBar1.Minimum = 0;
                // count covers every location of the firm, while the loop below touches only the
                // default location's items, so the bar may not reach its end. Value must stay
                // within Minimum..Maximum, because ProgressBar throws ArgumentOutOfRangeException
                // outside that range.
                progressBar1.Maximum = count;
                c2 = 0;
                label2.Visible = true;
                progressBar1.Visible = true;

                string strcofirm = "select Company_Name from AUTO_FIRM where Company_Name=@Company_Name";
                da = new SqlDataAdapter(strcofirm, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dt = new DataTable();
                da.Fill(dt);
                // AUTO_FIRM is searched for firm itself, so the loop runs once per matching row,
                // each time using that row's Company_Name.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow drcfirm in dt.AsEnumerable())
                    {

                        string strdl = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        da = new SqlDataAdapter(strdl, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_DefaultLocation");
                        if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            // defloc becomes the location flagged Default_Set. When none is found,
                            // it keeps the value read at load.
                            defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }
                        cmdasbill = new SqlCommand("ASBILL", con);
                        cmdasbill.CommandType = CommandType.StoredProcedure;
                        cmdasbill.Parameters.AddWithValue("@Location", defloc);
                        cmdasbill.Parameters.AddWithValue("@Session", session);
                        cmdasbill.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        // Each procedure receives the default location, session, firm and previous
                        // day. ASPURCHASE names its date parameter @PEDATE, ASRETURN and ASWASTAGE
                        // take the location as @POS_Code, and ASTRANSFERINTERNAL takes it as
                        // @From_Location.
                        cmdasbill.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdasbill.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasbill.ExecuteNonQuery();
                        con.Close();

                        cmdasorder = new SqlCommand("ASORDER", con);
                        cmdasorder.CommandType = CommandType.StoredProcedure;
                        cmdasorder.Parameters.AddWithValue("@Location", defloc);
                        cmdasorder.Parameters.AddWithValue("@Session", session);
                        cmdasorder.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdasorder.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdasorder.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasorder.ExecuteNonQuery();
                        con.Close();

                        cmdaspur = new SqlCommand("ASPURCHASE", con);
                        cmdaspur.CommandType = CommandType.StoredProcedure;
                        cmdaspur.Parameters.AddWithValue("@Location", defloc);
                        cmdaspur.Parameters.AddWithValue("@Session", session);
                        cmdaspur.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdaspur.Parameters.AddWithValue("@PEDATE", System.Convert.ToDateTime(yestdate));
                        cmdaspur.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaspur.ExecuteNonQuery();
                        con.Close();

                        cmdascredit = new SqlCommand("ASCREDIT", con);
                        cmdascredit.CommandType = CommandType.StoredProcedure;
                        cmdascredit.Parameters.AddWithValue("@Location", defloc);
                        cmdascredit.Parameters.AddWithValue("@Session", session);
                        cmdascredit.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdascredit.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdascredit.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdascredit.ExecuteNonQuery();
                        con.Close();

                        cmdasreturn = new SqlCommand("ASRETURN", con);
                        cmdasreturn.CommandType = CommandType.StoredProcedure;
                        cmdasreturn.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdasreturn.Parameters.AddWithValue("@Session", session);
                        cmdasreturn.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdasreturn.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdasreturn.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasreturn.ExecuteNonQuery();
                        con.Close();

                        cmdaswastage = new SqlCommand("ASWASTAGE", con);
                        cmdaswastage.CommandType = CommandType.StoredProcedure;
                        cmdaswastage.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdaswastage.Parameters.AddWithValue("@Session", session);
                        cmdaswastage.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdaswastage.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdaswastage.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaswastage.ExecuteNonQuery();
                        con.Close();

                        cmdasTIS = new SqlCommand("ASTRANSFERISSUE", con);
                        cmdasTIS.CommandType = CommandType.StoredProcedure;
                        cmdasTIS.Parameters.AddWithValue("@Location", defloc);
                        cmdasTIS.Parameters.AddWithValue("@Session", session);
                        cmdasTIS.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdasTIS.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdasTIS.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIS.ExecuteNonQuery();
                        con.Close();

                        cmdasTR = new SqlCommand("ASTRANSFERRECEIPT", con);
                        cmdasTR.CommandType = CommandType.StoredProcedure;
                        cmdasTR.Parameters.AddWithValue("@Location", defloc);
                        cmdasTR.Parameters.AddWithValue("@Session", session);
                        cmdasTR.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdasTR.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdasTR.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTR.ExecuteNonQuery();
                        con.Close();

                        cmdasTIN = new SqlCommand("ASTRANSFERINTERNAL", con);
                        cmdasTIN.CommandType = CommandType.StoredProcedure;
                        cmdasTIN.Parameters.AddWithValue("@From_Location", defloc);
                        cmdasTIN.Parameters.AddWithValue("@Session", session);
                        cmdasTIN.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        cmdasTIN.Parameters.AddWithValue("@Date", System.Convert.ToDateTime(yestdate));
                        cmdasTIN.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIN.ExecuteNonQuery();
                        con.Close();



                        // Only items held at defloc for this firm are rolled forward.
                        string strcd = "select Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost from APOS_PurchaseMaster where Location=@Location and Firm=@Firm ";
                        da = new SqlDataAdapter(strcd, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            // dt and da are reassigned inside this loop. The foreach already holds
                            // the enumerator of the purchase-master table, so iteration carries on
                            // over those rows.
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                c2 = c2 + 1;
                                label2.Text = dr["Item_Description"].ToString();
                                string strirate = "select Rate,Purchase_Tax,Tax from APOS_Item_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(strirate, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                                ds = new DataSet();
                                da.Fill(ds);
                                // Missing item-master data sends empty strings for rate and taxes
                                // rather than skipping the item.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    sr = ds.Tables[0].Rows[0]["Rate"].ToString();
                                    ipurtax = ds.Tables[0].Rows[0]["Purchase_Tax"].ToString();
                                    tax = ds.Tables[0].Rows[0]["Tax"].ToString();
                                }
                                else
                                {
                                    sr = "";
                                    ipurtax = "";
                                    tax = "";
                                }

                                // IAUTOSTOCK records the item as OpnStock for the previous day,
                                // with the old Opening_Balance and the current QOH and FQOH. This
                                // must run before the update below. With Opening_Balance 10 and
                                // QOH 7, the stock row gets 10 and 7 and Opening_Balance then
                                // becomes 7; swapping the steps would record 7 as the opening
                                // balance.
                                cmd = new SqlCommand("IAUTOSTOCK", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", dr["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@UOM", dr["UOM"].ToString());
                                cmd.Parameters.AddWithValue("@OpnBal", dr["Opening_Balance"].ToString());
                                cmd.Parameters.AddWithValue("@ClsQOHBal", dr["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@ClsFQOHBal", dr["FQOH"].ToString());
                                cmd.Parameters.AddWithValue("@MRP", dr["MRP"].ToString());
                                cmd.Parameters.AddWithValue("@StockRate", sr);
                                cmd.Parameters.AddWithValue("@StockTax", tax);
                                cmd.Parameters.AddWithValue("@StockPCost", dr["Purchase_Cost"].ToString());
                                cmd.Parameters.AddWithValue("@StockPTax", ipurtax);
                                cmd.Parameters.AddWithValue("@StockDate", System.Convert.ToDateTime(yestdate));
                                cmd.Parameters.AddWithValue("@Type", "OpnStock");
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string strupda = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(strupda, con);
                                // Opening_Balance takes the QOH value read before IAUTOSTOCK ran.
                                cmd.Parameters.AddWithValue("@Opening_Balance", dr["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string stradtr = "select QOH,Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(stradtr, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                                dt = new DataTable();
                                da.Fill(dt);

                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow drdttr in dt.AsEnumerable())
                                    {
                                        // Each MRP row of the item in APOS_TempRate gets its own
                                        // QOH as Opn_Bal, matched by item code and MRP.
                                        string strtrupdate = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(strtrupdate, con);
                                        cmd.Parameters.AddWithValue("@Opn_Bal", drdttr["QOH"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", drdttr["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@MRP", drdttr["MRP"].ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", drcfirm["Company_Name"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                    }
                                }


                                // Advanced once per item after all of that item's writes, while
                                // label2 shows the item's description.
                                progressBar1.Value = c2;

                            }

                        }


                    }
                }
                // Shown only when the whole roll-forward finishes; a failure shows the error box
                // instead.
                MessageBox.Show("DAY END SUCCSSFULLY");
            }
            catch (SqlException exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 976", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "ERROR - 980", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }


        /// <summary>
        /// The CLOSE button, the tool-strip close button and Escape each ask the same OK/Cancel
        /// question. On OK the dialog closes, and FormClosed restores the owner's menus through
        /// KEYADD.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
            MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// Every close path ends here, so the menus blocked by KEYNONE come back. For non-admin
        /// users KEYADD queries the database, and an error there is not caught here.
        /// </summary>
        private void DateChange_FormClosed(object sender, FormClosedEventArgs e)
        {

            KEYADD();
        }
        private void dateCD_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
            MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even when a child control has focus.
        /// </summary>
        private void DateChange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }

                return;
            }
        }
        /// <summary>
        /// Treats the machine as online when a web request to a fixed public site can be opened.
        /// Any exception, such as a name-resolution or timeout failure, gives false. The call
        /// blocks the UI thread until the request completes or fails.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Re-enables the owner's menu strip and tool strip and restores shortcuts. Admin users get
        /// a fixed set of shortcuts back without any feature check. Other users get the create
        /// shortcuts unconditionally. Each other shortcut, and its tool-strip button where one
        /// exists, returns only when APOS_ActiveFeature has a row for that module whose Active is
        /// exactly "True"; a missing row counts as inactive.
        /// </summary>
        public void KEYADD()
        {
            
                frm.MainMenuStrip.Enabled = true;
            
            frm.toolStrip1.Enabled = true;
            // The Admin branch does not set printBarCodeToolStripMenuItem, which keeps the
            // Keys.None set by KEYNONE. It also leaves the tool-strip buttons' enabled state as it
            // was.
            if (userlevel == "Admin")
            {
                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;
                frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
                frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;
                frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Alt;
                frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
                frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;
                frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.R | Keys.Control;
                frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.S | Keys.Alt;
                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.NumPad2 | Keys.Alt;
                frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;
                frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
                frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;
            }
            else
            {
                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;

                // Each feature lookup reads only the first row for the module name, across all
                // firms, since the query has no Firm filter.
                string strsog = "select Active from APOS_ActiveFeature where Module_Name='Sale of Goods'";
                da = new SqlDataAdapter(strsog, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Equals is case-sensitive, so "true" or any other spelling counts as
                    // inactive.
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
                        frm.toolStripSaleGoods.Enabled = true;
                    }
                    else
                    {
                        frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripSaleGoods.Enabled = false;
                    }
                }
                else
                {
                    frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripSaleGoods.Enabled = false;
                }

                string strgo = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(strgo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;
                        frm.toolStripGoodsOrder.Enabled = true;
                    }
                    else
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsOrder.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsOrder.Enabled = false;
                }

                // Sale Return has no tool-strip button here, so only its shortcut is switched. The
                // same holds for Return, Physical Stock, the three transfers, Customer Profile,
                // Reprint Bill and BarCode Printing.
                string strsr = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(strsr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Alt;
                    }
                    else
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
                }

               string strbe = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(strbe, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
                        frm.toolStripBillModify.Enabled = true;
                    }
                    else
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripBillModify.Enabled = false;
                    }
                }
                else
                {
                    frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripBillModify.Enabled = false;
                }

                string strbo = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(strbo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;
                        frm.toolStripBillOperate.Enabled = true;
                    }
                    else
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                        frm.toolStripBillOperate.Enabled = false;
                    }
                }
                else
                {
                    frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                    frm.toolStripBillOperate.Enabled = false;
                }

               string strbr = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
                da = new SqlDataAdapter(strbr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.R | Keys.Control;
                        frm.toolStripRefundBill.Enabled = true;
                    }
                    else
                    {
                        frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                        frm.toolStripRefundBill.Enabled = false;
                    }
                }
                else
                {
                    frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                    frm.toolStripRefundBill.Enabled = false;
                }

                string strbsp = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
                da = new SqlDataAdapter(strbsp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.S | Keys.Alt;
                        frm.toolStripSplitBill.Enabled = true;
                    }
                    else
                    {
                        frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                        frm.toolStripSplitBill.Enabled = false;
                    }
                }
                else
                {
                    frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                    frm.toolStripSplitBill.Enabled = false;
                }

                string strgpe = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(strgpe, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;
                        frm.toolStripGoodsPE.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPE.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPE.Enabled = false;
                }

                string strgpo = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(strgpo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;
                        frm.toolStripGoodsPO.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPO.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPO.Enabled = false;
                }

                string strw = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(strw, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;
                        frm.toolStripGoodsWastage.Enabled = true;
                    }
                    else
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsWastage.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsWastage.Enabled = false;
                }

                string strr = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(strr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;
                    }
                    else
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string strps = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(strps, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.NumPad2 | Keys.Alt;
                    }
                    else
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string strti = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(strti, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
                    }
                    else
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                }

                string strtr = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(strtr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
                    }
                    else
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string strtis = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(strtis, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;
                    }
                    else
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                }

                string strscp = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(strscp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
                    }
                    else
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string strrp = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(strrp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;
                    }
                    else
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                // BarCode Printing gets Control+B only through this non-admin path.
                string strbp = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(strbp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;
                    }
                    else
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                }
            }
        }
    }
}
