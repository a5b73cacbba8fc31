/*
 * Builds a transfer issue report for one reference number and shows it in a Crystal Reports
 * viewer. A caller passes the reference, location, session and firm through RDATA before the form
 * is shown. The Load handler then runs a series of lookups on one shared connection, fills the
 * item rows and resolves the source and destination location headers. It hands those rows and five
 * parameter values to a report file loaded from disk. Any error during loading is shown in a
 * message box and leaves the viewer without a report.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class TransferIssueForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; every adapter in Load uses it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        public TransferIssueForm()
        {

            // CreateConnection runs first so that SqlCon holds the connection string copied on the
            // next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        SqlDataAdapter da;
        DataTable dt; DataSet ds;
        public string referenceno; public string location; public string session; public string firm; public string active; public string rphead; public string sno;
        public string frmloc; public string toloc; public string sfrmloc; public string stoloc;
        /// <summary>
        /// Stores the keys that Load queries with, keeping only the combo box's current text, so it
        /// must be called before the form is shown.
        /// </summary>
        public void RDATA(string refno, ComboBox cmbloc, string ssn, string fm)
        {
            referenceno = refno;
            location = cmbloc.Text;
            session = ssn;
            firm = fm;
        }
        private void TransferIssueForm_Load(object sender, EventArgs e)
        {
            try
            {
               
                // The footer text comes from the first Admin row's phone number, with fixed
                // fallback text when no Admin row exists.
                string snoquery = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(snoquery, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // This per-firm flag decides whether the firm's custom report header is printed.
                string strarcylic = "select Active from APOS_ARAttributes where FIRM=@Firm and Attributes='Transfer Issue'";
                da = new SqlDataAdapter(strarcylic, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    // A missing attribute row counts as switched off.
                    active = "False";
                }
                // A bit column converts to the string "True" or "False", so only an enabled flag
                // passes this exact comparison.
                if (active == "True")
                {
                    string rpheaderquery = "select Report_Header from APOS_AllHeader where FIRM=@Firm";
                    da = new SqlDataAdapter(rpheaderquery, con);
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
                
                // The inner join keeps only issue lines whose item exists in the purchase master
                // for the same location and firm. It also adds the HSN and box position columns.
                string Squery = "SELECT  APOS_Transfer_Issue.Location, APOS_Transfer_Issue.Turn_UOM, APOS_Transfer_Issue.Reference_No, APOS_Transfer_Issue.Date, APOS_Transfer_Issue.Item_Code, APOS_Transfer_Issue.Item_Description, APOS_Transfer_Issue.UOM, APOS_Transfer_Issue.Rate, APOS_Transfer_Issue.Quantity, APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.Firm,APOS_Transfer_Issue.Session,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.MRP,APOS_Transfer_Issue.RoundValue,APOS_Transfer_Issue.TIPartNo,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BoxLocation,APOS_PurchaseMaster.BoxColumn,APOS_PurchaseMaster.BoxBox FROM APOS_Transfer_Issue INNER JOIN APOS_PurchaseMaster on APOS_Transfer_Issue.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Transfer_Issue.Location=APOS_PurchaseMaster.Location and APOS_Transfer_Issue.Firm=APOS_PurchaseMaster.Firm where APOS_Transfer_Issue.Reference_No=@Reference_No and APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm";

                da = new SqlDataAdapter(Squery, con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", referenceno);
                da.SelectCommand.Parameters.AddWithValue("@Location", location);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                DataSet dss = new DataSet();
                // The same query fills two containers: dt feeds the main report and dss.Tables[0]
                // feeds the first subreport, so both receive identical rows.
                da.Fill(dt);
                da.Fill(dss);
                // All rows share one reference, so the first row supplies both endpoints, and the
                // destination location is read from the Turn_UOM column. If the query returns no
                // rows, Rows[0] throws and the general catch shows that message instead of a
                // report.
                frmloc = dt.Rows[0]["Location"].ToString();
                toloc = dt.Rows[0]["Turn_UOM"].ToString();

                // Translates the location code into its printable header; a missing row gives an
                // empty header rather than an error.
                string fromlocquery = "select LocHeader from APOS_DefaultLocation where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(fromlocquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", frmloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sfrmloc = ds.Tables[0].Rows[0]["LocHeader"].ToString();
                }
                else
                {
                    sfrmloc = "";
                }

                // Same lookup as above for the destination code, so each end of the transfer gets
                // its own header.
                string tolocquery = "select LocHeader from APOS_DefaultLocation where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(tolocquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", toloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    stoloc = ds.Tables[0].Rows[0]["LocHeader"].ToString();
                }
                else
                {
                    stoloc = "";
                }

                ReportDocument doc = new ReportDocument();
                // The handler is registered before Load and SetDataSource, so the report document
                // is closed and disposed when the form closes even if a later step throws.
                this.FormClosed += (fs, fe) => { doc.Close(); doc.Dispose(); };
                doc.Load(@"C:\ZENTETRA\TransferIssueReport.rpt");
                doc.Subreports[0].SetDataSource(dss.Tables[0]);
                doc.SetDataSource(dt);
                // These names must match the parameters defined in the report file; FRMLOCA and
                // TOLOCA carry the resolved headers, not the raw codes.
                doc.SetParameterValue("FIRM", firm);
                doc.SetParameterValue("RPHEAD", rphead);
                doc.SetParameterValue("SNO", sno);
                doc.SetParameterValue("FRMLOCA", sfrmloc);
                doc.SetParameterValue("TOLOCA", stoloc);
                // The viewer is only given a report once every data source and parameter is set.
                crystalReportViewer1.ReportSource = doc;
            }
            catch (SqlException sqlEx)
            {
                // Database errors show their message, and the form stays open with an empty
                // viewer.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether loading succeeded or failed.
                con.Close();
            }
        }
    }
}
