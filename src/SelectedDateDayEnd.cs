/*
 * Runs a day end for one date: it rolls each item's stock forward, then builds a sales report,
 * exports it, optionally prints it and optionally mails it. Load must run first, because it reads
 * session and firm out of the owner form's title and fills the running date, the day-end flag and
 * the mail and report settings. Clicking Day End checks that the chosen date equals the running
 * date and looks for an existing AUTO_DAYENDINFO row. It then runs STARTDAYEND, STOCK, DSR and
 * ENDDAYEND in that order. All methods share one connection and the reusable da, ds, dt and cmd
 * fields, and each opens and closes the connection around its own calls.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.Properties;
using CrystalDecisions.CrystalReports.Engine;
using System.Text.RegularExpressions;
using POS.CLASS;

namespace POS
{
    public partial class SelectedDateDayEnd : Form
    {
        /// <summary>
        /// After CreateConnection runs in the constructor, its SqlCon connection string is copied
        /// into con; nothing else in this form uses it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The one connection used by every query here. Fill opens and closes it by itself when it
        /// is closed, while each ExecuteNonQuery or ExecuteScalar is wrapped in an explicit
        /// Open/Close pair, so it is expected to be closed between steps.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// cmd is reused by several methods and replaced before each use; the cmdas fields each
        /// hold one stored-procedure call made during STOCK, and cmdDAYENDPAPER holds the
        /// paper-type lookup whose output values are read after it runs.
        /// </summary>
        SqlCommand cmd, cmdaspur, cmdasbill, cmdasorder, cmdascredit, cmdasbom, cmdassrbom, cmdaswastage, cmdasreturn, cmdasTIS, cmdasTR, cmdasTIN,cmdDAYENDPAPER;
        /// <summary>
        /// da, ds and dt are overwritten by almost every query, so any value needed from a result
        /// must be copied into a field before the next query replaces the object.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds,dsDAYENDPAPER,dsRPTPATH;
        DataTable dt;
        /// <summary>
        /// Built in DSR only when mail settings exist and the connectivity probe succeeds; it stays
        /// null otherwise.
        /// </summary>
        public System.Net.Mail.MailMessage mailMessage;
        /// <summary>
        /// Filled by CDData; userlevel starts as an empty string, so unless CDData runs before Load
        /// the date picker is disabled as for a non-Admin user.
        /// </summary>
        public string date, comname, comcode, userlevel = "";
        /// <summary>
        /// demname, deds and dede come from the AUTO_DAYENDINFO row for the chosen date (all empty
        /// when none); detype, deprint and printernm are filled by DSR and DayEndTypeConfigure, and
        /// deprint stays "False" unless APOS_SaleInfo says otherwise.
        /// </summary>
        public string demname = "", deds = "", dede = "", detype = "", deprint = "False", printernm = "";
        /// <summary>
        /// changedate is copied into the picker by CDData, so a caller sets it before calling;
        /// startdate and enddate hold the session row's text values read at load.
        /// </summary>
        public string changedate, startdate="", enddate="";
        /// <summary>
        /// session and firm are parsed from the owner's title at load and filter almost every
        /// query; currdate is the session's running date as text; de is the day-end attribute flag
        /// checked before anything runs.
        /// </summary>
        public string sdate, currdate, session, firm, mname = "", de = "", defpos = "", defloc = "", poscode = "", active = "";
        public string c_gloc, c_location;
        /// <summary>
        /// Rate and taxes for the current item in STOCK, set from APOS_Item_Master or set to null
        /// for every row, so a value never carries over from one item to the next.
        /// </summary>
        public string sr,ipurtax,tax;
        /// <summary>
        /// Count and total of bills modified or cancelled on the day-end date, kept as text because
        /// they go straight into report parameters.
        /// </summary>
        public string billmamt, billcamt, billmno, billcno;
        /// <summary>
        /// rptfmt comes from the INI file, and exactly "Excel" selects .xls export while any other
        /// value selects PDF; rphead, Header and sno become report parameters in DSR.
        /// </summary>
        public string rptfmt, rphead = "", Header = "", sno = "", mbmr = "False", mbmrsubject="";
        /// <summary>
        /// path is the export folder read from the INI file; it is joined directly to the file
        /// name, so it must end with a folder separator for the file to land inside that folder.
        /// </summary>
        public string subject, path;
        /// <summary>
        /// eid is the sender, epwd its decrypted password, and seid the recipient list (semicolons
        /// allowed). body holds the exported file's path, which is attached to the mail; the mail
        /// text is set separately.
        /// </summary>
        public string eid, epwd, seid, body;
        /// <summary>
        /// reportpath is the folder that holds both SETTING.ini and the .rpt layouts; xread and
        /// decd are read from the INI file at load.
        /// </summary>
        public string xread, decd, reportpath = "";
        public string ssr;
        /// <summary>
        /// Starts at 1 and is replaced from APOS_SaleInfo in DSR; a non-numeric value there throws
        /// and ends DSR early.
        /// </summary>
        int decopies = 1;
        /// <summary>
        /// The calendar day on which STARTDAYEND ran, at midnight. ENDDAYEND uses it in its where
        /// clause, so it is only meaningful after STARTDAYEND has set it during the same click.
        /// </summary>
        DateTime dedate;
        /// <summary>
        /// count is the progress bar's maximum and c2 the number of item rows processed so far;
        /// STOCK resets c2 to 0 at its start.
        /// </summary>
        int count, c2;
        public SelectedDateDayEnd()
        {
            // SqlCon is read on the next line, so CreateConnection has to run first.
            dlac.CreateConnection();
            // A separate SqlConnection built from the same string, so opening and closing it here
            // does not touch dlac's own connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Called by the opener to pass the date, company and user level. Load later overwrites the
        /// picker with the session's EndDate whenever a session row is found, so the date set here
        /// shows only when no such row exists.
        /// </summary>
        public void CDData(string date, string cname, string ccode, string ulvl)
        {
            this.date = date;
            this.comname = cname;
            this.comcode = ccode;
            this.userlevel = ulvl;
            dateDayEnd.Text = changedate;
        }
        /// <summary>
        /// Swallows the system Close command, so the title-bar close button, the system menu and
        /// Alt+F4 do nothing. The form closes only through the buttons or Escape, each of which
        /// asks first; this.Close() does not send this message, so those paths still work.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            UInt32 WM_SYSCOMMAND = 0x0112;
            UInt32 SC_CLOSE = 0xF060;
            // The low four bits of wParam are used by the system, so they are masked off before
            // comparing; for example 0xF063 & 0xFFF0 gives 0xF060, which matches SC_CLOSE.
            if (m.Msg == WM_SYSCOMMAND && ((int)m.WParam & 0xFFF0) == SC_CLOSE)
            {
                // Returning without calling base.WndProc means the message is never handled, so
                // the window stays open.
                return;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Reads session, firm and settings once when the form opens. Any exception, including a
        /// failed cast of Owner, shows its message and skips the rest, leaving the later fields at
        /// their defaults (de stays empty, so Day End then does nothing).
        /// </summary>
        private void RunningDateChange_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a Login form as its Owner; any other owner throws
                // InvalidCastException, and a missing owner throws NullReferenceException, both
                // caught below.
                Login loginForm = (Login)Owner;
                var ownerText = Owner.Text;

                // IndexOf returns -1 when "--" is missing, and -1 + 1 = 0, so the whole title is
                // searched. Example: for the title "ABC--12-13", "--" sits at index 3, so lastPart
                // starts at index 4 and is "-12-13".
                var lastPart = ownerText.Substring(ownerText.IndexOf("--") + 1);


                // Takes the first run of digits, a hyphen and more digits; "-12-13" gives "12-13".
                // With no match, Value is an empty string, so every later session filter matches
                // no rows.
                var match = new Regex(@"(\d+)[-](\d+)").Match(lastPart);
                session = match.Value;
                string title = Owner.Text;
                // Captures, as few characters as possible, the text between "->" and the next
                // "-@-". For example "Main->Shop A -@-x" gives " Shop A ", trimmed to "Shop A";
                // with no match, the group value is an empty string.
                string pattern = "->(.*?)-@-";
                Match result = Regex.Match(title, pattern);
                firm = result.Groups[1].Value.Trim();
                // The machine name selects the machine-specific day-end attribute here and the
                // default printer in DayEndTypeConfigure.
                mname = System.Environment.MachineName;
                // The comparison is exact and case-sensitive, so only "Admin" can pick another
                // date; other users must day-end the date that Load puts in the picker.
                if (!userlevel.Equals("Admin"))
                {
                    dateDayEnd.Enabled = false;
                }
                // Only the first matching session row is used. With no row, currdate stays null
                // and Day End later reports that the running date was not found.
                String queryss = "select Running_Date,StartDate,EndDate from AUTO_Session" +
                                " where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(queryss, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm); 
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    currdate = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    // The picker starts at the session's EndDate rather than its running date, so
                    // Day End passes its date check only when the date in the picker equals
                    // Running_Date.
                    dateDayEnd.Value = Convert.ToDateTime(ds.Tables["AUTO_Session"].Rows[0]["EndDate"]);
                    startdate = ds.Tables["AUTO_Session"].Rows[0]["StartDate"].ToString();
                    enddate = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                }
                // The "Day End" attribute for this machine and firm; its Active text becomes de,
                // and Day End does nothing unless it is exactly "True".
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
                    // With no attribute row the flag is "False", so clicking Day End has no effect
                    // and shows no message.
                    de = "False";
                }
                //DEFAULT POS
                cmd = new SqlCommand("ITEMRECORD", con);
                // defpos keeps the first POS code returned; DSR looks up its own POS code from
                // APOS_DefaultPOS and does not read this value.
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();

                }
                //End


                reportpath = "C:\\ZENTETRA\\";
                // All values come from the SP section of SETTING.ini in reportpath; a missing key
                // gives whatever IniReadValue returns for it, which the later code uses as is.
                POS.CLASS.IniFile ini = new POS.CLASS.IniFile(reportpath + "SETTING.ini");
                path = ini.IniReadValue("SP", "PATH");
                rptfmt = ini.IniReadValue("SP", "RPTFMT");
                ssr = ini.IniReadValue("SP", "SDSR");
                decd = ini.IniReadValue("SP", "DECD");
                xread = ini.IniReadValue("SP", "XREADING");
                // Both subjects take the picker text at load time, so if an Admin changes the date
                // afterwards, the mailed subject still shows the loaded date.
                subject = "COLLECTION(SETTLEMENT) REPORT(" + dateDayEnd.Text + ")";
                mbmrsubject = "BILL MODIFIED REPORT(" + dateDayEnd.Text + ")";
                // Without a row, eid and seid stay null and DSR skips mailing.
                string qrymail = "select SMailId,SMailPWD,RMailId,DefPOS from AUTO_MailSetup where Firm=@Firm";
                da = new SqlDataAdapter(qrymail, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_MailSetup");
                if (ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                {
                    eid = ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                    // The stored password is encrypted, and EDMPassword.Decrypt turns it back into
                    // the text that SMTP login needs.
                    epwd = POS.CLASS.EDMPassword.Decrypt(ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                    seid = ds.Tables["AUTO_MailSetup"].Rows[0]["RMailId"].ToString();
                }
                // The footer text (sno) comes from the Admin row's CPrintText; DSR runs the same
                // query again, so the value printed is the one read at day-end time.
                string qry = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // With no Admin row, a fixed fallback text becomes the footer.
                    sno = "Developed by Example Soft-0000000000";
                }
                // Puts focus on the date picker so Enter-driven navigation starts there.
                this.ActiveControl = dateDayEnd;
            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                // Closes the connection even when a failed call left it open.
                con.Close();
            }

        }
        /// <summary>
        /// Does nothing unless the day-end flag is "True". It then asks for confirmation, requires
        /// the picker date to equal the running date, and uses the AUTO_DAYENDINFO row to choose
        /// between "in process", "already done" and a new run.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (de.Equals("True"))
            {
                // currdate is null when Load found no session row or stopped early.
                if (string.IsNullOrEmpty(currdate))
                {
                    MessageBox.Show("RUNNING DATE NOT FOUND");
                    return;
                }
                // Both strings are parsed with the current culture and compared with their time of
                // day included. The picker text has no time and parses to midnight, so the match
                // needs Running_Date to be stored at midnight.
                DateTime dtcur = DateTime.Parse(currdate);
                DateTime dtdayend = DateTime.Parse(dateDayEnd.Text);
                if (MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    if (dtcur == dtdayend)
                    {
                        // Fills demname and dede for the date; a row with a machine name but an
                        // empty DayEnd means another run started and has not finished.
                        CHECKSTARTDAYEND();
                        if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                        {
                            MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                            return;
                        }
                        else if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                        {
                            MessageBox.Show("HURRAH...DAYEND ALREADY DONE");
                            return;
                        }
                        else
                        {
                            // The start row is inserted first, so another machine checking the
                            // same date sees the day end as in process. The end mark is written
                            // only after stock and the report. Each step catches and shows its own
                            // errors. A failed stock roll-forward stops the day end here, with no
                            // report, end mark or success message, so the date stays in process;
                            // after any other failure the later steps still run and the success
                            // message still appears.
                            STARTDAYEND();
                            if (!STOCK())
                            {
                                return;
                            }
                            DSR();
                            ENDDAYEND();
                        }
                        // Reached only when a new run has gone through STOCK; the in-process and
                        // already-done branches return before this line.
                        MessageBox.Show("DAYEND DONE SUCCESSFULLY!!");
                    }
                    else
                    {
                        // Any other date is refused, even for an Admin who changed the picker.
                        MessageBox.Show("YOU CAN'T DAY END OF FIN YEAR...BECAUSE RUNNING DATE DOESN'T MATCH");
                    }

                }

            }
        }
        /// <summary>
        /// Reads the first AUTO_DAYENDINFO row for the chosen date, session and firm into demname,
        /// deds and dede, and sets all three to empty strings when there is none.
        /// </summary>
        private void CHECKSTARTDAYEND()
        {
            try
            {
                string qcheck = "select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qcheck, con);
                // The picker text converts to a date at midnight, matching the midnight date
                // STARTDAYEND stores in DayEndDate.
                da.SelectCommand.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(dateDayEnd.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_DAYENDINFO");
                if (ds.Tables["AUTO_DAYENDINFO"].Rows.Count > 0)
                {
                    demname = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["MName"].ToString();
                    deds = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayStart"].ToString();
                    // A NULL DayEnd becomes an empty string through ToString, which btnOK reads as
                    // "not finished".
                    dede = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayEnd"].ToString();
                }
                else
                {
                    demname = "";
                    deds = "";
                    dede = "";
                }
            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "ERROR - 219", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "ERROR - 223", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Inserts this machine's start row for the chosen date. If the insert fails, the error is
        /// shown, no row exists, and ENDDAYEND's update later matches nothing.
        /// </summary>
        private void STARTDAYEND()
        {
            try
            {
                string qstart = "insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,DayStart,Session,Firm)values" +
                                "(@MName,@DayEndDate,@Date,@StartTime,@DayStart,@Session,@Firm)";
                cmd = new SqlCommand(qstart, con);
                // The machine name recorded here is what lets ENDDAYEND update only this machine's
                // row.
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(dateDayEnd.Text));
                // Formatting with "dd MMMM yyyy" and parsing back drops the time of day, so a run
                // started in the afternoon stores that same day at 00:00. Both steps use the
                // current culture.
                dedate = Convert.ToDateTime(System.DateTime.Now.ToString("dd MMMM yyyy"));
                cmd.Parameters.AddWithValue("@Date", dedate);
                // Stored as 12-hour text with AM/PM, for example "02:05:09 PM", not as a time
                // value.
                cmd.Parameters.AddWithValue("@StartTime", System.DateTime.Now.ToString("hh:mm:ss tt"));
                // btnOK decides only on MName and DayEnd; DayStart is read back into deds but not
                // tested.
                cmd.Parameters.AddWithValue("@DayStart", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // Unlike Fill, ExecuteNonQuery needs the connection opened by hand.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "ERROR - 250", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "ERROR - 254", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Marks this machine's start row as finished; the update affects zero rows without an
        /// error when no matching start row exists.
        /// </summary>
        private void ENDDAYEND()
        {
            try
            {
                // The update matches only the row this machine inserted, using the calendar day
                // recorded at start, so passing midnight between start and end still matches.
                string qend = "update AUTO_DAYENDINFO set EndTime=@EndTime,DayEnd=@DayEnd where MName=@MName and DayEndDate=@DayEndDate and " +
                              "Date=@Date and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(qend, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(dateDayEnd.Text));
                // dedate comes from STARTDAYEND in the same click; without it the Date filter
                // would not match the inserted row.
                cmd.Parameters.AddWithValue("@Date", dedate);
                cmd.Parameters.AddWithValue("@EndTime", System.DateTime.Now.ToString("hh:mm:ss tt"));
                // Once DayEnd is "Y", CHECKSTARTDAYEND reports the date as already done on every
                // machine.
                cmd.Parameters.AddWithValue("@DayEnd", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "ERROR - 281", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "ERROR - 285", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Rolls stock forward for the firm's default location: it runs ten stored procedures, then
        /// for each purchase-master item records an "OpnStock" snapshot and copies QOH into the
        /// opening balances. It returns true when every step succeeds. On any exception it returns
        /// false, but statements already run stay applied, because no transaction spans them here.
        /// </summary>
        private bool STOCK()
        {
            try
            {
                // The local date shadows the field of the same name; it is the picker text,
                // converted for each call below.
                string date = dateDayEnd.Text;
                // Counts rows across all of the firm's locations while the loop covers only the
                // default location, so c2 stays at or below this count and the progress bar value
                // stays in range, though the bar may stop short of full.
                string qcount = "select count(*) from APOS_PurchaseMaster where Firm=@Firm";
                cmd = new SqlCommand(qcount, con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                count = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
                progressBar1.Minimum = 0;
                progressBar1.Maximum = count;
                c2 = 0;
                label6.Visible = true;
                progressBar1.Visible = true;
                // One pass runs for each AUTO_FIRM row whose name equals firm, so no row means
                // nothing runs and true is returned, and a duplicate row would repeat the whole
                // roll-forward.
                string qc = "select Company_Name from AUTO_FIRM where Company_Name=@Company_Name";
                da = new SqlDataAdapter(qc, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dt = new DataTable();
                da.Fill(dt);
                if(dt.Rows.Count>0)
                {
                    // foreach holds the table it started with, so reassigning dt inside the loop
                    // does not change the rows being enumerated.
                    foreach (DataRow dr in dt.AsEnumerable())
                    {

                        string qloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        da = new SqlDataAdapter(qloc, con);

                        da.SelectCommand.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_DefaultLocation");
                        // With no default location, defloc keeps its previous value (an empty
                        // string at first) and every call below uses it.
                        if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }
                        //BILL START
                        cmdasbill = new SqlCommand("ASBILL", con);
                        // The ten procedures each run once for the location, session, firm and
                        // date before item rows are read, so the QOH and FQOH read afterwards
                        // include whatever they changed; their order is kept as shown.
                        cmdasbill.CommandType = CommandType.StoredProcedure;
                        cmdasbill.Parameters.AddWithValue("@Location", defloc);
                        cmdasbill.Parameters.AddWithValue("@Session", session);
                        cmdasbill.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdasbill.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasbill.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasbill.ExecuteNonQuery();
                        con.Close();
                        //BILL END
                        //ADVANCES START
                        cmdasorder = new SqlCommand("ASORDER", con);
                        cmdasorder.CommandType = CommandType.StoredProcedure;
                        cmdasorder.Parameters.AddWithValue("@Location", defloc);
                        cmdasorder.Parameters.AddWithValue("@Session", session);
                        cmdasorder.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdasorder.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasorder.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasorder.ExecuteNonQuery();
                        con.Close();
                        //ADVANCES END
                        // PURCHASE START
                        cmdaspur = new SqlCommand("ASPURCHASE", con);
                        cmdaspur.CommandType = CommandType.StoredProcedure;
                        cmdaspur.Parameters.AddWithValue("@Location", defloc);
                        cmdaspur.Parameters.AddWithValue("@Session", session);
                        cmdaspur.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        // This procedure takes the date under the name @PEDATE, not @Date.
                        cmdaspur.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(date));
                        cmdaspur.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaspur.ExecuteNonQuery();
                        con.Close();
                        //PURCHASE END
                        //CREDITNOTE START
                        cmdascredit = new SqlCommand("ASCREDIT", con);
                        cmdascredit.CommandType = CommandType.StoredProcedure;
                        cmdascredit.Parameters.AddWithValue("@Location", defloc);
                        cmdascredit.Parameters.AddWithValue("@Session", session);
                        cmdascredit.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdascredit.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdascredit.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdascredit.ExecuteNonQuery();
                        con.Close();
                        //CREDITNOTE END

                        //SHORTREQUIREMEND START
                        cmdassrbom = new SqlCommand("ASSRBOM", con);
                        cmdassrbom.CommandType = CommandType.StoredProcedure;
                        cmdassrbom.Parameters.AddWithValue("@Location", defloc);
                        cmdassrbom.Parameters.AddWithValue("@Session", session);
                        cmdassrbom.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdassrbom.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdassrbom.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdassrbom.ExecuteNonQuery();
                        con.Close();
                        //SHORTREQUIREMEND END


                        //RETURN START
                        cmdasreturn = new SqlCommand("ASRETURN", con);
                        cmdasreturn.CommandType = CommandType.StoredProcedure;
                        // ASRETURN and ASWASTAGE take the default location under the name
                        // @POS_Code.
                        cmdasreturn.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdasreturn.Parameters.AddWithValue("@Session", session);
                        cmdasreturn.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdasreturn.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasreturn.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasreturn.ExecuteNonQuery();
                        con.Close();
                        //RETURN END


                        //WASTAGE START
                        cmdaswastage = new SqlCommand("ASWASTAGE", con);
                        cmdaswastage.CommandType = CommandType.StoredProcedure;
                        cmdaswastage.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdaswastage.Parameters.AddWithValue("@Session", session);
                        cmdaswastage.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdaswastage.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdaswastage.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaswastage.ExecuteNonQuery();
                        con.Close();
                        //WASTAGE END
                        //TRANSFERISSUE START
                        cmdasTIS = new SqlCommand("ASTRANSFERISSUE", con);
                        cmdasTIS.CommandType = CommandType.StoredProcedure;
                        cmdasTIS.Parameters.AddWithValue("@Location", defloc);
                        cmdasTIS.Parameters.AddWithValue("@Session", session);
                        cmdasTIS.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdasTIS.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasTIS.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIS.ExecuteNonQuery();
                        con.Close();
                        //TRANSFERISSUE END

                        //TRANSFERRECEIPT START
                        cmdasTR = new SqlCommand("ASTRANSFERRECEIPT", con);
                        cmdasTR.CommandType = CommandType.StoredProcedure;
                        cmdasTR.Parameters.AddWithValue("@Location", defloc);
                        cmdasTR.Parameters.AddWithValue("@Session", session);
                        cmdasTR.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdasTR.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasTR.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTR.ExecuteNonQuery();
                        con.Close();
                        //TRANSFERRECEIPT END
                        //TRANSFERINTERNAL START
                        cmdasTIN = new SqlCommand("ASTRANSFERINTERNAL", con);
                        cmdasTIN.CommandType = CommandType.StoredProcedure;
                        // The internal transfer procedure takes the default location as
                        // @From_Location.
                        cmdasTIN.Parameters.AddWithValue("@From_Location", defloc);
                        cmdasTIN.Parameters.AddWithValue("@Session", session);
                        cmdasTIN.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        cmdasTIN.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasTIN.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIN.ExecuteNonQuery();
                        con.Close();
                        //TRANSFERINTERNAL END
                        //COMPUTATION START
                        string q = "select Item_Code,Item_Description,UOM,ActAltUOM,AlterUOM,UnitConversion,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost from APOS_PurchaseMaster " +
                                   "where Location=@Location and Firm=@Firm ";
                        // Every item row for the default location, with the opening and on-hand
                        // quantities that the snapshot and the updates below are built from.
                        da = new SqlDataAdapter(q, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr1 in dt.AsEnumerable())
                        {
                            // Incremented before the item's work, so the bar counts items started.
                            c2++;
                            label6.Text = dr1["Item_Description"].ToString();
                            // Only the first item-master row for the item and location is used.
                            string q1 = "select Rate,Purchase_Tax,Tax from APOS_Item_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(q1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr1["Item_Code"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                            ds = new DataSet();
                            da.Fill(ds);
                            // With no master row, rate and taxes are sent as null rather than
                            // the previous item's values.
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
                            // Records the item's snapshot dated the day-end date, using the
                            // opening balance as it was before the update below overwrites it;
                            // reversing the two steps would store today's QOH as the opening
                            // value.
                            cmd = new SqlCommand("IAUTOSTOCK", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Item_Code", dr1["Item_Code"].ToString());
                            cmd.Parameters.AddWithValue("@Item_Description", dr1["Item_Description"].ToString());
                            cmd.Parameters.AddWithValue("@UOM", dr1["UOM"].ToString());
                            // ActAltUOM must read "True" or "False"; an empty value from NULL
                            // makes Convert.ToBoolean throw, which ends STOCK and returns false.
                            cmd.Parameters.AddWithValue("@ActAltUOM", Convert.ToBoolean(dr1["ActAltUOM"].ToString()));
                            cmd.Parameters.AddWithValue("@AlterUOM", dr1["AlterUOM"].ToString());
                            // Converted with the current culture's decimal separator; empty or
                            // non-numeric text throws just as above.
                            cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(dr1["UnitConversion"].ToString()));
                            cmd.Parameters.AddWithValue("@OpnBal", dr1["Opening_Balance"].ToString());
                            cmd.Parameters.AddWithValue("@ClsQOHBal", dr1["QOH"].ToString());
                            cmd.Parameters.AddWithValue("@ClsFQOHBal", dr1["FQOH"].ToString());
                            cmd.Parameters.AddWithValue("@MRP", dr1["MRP"].ToString());
                            cmd.Parameters.AddWithValue("@StockRate", sr);
                            cmd.Parameters.AddWithValue("@StockTax", tax);
                            cmd.Parameters.AddWithValue("@StockPCost", dr1["Purchase_Cost"].ToString());
                            cmd.Parameters.AddWithValue("@StockPTax", ipurtax);
                            cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@Type", "OpnStock");
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            //OPENING START
                            string qope = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location" +
                                          " and Firm=@Firm";
                            cmd = new SqlCommand(qope, con);
                            // The next day starts from today's closing quantity; for example QOH
                            // 40 makes Opening_Balance 40.
                            cmd.Parameters.AddWithValue("@Opening_Balance", dr1["QOH"].ToString());
                            cmd.Parameters.AddWithValue("@Item_Code", dr1["Item_Code"].ToString());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            //OPENING END
                            //MRP START
                            string qm = "select QOH,Item_Code,Item_Description,MRP from " +
                                        "APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            // APOS_TempRate keeps one row per item, location and MRP, each with
                            // its own quantity.
                            da = new SqlDataAdapter(qm, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr1["Item_Code"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                    foreach (DataRow dr2 in dt.AsEnumerable())
                                    {
                                        // Each row's Opn_Bal becomes its own QOH, matched by item
                                        // and MRP; if two rows share the same item and MRP, each
                                        // update touches both.
                                        string qo = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(qo, con);
                                        cmd.Parameters.AddWithValue("@Opn_Bal",dr2["QOH"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", dr2["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dr2["MRP"].ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", dr["Company_Name"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                            }
                            //MRP END
                            progressBar1.Value = c2;
                        }
                    }
                }
                return true;
            }
            catch (SqlException exm)
            {
                MessageBox.Show(exm.Message, "ERROR - 583", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // btnOK stops on false, so no report or end mark follows a failed roll-forward.
                return false;
            }
            catch (Exception exe)
            {
                MessageBox.Show(exe.Message, "ERROR - 587", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Asks SP_BILLPAPERTYPE_MASTER for the paper and print type of detype. When its message
        /// output is empty, it sets printernm to this machine's default printer for those types;
        /// otherwise printernm keeps its previous value.
        /// </summary>
        private void DayEndTypeConfigure()
        {
            try
            {
                cmdDAYENDPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdDAYENDPAPER.CommandType = CommandType.StoredProcedure;
                cmdDAYENDPAPER.Parameters.AddWithValue("@BillType", detype);
                // String output parameters need a size; values longer than 13, 15 or 35 characters
                // come back cut to that length.
                cmdDAYENDPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdDAYENDPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdDAYENDPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdDAYENDPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdDAYENDPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdDAYENDPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdDAYENDPAPER.ExecuteNonQuery();
                con.Close();
                // A DBNull output becomes an empty string through ToString, so a procedure that
                // leaves the message unset allows the printer lookup.
                if (string.IsNullOrEmpty(cmdDAYENDPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string q = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdDAYENDPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdDAYENDPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    // Only the printer marked as default is looked up, and the first such row
                    // wins.
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsDAYENDPAPER = new DataSet();
                    da.Fill(dsDAYENDPAPER, "AUTO_PrinterSetup");
                    if (dsDAYENDPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        printernm = dsDAYENDPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                    }
                }
            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Builds the day's cash/credit sale report, exports it to path, prints it when configured,
        /// and mails it when mail settings exist and the probe succeeds. Any exception shows its
        /// message and skips the rest, but btnOK still goes on to ENDDAYEND.
        /// </summary>
        private void DSR()
        {
            try
            {
                // With no default POS row, poscode keeps its previous value (empty at first), and
                // the lookups below then match nothing.
                string qdvat = "select POS_Code from APOS_DefaultPOS where Firm=@Firm";
                da = new SqlDataAdapter(qdvat, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultPOS");
                if (ds.Tables["APOS_DefaultPOS"].Rows.Count > 0)
                {
                    poscode = ds.Tables["APOS_DefaultPOS"].Rows[0]["POS_Code"].ToString();
                }
                string q1 = "select DayEnd_Type,DayEnd_Copies,DayEnd_Print from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    // detype names the .rpt layout file loaded below and is the bill type that
                    // DayEndTypeConfigure looks up.
                    detype = ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Type"].ToString();
                    decopies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Copies"].ToString());
                    deprint = ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Print"].ToString();

                }
                // Must run after detype is set here, because it reads that field.
                DayEndTypeConfigure();
                // The report header is filled only when the "Cash/Credit Sale Report" attribute
                // for this POS is exactly "True".
                string q2 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes=@Attributes and Firm=@Firm";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Cash/Credit Sale Report");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    string qrh = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qrh, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }
                string qry = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Soft-0000000000";
                }
                // Set again, so the report path does not depend on Load having got this far.
                reportpath = "C:\\ZENTETRA\\";
                Header = "CASH/CREDIT SALE ON " + dateDayEnd.Text;
                //MODIFY BILL START  
                String qbmcount = "select count(*) from APOS_BillPrint where BillModify_Date=@BMDATE and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                // Counts bills modified on the date that are not cancelled; COUNT returns an int,
                // so the cast is valid.
                cmd = new SqlCommand(qbmcount, con);
                cmd.Parameters.AddWithValue("@BMDATE", Convert.ToDateTime(dateDayEnd.Text));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int bmcount = (int)cmd.ExecuteScalar();
                con.Close();
                billmno = bmcount.ToString();
                // SUM over no rows returns NULL, which ToString turns into an empty string and so
                // into "0.00"; amounts 120.5 and 79.5 give "200.00".
                String qbm = "select SUM(CAST(Amount as Float)) as BMAMT from APOS_BillPrint where BillModify_Date=@BMDATE and Bill_Status<>'Cancelled' " +
                             "and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qbm, con);
                da.SelectCommand.Parameters.AddWithValue("@BMDATE", Convert.ToDateTime(dateDayEnd.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["BMAMT"].ToString()))
                    {
                        billmamt = "0.00";
                    }
                    else
                    {
                        // Formatting with "0.00" rounds to two places, for example 10.456 gives
                        // "10.46".
                        billmamt = Convert.ToDouble(ds.Tables[0].Rows[0]["BMAMT"]).ToString("0.00");
                    }

                }
                else
                {
                    billmamt = "0.00";
                }
                //MODIFY BILL END
                //CANCEL BILL START
                string qbccount = "select count(*) from APOS_BillPrint where BillCancel_Date=@BCDATE and Bill_Status='Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                // Cancelled bills are counted by their cancel date, not their bill date.
                cmd = new SqlCommand(qbccount, con);
                cmd.Parameters.AddWithValue("@BCDATE", Convert.ToDateTime(dateDayEnd.Text));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int bccount = (int)cmd.ExecuteScalar();
                con.Close();
                billcno = bccount.ToString();
                // Reuses the column alias BMAMT, which is the name read below.
                String qbc = "select SUM(CAST(Amount as Float)) as BMAMT from APOS_BillPrint where BillCancel_Date=@BCDATE and Bill_Status='Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qbc, con);
                da.SelectCommand.Parameters.AddWithValue("@BCDATE", Convert.ToDateTime(dateDayEnd.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["BMAMT"].ToString()))
                    {
                        billcamt = "0.00";
                    }
                    else
                    {
                        billcamt = Convert.ToDouble(ds.Tables[0].Rows[0]["BMAMT"]).ToString("0.00");
                    }

                }
                else
                {
                    billcamt = "0.00";
                }
                //CANCEL BILL END
                string qp = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date," +
                            "APOS_BillPrint.Sett_Mode,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.DPOS,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paytm,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.AmazonPay,APOS_BillPrint.BharatPe,APOS_BillPrint.Round_Value,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.CNAmt FROM APOS_BillPrint " +
                            " where APOS_BillPrint.Date=@Date and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                // Bills of the date, excluding Cancelled, Finished and Refund, with a column for
                // each settlement mode; the report's fields must match these column names.
                da = new SqlDataAdapter(qp, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateDayEnd.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cryRpt = new ReportDocument();
                // An empty detype makes the file name just ".rpt", which fails to load and ends
                // DSR through the catch.
                cryRpt.Load(reportpath + detype + ".rpt");
                cryRpt.SetDataSource(dt);
                // Each parameter name must exist in the .rpt file, or SetParameterValue throws.
                cryRpt.SetParameterValue("Header", Header);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("SNO", sno);
                cryRpt.SetParameterValue("BMNO", billmno);
                cryRpt.SetParameterValue("BCNO", billcno);
                cryRpt.SetParameterValue("BMAMT", billmamt);
                cryRpt.SetParameterValue("BCAMT", billcamt);
                if (rptfmt == "Excel")
                {

                    // The file is named after the date in "dd MMMM yyyy" form, with the month name
                    // in the current culture, so running the report again for the same date
                    // overwrites the same file.
                    cryRpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Excel, path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".xls");
                }
                else
                {

                    cryRpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".pdf");
                }
                if (deprint == "True")
                {
                    cryRpt.PrintOptions.PrinterName = printernm;
                    // One copy, collated, with start and end page 0, which prints every page.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                }
                // The report is closed and disposed before the exported file is attached below.
                cryRpt.Close();
                cryRpt.Dispose();
                // Rebuilds the exported file's name; it must use the same extension rule as the
                // export above.
                if (rptfmt == "Excel")
                {
                    body = path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".xls";
                }
                else
                {
                    body = path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".pdf";
                }
                // When any of the three conditions fails, mailing is skipped with no message.
                if (!string.IsNullOrEmpty(eid) && !string.IsNullOrEmpty(seid) && CheckInternetConnection())
                {
                    // MailMessage takes several recipients as a comma-separated string, so
                    // semicolons in the stored list are turned into commas.
                    mailMessage = new System.Net.Mail.MailMessage(eid, seid.Replace(";", ","));
                    mailMessage.Subject = subject;
                    mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                    mailMessage.IsBodyHtml = true;
                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                    // Port 587 with EnableSsl upgrades the plain connection to TLS before logging
                    // in.
                    smtp.Host = "smtp.gmail.com";
                    smtp.Port = 587;
                    smtp.UseDefaultCredentials = false;
                    // Set after UseDefaultCredentials, which resets Credentials; true would make no
                    // difference on Windows (replaced here) and Mono refuses it ("Default
                    // credentials are not supported").
                    smtp.Credentials = new System.Net.NetworkCredential(eid, epwd);
                    System.Net.Mail.Attachment attachment;
                    // Opens the file at body; a missing file throws, and the exception goes to the
                    // catch below before any mail is sent.
                    attachment = new System.Net.Mail.Attachment(body);
                    if (attachment != null)
                    {
                        mailMessage.Attachments.Add(attachment);
                    }
                    smtp.EnableSsl = true;
                    // Sends synchronously on the UI thread, and an SMTP failure shows under ERROR
                    // - 868.
                    smtp.Send(mailMessage);
                }
            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message, "ERROR - 864", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "ERROR - 868", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Returns true when an HTTP request to a fixed web address opens a response stream, and
        /// false on any exception, whether DNS, timeout or HTTP error. It blocks the caller until
        /// the request either succeeds or fails.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        // Returning inside both using blocks still disposes the stream and the
                        // client.
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Asks first; this.Close does not go through the system Close command, so WndProc does not
        /// block it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls: Enter moves focus like Tab,
        /// and Escape asks before closing.
        /// </summary>
        private void RunningDateChange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Stops the focused control from also receiving the Enter key.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops, including nested controls, and wraps from the
                // last control back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }

        }
        /// <summary>
        /// Closes only after the same confirmation as the Close button and Escape.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
