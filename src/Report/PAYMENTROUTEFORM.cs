/*
 * Shows a Crystal Reports listing of non-cancelled settlement entries for one firm and session,
 * either on the supplier side (types AS and ASPURCHASE) or the customer side (types AR and
 * ARBILL). The caller hands its choices to DATA, and showing the form then fires the Load handler.
 * That handler reads a footer text from PCS_INFO and picks one of eight query variants from three
 * switches: a date range or the whole period, creditor or not, and a reconciliation filter or not.
 * It fills a DataTable and binds it to one of two report files. Escape closes the form after a
 * confirmation.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class PAYMENTROUTEFORM : Form
    {
        /// <summary>
        /// Starts as an empty connection so the finally block in the Load handler can call Close
        /// even when setup fails before the real connection exists. Load replaces it with a
        /// connection built from the string taken from dlac.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// A single adapter field is reused for every query. Load first points it at the PCS_INFO
        /// lookup and then replaces it with the adapter for the chosen report query.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Holds the rows of the chosen report query and becomes the Crystal report's data source,
        /// so its column names have to line up with the fields the .rpt file reads.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Receives the PCS_INFO lookup under the table name PCS_INFO, and Load reads it back by
        /// that same name.
        /// </summary>
        private DataSet ds;
        private DataSet dsRPTPATH;

        /// <summary>
        /// Load calls CreateConnection on this object and then copies the connection string from
        /// its SqlCon into con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        private string dramt = "0.00";
        private string cramt = "0.00";
        /// <summary>
        /// Firm and session codes come from DATA. Every report query filters on both, and both also
        /// key the join to the opening-balance rows. Firm is also passed to the report as FIRM.
        /// </summary>
        private string firm;
        private string session;
        /// <summary>
        /// Footer text passed to the report as SNO. Load sets it from PCS_INFO, or from a fixed
        /// fallback when no Admin row exists.
        /// </summary>
        private string sno;

        /// <summary>
        /// Only the exact, case-sensitive text "CREDITOR" selects the supplier query and report.
        /// Any other value, including null when DATA was never called, selects the customer side.
        /// </summary>
        private string pmtrt;
        /// <summary>
        /// Only the exact text "WD" adds the Received_Date range and a dated header. Anything else
        /// lists the whole firm and session with no date filter.
        /// </summary>
        private string wod;
        /// <summary>
        /// The date range is kept as text and parsed with Convert.ToDateTime only on the "WD"
        /// branch, so it follows current-culture rules. Text that does not parse raises a
        /// FormatException, which Load shows in a message box.
        /// </summary>
        private string frmdt;
        private string todt;
        /// <summary>
        /// Only "Y" or "N" add a ReconStatus filter. This default, and any other combo text, lists
        /// every reconciliation state.
        /// </summary>
        private string enbrecon = "All";
        /// <summary>
        /// Report title passed as HEADER. It is built in Load: dated for "WD", fixed otherwise.
        /// </summary>
        private string header;

        /// <summary>
        /// Set in Load to a fixed folder. Both .rpt files are loaded from that folder by plain
        /// string concatenation, so the value must end with a path separator.
        /// </summary>
        private string reportpath = "";
        public PAYMENTROUTEFORM()
        {
            // Builds the viewer and hooks the Load and KeyDown handlers. No data is read here; the
            // report is prepared later by the Load handler, using what DATA stored.
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads every field set
        /// here and runs only once. Only the combo's current Text is copied, so later changes to
        /// the combo do not affect this form, and a null combo throws here. Nothing is validated at
        /// this point; matching against "WD", "CREDITOR", "Y" and "N" happens in Load.
        /// </summary>
        public void DATA(string pt, string wd, string fdt, string tdt, ComboBox cmbRecon, string fm, string ssn)
        {
            pmtrt = pt;
            wod = wd;
            frmdt = fdt;
            todt = tdt;
            enbrecon = cmbRecon.Text;

            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Runs once when the form first loads. Control follows one path through nested branches on
        /// wod, pmtrt and enbrecon, so at most one report query runs and one report is bound. The
        /// eight branches differ only in the date filter, the party join and type codes, the
        /// ReconStatus condition and the .rpt file.
        /// </summary>
        private void PAYMENTROUTEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The form then works on its own SqlConnection built from dlac.SqlCon's connection
                // string. That object is the one closed in the finally block.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // Only rows whose User_Level is 'Admin' are read. If several match, the first row
                // returned is used, and without an ORDER BY the server decides which row comes
                // first.
                string cstr = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(cstr, con);
                ds = new DataSet();
                // Fill opens con when it is closed and closes it again afterwards. No explicit
                // Open is needed here or for the report query that follows.
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A database NULL in CPrintText becomes an empty string through ToString, so
                    // sno ends up "" and the footer is blank. Otherwise the stored text is used as
                    // it is.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())
                    ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fixed fallback footer, used when PCS_INFO has no Admin row at all.
                    sno = "Developed by Sample Systems-9800000000";
                }

                // If a report file cannot be loaded from this folder, ReportDocument.Load throws,
                // and the general catch below shows the message.
                reportpath = "C:\\ZENTETRA\\";

                if (wod == "WD")
                {
                    // Dates are inserted exactly as the caller typed them, with no reformatting.
                    // For frmdt "A" and todt "B" the title reads "PENDING PAYMENT FROM A TO B".
                    this.header = "PENDING PAYMENT FROM " + frmdt + " TO " + todt + "";

                    // Supplier side: the settlement's Cust_Code is joined to
                    // APOS_Supplier_Master.Supplier_Code, and the supplier report file is used.
                    if (pmtrt == "CREDITOR")
                    {

                        // The combo text must be exactly "Y" or "N" to add the ReconStatus
                        // condition; for example "y" falls through to the unfiltered branch.
                        if (enbrecon == "Y" || enbrecon == "N")
                        {
                            // Both inner joins drop settlements that have no matching supplier
                            // master row, or no opening-balance row for the same code, firm and
                            // session. Status<>'Cancelled' also excludes rows whose Status is
                            // NULL, and BETWEEN includes both ends of the date range.
                            string cstr2 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Supplier_Master.Supplier_Name,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit FROM APOS_AR_CustSettlement INNER JOIN APOS_Supplier_Master ON APOS_AR_CustSettlement.Cust_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.ReconStatus=@ReconStatus and APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AS' or APOS_AR_CustSettlement.Type='ASPURCHASE') and APOS_AR_CustSettlement.Received_Date between @FRMDT and  @TODT";

                            da = new SqlDataAdapter(cstr2, con);
                            // Parameters are matched by name, so the order they are added in does
                            // not matter. AddWithValue infers the SQL type from the .NET value,
                            // which is why the dates are converted to DateTime rather than passed
                            // as text.
                            da.SelectCommand.Parameters.AddWithValue("@ReconStatus", enbrecon);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));

                            dt = new DataTable();
                            da.Fill(dt);

                            // The data source is set before the parameters. FIRM, SNO and HEADER
                            // have to exist as parameters in the .rpt, or SetParameterValue throws
                            // into the general catch. ReportSource is assigned last, so the viewer
                            // only receives a fully prepared report.
                            ReportDocument crp = new ReportDocument();
                            crp.Load(reportpath + "PAYMENTSUPPROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;

                        }
                        else
                        {
                            // Same query as the filtered branch without the ReconStatus condition,
                            // so settlements in every reconciliation state are listed. No
                            // @ReconStatus parameter is added because this text no longer
                            // references it.
                            string cstr1 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Supplier_Master.Supplier_Name,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit  FROM APOS_AR_CustSettlement INNER JOIN APOS_Supplier_Master ON APOS_AR_CustSettlement.Cust_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AS' or APOS_AR_CustSettlement.Type='ASPURCHASE') and APOS_AR_CustSettlement.Received_Date between @FRMDT and @TODT";

                            da = new SqlDataAdapter(cstr1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));

                            dt = new DataTable();
                            da.Fill(dt);
                           
                            ReportDocument crp = new ReportDocument();
                            crp.Load(reportpath + "PAYMENTSUPPROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;
                        }


                    }
                    else
                    {

                        // Customer side: the settlement's Cust_Code is joined to APOS_Customer,
                        // the type codes become AR and ARBILL, and the customer report file is
                        // used.
                        if (enbrecon == "Y" || enbrecon == "N")
                        {
                            // The settlement row and APOS_Customer both have a Cust_Name column.
                            // The Expr1 alias gives the customer master's name its own column in
                            // dt, alongside Title. Settlements without a matching customer or
                            // opening-balance row are dropped by the inner joins.
                            string cstr2 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.ReconStatus=@ReconStatus and APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL') and APOS_AR_CustSettlement.Received_Date between @FRMDT and @TODT";

                            da = new SqlDataAdapter(cstr2, con);
                            da.SelectCommand.Parameters.AddWithValue("@ReconStatus", enbrecon);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));

                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument crp = new ReportDocument();
                            crp.Load(reportpath + "PAYMENTCUSTROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;

                        }

                        else
                        {
                            // Unfiltered customer variant: identical to the branch above apart
                            // from the missing ReconStatus condition and its parameter.
                            string cstr1 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL') and APOS_AR_CustSettlement.Received_Date between @FRMDT and  @TODT";

                            da = new SqlDataAdapter(cstr1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));

                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument crp = new ReportDocument();
                           
                            crp.Load(reportpath + "PAYMENTCUSTROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;
                        }

                    }
                }
                else
                {
                    // Undated title: no range appears in it, because the queries below carry no
                    // date condition.
                    header = "PENDING PAYMENT";
                    if (pmtrt == "CREDITOR")
                    {
                        if (enbrecon == "Y" || enbrecon == "N")
                        {
                            // Undated supplier variant. The Received_Date range and its two
                            // parameters are absent, so frmdt and todt are never parsed on this
                            // side and may hold anything, including null.
                            string cstr2 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Supplier_Master.Supplier_Name,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit FROM APOS_AR_CustSettlement INNER JOIN APOS_Supplier_Master ON APOS_AR_CustSettlement.Cust_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.ReconStatus=@ReconStatus and APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AS' or APOS_AR_CustSettlement.Type='ASPURCHASE')";

                            da = new SqlDataAdapter(cstr2, con);
                            da.SelectCommand.Parameters.AddWithValue("@ReconStatus", enbrecon);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);

                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument crp = new ReportDocument();
                            crp.Load(reportpath + "PAYMENTSUPPROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;
                        }
                        else
                        {

                            // Undated and unfiltered supplier variant: only firm, session, status
                            // and type codes limit the rows.
                            string cstr1 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Supplier_Master.Supplier_Name,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit FROM APOS_AR_CustSettlement INNER JOIN APOS_Supplier_Master ON APOS_AR_CustSettlement.Cust_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AS' or APOS_AR_CustSettlement.Type='ASPURCHASE')";

                            da = new SqlDataAdapter(cstr1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);

                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument crp = new ReportDocument();
                            crp.Load(reportpath + "PAYMENTSUPPROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;
                        }

                    }
                    else
                    {

                        // Undated customer side, branching on the same exact "Y" or "N" test as
                        // the dated branches.
                        if (enbrecon == "Y" || enbrecon == "N")
                        {
                            // Undated customer variant with the ReconStatus condition. It is bound
                            // to the same customer report file as the dated branches, so the
                            // column set stays the same.
                            string cstr2 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.ReconStatus=@ReconStatus and APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL')";

                            da = new SqlDataAdapter(cstr2, con);
                            da.SelectCommand.Parameters.AddWithValue("@ReconStatus", enbrecon);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);

                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument crp = new ReportDocument();
                            crp.Load(reportpath + "PAYMENTCUSTROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;
                        }

                        else
                        {

                            // Undated and unfiltered customer variant: the widest customer
                            // listing, limited only by firm, session, status and type codes.
                            string cstr1 = @"SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1,APOS_SCOpnBal.OpnBalType,APOS_SCOpnBal.OpnDebit,APOS_SCOpnBal.OpnCredit FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_SCOpnBal on APOS_AR_CustSettlement.Cust_Code=APOS_SCOpnBal.OpnSCCode and APOS_AR_CustSettlement.Firm=APOS_SCOpnBal.OpnFirm and APOS_AR_CustSettlement.Session=APOS_SCOpnBal.OpnSession where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL')";

                            da = new SqlDataAdapter(cstr1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);

                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument crp = new ReportDocument();
                            crp.Load(reportpath + "PAYMENTCUSTROUTEREPORT.rpt");
                            crp.SetDataSource(dt);
                            crp.SetParameterValue("FIRM", firm);
                            crp.SetParameterValue("SNO", sno);
                            crp.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = crp;
                        }

                    }
                }
            }
            catch (SqlException exp)
            {
                // SqlException is caught before Exception because C# rejects a more specific catch
                // placed after a general one. Both handlers only show the message, so the form
                // stays open without a report.
                MessageBox.Show(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // Runs on every path. Close has no effect on a connection that is already closed,
                // which is the usual state here since each Fill closes what it opened. The initial
                // empty connection keeps con from being null.
                con.Close();
            }
        }

        /// <summary>
        /// The form has KeyPreview turned on, so Escape reaches this handler even while the report
        /// viewer has focus.
        /// </summary>
        private void PAYMENTROUTEFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form. Cancel, or dismissing the box, leaves it open with the
                // report still shown.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
