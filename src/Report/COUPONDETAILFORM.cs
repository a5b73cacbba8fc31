/*
 * Builds a coupon detail report for one firm and session and shows it in the form's report viewer.
 * The caller passes the report type, date range, session and firm through DATA before the form is
 * shown. The Load handler then reads the footer and header text, queries coupons joined to their
 * customers, and binds the rows and four text parameters to one report file. The type chooses
 * between all coupons, applied ones and not applied ones. Escape asks for confirmation before
 * closing, and closing the form disposes the report.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class COUPONDETAILFORM : Form
    {
        /// <summary>
        /// Built in the constructor from the shared data access object's connection string. Each
        /// adapter fill below opens this connection when it is closed and closes it again
        /// afterwards.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        
        /// <summary>
        /// dt holds the coupon rows handed to the report. ds is replaced before every single-row
        /// lookup.
        /// </summary>
        DataTable dt;
        DataSet ds;
        DataSet dsRPTPATH;
        DataLAccess dlac = new DataLAccess();
        public COUPONDETAILFORM()
        {
            // CreateConnection runs first because the next line reads SqlCon's connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        string type;
        string frmdt;
        string todt;
        string session;
        string firm;
        string reportpath = "";

        string active, rphead, sno,header;
        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields.
        /// fdt and tdt are date text parsed later by Convert.ToDateTime. tp selects the filter:
        /// "ALL", "U", or any other value for not applied coupons.
        /// </summary>
        public void DATA(string tp, string fdt, string tdt, string ssn, string fm)
        {
            type = tp;
            frmdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;
        }
        private void COUPONDETAILFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The footer text (sno) comes from CPrintText in the first Admin row, so a null or
                // empty value gives a blank footer. The fixed developer line is used only when no
                // Admin row exists.
                string pno = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(pno, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Contoso-0000000000";
                }
                // Folder that holds the report file; each branch appends the file name.
                reportpath = "C:\\ZENTETRA\\";

                // The firm's COUPON attribute decides whether the firm's report header is printed.
                // A firm with no attribute row counts as "False".
                string att = "select Active from APOS_ARAttributes where FIRM=@Firm and Attributes='COUPON'";
                da = new SqlDataAdapter(att, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" fetches Report_Header. Any other value, or a firm
                // with no header row, leaves RPHEAD empty.
                if (active == "True")
                {
                    string rp = "select Report_Header from APOS_AllHeader where FIRM=@Firm";
                    da = new SqlDataAdapter(rp, con);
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
                // The three branches differ only in the title and the GU filter: "ALL" takes every
                // coupon, "U" only GU='Y', and any other type only GU='N'. The INNER JOIN drops
                // any coupon whose Cust_Code has no customer row.
                if (type == "ALL")
                {
                    // The title repeats the date text exactly as it was passed to DATA.
                    header = "COUPON DETAIL FROM " + frmdt + " TO " + todt;
                    string cpd = "select AUTO_COUPON.Cust_Code,AUTO_COUPON.POS_Code,AUTO_COUPON.DPOS,AUTO_COUPON.CouponNo,AUTO_COUPON.BarCouponNo,AUTO_COUPON.BillNo,AUTO_COUPON.CouponAmt,AUTO_COUPON.CouDate,AUTO_COUPON.GU,AUTO_COUPON.ABillNo,AUTO_COUPON.ABillDate,AUTO_COUPON.Session,AUTO_COUPON.Firm,APOS_Customer.Cust_Code as Expr1,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_MobileNo from AUTO_COUPON INNER JOIN APOS_Customer ON AUTO_COUPON.Cust_Code=APOS_Customer.Cust_Code where AUTO_COUPON.CouDate between @FROMDATE and @TODATE and AUTO_COUPON.Session=@Session and AUTO_COUPON.Firm=@Firm";
                    da = new SqlDataAdapter(cpd, con);
                    // BETWEEN includes both bounds. Date text that cannot be parsed throws
                    // FormatException, which the general catch shows in a message box, and the
                    // viewer stays empty.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cr = new ReportDocument();
                    // The report is closed and disposed together with the form. The handler is
                    // attached before the report file is loaded, so it still runs if a later step
                    // throws.
                    this.FormClosed += (s, a) => { cr.Close(); cr.Dispose(); };
                    cr.Load(reportpath + "COUPONREPORT.rpt");
                    cr.SetDataSource(dt);
                    // These four parameter names must match the ones declared in COUPONREPORT.rpt.
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("HEADER", header);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                }
                else if (type == "U")
                {
                    header = "APPLIED COUPON DETAIL FROM " + frmdt + " TO " + todt;
                    string cppd = "select AUTO_COUPON.Cust_Code,AUTO_COUPON.POS_Code,AUTO_COUPON.DPOS,AUTO_COUPON.CouponNo,AUTO_COUPON.BarCouponNo,AUTO_COUPON.BillNo,AUTO_COUPON.CouponAmt,AUTO_COUPON.CouDate,AUTO_COUPON.GU,AUTO_COUPON.ABillNo,AUTO_COUPON.ABillDate,AUTO_COUPON.Session,AUTO_COUPON.Firm,APOS_Customer.Cust_Code as Expr1,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_MobileNo from AUTO_COUPON INNER JOIN APOS_Customer ON AUTO_COUPON.Cust_Code=APOS_Customer.Cust_Code where AUTO_COUPON.CouDate between @FROMDATE and @TODATE and AUTO_COUPON.GU='Y' and AUTO_COUPON.Session=@Session and AUTO_COUPON.Firm=@Firm";
                    da = new SqlDataAdapter(cppd, con);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cr = new ReportDocument();
                    this.FormClosed += (s, a) => { cr.Close(); cr.Dispose(); };
                    cr.Load(reportpath + "COUPONREPORT.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("HEADER", header);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                }
                else
                {
                    header = "NOT APPLIED COUPON DETAIL FROM " + frmdt + " TO " + todt;
                    // Because this filter is GU='N', a coupon whose GU is any other value,
                    // including NULL, appears only in the "ALL" report.
                    string cppd = "select AUTO_COUPON.Cust_Code,AUTO_COUPON.POS_Code,AUTO_COUPON.DPOS,AUTO_COUPON.CouponNo,AUTO_COUPON.BarCouponNo,AUTO_COUPON.BillNo,AUTO_COUPON.CouponAmt,AUTO_COUPON.CouDate,AUTO_COUPON.GU,AUTO_COUPON.ABillNo,AUTO_COUPON.ABillDate,AUTO_COUPON.Session,AUTO_COUPON.Firm,APOS_Customer.Cust_Code as Expr1,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_MobileNo from AUTO_COUPON INNER JOIN APOS_Customer ON AUTO_COUPON.Cust_Code=APOS_Customer.Cust_Code where AUTO_COUPON.CouDate between @FROMDATE and @TODATE and AUTO_COUPON.GU='N' and AUTO_COUPON.Session=@Session and AUTO_COUPON.Firm=@Firm";
                    da = new SqlDataAdapter(cppd, con);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cr = new ReportDocument();
                    this.FormClosed += (s, a) => { cr.Close(); cr.Dispose(); };
                    cr.Load(reportpath + "COUPONREPORT.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("HEADER", header);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                }
            }
            catch (SqlException g)
            {
                MessageBox.Show(g.Message.ToString());
            }
            catch (Exception g)
            {
                MessageBox.Show(g.Message.ToString());
            }
            finally
            {
                // Fill restores the connection to the state it found, so this Close only guards
                // the end of the handler.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview, set in the designer, routes Escape here even when the viewer has focus. Only
        /// OK closes the form.
        /// </summary>
        private void COUPONDETAILFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
