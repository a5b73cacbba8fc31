/*
 * Shows a Crystal Reports list of purchase-entry lines for one location, date range and purchase
 * type, optionally narrowed to an item-code range. A caller first passes the filter values through
 * DATA, which copies them into fields. The Load handler then reads those fields, looks up the
 * header text and footer line, fills a DataTable from APOS_PurchaseEntry, and binds it with four
 * parameters to a report file loaded from disk. Every query uses the one connection built in the
 * constructor, and closing the form hands the viewer to ShownReport.Release.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;



using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ItemWisePurchaseEntryForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; every adapter in Load uses it, and Load closes it when done.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// da, ds and dt are reused, so each query in Load overwrites them and they hold only the
        /// latest results.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;

        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each of these stays null until DATA or Load assigns it.
        /// </summary>
        string loc, frmcode, tocode, fdate, tdate,cmpHeader, Header, purchasetype;

        string session, firm, active, rphead, sno;
        public ItemWisePurchaseEntryForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
            // Closing the form, including by Escape, passes the viewer to ShownReport.Release.
            this.FormClosed += (s, e) => ShownReport.Release(crystalReportViewer1);
        }


        /// <summary>
        /// Must run before the form is shown, because Load reads only the fields set here. Each
        /// combo box's Text is taken as it is at call time. The purchase type is trimmed, and the
        /// other values are kept as given.
        /// </summary>
        public void DATA(ComboBox cmbLoc, ComboBox cmbFrmCode, ComboBox cmbToCode, string frmdate, string todate, ComboBox purtype, string ssn, string fm)
        {
            loc = cmbLoc.Text;
            frmcode = cmbFrmCode.Text;
            tocode = cmbToCode.Text;
            fdate = frmdate;
            tdate = todate;
            purchasetype = purtype.Text.Trim();
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs its steps in a fixed order: the header flag, the header text, the footer line, then
        /// the data query. Any exception, including the one firm.Replace throws when DATA was not
        /// called, is shown in a message box and leaves the viewer empty.
        /// </summary>
        private void ItemWisePurchaseEntryForm_Load(object sender, EventArgs e)
        {
            try
            {
                string s = "select Active from APOS_ARAttributes where Firm=" + "'" + firm.Replace("'", "''") + "'" + " and Attributes='Item Wise Purchase Entry'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                // If no row matches, the flag counts as inactive and the report prints without a
                // firm header.
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // The comparison is exact and case-sensitive, so only the text "True" turns the
                // header on.
                if (active == "True")
                {
                    string s2 = "select Report_Header from APOS_AllHeader where Firm=" + "'" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(s2, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    // If the firm has several header rows, only the first returned row is used.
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

                string s1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // If there is no Admin row, the footer uses the fixed fallback below. If there are
                // several, the first returned row is used.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

                // The dates appear in the title exactly as the caller passed them.
                Header = "Item Purchase Entry From " + fdate + " to " + tdate;
                // If either bound is empty, the item filter is dropped entirely, so a from-code
                // with an empty to-code lists every item.
                if (String.IsNullOrEmpty(frmcode) || String.IsNullOrEmpty(tocode))
                {
                    string s2 = "SELECT Reference_No, Date, Item_Code,Pur_Cost, Item_Description, UOM, Rate, Quantity, Amount, Supplier_Code,Supplier_Name FROM APOS_PurchaseEntry where Location=@Location and Date between @FromDate and @ToDate and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(s2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", loc);
                    // Convert.ToDateTime parses with the current culture. Text it cannot parse
                    // throws a FormatException, which the general catch reports.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                    da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                    // Cancelled entries are left out. Under default SQL null handling, a row with
                    // a NULL PESTATUS also fails the <> test.
                    da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\ZENTETRA\\ItemWisePurchaseEntryReport.rpt");
                    cryRpt.SetDataSource(dt);
                    // Each name must match a parameter defined in the report file, or setting it
                    // throws and the catch shows the error.
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Uses the same report as the branch above, with Item_Code limited to the
                    // inclusive range @FromCode to @ToCode.
                    string s2 = "SELECT Reference_No, Date, Item_Code,Pur_Cost, Item_Description, UOM, Rate, Quantity, Amount, Supplier_Code,Supplier_Name FROM APOS_PurchaseEntry where Location=@Location and Item_Code between @FromCode and @ToCode and Date between @FromDate and @ToDate and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(s2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", loc);
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                    da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                    da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\ZENTETRA\\ItemWisePurchaseEntryReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this call ensures the
                // connection is closed even after an exception.
                con.Close();
            }
        }

        private void ItemWisePurchaseEntryForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
