/*
 * Shows a day book report in a Crystal Reports viewer for one point-of-sale code, firm, session
 * and date range. A caller first passes the filters through DATEDATA, which copies them into
 * public fields. The form's Load handler then reads those fields, looks up a print line, an
 * attribute flag and an optional report header, and picks one of eight near-identical queries over
 * APOS_DayBook_Management. The rows and four text parameters are bound to a report file loaded
 * from a fixed folder and handed to the viewer. Any error is shown in a message box instead of
 * propagating, and Escape asks before closing the form.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// The filters live in public string fields, so the required order is: construct the form, call
    /// DATEDATA, then show it. Load runs on first show and reads those fields without checking
    /// them.
    /// </summary>
    public class DayBookForm : Form
    {
        /// <summary>
        /// Built in Load from the connection string that dlac exposes. It is not opened here,
        /// because SqlDataAdapter.Fill opens a closed connection for the call and closes it again;
        /// the finally block in Load closes it once more.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Replaced by a new adapter for every query in Load, so it holds only the most recent
        /// command and its parameters.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// A new table is created before each report query, so rows from an earlier load never mix
        /// into the report.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Shared by the three lookup queries. Each lookup assigns a fresh DataSet before filling,
        /// so a table left by an earlier lookup is never read by a later one.
        /// </summary>
        DataSet ds;
        DataSet dsRPTPATH;
        /// <summary>
        /// Overwritten with a fixed folder in Load, so a value a caller assigns before showing the
        /// form does not change which report file is loaded.
        /// </summary>
        public string reportpath = "";
        /// <summary>
        /// Only CreateConnection and SqlCon.ConnectionString are used from this object; the form
        /// copies the connection string into its own SqlConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// dt1 and dt2 are the range bounds as text. SQL Server parses them with CONVERT style 103,
        /// which reads day, then month, then year, so callers must use that order. They also appear
        /// verbatim in the report title.
        /// </summary>
        public string dt1;
        public string dt2;
        /// <summary>
        /// Built in Load from dt1 and dt2 and sent as the Header report parameter.
        /// </summary>
        public string Header;
        /// <summary>
        /// poscode, session and firm are bound into every day book query through
        /// AddFilterParameters; poscode and firm also key the attribute and header lookups.
        /// </summary>
        public string poscode;
        public string session;
        public string firm;
        /// <summary>
        /// Text of the Active column for the day book attribute, or "False" when no row exists. It
        /// is compared with "True" exactly; a bit column read as a bool converts to that text.
        /// </summary>
        public string active;
        /// <summary>
        /// Report header text. It stays empty unless active is "True" and a header row exists.
        /// </summary>
        public string rphead;
        /// <summary>
        /// Print line sent as the SNO report parameter. It is taken from the Admin row's
        /// CPrintText, or from a fixed credit line when there is no Admin row.
        /// </summary>
        public string sno;
        /// <summary>
        /// dbhead and dbtype are copies of the two combo boxes' Text taken when DATEDATA ran; an
        /// empty value drops that filter. def chooses the column that matches the POS code: "Y"
        /// uses POS_Code, and any other value, including null, uses DPOS.
        /// </summary>
        public String dbhead; public String dbtype; public string def;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fills the form and receives the loaded ReportDocument as its ReportSource at the end of
        /// Load.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Only builds the controls and wires Load and KeyDown. No data is read until the form is
        /// shown.
        /// </summary>
        public DayBookForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown. It reads each combo box's Text once, so later changes
        /// to those boxes do not reach the report. Nothing is validated. A null pos, ssn or fm
        /// becomes a parameter with a null value, which SqlClient reports as a parameter that was
        /// not supplied, and the catch in Load then shows that message.
        /// </summary>
        public void DATEDATA(String date, String date1, ComboBox head, ComboBox type, String pos, String ssn, String fm, String pdef)
        {
            dt1 = date;
            dt2 = date1;
            poscode = pos;
            session = ssn;
            firm = fm;
            dbhead = head.Text;
            dbtype = type.Text;
            def = pdef;
        }

        private void AddFilterParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
            adapter.SelectCommand.Parameters.AddWithValue("@Date1", dt1);
            adapter.SelectCommand.Parameters.AddWithValue("@Date2", dt2);
            adapter.SelectCommand.Parameters.AddWithValue("@Session", session);
            adapter.SelectCommand.Parameters.AddWithValue("@Firm", firm);
        }

        //--------------------------formload----------------------
        private void DayBookForm_Load(object sender, EventArgs e)
        {
            // All database and report work sits in one try. The first failure skips every later
            // step and shows its message, and the viewer then gets no report source.
            try
            {

                // Runs before SqlCon is read. Its connection string is then copied into a separate
                // connection that this form owns and closes.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // Uses the first row at the Admin user level. The query sets no order, so when
                // several Admin rows exist it is not fixed here which CPrintText is used.
                String query = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {                   
                    // A database null converts to an empty string through DBNull.ToString. Both
                    // null and empty CPrintText therefore give an empty print line, not the
                    // fallback.
                    if (string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString())) { sno = ""; } else { sno = ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString(); }
                }
                else
                {                   
                    // The fixed credit line is used only when no Admin row exists at all.
                    sno = "Developed by Example Software-0000000000";
                }

                // Report files are read from this folder, with the file name appended at each Load
                // call below.
                reportpath = "C:\\ZENTETRA\\";
                // Checks whether the Day Book Management attribute is enabled for this POS code
                // and firm. Only the first matching row counts.
                String adsql = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes=@Attributes and Firm=@Firm";
                da = new SqlDataAdapter(adsql, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Day Book Management");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();

                }
                else
                {
                    // A missing attribute row counts as disabled, which leaves rphead empty.
                    active = "False";
                }
                //-------for header
                if (active == "True")
                {
                    // Runs only when the attribute is on. It uses the same POS code and firm and
                    // keeps the first Report_Header found.
                    String adssql = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(adssql, con);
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
                // The bounds are inserted exactly as passed. For example, inputs A and B give
                // "DAYBOOK REPORT FROM A TO B", so the title uses whatever format the caller
                // supplied.
                Header = "DAYBOOK REPORT FROM " + dt1 + " TO " + dt2;
                // Eight branches follow. def picks the POS column, and within each half the
                // emptiness of dbhead and dbtype picks one of four WHERE clauses. All eight select
                // the same twenty columns, so the single report layout fits every case.
                if (def == "Y")
                {
                    // Neither head nor type chosen, so only the five shared filters apply.
                    if ((String.IsNullOrEmpty(dbhead)) && (String.IsNullOrEmpty(dbtype)))
                    {
                        // BETWEEN includes both bounds, and both spellings of the cancelled status
                        // are left out. Under SQL null comparison, a NULL Status also fails the <>
                        // tests, so such rows do not appear.
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        // Fill opens the closed connection for this call and closes it afterwards.
                        da.Fill(dt);

                        // The report is loaded, given its rows, and then given its parameters. The
                        // four parameter names must match the ones defined in DayBookReport.rpt;
                        // otherwise the call throws and the catch below shows the message.
                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        // Setting ReportSource makes the viewer render. This happens only after
                        // every earlier step has succeeded.
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                    else if ((String.IsNullOrEmpty(dbhead)) && (!String.IsNullOrEmpty(dbtype)))
                    {
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        // Added after the shared parameters. SqlClient matches parameters by name,
                        // so their order in the collection does not matter.
                        da.SelectCommand.Parameters.AddWithValue("@DBType", dbtype);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                    else if ((!String.IsNullOrEmpty(dbhead)) && (String.IsNullOrEmpty(dbtype)))
                    {
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.DayBook_Head=@DBHead and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        da.SelectCommand.Parameters.AddWithValue("@DBHead", dbhead);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                    else
                    {
                        // Reached only when both dbhead and dbtype are non-empty, because the
                        // three earlier tests cover every other combination.
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.DayBook_Head=@DBHead and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        da.SelectCommand.Parameters.AddWithValue("@DBType", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@DBHead", dbhead);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                }
                else
                {
                    // Same four cases as above, but the POS code is matched against the DPOS
                    // column instead of POS_Code. The parameter keeps the name @POS_Code, so
                    // AddFilterParameters serves both halves unchanged.
                    if ((String.IsNullOrEmpty(dbhead)) && (String.IsNullOrEmpty(dbtype)))
                    {
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.DPOS=@POS_Code and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                    else if ((String.IsNullOrEmpty(dbhead)) && (!String.IsNullOrEmpty(dbtype)))
                    {
                        // Type filter on top of the DPOS match.
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.DPOS=@POS_Code and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        da.SelectCommand.Parameters.AddWithValue("@DBType", dbtype);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                    else if ((!String.IsNullOrEmpty(dbhead)) && (String.IsNullOrEmpty(dbtype)))
                    {
                        // Head filter on top of the DPOS match.
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.DPOS=@POS_Code and APOS_DayBook_Management.DayBook_Head=@DBHead and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        da.SelectCommand.Parameters.AddWithValue("@DBHead", dbhead);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                    else
                    {
                        // Both head and type filters on top of the DPOS match.
                        String name = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.PAYTM,APOS_DayBook_Management.GPAY,APOS_DayBook_Management.PHONEPE,APOS_DayBook_Management.UPI,APOS_DayBook_Management.CNAmt, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.DPOS=@POS_Code and APOS_DayBook_Management.Date between Convert(DateTime,@Date1,103) and Convert(DateTime,@Date2,103) and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.DayBook_Head=@DBHead and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(name, con);
                        AddFilterParameters(da);
                        da.SelectCommand.Parameters.AddWithValue("@DBType", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@DBHead", dbhead);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rpdoc = new ReportDocument();
                        rpdoc.Load(reportpath + "DayBookReport.rpt");
                        rpdoc.SetDataSource(dt);
                        rpdoc.SetParameterValue("Header", Header);
                        rpdoc.SetParameterValue("FIRM", firm);
                        rpdoc.SetParameterValue("RPHEAD", rphead);
                        rpdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpdoc;
                    }
                }
            }
            catch (SqlException ex)
            {
                // The message is shown and the form stays open with an empty viewer. The general
                // catch below does the same for report loading and other failures.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // con is null only when the failure came before it was built. Calling Close on a
                // connection that Fill has already closed does nothing.
                if (con != null)
                {
                    con.Close();
                }
            }
        }
        //----------formkeydown---
        private void DayBookForm_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even while
            // the viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form. Cancel, or dismissing the box, returns and leaves the report
                // open.
                DialogResult im = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (im == DialogResult.OK)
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
        /// Disposes designer components when present and passes the viewer to ShownReport.Release
        /// before the base form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Runs only on explicit disposal, not from a finalizer, and before base.Dispose,
                // so the viewer has not yet been disposed with the form's controls when it is
                // passed here.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill the form and hides its close, refresh and logo elements and its
        /// tool panel. It also sets KeyPreview and wires the Load and KeyDown handlers that drive
        /// the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayBookForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(615, 420);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // DayBookForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(615, 420);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "DayBookForm";
            this.Text = "DAY BOOK(LEDGER)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DayBookForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DayBookForm_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
