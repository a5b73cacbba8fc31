/*
 * Runs the running-date dialog of a point-of-sale MDI application. It shows the firm's stored
 * running date for the current session, lets the user pick a new one and, when the date moves,
 * performs a day end. On load it reads the firm and session out of the parent window's title,
 * loads the firm and session rows plus two per-machine attributes, and may lock the picker to
 * today. btnOK_Click checks the picked date against today, the session bounds and later day-end
 * records, then may pull licensed settings from a second database, record the day end in
 * AUTO_DAYENDINFO, move AUTO_Session's Running_Date, roll stock forward in STOCK and close the
 * day-end record. KEYADD then re-enables the parent's menus and shortcut keys; it needs frm from
 * the load handler and the level passed to SLVLDATA.
 */
using POS.CLASS;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Borderless dialog meant to be shown as an MDI child of a Login window. The load handler
    /// casts MdiParent to Login outside its try block, so showing the form under any other kind of
    /// parent throws from Load. All handlers run on the UI thread and share the fields below, so
    /// the order in which the handlers run decides what each field holds.
    /// </summary>
    public class CurrentDate : Form
    {
        /// <summary>
        /// Supplies the connection string for con. Its CreateConnection has to run before SqlCon is
        /// read, which the constructor does.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// con is the local database connection behind every query here except the remote reads in
        /// CALLUPDATEVIAONLINE, which use mscon. Each step opens and closes con around one
        /// statement, and the finally blocks close it again in case a statement threw between Open
        /// and Close.
        /// </summary>
        SqlConnection mscon, con = null;
        SqlDataAdapter da;
        SqlDataAdapter daGDATE;
        /// <summary>
        /// cmd is overwritten by nearly every step, so it only ever holds the most recent
        /// statement. Each cmdas* field holds one of the stored-procedure calls built in STOCK.
        /// </summary>
        SqlCommand cmd, cmdaspur, cmdasbill, cmdasorder, cmdascredit, cmdasbom, cmdassrbom, cmdaswastage, cmdasreturn, cmdasTIS, cmdasTR, cmdasTIN;
        DataSet ds, dsRUNNINGDATE;
        DataRow dr;
        DataTable dt, dtGDATE;
        /// <summary>
        /// The parent Login window, set in the load handler. KEYADD dereferences it, so KEYADD must
        /// not run before Load has assigned it; FormClosed also runs KEYADD.
        /// </summary>
        Login frm;
        /// <summary>
        /// changedate and sdate hold, as text, the picked date and the stored running date as they
        /// stood at the last OK click. dca holds the "Date Change Automatic" attribute. demname,
        /// deds and dede hold the machine name and the start and end markers of the matching
        /// day-end row, and are empty when none was found.
        /// </summary>
        string userlevel = "", changedate, sdate, comname, dca = "False", demname = "", deds = "", dede = "";
        /// <summary>
        /// session and firm are parsed from the parent's title on load and scope nearly every
        /// query. de holds the "Day End" attribute that decides whether STOCK runs. mname is this
        /// machine's name. sr, ipurtax and tax carry one item's rate and taxes between two steps of
        /// STOCK.
        /// </summary>
        string session, firm, de, mname, sr, ipurtax, tax;
        /// <summary>
        /// comlocation and autoenroll are filled by CALLUPDATEVIAONLINE and scope its remote
        /// queries. defloc is the firm's default location found in STOCK; if no default row exists
        /// it keeps the value from an earlier call.
        /// </summary>
        string comlocation = "", defloc = "", autoenroll = "";
        /// <summary>
        /// Decrypted licence flags from AUTOENROLL, each compared against the exact text "True".
        /// They start as "False" and keep their last value when a later lookup finds no AUTOENROLL
        /// row.
        /// </summary>
        string lactivefeatures = "False", lactiveattributes = "False", lactiveinfo = "False", lactivedbconfig = "False";
        string lactiveftpinfo = "False", lactiveseries = "False", lactivereferencesetup = "False";
        /// <summary>
        /// Leading text of the parent window's title. It is read from the ALOGINTEXT setting on
        /// load and reused every time the title is rebuilt.
        /// </summary>
        string alogintext = "";
        /// <summary>
        /// Session bounds from AUTO_Session, converted with Convert.ToDateTime in btnOK_Click. If
        /// the session row was missing, these and txtDate stay empty, and the click handler's first
        /// date conversion throws, which its catch shows as a message.
        /// </summary>
        string startdate = "", enddate = "";
        /// <summary>
        /// count is the firm's purchase-master row count and becomes the progress bar's maximum. c2
        /// counts the items STOCK has processed so far.
        /// </summary>
        int count, c2;

        /// <summary>
        /// Builds con from dlac's connection string after CreateConnection; con is not opened here.
        /// InitializeComponent runs last and wires the Load, FormClosed, KeyDown and OK-click
        /// handlers.
        /// </summary>
        public CurrentDate()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the user level that KEYADD tests. Only the exact value "Admin" gets every
        /// shortcut without any database lookup. If this is never called, the level stays empty and
        /// KEYADD takes the per-module path for that user.
        /// </summary>
        public void SLVLDATA(string ulvl)
        {
            userlevel = ulvl;
        }
        /// <summary>
        /// Reads session and firm from the parent's title and shows the firm. It then fills the
        /// stored and picked dates and the session bounds from AUTO_Session, rewrites the title,
        /// and reads the "Day End" and "Date Change Automatic" attributes for this machine. A
        /// failure part way shows the exception message, and every field not yet reached keeps its
        /// default.
        /// </summary>
        private void CurrenDate_Load(object sender, EventArgs e)
        {
            // frm is kept for KEYADD. This cast sits outside the try, so an exception here is not
            // caught by the handlers below.
            frm = (Login)MdiParent;
            dateSoftwareRunning.Focus();
            try
            {
                // The progress label and bar stay hidden until STOCK shows them during a day end.
                label6.Visible = false; progressBar1.Visible = false;
                string parentText = MdiParent.Text;
                // The title ends in "--" followed by the session, as the title rebuilt further
                // down shows. IndexOf finds the first "--" and the +1 keeps its second dash. For a
                // title ending "--7-8", afterDash is "-7-8" and the regex takes the first
                // digits-dash-digits run, "7-8". With no "--", IndexOf gives -1 and the whole
                // title is searched.
                string afterDash = parentText.Substring(parentText.IndexOf("--") + 1);
                Regex sessionRegex = new Regex(@"(\d+)[-](\d+)");
                Match sessionMatch = sessionRegex.Match(afterDash);
                session = sessionMatch.Value;
                // Lazy capture between the first "->" and the next "-@-". For a title built as
                // alogintext + " -> " + firm + "-@-...", it returns " " + firm, and Trim reduces
                // that to the firm name. Changing the title format anywhere it is rebuilt breaks
                // this parse the next time the form loads.
                string pattern = "->(.*?)-@-";
                Match firmMatch = Regex.Match(parentText, pattern);
                firm = firmMatch.Groups[1].Value.Trim();

                // The machine name scopes the attribute lookups, the enrolment lookup and this
                // machine's APOS_Attributes rows.
                mname = System.Environment.MachineName;

                // Settings file at a fixed path. The value read becomes the prefix of every title
                // this form writes.
                IniFile MyIni = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                alogintext = MyIni.IniReadValue("SP", "ALOGINTEXT");

                // comname is set only when this firm row exists, and CALLUPDATEVIAONLINE later
                // uses it to find the enrolment row. label4 shows the contact person, or nothing
                // when that column is empty.
                string query = "select Company_Name,Contact_Person from AUTO_FIRM where Company_Name=@Company_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_FIRM");
                if (ds.Tables["AUTO_FIRM"].Rows.Count > 0)
                {
                    label3.Text = ds.Tables["AUTO_FIRM"].Rows[0]["Company_Name"].ToString();
                    comname = ds.Tables["AUTO_FIRM"].Rows[0]["Company_Name"].ToString();
                    label4.Text = string.IsNullOrEmpty(ds.Tables["AUTO_FIRM"].Rows[0]["Contact_Person"].ToString()) ? "" : ds.Tables["AUTO_FIRM"].Rows[0]["Contact_Person"].ToString();
                }

                // Loads the session's running date into both txtDate (the stored value, shown
                // read-only) and the picker. It also loads the start and end dates used by the
                // range check. Without a matching row none of these are set and the title is left
                // unchanged.
                string rundate = "select Running_Date,StartDate,EndDate from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(rundate, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    txtDate.Text = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    dateSoftwareRunning.Text = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    startdate = ds.Tables["AUTO_Session"].Rows[0]["StartDate"].ToString();
                    enddate = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                    // Rebuilds the title in the format the two regexes above parse, stamped with
                    // the current time. hh gives a 12-hour clock and tt the AM/PM designator.
                    MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + txtDate.Text + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                }

                // ATTRIBUTESRECORD is called once per attribute name, and the Active text of the
                // first returned row becomes de; "False" is used when nothing comes back. Only the
                // exact text "True" makes a day end run STOCK.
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
                    de = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    de = "False";
                }

                // Same lookup for "Date Change Automatic". Its result only affects the picker
                // below and is not consulted again after load.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Date Change Automatic");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    dca = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    dca = "False";
                }
                // With automatic date change on, the picker is set to today and disabled, so OK
                // can only propose today's date. Otherwise the user may pick any date and
                // btnOK_Click does the checking.
                if (dca == "True")
                {
                    dateSoftwareRunning.Text = System.DateTime.Now.ToString("dd/MMMM/yyyy");
                    dateSoftwareRunning.Enabled = false;
                }
                else
                {
                    dateSoftwareRunning.Enabled = true;
                }
            }
            catch (SqlException se)
            {
                // Errors are shown but not rethrown, so the form still opens. Fields not reached
                // keep their defaults, and those defaults later fail the date conversions in
                // btnOK_Click.
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception generalEx)
            {
                MessageBox.Show(generalEx.Message.ToString());
            }
            finally
            {
                // The adapters above open and close con themselves; this close is a safeguard for
                // an exception thrown while it was open.
                con.Close();
            }
        }
        /// <summary>
        /// Pulls licence-controlled settings from the second database behind DataMYSAccess into
        /// local tables. It finds this machine's enrolment row, decrypts the licence number and
        /// five flags, and for each flag that reads "True" replaces or updates one local table with
        /// the remote rows for this licence, location and firm. btnOK_Click calls it only after
        /// CheckInternetConnection succeeds and before CHECKSTARTDAYEND. Every exception is caught
        /// and dropped without a message, so the day end that follows carries on with whatever
        /// local data is then in place.
        /// </summary>
        private void CALLUPDATEVIAONLINE()
        {
            try
            {
                DataTable dtnewsr;
                DataMYSAccess dlac1 = new DataMYSAccess();
                dlac1.CreateConnection();
                // mscon serves only the remote SELECTs below; every delete, insert and update goes
                // through the local con.
                mscon = new SqlConnection(dlac1.SqlCon.ConnectionString);

                // Location of the first PCS_INFO row at level 'T'. If none exists, comlocation
                // keeps its previous value, which is empty on the first call.
                string comloc = "select Location from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(comloc, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }

                // Matches on comname from the load handler rather than firm, so it finds a row
                // only if the firm row was found at load.
                string enno = "select Enroll_No,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(enno, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                da.SelectCommand.Parameters.AddWithValue("@Firm", comname);
                ds = new DataSet();
                da.Fill(ds, "AUTOENROLL");
                if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    // Enroll_No decrypts to the licence number that keys every remote query below.
                    // The flag columns decrypt to text that is compared against "True".
                    autoenroll = EDLicense.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString());

                    lactivefeatures = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFeatures"].ToString());
                    lactiveattributes = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveAttributes"].ToString());
                    lactiveinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveInfo"].ToString());
                    lactivedbconfig = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveDbConfig"].ToString());
                    lactiveftpinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFTPInfo"].ToString());
                }
                // Runs only when features are licensed and the remote table has rows for this
                // licence. APOS_ActiveFeature is then emptied and refilled with every remote
                // Module_Name/Active pair, and KEYADD reads that table to decide non-admin
                // shortcuts. An empty remote result leaves the local table untouched.
                if (lactivefeatures == "True")
                {
                    SqlDataAdapter dacreate = new SqlDataAdapter("select Module_Name,Active from PCSNP_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    dacreate.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    dacreate.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    dacreate.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    dacreate.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtnewsr = new DataTable();
                    dacreate.Fill(dtnewsr);
                    if (dtnewsr.Rows.Count > 0)
                    {
                        // The delete has no Firm filter, so rows of every firm are replaced by
                        // this firm's list. Each statement opens and closes con on its own,
                        // outside any transaction, so a failure after the delete leaves only the
                        // rows inserted before it.
                        string delnewusr = "delete from APOS_ActiveFeature";
                        cmd = new SqlCommand(delnewusr, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow drnewsr in dtnewsr.AsEnumerable())
                        {
                            string creatsr = "insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                            cmd = new SqlCommand(creatsr, con);
                            cmd.Parameters.AddWithValue("@Module_Name", drnewsr["Module_Name"].ToString());
                            cmd.Parameters.AddWithValue("@Active", drnewsr["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                // Copies the remote admin password and contact details into the local 'Admin'
                // rows. Both updates run once per returned row against the same target rows, so
                // with several remote rows the last one wins.
                if (lactiveinfo == "True")
                {
                    SqlDataAdapter daAdmin = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from PCSNP_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                    daAdmin.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    daAdmin.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    daAdmin.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    daAdmin.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    daAdmin.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtnewsr = new DataTable();
                    daAdmin.Fill(dtnewsr);
                    if (dtnewsr.Rows.Count > 0)
                    {
                        foreach (DataRow drnewsr in dtnewsr.AsEnumerable())
                        {
                            string cradmin = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText=@CPrintText where User_Level='Admin'";
                            cmd = new SqlCommand(cradmin, con);
                            cmd.Parameters.AddWithValue("@Office_PhoneNo", drnewsr["Office_PhoneNo"].ToString());
                            cmd.Parameters.AddWithValue("@Residence_PhoneNo", drnewsr["Residence_PhoneNo"].ToString());
                            // AdminPwd goes through EDPassword.Encrypt before it is stored, both
                            // here and in AUTO_LOGIN below, so the two stored values are produced
                            // by the same transform.
                            cmd.Parameters.AddWithValue("@Supervisor_Password", EDPassword.Encrypt(drnewsr["AdminPwd"].ToString()));
                            cmd.Parameters.AddWithValue("@CPrintText", drnewsr["PrintText"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Targets the admin login row whose User_Id equals the fixed literal
                            // passed below.
                            string FacilityText = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                            cmd = new SqlCommand(FacilityText, con);
                            cmd.Parameters.AddWithValue("@User_Level", "Admin");
                            cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                            cmd.Parameters.AddWithValue("@User_Password", EDPassword.Encrypt(drnewsr["AdminPwd"].ToString()));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                // Rebuilds AUTO_FTPINFO from the remote rows whose ServerName is this machine. The
                // delete clears the whole table before the inserts, and only when the remote query
                // returned at least one row.
                if (lactiveftpinfo == "True")
                {
                    SqlDataAdapter daCounter = new SqlDataAdapter("select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,PathLink,BackupTime,Location,Session,Firm from PCSNP_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    daCounter.SelectCommand.Parameters.AddWithValue("@ServerName", mname);
                    daCounter.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    daCounter.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    daCounter.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    daCounter.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtnewsr = new DataTable();
                    daCounter.Fill(dtnewsr);
                    if (dtnewsr.Rows.Count > 0)
                    {
                        string delftp = "delete from AUTO_FTPINFO";
                        cmd = new SqlCommand(delftp, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow drnewsr in dtnewsr.AsEnumerable())
                        {
                            string crefp = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,PathLink,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@GDriveFolderId,@OAuthClientId,@OAuthClientSecret,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@PathLink,@BackupTime,@Active,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(crefp, con);
                            cmd.Parameters.AddWithValue("@ServerName", drnewsr["ServerName"].ToString());
                            cmd.Parameters.AddWithValue("@UserId", drnewsr["UserId"].ToString());
                            // Password, FtpPwd, GDriveFolderId, both OAuth values and
                            // SenderPassword go through EDLicense.Encrypt only when non-empty. An
                            // empty value is therefore stored as an empty string rather than as
                            // the encrypted form of one, and readers must allow for both.
                            cmd.Parameters.AddWithValue("@Password", !string.IsNullOrEmpty(drnewsr["Password"].ToString()) ? EDLicense.Encrypt(drnewsr["Password"].ToString()) : drnewsr["Password"].ToString());
                            cmd.Parameters.AddWithValue("@DatabaseName", drnewsr["DatabaseName"].ToString());
                            cmd.Parameters.AddWithValue("@FtpHost", drnewsr["FtpHost"].ToString());
                            cmd.Parameters.AddWithValue("@FtpPath", drnewsr["FtpPath"].ToString());
                            cmd.Parameters.AddWithValue("@FtpUid", drnewsr["FtpUid"].ToString());
                            cmd.Parameters.AddWithValue("@FtpPwd", !string.IsNullOrEmpty(drnewsr["FtpPwd"].ToString()) ? EDLicense.Encrypt(drnewsr["FtpPwd"].ToString()) : drnewsr["FtpPwd"].ToString());
                            cmd.Parameters.AddWithValue("@GDriveFolderId", !string.IsNullOrEmpty(drnewsr["GDriveFolderId"].ToString()) ? EDLicense.Encrypt(drnewsr["GDriveFolderId"].ToString()) : drnewsr["GDriveFolderId"].ToString());
                            cmd.Parameters.AddWithValue("@OAuthClientId", !string.IsNullOrEmpty(drnewsr["OAuthClientId"].ToString()) ? EDLicense.Encrypt(drnewsr["OAuthClientId"].ToString()) : drnewsr["OAuthClientId"].ToString());
                            cmd.Parameters.AddWithValue("@OAuthClientSecret", !string.IsNullOrEmpty(drnewsr["OAuthClientSecret"].ToString()) ? EDLicense.Encrypt(drnewsr["OAuthClientSecret"].ToString()) : drnewsr["OAuthClientSecret"].ToString());
                            cmd.Parameters.AddWithValue("@ReceiverMailId", drnewsr["ReceiverMailId"].ToString());
                            cmd.Parameters.AddWithValue("@SenderMailId", drnewsr["SenderMailId"].ToString());
                            cmd.Parameters.AddWithValue("@SenderPassword", !string.IsNullOrEmpty(drnewsr["SenderPassword"].ToString()) ? EDLicense.Encrypt(drnewsr["SenderPassword"].ToString()) : drnewsr["SenderPassword"].ToString());
                            cmd.Parameters.AddWithValue("@BackupPath", drnewsr["BackupPath"].ToString());
                            cmd.Parameters.AddWithValue("@PathLink", drnewsr["PathLink"].ToString());
                            cmd.Parameters.AddWithValue("@BackupTime", drnewsr["BackupTime"].ToString());
                            // Active is encrypted unconditionally, even when empty, unlike the
                            // optional fields above.
                            cmd.Parameters.AddWithValue("@Active", EDLicense.Encrypt(drnewsr["Active"].ToString()));
                            cmd.Parameters.AddWithValue("@Location", drnewsr["Location"].ToString());
                            cmd.Parameters.AddWithValue("@Session", drnewsr["Session"].ToString());
                            // Location, Session and Firm are copied from the remote row, not taken
                            // from this form's own values.
                            cmd.Parameters.AddWithValue("@Firm", drnewsr["Firm"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                // Replaces this machine's APOS_Attributes rows for the firm with the remote list.
                // de and dca keep the values read at load, and nothing here updates them, so a
                // refreshed "Day End" value does not change the day end now running.
                if (lactiveattributes == "True")
                {
                    SqlDataAdapter daAttributes = new SqlDataAdapter("select Attributes,Active from PCSNP_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                    daAttributes.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    daAttributes.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    daAttributes.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    daAttributes.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    daAttributes.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtnewsr = new DataTable();
                    daAttributes.Fill(dtnewsr);
                    if (dtnewsr.Rows.Count > 0)
                    {
                        string delatb = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                        cmd = new SqlCommand(delatb, con);
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow drnewsr in dtnewsr.AsEnumerable())
                        {
                            string insatb = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                            cmd = new SqlCommand(insatb, con);
                            cmd.Parameters.AddWithValue("@Attributes", drnewsr["Attributes"].ToString());
                            cmd.Parameters.AddWithValue("@Active", drnewsr["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                // Replaces every AUTO_DBConfig row with the remote configuration rows. The TOT*
                // counts, PLANTYPE and DF are all stored through EDLicense.Encrypt; SESSION is
                // stored as received and FIRM is set to this form's firm.
                if (lactivedbconfig == "True")
                {
                    SqlDataAdapter dacounter = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from PCSNP_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    dacounter.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    dacounter.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    dacounter.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    dacounter.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtnewsr = new DataTable();
                    dacounter.Fill(dtnewsr);
                    if (dtnewsr.Rows.Count > 0)
                    {
                        string deldbc = "delete from AUTO_DBConfig";
                        cmd = new SqlCommand(deldbc, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow drnewsr in dtnewsr.AsEnumerable())
                        {
                            string insatb = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                            cmd = new SqlCommand(insatb, con);
                            cmd.Parameters.AddWithValue("@TOTITEM", EDLicense.Encrypt(drnewsr["TOTITEM"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTEMP", EDLicense.Encrypt(drnewsr["TOTEMP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSUPP", EDLicense.Encrypt(drnewsr["TOTSUPP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTCUST", EDLicense.Encrypt(drnewsr["TOTCUST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTBILL", EDLicense.Encrypt(drnewsr["TOTBILL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSR", EDLicense.Encrypt(drnewsr["TOTSR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPUR", EDLicense.Encrypt(drnewsr["TOTPUR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTWAST", EDLicense.Encrypt(drnewsr["TOTWAST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTRETURN", EDLicense.Encrypt(drnewsr["TOTRETURN"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTISSUE", EDLicense.Encrypt(drnewsr["TOTTISSUE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTRECEIPT", EDLicense.Encrypt(drnewsr["TOTTRECEIPT"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTINTERNAL", EDLicense.Encrypt(drnewsr["TOTTINTERNAL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAR", EDLicense.Encrypt(drnewsr["TOTAR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAS", EDLicense.Encrypt(drnewsr["TOTAS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTDB", EDLicense.Encrypt(drnewsr["TOTDB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTORDER", EDLicense.Encrypt(drnewsr["TOTORDER"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTJOB", EDLicense.Encrypt(drnewsr["TOTJOB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPACKAGE", EDLicense.Encrypt(drnewsr["TOTPACKAGE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPOS", EDLicense.Encrypt(drnewsr["TOTPOS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTFIRM", EDLicense.Encrypt(drnewsr["TOTFIRM"].ToString()));
                            cmd.Parameters.AddWithValue("@PLANTYPE", EDLicense.Encrypt(drnewsr["PLANTYPE"].ToString()));
                            cmd.Parameters.AddWithValue("@DF", EDLicense.Encrypt(drnewsr["DF"].ToString()));
                            cmd.Parameters.AddWithValue("@SESSION", drnewsr["SESSION"].ToString());
                            cmd.Parameters.AddWithValue("@FIRM", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
            }
            catch (SqlException cge)
            {
                // Exceptions are turned into text and discarded. No message appears, and the
                // caller cannot tell whether the sync finished.
                cge.ToString();
            }
            catch (Exception genEx)
            {
                genEx.ToString();
            }
            finally
            {
                // mscon was only used through adapters, which open and close it themselves; this
                // close is a safeguard.
                mscon.Close();
            }
        }
        /// <summary>
        /// Checks the picked date in a fixed order. An unchanged date just releases the menus. A
        /// date later than today, outside the session, or earlier than an existing day end is
        /// refused. Any other date runs a day end, moving backwards or forwards. The two moving
        /// paths each contain the same day-end sequence twice, once after the pending-bill warning
        /// and once without it. Conversion and SQL errors from anywhere in the handler reach the
        /// catches at the end and are shown as a message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both dates are captured as text so that later steps use the values seen at this
                // click. sdate is the stored running date and serves as the guard value in the
                // conditional updates below.
                changedate = dateSoftwareRunning.Text;
                sdate = txtDate.Text;
                // Convert.ToDateTime parses with the current culture, so both the picker's
                // dd/MM/yyyy text and the stored running date's text must parse under it.
                DateTime changgedate = Convert.ToDateTime(changedate);
                DateTime systemcurrentdate = Convert.ToDateTime(System.DateTime.Today.ToShortDateString());
                DateTime currentrunningdate = Convert.ToDateTime(txtDate.Text);
                if (changgedate == currentrunningdate)
                {
                    // An unchanged date needs no database work. The form closes after KEYADD, and
                    // FormClosed then runs KEYADD a second time.
                    MdiParent.MainMenuStrip.Enabled = true;
                    Login frm = (Login)MdiParent;
                    KEYADD();
                    this.Close();
                }
                else if (changgedate > systemcurrentdate)
                {
                    // A date after today is refused and the form closes, so the user has to reopen
                    // it to pick again.
                    MessageBox.Show("Date Should be less or equal to System Date");
                    KEYADD();
                    this.Close();
                }
                else if (changgedate < Convert.ToDateTime(startdate) || changgedate > Convert.ToDateTime(enddate))
                {
                    // Inclusive range check against the session's start and end dates. The form
                    // stays open for another pick.
                    MessageBox.Show("Date is out of range from financial year");
                    dateSoftwareRunning.Focus();
                }
                else if (DAYENDGREATERDATEALREADYEXIST())
                {
                    // Refused when AUTO_DAYENDINFO already holds a day end dated after the picked
                    // date for this session and firm.
                    MessageBox.Show("Software Running Date Should be greater than this date");
                    dateSoftwareRunning.Focus();
                }
                else if (changgedate < currentrunningdate)
                {
                    // Moving backwards is only allowed while APOS_Billing has no bill on the
                    // stored running date. For example, with stored date D and bills on D, picking
                    // D-1 shows the refusal, resets the picker to D and closes the form.
                    con.Open();
                    string cby = "select Date from APOS_Billing where Date=@Date and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(cby, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(sdate));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr1 = null;
                    dr1 = cmd.ExecuteReader();
                    // HasRows is read before con.Close, and closing the connection also closes the
                    // open reader.
                    bool ka = dr1 != null && dr1.HasRows ? true : false;
                    con.Close();
                    if (ka)
                    {
                        MessageBox.Show("YOU CAN'T CHANGE DATE. BILL ARE ALREADY EXIST ON THIS DATE");
                        dateSoftwareRunning.Text = sdate;
                        KEYADD();
                        this.Close();
                    }
                    else
                    {
                        con.Open();
                        // Looks for pending 'Bill' settlements anywhere in the session and firm,
                        // with no date filter. The forward branch further down limits the same
                        // check to the stored running date.
                        string cb = "select Bill_No from APOS_BillPrint where Bill_Status='Pending' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(cb, con);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(txtDate.Text));
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        bool kao = dr != null && dr.HasRows ? true : false;
                        con.Close();
                        if (kao)
                        {
                            // OK leads to a second confirmation. In this branch a Cancel at either
                            // prompt does nothing, leaving the form open with nothing changed.
                            DialogResult r1 = MessageBox.Show("Some Bills are not Settled... Do you want to Settled or Continue to Day End...Press No for Settled and yes for Continue", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (r1 == DialogResult.OK)
                            {
                                DialogResult r13 = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (r13 == DialogResult.OK)
                                {
                                    // The connectivity probe blocks until it succeeds or fails. On
                                    // failure the online sync is skipped without notice.
                                    if (CheckInternetConnection())
                                    {
                                        CALLUPDATEVIAONLINE();
                                    }
                                    // CHECKSTARTDAYEND fills demname and dede from the day-end row
                                    // keyed by the stored date (DayEndDate) and the picked date
                                    // (Date). The three branches below depend on those two fields.
                                    CHECKSTARTDAYEND();
                                    // A finished day end already exists for this pair of dates,
                                    // from any machine. The database is not changed; the title
                                    // shows the picked date and KEYADD runs, but the form stays
                                    // open.
                                    if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                                    {
                                        string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                        da = new SqlDataAdapter(rundate3, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dsRUNNINGDATE = new DataSet();
                                        da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                        if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                        {
                                            string cp = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                            // The title takes changedate even though this path
                                            // does not write it to AUTO_Session.
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            KEYADD();
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                                    {
                                        // A row with a start marker and no end marker means a day
                                        // end for these dates is running or was interrupted, so
                                        // nothing is changed.
                                        MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                    }
                                    else
                                    {
                                        // With no row, this machine's start marker is written
                                        // before AUTO_Session is touched, so other machines
                                        // checking the same two dates see the day end as in
                                        // process.
                                        STARTDAYEND();
                                        string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                        da = new SqlDataAdapter(rundate3, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dsRUNNINGDATE = new DataSet();
                                        da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                        if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                        {
                                            // An empty stored running date is overwritten without
                                            // a guard. Otherwise the update further down only
                                            // matches while Running_Date still equals sdate.
                                            if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                            {
                                                string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                                cmd = new SqlCommand(cbyt, con);
                                                // The picked date is stored as the picker's display
                                                // text, which uses its dd/MM/yyyy custom format.
                                                cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                                cmd.Parameters.AddWithValue("@Session", session);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                                MessageBox.Show("Date Change Successfully");
                                                MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                // STOCK runs only when the "Day End" attribute read
                                                // at load is exactly "True". ENDDAYEND then marks
                                                // the day-end row finished, and the form closes.
                                                if (de == "True")
                                                {
                                                    STOCK();
                                                }
                                                ENDDAYEND();
                                                KEYADD();
                                                this.Close();
                                            }
                                            else
                                            {
                                                // Guarded update: ExecuteNonQuery returns the number
                                                // of rows changed, so 0 means the stored running
                                                // date no longer equals sdate.
                                                string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                                cmd = new SqlCommand(cbyt, con);
                                                cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                                cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                                cmd.Parameters.AddWithValue("@Session", session);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                int updated = cmd.ExecuteNonQuery();
                                                con.Close();
                                                // Returning here skips STOCK and ENDDAYEND. The row
                                                // inserted by STARTDAYEND keeps an empty DayEnd, so
                                                // a later attempt for the same two dates is reported
                                                // as in process.
                                                if (updated == 0)
                                                {
                                                    MessageBox.Show("Running Date has already been changed on another machine");
                                                    KEYADD();
                                                    this.Close();
                                                    return;
                                                }
                                                MessageBox.Show("Date Change Successfully");
                                                MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                if (de == "True")
                                                {
                                                    STOCK();
                                                }
                                                ENDDAYEND();
                                                KEYADD();
                                                this.Close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no pending bills anywhere in the session, a single confirmation
                            // is asked. Cancel releases the menus and closes the form.
                            DialogResult r1 = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (r1 == DialogResult.OK)
                            {
                                if (CheckInternetConnection())
                                {
                                    CALLUPDATEVIAONLINE();
                                }
                                // Same three-way decision on demname and dede as in the
                                // pending-bills path above.
                                CHECKSTARTDAYEND();
                                if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                                {
                                    string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(rundate3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        string cp = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                        MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        KEYADD();
                                    }
                                }
                                else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                                {
                                    MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                }
                                else
                                {
                                    // From here on the sequence matches the pending-bills path:
                                    // start marker, guarded running-date update, optional STOCK,
                                    // end marker. Only the success message text differs.
                                    STARTDAYEND();
                                    string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(rundate3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                        {
                                            string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(cbyt, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            // The running date and the title change before STOCK
                                            // runs, so a STOCK failure leaves the new date in
                                            // place. STOCK's own catch shows the error and
                                            // ENDDAYEND still runs.
                                            MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            if (de == "True")
                                            {
                                                STOCK();
                                            }
                                            ENDDAYEND();
                                            KEYADD();
                                            this.Close();
                                        }
                                        else
                                        {
                                            string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(cbyt, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                            cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            int updated = cmd.ExecuteNonQuery();
                                            con.Close();
                                            // Zero rows here has the same meaning and effect as in
                                            // the pending-bills path: another machine moved the
                                            // date first, and this form closes without a stock
                                            // roll-forward.
                                            if (updated == 0)
                                            {
                                                MessageBox.Show("Running Date has already been changed on another machine");
                                                KEYADD();
                                                this.Close();
                                                return;
                                            }
                                            MessageBox.Show("DATE CHANGE SUCCESSFULLY");
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            if (de == "True")
                                            {
                                                STOCK();
                                            }
                                            ENDDAYEND();
                                            KEYADD();
                                            this.Close();
                                        }
                                    }
                                }
                            }
                            else if (r1 == DialogResult.Cancel)
                            {
                                // Declining the only prompt releases the menus and closes the
                                // form; the running date is unchanged.
                                KEYADD();
                                this.Close();
                            }
                        }
                    }
                }
                else
                {
                    // Moving forwards: the picked date is after the stored one, not after today,
                    // inside the session and behind no existing day end. The pending check here is
                    // limited to bills dated on the stored running date. For example, with stored
                    // date D and today D+2, picking D+1 arrives here.
                    con.Open();
                    string cdm = "select Bill_No from APOS_BillPrint where Bill_Status='Pending' and Date=@Date and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(cdm, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(txtDate.Text));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr12 = cmd.ExecuteReader();
                    bool cps = dr12 != null && dr12.HasRows ? true : false;
                    con.Close();
                    if (cps)
                    {
                        // OK leads to the day-end confirmation. In this branch Cancel at either
                        // prompt releases the menus and closes the form.
                        DialogResult r1 = MessageBox.Show("Some Bills are not Settled... Do you want to Settled or Continue to Day End...Press No for Settled and yes for Continue", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (r1 == DialogResult.OK)
                        {
                            DialogResult r13 = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (r13 == DialogResult.OK)
                            {
                                if (CheckInternetConnection())
                                {
                                    CALLUPDATEVIAONLINE();
                                }
                                // Same lookup as in the backward branch; its result picks between
                                // the already-finished, in-process and new day-end cases.
                                CHECKSTARTDAYEND();
                                if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                                {
                                    string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(rundate3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        string cp = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                        MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        KEYADD();
                                    }
                                }
                                else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                                {
                                    MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                                }
                                else
                                {
                                    // Same day-end sequence as the backward branch. STARTDAYEND's
                                    // insert is keyed by the stored and picked dates read from the
                                    // two controls, not from changedate and sdate.
                                    STARTDAYEND();
                                    string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(rundate3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsRUNNINGDATE = new DataSet();
                                    da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                    if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                    {
                                        if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                        {
                                            string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(cbyt, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            MessageBox.Show("Date Change Successfully");
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            if (de == "True")
                                            {
                                                STOCK();
                                            }
                                            ENDDAYEND();
                                            KEYADD();
                                            this.Close();
                                        }
                                        else
                                        {
                                            string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                            cmd = new SqlCommand(cbyt, con);
                                            cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                            cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            int updated = cmd.ExecuteNonQuery();
                                            con.Close();
                                            // Another machine changed the running date after this
                                            // form loaded it. This form does not reload it and
                                            // closes instead.
                                            if (updated == 0)
                                            {
                                                MessageBox.Show("Running Date has already been changed on another machine");
                                                KEYADD();
                                                this.Close();
                                                return;
                                            }
                                            MessageBox.Show("Date Change Successfully");
                                            MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            if (de == "True")
                                            {
                                                STOCK();
                                            }
                                            ENDDAYEND();
                                            KEYADD();
                                            this.Close();
                                        }
                                    }
                                }
                            }
                            else if (r13 == DialogResult.Cancel)
                            {
                                // Declining the confirmation closes the form with the running date
                                // unchanged.
                                KEYADD();
                                this.Close();
                            }
                        }

                        else if (r1 == DialogResult.Cancel)
                        {
                            KEYADD();
                            this.Close();
                        }
                    }

                    else
                    {
                        // No pending bills on the stored date, so one confirmation is asked before
                        // the day end.
                        DialogResult r1 = MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (r1 == DialogResult.OK)
                        {
                            if (CheckInternetConnection())
                            {
                                CALLUPDATEVIAONLINE();
                            }
                            // As in the other three copies, the sync happens before this lookup,
                            // so remote changes to APOS_ActiveFeature are in place when KEYADD
                            // runs afterwards.
                            CHECKSTARTDAYEND();
                            if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                            {
                                string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(rundate3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    string cp = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                    MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                    KEYADD();
                                }
                            }
                            else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                            {
                                MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                            }
                            else
                            {
                                // Start marker first, then a fresh read of Running_Date to pick
                                // between the unguarded and guarded updates.
                                STARTDAYEND();
                                string rundate3 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(rundate3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                    {
                                        string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(cbyt, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        MessageBox.Show("Date Change Successfully");
                                        MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        if (de == "True")
                                        {
                                            STOCK();
                                        }
                                        ENDDAYEND();
                                        KEYADD();
                                        this.Close();
                                    }
                                    else
                                    {
                                        string cbyt = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(cbyt, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                        cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        int updated = cmd.ExecuteNonQuery();
                                        con.Close();
                                        // A zero count means the guard failed; the form closes
                                        // without STOCK or ENDDAYEND.
                                        if (updated == 0)
                                        {
                                            MessageBox.Show("Running Date has already been changed on another machine");
                                            KEYADD();
                                            this.Close();
                                            return;
                                        }
                                        MessageBox.Show("Date Change Successfully");
                                        MdiParent.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + System.DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        if (de == "True")
                                        {
                                            STOCK();
                                        }
                                        ENDDAYEND();
                                        KEYADD();
                                        this.Close();
                                    }
                                }
                            }
                        }
                        else if (r1 == DialogResult.Cancel)
                        {
                            KEYADD();
                            this.Close();
                        }
                    }
                }
            }
            catch (SqlException c)
            {
                // Errors from any step, including failed date conversions, end up here. Steps
                // already completed stay done, such as a STARTDAYEND row or a moved running date.
                MessageBox.Show(c.Message);
            }
            catch (Exception g)
            {
                MessageBox.Show(g.Message);
            }
            finally
            {
                // Safeguard close; each step above also closes con itself after its statement.
                con.Close();
            }
        }
        /// <summary>
        /// Returns true when AUTO_DAYENDINFO has any row for this session and firm dated after the
        /// picked date, which blocks picking a date behind a day end already run. Only SqlException
        /// is caught, and a SQL failure returns false, which lets the date through this check. A
        /// FormatException from the date conversion goes up to btnOK_Click's catch.
        /// </summary>
        bool DAYENDGREATERDATEALREADYEXIST()
        {
            try
            {
                string sqlstcode = "select Date from AUTO_DAYENDINFO where Date>@Date and Session=@Session and Firm=@Firm";
                daGDATE = new SqlDataAdapter(sqlstcode, con);
                daGDATE.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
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
            catch (SqlException cb)
            {
                cb.ToString();
                return false;
            }
        }
        /// <summary>
        /// Looks up the day-end row for the stored running date (DayEndDate) and the picked date
        /// (Date), from any machine, and copies its machine name and start and end markers into
        /// demname, deds and dede. All three become empty when no row exists. On an exception a
        /// message is shown and the fields keep whatever an earlier call left, which still steers
        /// btnOK_Click's branch.
        /// </summary>
        private void CHECKSTARTDAYEND()
        {
            try
            {
                // When several machines inserted rows for the same dates, only the first row
                // returned is used.
                string cb = "select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(cb, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
                da.SelectCommand.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(txtDate.Text));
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
                    demname = ""; deds = ""; dede = "";
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR - 1370", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1374", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Inserts this machine's start marker: DayStart 'Y', the start time as 12-hour text,
        /// DayEndDate from txtDate and Date from the picker, with no end marker. ENDDAYEND later
        /// finds the row by the same keys plus the machine name. Errors are shown but not rethrown,
        /// so btnOK_Click goes on to move the running date even if this insert failed.
        /// </summary>
        private void STARTDAYEND()
        {
            try
            {
                string stop = "insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,DayStart,Session,Firm)values(@MName,@DayEndDate,@Date,@StartTime,@DayStart,@Session,@Firm)";
                cmd = new SqlCommand(stop, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(txtDate.Text));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
                cmd.Parameters.AddWithValue("@StartTime", System.DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@DayStart", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException sce)
            {
                MessageBox.Show(sce.Message.ToString(), "ERROR - 1401", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ce)
            {
                MessageBox.Show(ce.Message.ToString(), "ERROR - 1405", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Completes the row STARTDAYEND wrote, matching machine name, both dates, session and
        /// firm, and sets EndTime and DayEnd 'Y'. When no such row exists, the update matches
        /// nothing and no error is raised.
        /// </summary>
        private void ENDDAYEND()
        {
            try
            {
                string stop = "update AUTO_DAYENDINFO set EndTime=@EndTime,DayEnd=@DayEnd where MName=@MName and DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(stop, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(txtDate.Text));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateSoftwareRunning.Text));
                cmd.Parameters.AddWithValue("@EndTime", System.DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@DayEnd", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException sce)
            {
                MessageBox.Show(sce.Message.ToString(), "ERROR - 1432", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ce)
            {
                MessageBox.Show(ce.Message.ToString(), "ERROR - 1436", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Rolls stock forward for the day being closed, dated with txtDate, which still holds the
        /// running date from before the change. For the firm's default location it runs eight
        /// stored procedures, then for each purchase-master item records an "OpnStock" entry
        /// through IAUTOSTOCK and copies closing quantities into the opening balances of
        /// APOS_PurchaseMaster and APOS_TempRate. The first exception stops the remaining items and
        /// shows a message, and work already done stays committed.
        /// </summary>
        private void STOCK()
        {
            try
            {
                // d is the running date from before the change; every procedure call and stock
                // entry below uses it.
                string d = txtDate.Text;

                // The count covers every location of the firm, while the item loop walks only the
                // default location, so the bar can stop short of its maximum.
                string c5 = "select count(*) from APOS_PurchaseMaster where Firm=@Firm";
                cmd = new SqlCommand(c5, con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                count = (int)(cmd.ExecuteScalar());
                con.Close();
                progressBar1.Minimum = 0;
                progressBar1.Maximum = count;
                c2 = 0;
                label6.Visible = true; progressBar1.Visible = true;

                // Returns at most the rows for this one firm name; the body below runs once per
                // matching row.
                string sq1 = "select Company_Name from AUTO_FIRM where Company_Name=@Company_Name";
                da = new SqlDataAdapter(sq1, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // foreach keeps enumerating the table it started on, so reassigning dt inside
                    // this body does not disturb this loop or the item loop below.
                    foreach (DataRow dtrow in dt.AsEnumerable())
                    {

                        // If no default location is flagged for the firm, defloc keeps its
                        // previous value, which is empty on the first call.
                        string def = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        da = new SqlDataAdapter(def, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_DefaultLocation");
                        if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }

                        // The eight procedures run in a fixed order, each on its own open and
                        // close of con, with the same location, session, firm and date d.
                        // ASPURCHASE takes the date as @PEDATE; ASRETURN and ASWASTAGE take the
                        // location as @POS_Code, and ASTRANSFERINTERNAL as @From_Location. Each
                        // declares an int output @result.
                        cmdasbill = new SqlCommand("ASBILL", con);
                        cmdasbill.CommandType = CommandType.StoredProcedure;
                        cmdasbill.Parameters.AddWithValue("@Location", defloc);
                        cmdasbill.Parameters.AddWithValue("@Session", session);
                        cmdasbill.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdasbill.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdasbill.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasbill.ExecuteNonQuery();
                        con.Close();

                        cmdasorder = new SqlCommand("ASORDER", con);
                        cmdasorder.CommandType = CommandType.StoredProcedure;
                        cmdasorder.Parameters.AddWithValue("@Location", defloc);
                        cmdasorder.Parameters.AddWithValue("@Session", session);
                        cmdasorder.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdasorder.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdasorder.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasorder.ExecuteNonQuery();
                        con.Close();

                        cmdaspur = new SqlCommand("ASPURCHASE", con);
                        cmdaspur.CommandType = CommandType.StoredProcedure;
                        cmdaspur.Parameters.AddWithValue("@Location", defloc);
                        cmdaspur.Parameters.AddWithValue("@Session", session);
                        cmdaspur.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdaspur.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(d));
                        cmdaspur.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaspur.ExecuteNonQuery();
                        con.Close();

                        cmdascredit = new SqlCommand("ASCREDIT", con);
                        cmdascredit.CommandType = CommandType.StoredProcedure;
                        cmdascredit.Parameters.AddWithValue("@Location", defloc);
                        cmdascredit.Parameters.AddWithValue("@Session", session);
                        cmdascredit.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdascredit.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdascredit.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdascredit.ExecuteNonQuery();
                        con.Close();

                        cmdasreturn = new SqlCommand("ASRETURN", con);
                        cmdasreturn.CommandType = CommandType.StoredProcedure;
                        cmdasreturn.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdasreturn.Parameters.AddWithValue("@Session", session);
                        cmdasreturn.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdasreturn.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdasreturn.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasreturn.ExecuteNonQuery();
                        con.Close();

                        cmdaswastage = new SqlCommand("ASWASTAGE", con);
                        cmdaswastage.CommandType = CommandType.StoredProcedure;
                        cmdaswastage.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdaswastage.Parameters.AddWithValue("@Session", session);
                        cmdaswastage.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdaswastage.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdaswastage.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaswastage.ExecuteNonQuery();
                        con.Close();

                        cmdasTIS = new SqlCommand("ASTRANSFERISSUE", con);
                        cmdasTIS.CommandType = CommandType.StoredProcedure;
                        cmdasTIS.Parameters.AddWithValue("@Location", defloc);
                        cmdasTIS.Parameters.AddWithValue("@Session", session);
                        cmdasTIS.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdasTIS.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdasTIS.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIS.ExecuteNonQuery();
                        con.Close();

                        cmdasTR = new SqlCommand("ASTRANSFERRECEIPT", con);
                        cmdasTR.CommandType = CommandType.StoredProcedure;
                        cmdasTR.Parameters.AddWithValue("@Location", defloc);
                        cmdasTR.Parameters.AddWithValue("@Session", session);
                        cmdasTR.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdasTR.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdasTR.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTR.ExecuteNonQuery();
                        con.Close();

                        cmdasTIN = new SqlCommand("ASTRANSFERINTERNAL", con);
                        cmdasTIN.CommandType = CommandType.StoredProcedure;
                        cmdasTIN.Parameters.AddWithValue("@From_Location", defloc);
                        cmdasTIN.Parameters.AddWithValue("@Session", session);
                        cmdasTIN.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        cmdasTIN.Parameters.AddWithValue("@Date", Convert.ToDateTime(d));
                        cmdasTIN.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIN.ExecuteNonQuery();
                        con.Close();

                        // Items of the default location, read after the eight procedures have run.
                        // The QOH copied into opening balances below is the value read here.
                        string aspm = "select Item_Code,Item_Description,UOM,ActAltUOM,AlterUOM,UnitConversion,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost from APOS_PurchaseMaster where Location=@Location and Firm=@Firm ";
                        da = new SqlDataAdapter(aspm, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                // c2 advances once per item and feeds the progress bar at the end
                                // of the iteration; label6 shows the item being processed.
                                c2 += 1;
                                label6.Text = dr["Item_Description"].ToString();

                                // Rate and taxes come from the item master. When the item has no
                                // master row, all three are set to null and passed that way to
                                // IAUTOSTOCK.
                                string asim = "select Rate,Purchase_Tax,Tax from APOS_Item_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(asim, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    sr = ds.Tables[0].Rows[0]["Rate"].ToString();
                                    ipurtax = ds.Tables[0].Rows[0]["Purchase_Tax"].ToString();
                                    tax = ds.Tables[0].Rows[0]["Tax"].ToString();
                                }
                                else
                                {
                                    sr = null;
                                    ipurtax = null;
                                    tax = null;
                                }

                                // Records the item's opening-stock entry for date d with opening
                                // balance, closing QOH and FQOH, MRP, rate, taxes and purchase
                                // cost.
                                cmd = new SqlCommand("IAUTOSTOCK", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", dr["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@UOM", dr["UOM"].ToString());
                                // Convert.ToBoolean accepts only "True" or "False" text in any
                                // case. An empty or other value throws FormatException, which ends
                                // the item loop through the catch below. Convert.ToDecimal on
                                // UnitConversion fails the same way for empty text.
                                cmd.Parameters.AddWithValue("@ActAltUOM", Convert.ToBoolean(dr["ActAltUOM"].ToString()));
                                cmd.Parameters.AddWithValue("@AlterUOM", dr["AlterUOM"].ToString());
                                cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(dr["UnitConversion"].ToString()));
                                cmd.Parameters.AddWithValue("@OpnBal", dr["Opening_Balance"].ToString());
                                cmd.Parameters.AddWithValue("@ClsQOHBal", dr["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@ClsFQOHBal", dr["FQOH"].ToString());
                                cmd.Parameters.AddWithValue("@MRP", dr["MRP"].ToString());
                                cmd.Parameters.AddWithValue("@StockRate", sr);
                                cmd.Parameters.AddWithValue("@StockTax", tax);
                                cmd.Parameters.AddWithValue("@StockPCost", dr["Purchase_Cost"].ToString());
                                cmd.Parameters.AddWithValue("@StockPTax", ipurtax);
                                cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(d));
                                cmd.Parameters.AddWithValue("@Type", "OpnStock");
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The closing quantity becomes the next day's opening balance for
                                // this item at this location.
                                string upitm = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(upitm, con);
                                cmd.Parameters.AddWithValue("@Opening_Balance", dr["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Each per-MRP rate row of the item gets the same roll-forward,
                                // keyed by its own MRP. It uses the QOH stored in APOS_TempRate
                                // rather than the purchase-master QOH.
                                string sqlrate = "select QOH,Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(sqlrate, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr1 in dt.AsEnumerable())
                                    {
                                        string sqltmprate = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(sqltmprate, con);
                                        cmd.Parameters.AddWithValue("@Opn_Bal", dr1["QOH"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", dr1["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dr1["MRP"].ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", dtrow["Company_Name"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                // The value stays within Maximum as long as this location's items
                                // are a subset of the firm-wide count taken at the start.
                                progressBar1.Value = c2;
                            }
                        }
                    }
                }

                // Shown once the loops finish, including when no firm row or no items were found.
                MessageBox.Show("DAY END SUCCSSFULLY");
            }
            catch (SqlException se)
            {
                // An error ends the roll-forward at the failing item. The caller then continues
                // with ENDDAYEND and KEYADD.
                MessageBox.Show(se.Message, "ERROR - 1311", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR - 1315", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Runs KEYADD on every close, including Escape and the paths that already called it, so
        /// closing by any route re-enables the parent's menus.
        /// </summary>
        private void CurrentDate_FormClosed(object sender, FormClosedEventArgs e)
        {
            KEYADD();
        }
        /// <summary>
        /// Treats any exception while opening a read stream to a fixed public web address as no
        /// connection. Success returns true once both using blocks have disposed the stream and
        /// client. The call is synchronous, so the UI waits for the request to finish or time out.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Works at form level because KeyPreview is set in InitializeComponent. Enter moves focus
        /// to the next tab-stop control, wrapping around at the end, and SuppressKeyPress keeps the
        /// key from reaching the focused control. Escape closes the form, which triggers KEYADD
        /// through FormClosed.
        /// </summary>
        void CurrentDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Re-enables the parent's main menu and toolbar and reassigns menu shortcuts. Admins get
        /// every shortcut. Other users always get the six create shortcuts; each other module gets
        /// its shortcut, and its toolbar button where one exists, only when the first
        /// APOS_ActiveFeature row for that module name has Active "True". A missing row or any
        /// other value clears the shortcut with Keys.None. There is no try/catch, so a database
        /// error propagates to the caller.
        /// </summary>
        private void KEYADD()
        {
            // frm and MdiParent refer to the same window here, and frm must already have been set
            // by the load handler.
            MdiParent.MainMenuStrip.Enabled = true; frm.toolStrip1.Enabled = true;
            if (userlevel == "Admin")
            {
                // In the admin path no toolbar button is enabled one by one; only the toolbar as a
                // whole is enabled above.
                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad0;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;
                frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad1;
                frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad2;
                frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.NumPad1;
                frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad3;
                frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.Control | Keys.NumPad4;
                frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.R | Keys.Control;
                frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.S | Keys.Alt;
                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad5;
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad6;
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad7;
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.NumPad8;
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.Alt | Keys.NumPad2;
                frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;
                frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.NumPad9;
                frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;
                frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;
            }
            else
            {
                // These six shortcuts are assigned to every user level without any lookup.
                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad0;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;


                // Pattern repeated below for each module: one query per module name, with no firm
                // filter, using the first row only and a case-sensitive comparison with "True".
                string skb = "select Active from APOS_ActiveFeature where Module_Name='Sale of Goods'";
                da = new SqlDataAdapter(skb, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad1;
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

                // Goods Order, like Sale of Goods above, switches both its shortcut and its
                // toolbar button.
                string skc = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(skc, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad2;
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

                // Sale Return, like Return, Physical Stock, the three transfers, Customer Profile,
                // Reprint Bill and BarCode Printing, toggles only a shortcut; no toolbar button is
                // changed.
                string skd = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(skd, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.NumPad1;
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


                // Bill Modification, Bill Operation, Bill Refund and Bill Split each switch a
                // shortcut and a toolbar button together.
                string ske = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(ske, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad3;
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


                string skf = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(skf, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.Control | Keys.NumPad4;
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


                string skg = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
                da = new SqlDataAdapter(skg, con);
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

                // Bill Split uses Alt+S, while create series uses Ctrl+S; only the modifier tells
                // them apart.
                string skh = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
                da = new SqlDataAdapter(skh, con);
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


                // The purchase entry, purchase order and wastage modules each switch a toolbar
                // button along with the shortcut.
                string ski = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(ski, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad5;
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

                string skj = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(skj, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad6;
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

                string skl = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(skl, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.NumPad7;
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

                // The module name here is just 'Return', which is distinct from 'Sale Return'
                // above, and it controls the goods return shortcut.
                string skm = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(skm, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.NumPad8;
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

                string skn = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(skn, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.Alt | Keys.NumPad2;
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

                string sko = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(sko, con);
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

                string skp = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(skp, con);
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
                string skq = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(skq, con);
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
                string skr = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(skr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.NumPad9;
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

                string skn1 = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(skn1, con);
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

                string skn2 = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(skn2, con);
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
        /// <summary>
        /// Disposes the designer's component container when called with disposing true, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer-created components, disposed in Dispose above.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read-only copy (Enabled false) of the stored running date. Its Text is the source of
        /// sdate, DayEndDate and STOCK's date, and nothing in this form changes it after load.
        /// </summary>
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The picker uses the custom format dd/MM/yyyy. Its Text feeds changedate and the Date
        /// column of day-end records.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateSoftwareRunning;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Hidden until STOCK shows it; STOCK also sets its range.
        /// </summary>
        private ProgressBar progressBar1;
        /// <summary>
        /// Shows the name of the item STOCK is processing, and is hidden until then.
        /// </summary>
        private Label label6;
        /// <summary>
        /// Designer layout: a borderless form centred on the screen, with KeyPreview on so
        /// CurrentDate_KeyDown sees keys first. It wires the OK Click, Load, FormClosed and KeyDown
        /// events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrentDate));
            this.label1 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dateSoftwareRunning = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(103, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Software Running Date.....";
            // 
            // txtDate
            // 
            this.txtDate.Enabled = false;
            this.txtDate.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDate.Location = new System.Drawing.Point(129, 152);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(139, 36);
            this.txtDate.TabIndex = 1;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.IndianRed;
            this.label2.Location = new System.Drawing.Point(70, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Welcome ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(4, 32);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(52, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(81, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(103, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(174, 18);
            this.label5.TabIndex = 7;
            this.label5.Text = "Change Running Date.....";
            // 
            // dateSoftwareRunning
            // 
            this.dateSoftwareRunning.CustomFormat = "dd/MM/yyyy";
            this.dateSoftwareRunning.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateSoftwareRunning.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateSoftwareRunning.Location = new System.Drawing.Point(129, 223);
            this.dateSoftwareRunning.Name = "dateSoftwareRunning";
            this.dateSoftwareRunning.Size = new System.Drawing.Size(139, 26);
            this.dateSoftwareRunning.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Linen;
            this.btnOK.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(271, 223);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(7, 293);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(429, 23);
            this.progressBar1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 270);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 17);
            this.label6.TabIndex = 10;
            this.label6.Text = "   ";
            // 
            // CurrentDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(448, 334);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dateSoftwareRunning);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CurrentDate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Current Working Date";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CurrentDate_FormClosed);
            this.Load += new System.EventHandler(this.CurrenDate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CurrentDate_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
