/*
 * Shows ordered items that have a matching print record and a known customer, for one POS code,
 * firm and session over a date range, with an optional item-code range. DATA copies the filters
 * from the caller's combo boxes and strings. Load then runs three lookups in turn on the shared
 * adapter and DataSet (the header-enable flag, the report header, and a footer text built from an
 * admin phone number) before the main query. The main result and those texts go to a report file
 * that the viewer shows. A failure at any step shows its message and leaves the viewer empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
    public partial class ItemEstimateHistoryForm : Form
    {
        /// <summary>
        /// Replaced in the constructor; each Fill below opens and closes it as needed.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        string frmdate;
        string todate;
        string poscode;
        string Header;
        string frmcode;
        string tocode;
        string session;
        string firm;
        DataLAccess dlac = new DataLAccess();
        string active;
        string rphead;
        string sno;

        /// <summary>
        /// dlac.SqlCon is read only after CreateConnection has run, and the form keeps its own
        /// connection built from that string.
        /// </summary>
        public ItemEstimateHistoryForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Reads the combo boxes' Text once, at call time, so later edits to them don't reach the
        /// report. Call it before the form is shown, because Load uses these fields and parses
        /// fdate and tdate as dates.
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
        private void ItemEstimateHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag row is matched on POS code and firm; with no row the flag counts as
                // off.
                string getactive = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Estimate History' and Firm=@Firm";
                da = new SqlDataAdapter(getactive, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "''").Replace("''", "'"));
                ds = new DataSet();
                da.Fill(ds);
                // Only the first row returned is read. The query has no ORDER BY, so when several
                // rows match, the server decides which comes first.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text True turns the header on. False, an empty value or any other
                // text leaves rphead empty, and the report still receives that.
                if (active == "True")
                {

                    string head = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(head, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    // firm goes in as given here, without the Replace calls used for the flag
                    // query.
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
                    rphead = "";
                }
                // Not filtered by POS or firm: the first admin row's phone number goes into the
                // footer text. A fixed text stands in when there is no admin row.
                string serverdetails = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                 da = new SqlDataAdapter(serverdetails, con);
                 ds = new DataSet();
                 da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Brightcode-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Brightcode-5550100199";
                }

                // The title repeats frmdate and todate exactly as passed in, before they are
                // parsed below.
                Header = "ITEM BILL HISTORY FROM " + frmdate + " TO " + todate;
                // Both bounds have to be filled for the range query; one empty bound lists every
                // code.
                if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                {
                    // Only orders with a print row matching on all five key columns and a known
                    // customer appear. The <> tests also drop rows whose status is NULL. The ORDER
                    // BY splits codes at the first digit: the prefix sorts as text and the rest as
                    // a number, so AB2 comes before AB10. An Item_Code with no digit, or with
                    // letters after its digits, sorts by its prefix and the digits that follow it.
                    // Every Order_No must contain a digit followed only by digits, or LEFT gets
                    // length -1 or CONVERT fails and the query errors.
                    string estimatehistall = "SELECT APOS_OrderBooking.NetAmount,APOS_OrderBooking.Date,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_OrderBooking.Rate,APOS_OrderBooking.MRP,APOS_OrderBooking.Order_No,APOS_OrderPrint.Order_No as BPBILLNO,APOS_Customer.Cust_Name FROM APOS_OrderBooking INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Location=APOS_OrderPrint.Location and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_Customer on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between @FROMDATE and @TODATE and APOS_OrderBooking.Order_Status<>'Cancelled' and APOS_OrderBooking.Order_Status<>'Refund' and APOS_OrderBooking.Order_Status<>'Finished' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm order by LEFT(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code))+'x')-1)), LEFT(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',APOS_OrderPrint.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',APOS_OrderPrint.Order_No),LEN(APOS_OrderPrint.Order_No)))";
                    // Tracing the sort key for AB12X: the first digit of AB12X0 is at 3, so the
                    // prefix is AB. The rest, 12X, has its first non-digit at 3, so the number is
                    // 12. For ABC the appended 0 is found at 4, so the prefix is the whole ABC and
                    // the number comes from an empty string, which CONVERT to INT makes 0. A digit
                    // run too large for INT makes the query fail.
                    da = new SqlDataAdapter(estimatehistall, con);
                    // poscode, session and firm have no empty-string fallback here, so DATA must
                    // have set them.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // Convert.ToDateTime parses with the client's current culture, and text it
                    // can't parse throws a FormatException, which the general catch shows. The
                    // values are sent as DateTime, so the server does no text conversion of its
                    // own.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // The report file is loaded from a fixed disk path on every load. Header,
                    // FIRM, RPHEAD and SNO must match the parameters defined in that file.
                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load("C:\\ZENTETRA\\ItemEstimateHistoryReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("SNO", sno);
                    // Setting ReportSource is what makes the viewer render, and it is reached only
                    // when every earlier step succeeded.
                    crystalReportViewer1.ReportSource = cryrpt;
                }
                else
                {
                    // This is the query above plus an item-code range. Both bounds are split into
                    // prefix and number on the server the same way as the sort.
                    string estimatehist = "SELECT APOS_OrderBooking.NetAmount,APOS_OrderBooking.Date,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_OrderBooking.Rate,APOS_OrderBooking.MRP,APOS_OrderBooking.Order_No,APOS_OrderPrint.Order_No as BPBILLNO,APOS_Customer.Cust_Name FROM APOS_OrderBooking INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Location=APOS_OrderPrint.Location and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_Customer on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between @FROMDATE and @TODATE and APOS_OrderBooking.Order_Status<>'Cancelled' and APOS_OrderBooking.Order_Status<>'Refund' and APOS_OrderBooking.Order_Status<>'Finished' and (LEFT(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm order by LEFT(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_OrderBooking.Item_Code,PATINDEX('%[0-9]%',APOS_OrderBooking.Item_Code+'0'),LEN(APOS_OrderBooking.Item_Code))+'x')-1)), LEFT(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',APOS_OrderPrint.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',APOS_OrderPrint.Order_No),LEN(APOS_OrderPrint.Order_No)))";
                    // Tracing bounds AB2 and AB10: AB5 has the same prefix, and 5 is at least 2
                    // and at most 10, so it stays, even though as text it sorts after AB10. AC1
                    // passes the lower test because AC is above AB, then fails the upper one,
                    // since AC is neither below nor equal to AB. A bound with no digits, such as
                    // AB, counts as number 0.
                    da = new SqlDataAdapter(estimatehist, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    // The bounds are sent as plain strings and split on the server exactly like
                    // Item_Code, so their digit runs must also fit an INT.
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load("C:\\ZENTETRA\\ItemEstimateHistoryReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryrpt;
                
                }

            }
            catch (SqlException sqlex)
            {
                // Only the message text is shown. The specific catch has to stay ahead of the
                // general one.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Keeps the connection closed on every exit path, including after a failed Fill.
                con.Close();
            }
        }
    }
}
