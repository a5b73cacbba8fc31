/*
 * Runs a WinForms dialog that creates, updates and deletes the financial-year sessions of one firm
 * in SQL Server. On load it reads the firm name and the current session from the owner form's
 * title, then fills fields the later handlers rely on: the active file name, the previous end
 * date, the day-end flag and the backup drive. Typing a session name runs cmbSession_TextChanged,
 * which loads the stored dates and default flag into the controls; the save and delete handlers
 * then validate against those controls and write through the shared connection. Creating a session
 * copies the previous session's transaction types, series and config rows; deleting backs up the
 * database first and then removes the session's rows from many tables. Both paths write an
 * operational log, mark the user as logged out and exit the application, so LevelDATA should be
 * called before either is used.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using POS.CLASS;

namespace POS
{
    public partial class CreateDeleteSession : Form
    {
        /// <summary>
        /// Every query in the form runs on this one connection: commands open and close it around
        /// each call, adapter fills open it themselves when it is closed, and the handlers close it
        /// again in finally so an error does not leave it open for the next handler.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The server connection, server and backup objects are created anew by BACKUPDB on each
        /// call and are not read anywhere else.
        /// </summary>
        Microsoft.SqlServer.Management.Common.ServerConnection conn;
        SqlCommand cmd;
        SqlDataAdapter da;
        Microsoft.SqlServer.Management.Smo.Server srv;
        Microsoft.SqlServer.Management.Smo.Backup bkp;
        /// <summary>
        /// ds is scratch space replaced by each load query and by the day-end lookup; dsSSN holds
        /// only the result of the combo text lookup.
        /// </summary>
        DataSet ds, dsSSN, dsORDERSSN;
        SqlDataReader readSession;
        /// <summary>
        /// dlac supplies the connection string for con and, in checkdirectoryexist, the server,
        /// database, user and password used for backups.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        DataTable dt;
        /// <summary>
        /// operationaluid and comcode come from LevelDATA, filetext and previoussession from
        /// Session_Load; ssntype is the session type written into every new session row.
        /// </summary>
        string operationaluid = "", comcode = "", userlevel = "", filetext = "", ssntype = "AS", previoussession = "";
        /// <summary>
        /// de, deds and dede hold the text flags that DAYENDSESSION compares exactly against "True"
        /// and "Y"; enddate holds the previous session's end date as text until CHECKSTARTDAYEND
        /// converts it.
        /// </summary>
        string orderssn = "False", de = "False", enddate = "", demname = "", deds = "", dede = "", filedbbackupName = "", sZipFile = "";
        /// <summary>
        /// drive starts as D:\ and is replaced by the AUTO_Drive value at load; servername,
        /// databaseName, dbuid and dbpwd stay empty until checkdirectoryexist parses them for
        /// BACKUPDB.
        /// </summary>
        string firm, mname, directory, servername = "", databaseName = "", dbuid = "", dbpwd = "", drive = @"D:\";
        private string connectionString;
        public CreateDeleteSession()
        {
            // con copies the connection string that dlac exposes after CreateConnection, so dlac
            // has to be set up before con is built.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's level, user id and company code. operationaluid feeds the year
        /// check, the log and the logout update, and comcode feeds the log and the logout update;
        /// without this call both are empty strings.
        /// </summary>
        public void LevelDATA(string level, string userid, string ccode)
        {
            userlevel = level;
            operationaluid = userid;
            comcode = ccode;
        }

        /// <summary>
        /// Reads what the other handlers depend on, in this order: previous session and firm from
        /// the owner title, the firm's active file name, the previous session's end date, the
        /// day-end flag, the backup drive, and then the session list.
        /// </summary>
        private void Session_Load(object sender, EventArgs e)
        {
            try
            {
                // An owner that is not a Login form throws on this cast, and a missing owner
                // throws on the next line; either error is shown under the generic catch and the
                // rest of the load is skipped.
                var formOwner = (Login)this.Owner;
                string title = this.Owner.Text;
                // The title is cut from one character after the first "--" (from the start when
                // there is none, since IndexOf gives -1), then the first digits-dash-digits run is
                // taken. A title ending "-- 2023-2024" is cut to "- 2023-2024" and previoussession
                // becomes 2023-2024; with no such run it stays empty.
                string versionInfo = title.Substring(title.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match matches = rg.Match(versionInfo);
                previoussession = matches.Value;
                // firm is the text between "->" and the next "-@-", trimmed; a title without that
                // pair leaves firm empty, and every firm-filtered query then matches only rows
                // stored with an empty firm.
                string pattern = @"->(.*?)-@-";
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(title, pattern);
                firm = match.Groups[1].Value.Trim();
                mname = Environment.MachineName;

                // Only the first Status='True' row of this firm is read; its FileName is copied
                // onto any session created later, and with no active row filetext stays empty.
                string qrychkfiletext = @"select FileName from AUTO_Session where Status='True' and Firm=@Firm";
                da = new SqlDataAdapter(qrychkfiletext, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm); ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    filetext = ds.Tables["AUTO_Session"].Rows[0]["FileName"].ToString();
                }

                // The end date of the previous session is kept as text; if that session has no row
                // for this firm, enddate stays empty and the later day-end lookup cannot convert
                // it.
                string qryendsession = @"select EndDate from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qryendsession, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", previoussession);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm); ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    enddate = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                }

                // The stored procedure is asked for the "Day End" attribute of this machine and
                // firm; its Active column, read as text, decides in DAYENDSESSION whether a
                // finished day end is required before a new session. No row counts as "False".
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Day End");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm); ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    de = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    de = "False";
                }

                // The first AUTO_Drive row names the backup folder; with no row the default D:\ is
                // kept.
                string qrydrive = @"select Drive from AUTO_Drive";
                da = new SqlDataAdapter(qrydrive, con); ds = new DataSet();
                da.Fill(ds, "AUTO_Drive");
                if (ds.Tables["AUTO_Drive"].Rows.Count > 0)
                {
                    drive = ds.Tables["AUTO_Drive"].Rows[0]["Drive"].ToString();
                }
                else
                {
                    drive = @"D:\";
                }
            

            // The combo's text handler filters by firm, so the list is bound only after firm has
            // been read from the title.
            sessionBind();

            cmbSession.Focus();

        }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 132", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 136", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists every Session value in AUTO_Session with no firm filter, so sessions of other
        /// firms appear too; with no rows the earlier binding is left as it was.
        /// </summary>
        public void sessionBind()
        {
            try
            {

                string sessionqry = @"select Session from AUTO_Session";
                da = new SqlDataAdapter(sessionqry, con); ds = new DataSet();
            da.Fill(ds, "AUTO_Session");
            if (ds.Tables["AUTO_Session"].Rows.Count > 0)
            {
                cmbSession.DataSource = ds.Tables["AUTO_Session"];
                cmbSession.DisplayMember = "Session";
                // SelectedIndex -1 leaves nothing selected, so the combo starts empty rather than
                // showing the first session.
                cmbSession.SelectedIndex = -1;
            }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 161", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 165", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }


        //*
        //** Function To Check if New Year Is Valid
        //*
        public bool ValidateFinancialYear(string financialYear)
        {
            // Exactly four digits, a dash and four digits; anything else, including spaces, is
            // rejected with a message before any parsing, so the int.Parse calls on the new name
            // below cannot fail.
            Regex regex = new Regex(@"^\d{4}-\d{4}$");

            // Check the specified format
            if (!regex.IsMatch(financialYear))
            {
                MessageBox.Show("Invalid financial year format. Please use the format yyyy-yyyy.");
                return false;
            }


            // Split previoussession into start and end years to perform comparisons
            string[] previousParts = previoussession.Split('-');
            // previoussession must also be digits-dash-digits; when Session_Load found no such
            // text in the title it is empty and int.Parse throws, which ends in the save handler's
            // generic catch.
            int previousStartYear = int.Parse(previousParts[0]);
            int currentStartYear = int.Parse(previousParts[1]);

            // Split financialYear into start and end years
            string[] parts = financialYear.Split('-');
            // Example with previoussession 2023-2024: 2024-2025 passes the next three checks,
            // while 2023-2024 or 2022-2023 fails the first one unless operationaluid equals the
            // fixed value compared below, which skips only that first check.
            int financialYearStartYear = int.Parse(parts[0]);
            int financialYearEndYear = int.Parse(parts[1]);

            // The new year must come after the current one
            if (financialYearStartYear <= previousStartYear && !operationaluid.Equals("By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8="))
            {
                MessageBox.Show("The new financial year must be after the current year");
                return false;
            }

            // Ensure the second year is greater than or equal to the first year
            if (financialYearEndYear < financialYearStartYear)
            {
                MessageBox.Show("End year must be greater than or equal to start year.");
                return false;
            }

            // Ensure the specified range covers exactly one year
            if (financialYearStartYear + 1 != financialYearEndYear)
            {
                // A span other than one year, such as 2024-2026, lands here; the message shows
                // previoussession as a sample of the expected shape.
                MessageBox.Show("The financial year should be in valid format.. Please use the format like " + previoussession + ".");
                return false;
            }

            // Ensure the specified range reflects the standard 1st April to 31st March period
            DateTime expectedStartDate = new DateTime(financialYearStartYear, 4, 1);
            DateTime expectedEndDate = new DateTime(financialYearEndYear, 3, 31);
            // The pickers are read through their Text, formatted dd MMMM yyyy, so any time of day
            // held in Value is dropped and whole dates at midnight are compared. For 2024-2025 the
            // pickers must show 01 April 2024 and 31 March 2025, or the year is refused.
            DateTime dateStartDate = DateTime.Parse(dateStart.Text);
            DateTime dateEndDate = DateTime.Parse(dateEnd.Text);
            if (dateStartDate != expectedStartDate || dateEndDate != expectedEndDate)
            {
                MessageBox.Show("The financial year start date and end date must be correct.");
                return false;
            }

            if (expectedStartDate > expectedEndDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            // If all checks pass, the financial year is valid
            return true;
        }

        //*
        //** FUNCTION TO VALIDATE AN EXISTING FINANCIAL YEAR
        //*

        public bool ValidateFinancialYearUpdate(string financialYear)
        {

            // Split financialYear into start and end years
            string[] parts = financialYear.Split('-');
            // There is no format check here: the name comes from an existing row, and a name
            // without a dash or with non-digit parts throws, which the save handler shows as an
            // error.
            int financialYearStartYear = int.Parse(parts[0]);
            int financialYearEndYear = int.Parse(parts[1]);
            // Ensure the specified range reflects the standard 1st April to 31st March period
            DateTime expectedStartDate = new DateTime(financialYearStartYear, 4, 1);
            DateTime expectedEndDate = new DateTime(financialYearEndYear, 3, 31);
            DateTime dateStartDate = DateTime.Parse(dateStart.Text);
            DateTime dateEndDate = DateTime.Parse(dateEnd.Text);
            // Only the end date is compared, so the start picker may hold any date. For an
            // existing 2024-2025 the end picker must read 31 March 2025.
            if (dateEndDate != expectedEndDate)
            {
                MessageBox.Show("The financial year end date must be correct.");
                return false;
            }

            if (expectedStartDate > expectedEndDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            // If all checks pass, the financial year is valid
            return true;
        }

        /// <summary>
        /// Updates an existing session of this firm or creates the next one. For an existing name
        /// only the default flag, and on the ticked path the dates, are written. For a new name,
        /// after the year and day-end checks, the session row and copies of the previous session's
        /// settings are inserted, then the user is logged out and the application ends.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbSession.Text.Trim()))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                }
                else
                {
                    con.Open();
                    string savephysicalstockqry = @"select Session from AUTO_Session where Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(savephysicalstockqry, con);
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // Only HasRows is read from the reader; con.Close right after also ends the
                    // reader, so the answer is kept in datread first.
                    readSession = cmd.ExecuteReader();
                    bool datread = readSession != null && readSession.HasRows;
                    con.Close();
                    if (datread)
                    {
                        // A failed check shows its own message and leaves the combo text and
                        // pickers as they are, so the user can correct the dates and save again.
                        if (ValidateFinancialYearUpdate(cmbSession.Text.Trim()))
                        {
                        #region Update the Session
                        //Update the default session
                        if (chkSession.Checked)
                        {
                            // Clearing every Status of the firm first and then setting this
                            // session True leaves only this session's rows as the firm's default.
                            // Its start and end dates are rewritten from the pickers only on this
                            // ticked path.
                            string updatesessionqry = @"update AUTO_Session set Status='False' where Firm=@Firm";
                            cmd = new SqlCommand(updatesessionqry, con);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string updatesessionqry1 = @"update AUTO_Session set Status='True',StartDate=@StartDate,EndDate=@EndDate where Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(updatesessionqry1, con);
                            cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                            cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (!chkSession.Checked)
                        {
                            // Unticked, this session loses its default flag and its stored dates
                            // stay unchanged; if it was the default, the firm has no default row
                            // afterward.
                            string updatesessionqry1 = @"update AUTO_Session set Status='False' where Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(updatesessionqry1, con);
                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                            // The log runs before the combo is cleared, because
                            // CAPTUREOPERATIONALLOG reads the session name and the picker dates
                            // from the controls. The message shown after this update reads
                            // "Session Already Exist".
                            CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("Session Already Exist");
                        // Clearing the text fires the text handler, which resets both pickers to
                        // now and unticks the default box.
                        cmbSession.Text = "";
                        cmbSession.Focus();
                        #endregion
                    }
                }
                else
                {
                        // Check if the financial year is valid
                        if (ValidateFinancialYear(cmbSession.Text.Trim()))
                        {
                            // DAYENDSESSION returns false only when the day-end flag is "True" and
                            // the previous session's end date lacks a finished day start and day
                            // end.
                            if (DAYENDSESSION())
                            {
                                //Save new session
                                string savenewsessionqry = @"insert into AUTO_Session(Session,Running_Date,StartDate,EndDate,SsnType,FileName,Status,Firm)values(@Session,@Running_Date,@StartDate,@EndDate,@SsnType,@FileName,@Status,@Firm)";
                                // The new row starts with Status "False", the type in ssntype and
                                // the active session's file name; Running_Date is passed as
                                // dd/MM/yyyy text, not as a date. Each insert below is committed
                                // on its own, so an error partway leaves earlier rows in place and
                                // jumps to the catch.
                                cmd = new SqlCommand(savenewsessionqry, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Running_Date", Convert.ToDateTime(dateStart.Text).ToString("dd/MM/yyyy"));
                                cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                                cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                                cmd.Parameters.AddWithValue("@SsnType", ssntype);
                                cmd.Parameters.AddWithValue("@FileName", filetext);
                                cmd.Parameters.AddWithValue("@Status", "False");
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The source is the Ssn transaction types of previoussession, not
                                // of the typed name; each one is copied into the new session with
                                // its Reference_No reset to 000001. With no source rows nothing is
                                // copied.
                                string selectprefixqry = @"select Transaction_Type,Transaction_Description,Transaction_Location,Prefix,Ref_Auto from APOS_Transaction_Type where LTrnType='Ssn' and Session=@Session and Firm=@Firm"; da = new SqlDataAdapter(selectprefixqry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", previoussession);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dt.AsEnumerable())
                                    {
                                        string savetransqry = @"insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Transaction_Location,Ref_Auto,Prefix,Reference_No,Session,Firm)values(@Transaction_Type,@Transaction_Description,@LTrnType,@Transaction_Location,@Ref_Auto,@Prefix,@Reference_No,@Session,@Firm)";
                                        cmd = new SqlCommand(savetransqry, con);
                                        cmd.Parameters.AddWithValue("@Transaction_Type", dr["Transaction_Type"].ToString());
                                        cmd.Parameters.AddWithValue("@Transaction_Description", dr["Transaction_Description"].ToString());
                                        cmd.Parameters.AddWithValue("@LTrnType", "Ssn");
                                        cmd.Parameters.AddWithValue("@Transaction_Location", dr["Transaction_Location"].ToString());
                                        cmd.Parameters.AddWithValue("@Ref_Auto", dr["Ref_Auto"].ToString());
                                        cmd.Parameters.AddWithValue("@Prefix", dr["Prefix"].ToString());
                                        cmd.Parameters.AddWithValue("@Reference_No", "000001");
                                        cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                string serialprefixqry = @"";
                                // Series rows of the previous session are copied with Current_No
                                // built as the Series_No text followed by "1", so a Series_No of
                                // 100 gives 1001; Create_Date is today's date as dd/MM/yyyy text.
                                serialprefixqry = @"select OrderBill,Series_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,POS_Code,Manual,SBS,Type from APOS_Series_Master where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(serialprefixqry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", previoussession);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dt.AsEnumerable())
                                    {
                                        string savephyqry = @"insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Firm,Session)values(@OrderBill,@Series_No,@Current_No,@Skip_Digit,@Reset_Daily,@Reset_Weekly,@Reset_Monthly,@Remark,@POS_Code,@Manual,@SBS,@Type,@Create_Date,@Firm,@Session)";
                                        cmd = new SqlCommand(savephyqry, con);
                                        cmd.Parameters.AddWithValue("@OrderBill", dr["OrderBill"].ToString());
                                        cmd.Parameters.AddWithValue("@Series_No", dr["Series_No"].ToString());
                                        cmd.Parameters.AddWithValue("@Current_No", dr["Series_No"].ToString() + "1");
                                        cmd.Parameters.AddWithValue("@Skip_Digit", dr["Skip_Digit"].ToString());
                                        cmd.Parameters.AddWithValue("@Reset_Daily", dr["Reset_Daily"].ToString());
                                        cmd.Parameters.AddWithValue("@Reset_Weekly", dr["Reset_Weekly"].ToString());
                                        cmd.Parameters.AddWithValue("@Reset_Monthly", dr["Reset_Monthly"].ToString());
                                        cmd.Parameters.AddWithValue("@Remark", "");
                                        cmd.Parameters.AddWithValue("@POS_Code", dr["POS_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@Manual", dr["Manual"].ToString());
                                        cmd.Parameters.AddWithValue("@SBS", dr["SBS"].ToString());
                                        cmd.Parameters.AddWithValue("@Type", dr["Type"].ToString());
                                        cmd.Parameters.AddWithValue("@Create_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                // Every AUTO_DBConfig row of the previous session is copied column
                                // for column, each value passed as text, with SESSION set to the
                                // new name.
                                string qryapitot = @"select TOTITEM, TOTEMP, TOTSUPP, TOTCUST, TOTBILL, TOTSR, TOTPUR, TOTWAST, TOTRETURN, TOTTISSUE, TOTTRECEIPT, TOTTINTERNAL, TOTAR, TOTAS, TOTDB, TOTORDER, TOTJOB, TOTPACKAGE, TOTPOS, TOTFIRM, PLANTYPE, DF from AUTO_DBConfig where SESSION=@SESSION and FIRM=@FIRM";
                                da = new SqlDataAdapter(qryapitot, con);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", previoussession);
                                da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dt.AsEnumerable())
                                    {
                                        SqlCommand saveapitot = new SqlCommand("INSERT [dbo].[AUTO_DBConfig] ([TOTITEM], [TOTEMP], [TOTSUPP], [TOTCUST], [TOTBILL], [TOTSR], [TOTPUR], [TOTWAST], [TOTRETURN], [TOTTISSUE], [TOTTRECEIPT], [TOTTINTERNAL], [TOTAR], [TOTAS], [TOTDB], [TOTORDER], [TOTJOB], [TOTPACKAGE], [TOTPOS], [TOTFIRM], [PLANTYPE], [DF], [SESSION], [FIRM]) VALUES (@TOTITEM, @TOTEMP, @TOTSUPP, @TOTCUST, @TOTBILL, @TOTSR, @TOTPUR, @TOTWAST, @TOTRETURN, @TOTTISSUE, @TOTTRECEIPT, @TOTTINTERNAL, @TOTAR, @TOTAS, @TOTDB, @TOTORDER, @TOTJOB, @TOTPACKAGE, @TOTPOS, @TOTFIRM, @PLANTYPE, @DF, @SESSION, @FIRM)", con);
                                        saveapitot.Parameters.AddWithValue("@TOTITEM", dr["TOTITEM"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTEMP", dr["TOTEMP"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTSUPP", dr["TOTSUPP"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTCUST", dr["TOTCUST"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTBILL", dr["TOTBILL"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTSR", dr["TOTSR"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTPUR", dr["TOTPUR"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTWAST", dr["TOTWAST"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTRETURN", dr["TOTRETURN"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTTISSUE", dr["TOTTISSUE"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTTRECEIPT", dr["TOTTRECEIPT"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTTINTERNAL", dr["TOTTINTERNAL"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTAR", dr["TOTAR"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTAS", dr["TOTAS"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTDB", dr["TOTDB"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTORDER", dr["TOTORDER"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTJOB", dr["TOTJOB"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTPACKAGE", dr["TOTPACKAGE"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTPOS", dr["TOTPOS"].ToString());
                                        saveapitot.Parameters.AddWithValue("@TOTFIRM", dr["TOTFIRM"].ToString());
                                        saveapitot.Parameters.AddWithValue("@PLANTYPE", dr["PLANTYPE"].ToString());
                                        saveapitot.Parameters.AddWithValue("@DF", dr["DF"].ToString());
                                        saveapitot.Parameters.AddWithValue("@SESSION", cmbSession.Text.Trim());
                                        saveapitot.Parameters.AddWithValue("@FIRM", firm);
                                        con.Open();
                                        saveapitot.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                // Same default rule as on the update path: clear the firm's flags,
                                // then set the new session True; its dates were already stored by
                                // the insert.
                                if (chkSession.Checked)
                                {
                                    string updatesessionqry = @"update AUTO_Session set Status='False' where Firm=@Firm";
                                    cmd = new SqlCommand(updatesessionqry, con);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    //update the new session is set default 
                                    string updatesessionqry1 = @"update AUTO_Session set Status='True' where Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(updatesessionqry1, con);
                                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                if (!chkSession.Checked)
                                {
                                    //Update without default session
                                    string updatesessionqry1 = @"update AUTO_Session set Status='False' where Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(updatesessionqry1, con);
                                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // The log runs before the combo is cleared so the entry carries
                                // the new name and dates; the rebind after it lists the new
                                // session.
                                CAPTUREOPERATIONALLOG("ADD");
                                MessageBox.Show("Session Saved Successfully");
                                cmbSession.Text = "";
                                //get the new session read
                                sessionBind();

                                //clear the log to logout
                                string updaterec = "update AUTO_Login set Logged=@Logged where User_Id=@UID and Company_Code=@Company_Code";
                                // Logged is set to "0" for this user and company before the
                                // application exits; if LevelDATA was never called, both values
                                // are empty and only rows holding those empty values are updated.
                                cmd = new SqlCommand(updaterec, con);
                                cmd.Parameters.AddWithValue("@Logged", "0");
                                cmd.Parameters.AddWithValue("@UID", operationaluid);
                                cmd.Parameters.AddWithValue("@Company_Code", comcode);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                //close all ongoing opertation
                                Application.Exit();
                            }
                            else
                            {
                                // Reached when the day-end check fails; nothing has been written
                                // for the new session at this point.
                                MessageBox.Show("First you need to get the day-end of the current session end date...");
                                cmbSession.Focus();
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Errors from any step, including the ones rethrown by helpers, end here; steps
                // that ran before the error are not undone.
                MessageBox.Show(ex.Message, "Error 521", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 525", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Example: de "False" returns true with no query; de "True" with DayStart "Y" and DayEnd
        /// "N" returns false. Comparisons are exact, so "true" or "y" do not count.
        /// </summary>
        public Boolean DAYENDSESSION()
        {
            if (de.Equals("True"))
            {
                CHECKSTARTDAYEND();
                if (deds.Equals("Y") && dede.Equals("Y"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        private void CHECKSTARTDAYEND()
        {
            try
            {
                // Reads the first AUTO_DAYENDINFO row for the previous session's end date and this
                // firm into demname, deds and dede; no row sets all three empty, which makes
                // DAYENDSESSION return false.
                string qryerseq = @"select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qryerseq, con);
                // An empty or unparsable enddate throws here; the catch shows the error and
                // returns with deds and dede unchanged from any earlier call, and they start
                // empty.
                da.SelectCommand.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(enddate));
                da.SelectCommand.Parameters.AddWithValue("@Session", previoussession);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm); ds = new DataSet();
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
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 601", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 605", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the text is cleared; the text handler then resets the pickers and the default
            // box.
            cmbSession.Text = "";
            cmbSession.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form closes only when the user answers OK; Cancel leaves it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private Boolean checkdirectoryexist()
        {
            // This has to run before BACKUPDB: it sets directory and splits dlac's connection
            // string into the server, database, user and password that BACKUPDB uses. These fields
            // are set even when the folder is missing and false is returned.
            directory = drive;

            SqlConnectionStringBuilder build = new SqlConnectionStringBuilder();
            build.ConnectionString = dlac.SqlCon.ConnectionString;
            servername = build.DataSource;
            databaseName = build.InitialCatalog;
            dbuid = build.UserID;
            dbpwd = build.Password;

            // directory is the drive text exactly as read; BACKUPDB appends the file name to it
            // with no separator, so the folder text has to end in a backslash, as the default D:\
            // does.
            DirectoryInfo TargetDir = new DirectoryInfo(directory);
            if (!TargetDir.Exists)
            {
                MessageBox.Show("Backup Database directory doesn't Exist. Please create first.");
                return false;
            }
            else
            {
                return true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // A session is deleted only after confirmation, a match on name, firm and both
                // picker dates, an existing backup folder and a finished backup; the handler then
                // clears the session's rows, logs, logs the user out and exits.
                if (string.IsNullOrEmpty(cmbSession.Text.Trim()))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                }
                else if (MessageBox.Show("Are you really sure about to delete session...all session data will be lost", "Delete Session", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    con.Open();
                    // All four values must match, so the picker dates loaded by the text handler
                    // have to equal the stored ones; the dates come from the picker Text at
                    // midnight, and changing a picker after choosing the session makes this lookup
                    // fail with the not-found message.
                    string savephysicalstockqry = @"select Session from AUTO_Session where StartDate=@StartDate and EndDate=@EndDate and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(savephysicalstockqry, con);
                    cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                    cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readSession = cmd.ExecuteReader();
                    bool datread = readSession != null && readSession.HasRows;
                    con.Close();
                    if (datread)
                    {
                            if (checkdirectoryexist())
                            {
                                // The busy cursor is loaded from a fixed file path before the
                                // backup; BACKUPDB restores the default cursor when the backup
                                // completes.
                                this.Cursor = Login.AnimatedCurs.Create(Path.Combine("C:\\ZENTETRA\\", "VSBusy.ani"));
                                // The backup runs before any delete; an exception from it leaves
                                // this handler through the catch before the first delete runs.
                                BACKUPDB();

                                //Delete session
                                string dltsesneqry = @"delete from AUTO_Session where Session=@Session and Firm=@Firm";
                                // The session row, its Ssn transaction types, its series rows and
                                // its DBConfig rows are removed first, each committed on its own;
                                // DELETESSNTRANSACTION then clears the session's business data.
                                cmd = new SqlCommand(dltsesneqry, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string delsesne = @"delete from APOS_Transaction_Type where LTrnType='Ssn' and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(delsesne, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string delserialqry = @"delete from APOS_Series_Master where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(delserialqry, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string qrydelapitot = @"delete from AUTO_DBCONFIG where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(qrydelapitot, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // This runs while the combo still holds the name, since its
                                // deletes and the log read cmbSession.Text.
                                DELETESSNTRANSACTION();
                                CAPTUREOPERATIONALLOG("DELETE");
                                MessageBox.Show("Session Deleted Successfully");
                                cmbSession.Text = "";
                                //get the new session read
                                sessionBind();
                                //clear the log to logout
                                string updaterec = "update AUTO_Login set Logged=@Logged where User_Id=@UID and Company_Code=@Company_Code";
                                cmd = new SqlCommand(updaterec, con);
                                cmd.Parameters.AddWithValue("@Logged", "0");
                                cmd.Parameters.AddWithValue("@UID", operationaluid);
                                cmd.Parameters.AddWithValue("@Company_Code", comcode);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                //close all ongoing operation
                                Application.Exit();
                            }
                    }
                    else
                    {
                        // No row matched name, firm and both dates; nothing has been backed up or
                        // deleted.
                        MessageBox.Show("Either session or their parameter doesn't exist");
                        cmbSession.Text = "";
                        cmbSession.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 745", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 749", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //*
        //* Function To Backup Database
        //*
        public void BACKUPDB()
        {
            try
            {
                // The backup is made through SMO with a full database backup to one file, logging
                // in with the user and password taken from the connection string.
                conn = new Microsoft.SqlServer.Management.Common.ServerConnection(servername, dbuid, dbpwd);
                srv = new Microsoft.SqlServer.Management.Smo.Server(conn);
                bkp = new Microsoft.SqlServer.Management.Smo.Backup();

                //Define A Backup Database
                filedbbackupName = directory + databaseName + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".bak";
                // The file name is directory + database name + ddMMyyyyhhmmss + .bak; hh is the
                // 12-hour clock, so a backup at 14:05:09 gets the time part 020509, the same as
                // one at 02:05:09 on that day. With directory D:\ and database POSDB the name
                // begins D:\POSDB.
                bkp.Action = Microsoft.SqlServer.Management.Smo.BackupActionType.Database;
                bkp.Database = databaseName;
                bkp.Devices.AddDevice(filedbbackupName, Microsoft.SqlServer.Management.Smo.DeviceType.File);
                bkp.SqlBackup(srv);
                this.Cursor = Cursors.Default; //Default Mouse Pointer
            }
            catch (SqlException sqlex)
            {
                // A SqlException is shown and rethrown so btnDelete stops before deleting; other
                // exceptions pass up without this message.
                MessageBox.Show(sqlex.Message);
                throw;
            }
        }

        //*
        //* Function To Delete Sesssion Data
        //*
        public void DELETESSNTRANSACTION()
        {
            // The deletes run one at a time on one connection with no transaction; if one fails,
            // the tables before it are already emptied for this session, the rest are skipped, the
            // error is shown and passed on to the caller.
            try
            {
                string qrybill = @"delete from APOS_Billing where Session=@Session and Firm=@Firm";
                string qrybillprint = @"delete from APOS_BillPrint where Session=@Session and Firm=@Firm";
                string qrybillcust = @"delete from APOS_CustBill where Session=@Session and Firm=@Firm";
                string qryorder = @"delete from APOS_OrderBooking where Session=@Session and Firm=@Firm";
                string qryorderprint = @"delete from APOS_OrderPrint where Session=@Session and Firm=@Firm";
                string qryordercust = @"delete from APOS_CustOrder where Session=@Session and Firm=@Firm";
                string qrydaybook = @"delete from APOS_DayBook_CashHand where Session=@Session and Firm=@Firm";
                string qrydaybookmanage = @"delete from APOS_DayBook_Management where Session=@Session and Firm=@Firm";
                string qrydaybookop = @"delete from APOS_DayBook_OpenBal where Session=@Session and Firm=@Firm";
                string qrydaybookcust = @"delete from APOS_AR_CustSettlement where Session=@Session and Firm=@Firm";
                string qrydaybookcustledger = @"delete from APOS_CustLedger where Session=@Session and Firm=@Firm";
                string qrydaybooksupp = @"delete from APOS_AR_SuppSettlement where Session=@Session and Firm=@Firm";
                string qrypurentry = @"delete from APOS_PurchaseEntry where Session=@Session and Firm=@Firm";
                string qrypurtot = @"delete from APOS_PETotal where Session=@Session and Firm=@Firm";
                string qrypurord = @"delete from APOS_PurchaseOrder where Session=@Session and Firm=@Firm";
                string qrypurordtot = @"delete from APOS_POTotal where Session=@Session and Firm=@Firm";
                string qrywast = @"delete from APOS_Wastage where Session=@Session and Firm=@Firm";
                string qrywasttot = @"delete from APOS_WETOTAL where Session=@Session and Firm=@Firm";
                string qryreturn = @"delete from APOS_Return where Session=@Session and Firm=@Firm";
                string qryreturntot = @"delete from APOS_RTotal where Session=@Session and Firm=@Firm";
                string qryinternal = @"delete from APOS_Transfer_Internal where Session=@Session and Firm=@Firm";
                string qryissue = @"delete from APOS_Transfer_Issue where Session=@Session and Firm=@Firm";
                string qryreceipt = @"delete from APOS_Transfer_Receipt where Session=@Session and Firm=@Firm";
                string qryphy = @"delete from APOS_Physical_Stock where Session=@Session and Firm=@Firm";
                string qryponline = @"delete from AUTO_ORDER where Session=@Session and Firm=@Firm";
                string qryprintonline = @"delete from AUTO_ORDERPRINT where Session=@Session and Firm=@Firm";
                string qrydelete = @"delete from AUTO_EMPINCENTIVE where Session=@Session and Firm=@Firm";

                SqlCommand comqrybill = new SqlCommand(qrybill, con);
                SqlCommand comqrybillprint = new SqlCommand(qrybillprint, con);
                SqlCommand comqrybillcust = new SqlCommand(qrybillcust, con);
                SqlCommand comqryorder = new SqlCommand(qryorder, con);
                SqlCommand comqryorderprint = new SqlCommand(qryorderprint, con);
                SqlCommand comqryordercust = new SqlCommand(qryordercust, con);
                SqlCommand cmqrydaybook = new SqlCommand(qrydaybook, con);
                SqlCommand comqrydaybookmanage = new SqlCommand(qrydaybookmanage, con);
                SqlCommand comqrydaybookop = new SqlCommand(qrydaybookop, con);
                SqlCommand comqrydaybookcust = new SqlCommand(qrydaybookcust, con);
                SqlCommand comqrydaybookcustledger = new SqlCommand(qrydaybookcustledger, con);
                SqlCommand comqrydaybooksupp = new SqlCommand(qrydaybooksupp, con);
                SqlCommand comqrypurentry = new SqlCommand(qrypurentry, con);
                SqlCommand comqrypurtot = new SqlCommand(qrypurtot, con);
                SqlCommand comqrypurord = new SqlCommand(qrypurord, con);
                SqlCommand comqrypurordtot = new SqlCommand(qrypurordtot, con);
                SqlCommand comqrywast = new SqlCommand(qrywast, con);
                SqlCommand comqrywasttot = new SqlCommand(qrywasttot, con);
                SqlCommand comqryreturn = new SqlCommand(qryreturn, con);
                SqlCommand comqryreturntot = new SqlCommand(qryreturntot, con);
                SqlCommand comqryinternal = new SqlCommand(qryinternal, con);
                SqlCommand comqryissue = new SqlCommand(qryissue, con);
                SqlCommand comqryreceipt = new SqlCommand(qryreceipt, con);
                SqlCommand comqryphy = new SqlCommand(qryphy, con);
                SqlCommand cmdqryponline = new SqlCommand(qryponline, con);
                SqlCommand cmdqryprintonline = new SqlCommand(qryprintonline, con);
                SqlCommand cmdqrydelete = new SqlCommand(qrydelete, con);

                // Every command gets the same session and firm; the name is read from the combo
                // here, so this method has to run before the caller clears it.
                foreach (SqlCommand delcmd in new[] { comqrybill, comqrybillprint, comqrybillcust, comqryorder, comqryorderprint, comqryordercust, cmqrydaybook, comqrydaybookmanage, comqrydaybookop, comqrydaybookcust, comqrydaybookcustledger, comqrydaybooksupp, comqrypurentry, comqrypurtot, comqrypurord, comqrypurordtot, comqrywast, comqrywasttot, comqryreturn, comqryreturntot, comqryinternal, comqryissue, comqryreceipt, comqryphy, cmdqryponline, cmdqryprintonline, cmdqrydelete })
                {
                    delcmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    delcmd.Parameters.AddWithValue("@Firm", firm);
                }

                // One open serves all 27 deletes, which run in the listed order; the finally
                // closes con whether or not they all complete.
                con.Open();
                comqrybill.ExecuteNonQuery();
                comqrybillprint.ExecuteNonQuery();
                comqrybillcust.ExecuteNonQuery();
                comqryorder.ExecuteNonQuery();
                comqryorderprint.ExecuteNonQuery();
                comqryordercust.ExecuteNonQuery();
                cmqrydaybook.ExecuteNonQuery();
                comqrydaybookmanage.ExecuteNonQuery();
                comqrydaybookop.ExecuteNonQuery();
                comqrydaybookcust.ExecuteNonQuery();
                comqrydaybookcustledger.ExecuteNonQuery();
                comqrydaybooksupp.ExecuteNonQuery();
                comqrypurentry.ExecuteNonQuery();
                comqrypurtot.ExecuteNonQuery();
                comqrypurord.ExecuteNonQuery();
                comqrypurordtot.ExecuteNonQuery();
                comqrywast.ExecuteNonQuery();
                comqrywasttot.ExecuteNonQuery();
                comqryreturn.ExecuteNonQuery();
                comqryreturntot.ExecuteNonQuery();
                comqryinternal.ExecuteNonQuery();
                comqryissue.ExecuteNonQuery();
                comqryreceipt.ExecuteNonQuery();
                comqryphy.ExecuteNonQuery();
                cmdqryponline.ExecuteNonQuery();
                cmdqryprintonline.ExecuteNonQuery();
                cmdqrydelete.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 870", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 874", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation close as the Close button.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void Session_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees the key before the focused control does.
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next tab-stop control, wrapping at the end, and
                // SuppressKeyPress keeps the key from reaching the control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks before closing; Cancel leaves the form open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Runs on every text change, including each keystroke and each programmatic reset. A
        /// matching firm session loads its dates and checks the default box only when Status is
        /// "True", otherwise unchecking it. No match resets both pickers to now and
        /// unchecks the box.
        /// </summary>
        private void cmbSession_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The lookup is filtered by firm although the combo lists the sessions of all
                // firms, so a name that exists only for another firm is handled as not found.
                string qrydatelog = @"select StartDate,EndDate,SsnType,Status from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qrydatelog, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dsSSN = new DataSet();
                da.Fill(dsSSN, "AUTO_Session");
                if (dsSSN.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    // A null StartDate or EndDate makes Convert.ToDateTime throw; if StartDate
                    // fails both pickers keep their values, and if EndDate fails the start picker
                    // has already been updated.
                    dateStart.Value = Convert.ToDateTime(dsSSN.Tables["AUTO_Session"].Rows[0]["StartDate"]);
                    dateEnd.Value = Convert.ToDateTime(dsSSN.Tables["AUTO_Session"].Rows[0]["EndDate"]);
                    if (dsSSN.Tables["AUTO_Session"].Rows[0]["SsnType"].ToString().Equals("AS"))
                    {
                        rbtnAttachSame.Checked = true;
                    }
                    else
                    {
                        rbtnAttachSame.Checked = true;
                    }

                    if (dsSSN.Tables["AUTO_Session"].Rows[0]["Status"].ToString().Equals("True"))
                    {
                        chkSession.Checked = true;
                    }
                    else
                    {
                        chkSession.Checked = false;
                    }
                }
                else
                {
                    // The time part set here does not reach the checks, which read the picker Text
                    // and so compare whole dates.
                    dateStart.Value = DateTime.Now;
                    dateEnd.Value = DateTime.Now;
                    rbtnAttachSame.Checked = true; chkSession.Checked = false;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 954", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 958", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Writes one "Session" entry through OperationalLog with the picker texts as dd MMMM
            // yyyy strings, the user, machine, company, current combo name, firm and
            // previoussession, with empty strings in the positions between; callers run it before
            // clearing the combo.
            OperationalLog.SaveOperationalLog("Session", operationaltype, dateStart.Text, dateEnd.Text, operationaluid, mname, "", "", "", "", 
                "", "", "", "", "", comcode, cmbSession.Text.Trim(), firm, previoussession);
        }
    }
}
