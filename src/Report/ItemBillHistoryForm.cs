/*
 * Builds an item-wise sales history report for one POS, firm and session over a date range,
 * optionally limited to a range of item codes, and shows it in the Crystal Reports viewer. A
 * caller passes the filters to DATA. Showing the form raises Load, which runs its queries in turn
 * on one shared connection: whether the report header is enabled, the header text, the admin
 * office phone for the footer line, and then the billing rows. The rows and four text parameters
 * go into a report document loaded from a fixed file path. Any error is shown in a message box and
 * leaves the viewer empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace POS.Report
{
    public partial class ItemBillHistoryForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each lookup in Load builds a new adapter and dataset in these fields, replacing the ones
        /// from the previous step.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// Holds the billing rows that become the report's data source.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// The constructor replaces this with a connection built from the data-access object's
        /// connection string, so this first empty connection is never opened.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Load reads these filter values, which DATA copies in; they stay null until DATA runs.
        /// </summary>
        private string frmdate;
        private string todate;
        private string poscode;
        private string Header;
        private string frmcode;
        private string tocode;
        private string session;
        private string firm;
        private string active;
        private string rphead;
        private string sno;

        public ItemBillHistoryForm()
        {
            // The form builds its own SqlConnection from the connection string of the data-access
            // object after that object creates its connection, instead of sharing the object's
            // connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Load reads the fields this sets, so it must be called before the form is shown. The
        /// combo boxes' Text is read only now, so later changes to them are not seen. The date
        /// strings are kept as given and are parsed only in Load.
        /// </summary>
        public void DATA(ComboBox cmbPOS, string fdate, string tdate, ComboBox fcode, ComboBox tcode, string ssn, string fm)
        {
            poscode = cmbPOS.Text;
            frmdate = fdate;
            todate = tdate;
            frmcode = fcode.Text;
            tocode = tcode.Text;
            session = ssn;
            firm = fm;
        }
        private void BillHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                string qr = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Bill History' and Firm=@Firm";
                da = new SqlDataAdapter(qr, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // With no attribute row for this POS and firm, the header is treated as switched
                // off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the exact text "True" enables the header below; a null value becomes an
                    // empty string and leaves it off, like any other text.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    // Takes the first Report_Header row for this POS and firm; the query has no
                    // ORDER BY, so which row comes first is not fixed when there are several.
                    string q = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    // RPHEAD is set in every case, empty when the header is disabled or missing,
                    // because the report is given all four parameters.
                    rphead = "";
                }
                // This lookup is not filtered by POS or firm. The first row with User_Level
                // 'Admin' supplies the phone number for the SNO footer, and the fixed text below
                // is used when there is no such row.
                string r = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(r, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                // Uses the date strings exactly as DATA received them, while the queries parse the
                // same strings with Convert.ToDateTime under the current culture.
                Header = "ITEM BILL HISTORY FROM " + frmdate + " TO" + todate;
                // The item range filter applies only when both codes are non-empty; if either is
                // empty, every item code in the date range is listed.
                if ((string.IsNullOrEmpty(frmcode)) || (string.IsNullOrEmpty(tocode)))
                {
                    // Item codes and bill numbers are ordered by their letter prefix and then by
                    // the digits as an integer, so "A10" comes after "A9". An item code with no
                    // digit, or with letters after its digits, sorts by its prefix and the digits
                    // that follow it. A bill number must contain a digit and only digits after
                    // it; otherwise PATINDEX returns 0, LEFT gets -1, or CONVERT fails, and the
                    // SQL error is shown by the catch below.
                    string q = "SELECT APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.MRP,APOS_Billing.Bill_No,APOS_BillPrint.Bill_No as BPBILLNO,APOS_Customer.Cust_Name FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Location=APOS_BillPrint.Location and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)), LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    // Sort key for item code "AB12X": appending '0' keeps PATINDEX from returning
                    // 0, and the first digit is at position 3, so the prefix is "AB". The rest is
                    // "12X", whose first non-digit is at 3, so the number is 12. For "AB", the
                    // rest is empty and CONVERT turns it into 0.
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // BETWEEN includes both dates. A date string that Convert.ToDateTime cannot
                    // parse throws a FormatException, which the general catch shows.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // A billing line appears only if it has a BillPrint row matching on bill, POS,
                    // location, session and firm, plus a matching customer. A null Bill_Status
                    // also drops the line, because <> against null is not true.
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    // The report file is read from a fixed path on every load, and the parameter
                    // names set next must exist in that report.
                    rpt.Load(@"C:\ZENTETRA\ItemBillHistoryReport.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("SNO", sno);
                    // This assignment makes the viewer render the report; if anything above
                    // throws, it is not reached and the viewer stays empty.
                    this.crystalReportViewer1.ReportSource = rpt;
                }
                else
                {
                    // The item code range compares the letters before the first digit, then the
                    // number that follows, split the same way as the sort; both ends are included.
                    string q = "SELECT APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.MRP,APOS_Billing.Bill_No,APOS_BillPrint.Bill_No as BPBILLNO,APOS_Customer.Cust_Name FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Location=APOS_BillPrint.Location and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)), LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    // With FROMCODE "A5" and TOCODE "B2", item "A10" passes: its prefix "A" equals
                    // "A" and 10 >= 5, and "A" < "B". Item "B3" fails: its prefix equals "B" but 3
                    // > 2. Prefixes compare as strings under the database collation.
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    // The bounds go in as strings and are split in SQL like the rows' codes.
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Builds the report the same way as the unfiltered branch; only the row set
                    // differs.
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(@"C:\ZENTETRA\ItemBillHistoryReport.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = rpt;
                }
            }
            catch (SqlException se)
            {
                // Shows the server's message, and the form stays open with an empty viewer.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                // Other failures, such as an unparseable date string or a report file that cannot
                // load, are shown the same way.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens a closed connection itself and closes it again, and calling Close on
                // a connection that is already closed does nothing.
                con.Close();
            }
        }
    }
}
