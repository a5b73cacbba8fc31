/*
 * Shows transfer-issue lines for one location, firm and session over a date range, leaving out
 * cancelled issues and optionally narrowing to an item-code range. DATA copies the filters from
 * the caller. Load then reads a header-enable flag, the report header and an admin phone number
 * for the footer, each through the shared adapter and DataSet in turn, before the main query fills
 * a DataTable. That table and the texts go to a report file that the viewer shows. Any failure
 * shows its message and leaves the viewer empty.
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
    public partial class ItemIssueForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        string frmdate;
        string todate;
        string location;
        string Header;
        string frmcode;
        string tocode;
        string session;
        string firm;
        string active;
        string rphead;
        string sno;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// CreateConnection runs before dlac.SqlCon is read. The form then works on its own
        /// connection, with nothing opened yet.
        /// </summary>
        public ItemIssueForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Reads the Text of cmbLoc, fcode and tcode once, when called. Call it before showing the
        /// form, because Load reads these fields and parses fdate and tdate as dates.
        /// </summary>
        public void DATA(ComboBox cmbLoc, string fdate, string tdate, ComboBox fcode, ComboBox tcode, string ssn, string fm)
        {
            location = cmbLoc.Text;
            frmdate = fdate;
            todate = tdate;
            frmcode = fcode.Text;
            tocode = tcode.Text;
            session = ssn;
            firm = fm;
        }


        private void ItemIssueForm_Load(object sender, EventArgs e)
        {
            try
            {

                // The flag is matched on firm alone, with no location, so every location of a firm
                // shares one setting.
                string getactive = "select Active from APOS_ARAttributes where Attributes='Transfer Issue History' and Firm=@Firm";
                da = new SqlDataAdapter(getactive, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "''").Replace("''", "'"));
                ds = new DataSet();
                da.Fill(ds);
                // With no flag row the header counts as off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text True enables the header; anything else sends an empty
                // RPHEAD.
                if (active == "True")
                {

                    // Also matched on firm alone. With several header rows the first one returned
                    // wins, in no set order.
                    string head = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(head, con);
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
                // The footer number comes from the first admin row, whatever the firm or location.
                // A fixed text is used when there is no admin row.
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

                // frmdate and todate appear in the title as passed, unparsed.
                Header = "ITEM ISSUE REPORT FROM " + frmdate + " TO " + todate;
                // An empty bound on either side drops the code range and lists every item.
                if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                {
                    // TISTATUS <> 'Cancelled' also excludes rows whose TISTATUS is NULL. Codes
                    // sort by their letters first, then by the number after the first digit, so I9
                    // comes before I10. A code with no digit, or with letters after its digits,
                    // sorts by its prefix and the digits that follow it.
                    string transferall = "SELECT APOS_Transfer_Issue.Location,APOS_Transfer_Issue.Turn_UOM,APOS_Transfer_Issue.Reference_No,APOS_Transfer_Issue.Date,APOS_Transfer_Issue.Remark,APOS_Transfer_Issue.Item_Code,APOS_Transfer_Issue.Item_Description,APOS_Transfer_Issue.UOM,APOS_Transfer_Issue.Rate,APOS_Transfer_Issue.Quantity,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.MRP,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.RoundValue,APOS_Transfer_Issue.TIPartNo FROM APOS_Transfer_Issue where APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Date between @FROMDATE and @TODATE and APOS_Transfer_Issue.TISTATUS<>'Cancelled' and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm order by LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1))";
                    da = new SqlDataAdapter(transferall, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    // Dates are parsed with the client's current culture. Unparseable text throws,
                    // and the general catch shows its message.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // Fill opens the connection if it is closed and closes it again afterwards.
                    da.Fill(dt);

                    // The report file is read from a fixed path each time. Header, FIRM, RPHEAD
                    // and SNO must be parameters defined in it.
                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load("C:\\ZENTETRA\\ItemIssueReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryrpt;
                }
                else
                {
                    // This query adds a code range compared by prefix and number, split the same
                    // way as the sort.
                    string transferall = "SELECT APOS_Transfer_Issue.Location,APOS_Transfer_Issue.Turn_UOM,APOS_Transfer_Issue.Reference_No,APOS_Transfer_Issue.Date,APOS_Transfer_Issue.Remark,APOS_Transfer_Issue.Item_Code,APOS_Transfer_Issue.Item_Description,APOS_Transfer_Issue.UOM,APOS_Transfer_Issue.Rate,APOS_Transfer_Issue.Quantity,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.MRP,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.RoundValue,APOS_Transfer_Issue.TIPartNo FROM APOS_Transfer_Issue where APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Date between @FROMDATE and @TODATE and APOS_Transfer_Issue.TISTATUS<>'Cancelled' and (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm order by LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1))";
                    da = new SqlDataAdapter(transferall, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    // The bounds are sent as plain strings and split on the server the same way as
                    // Item_Code, so a digit run too long for INT makes the query fail.
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load("C:\\ZENTETRA\\ItemIssueReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("SNO", sno);
                    // Assigning ReportSource is the step that shows the report; an exception
                    // anywhere earlier skips it.
                    crystalReportViewer1.ReportSource = cryrpt;
                }
            }
            catch (SqlException sqlex)
            {
                // The user sees only the message. SqlException must be caught ahead of the general
                // handler, as the order of catches requires.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Keeps the connection closed on every way out of the handler.
                con.Close();
            }

        }
    }
}
