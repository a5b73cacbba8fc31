/*
 * Shows a brand-wise sales report in a Crystal Reports viewer, built when the form loads. The
 * caller first passes the selection through GETDATA, which copies three combo box texts and the
 * date, type, session and firm strings into public fields. The Load handler reads only those
 * fields. It looks up whether a report header is enabled for the point of sale, fetches that
 * header and a footer line, then queries billing rows for one day or a date range, binds them to a
 * report file and passes the captions in as report parameters. Errors are shown in a message box.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System;
using System.Data;
using System.Net.NetworkInformation;
namespace POS.Report
{
    public partial class BrandSaleForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string; every
        /// adapter in the Load handler shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Scratch objects reused by every query in the Load handler; each lookup assigns a fresh
        /// adapter and DataSet, so rows from an earlier query never leak into a later check.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public BrandSaleForm()
        {
            // The connection string is read from dlac.SqlCon, so CreateConnection has to run
            // before that line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Filled by GETDATA and read by the Load handler. type must be exactly Daily or
        /// Periodically for a report to be built. para holds the caption built from the dates.
        /// </summary>
        public string brand, rate, date, date1, type,para,pos;
        public string session,firm;
        /// <summary>
        /// Copies the Text of cmb into pos, cmb1 into brand and cmb2 into rate, and stores the
        /// strings unchanged. Call it before the form is shown, because the Load handler reads only
        /// these fields. Dates should be dd/mm/yyyy, since the queries convert them with SQL Server
        /// style 103.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1 ,ComboBox cmb2,string dt,string dt1,string tp,string ssn, string fm)
        {
            pos = cmb.Text;
            brand = cmb1.Text;
            rate = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// active holds the flag text, rphead the header printed on the report, and sno the footer
        /// line.
        /// </summary>
        public string active, rphead,sno;
        
        private void BrandSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The header is shown only when this POS has an Active flag for this report whose
                // text is exactly True.
                string actvcmd = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Brand/Sale Report'";
                da = new SqlDataAdapter(actvcmd, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                ds = new DataSet();
                // Fill opens con when it is closed and closes it again afterwards, so no explicit
                // Open is needed here.
                da.Fill(ds);
                // When no row exists the flag counts as False, and rphead ends up empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // This comparison is case-sensitive; any other text, including empty, leaves
                // rphead empty.
                if (active == "True")
                {
                    string headcmd = "select Report_Header from APOS_AllHeader where POS_Code=@pos";
                    da = new SqlDataAdapter(headcmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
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
                // Takes the phone number from the first Admin row of PCS_INFO, with no POS or firm
                // filter. A fixed fallback text is used when there is no such row.
                string phcmd = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(phcmd, con);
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
                // Only Daily and Periodically build a report. Any other type leaves the viewer
                // without a report and shows no message.
                if (type == "Daily")
                {
                    // For example, a date of x gives "Brand/Sale Report on x", which reaches the
                    // report as the Date parameter.
                    para = "Brand/Sale Report on " + date;
                    // Joins purchase master, billing and item master on Item_Code, and limits both
                    // item master and billing to the same POS code. It matches brand and billing
                    // Rate against the combo box texts and drops bills with status Cancelled,
                    // Refund or Finished. Billing's Rate is aliased Expr1 to keep it apart from
                    // item master's Rate.
                    string listcmd = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Rate=@rate and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(listcmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@rate", rate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The layout comes from a fixed absolute path; if it cannot be loaded, the
                    // general catch shows the error.
                    cryRpt.Load(@"C:\ZENTETRA\BrandSaleReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    // The names Date, FIRM, RPHEAD and SNO must match parameter fields defined in
                    // the report file.
                    cryRpt.SetParameterValue("Date", para);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                }
                if (type == "Periodically")
                {
                    // For example, dates a and b give "Brand/Sale Report from a to b".
                    para = "Brand/Sale Report from "+date+" to "+date1;
                    // Same query as the daily one, except that BETWEEN keeps bills dated on both
                    // the start and end day.
                    string listcmd = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Rate=@rate and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(listcmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@rate", rate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\BrandSaleReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    cryRpt.SetParameterValue("Date", para);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path; closing a connection that is already closed is harmless.
                con.Close();
            }
        }
    }
}
