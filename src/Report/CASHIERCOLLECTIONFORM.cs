/*
 * Shows a cashier collection report of paid bill lines for one POS code, firm and session over a
 * date range, optionally narrowed to a range of cashier names. The caller must call SETDATA before
 * the form loads, because the Load handler reads only the fields it sets. On load, the handler
 * looks up whether the 'Cashier Collection' attribute is active to decide on a report header and
 * reads an admin office phone number for a footer line. It then queries billing lines, fills a
 * DataTable and binds it and three parameters to a report document shown in the viewer. Any error
 * ends in a message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class CASHIERCOLLECTIONFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data access object's
        /// connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filter values copied in by SETDATA, plus rphead and sno, which the Load handler computes
        /// before building the report.
        /// </summary>
        String pos, sperson, tperson, frmdate, todate, session, firm, cname, addr, citys, countryp, phno, active, rphead,sno;

        public CASHIERCOLLECTIONFORM()
        {
            // CreateConnection runs first so that SqlCon holds a connection string to copy into
            // this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the combo boxes' text at call time, so later edits to those boxes don't change
        /// the report. The date strings are parsed later by SQL Server with style 103, which is
        /// day/month/year, so "05/03/2024" means 5 March.
        /// </summary>
        public void SETDATA(ComboBox p, ComboBox sper, ComboBox tper, String fdt, String tdt, String ssn,String fm)
        {
            pos = p.Text;
            sperson = sper.Text;
            tperson = tper.Text;
            frmdate = fdt;
            todate = tdt;
            session = ssn;
            firm = fm;
        }
        private void CASHIERCOLLECTIONFORM_Load(object sender, EventArgs e)
        {
            try
            {


                // Only the first matching row counts. If there is no row, the attribute is treated
                // as inactive.
                string actq = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Cashier Collection' and Firm=@firm";
                da = new SqlDataAdapter(actq, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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

                // This is an exact, case-sensitive string comparison, so any stored value other
                // than "True" leaves the header empty.
                if (active == "True")
                {
                    // If several header rows match, only the first is used.
                    string rpq = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(rpq, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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
                // Uses the first admin row's phone number in the footer line. A fixed line is used
                // when no admin row exists.
                string snoq = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(snoq, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100123";
                }



                // If either cashier bound is empty, all cashiers are included. Otherwise SQL
                // BETWEEN compares the names as an inclusive string range: with "A" and "M",
                // "Carl" is included but "Mike" is not, since "Mike" sorts after "M".
                if (sperson == "" || tperson == "")
                {
                    // The join on POS_Code and Bill_No gives one row per billed item of each paid
                    // bill in the date range.
                    string q1 = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_BillPrint.Cashier from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Status='Paid' and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103)  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The report is loaded from a fixed path. The parameter names FIRM, RPHEAD and
                    // SNO must match the parameters defined in that report file.
                    ReportDocument cr = new ReportDocument();
                    cr.Load(@"C:\ZENTETRA\CASHIERCOLLECTIONREPORT.rpt");
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("SNO", sno);
                    cr.SetDataSource(dt);
                    this.crystalReportViewer1.ReportSource = cr;
                }
                else
                {
                    // Same query as the other branch, with an added inclusive range filter on the
                    // cashier name.
                    string q1 = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_BillPrint.Cashier from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Status='Paid' and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Cashier between @sperson and @tperson and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@sperson", sperson);
                    da.SelectCommand.Parameters.AddWithValue("@tperson", tperson);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Same report file and parameters as the other branch, so both paths show the
                    // same layout.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cr.Load(@"C:\ZENTETRA\CASHIERCOLLECTIONREPORT.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = cr;

                }

            }

            catch (SqlException sqe)
            {
                // After an error the form stays open with an empty viewer.
                MessageBox.Show(sqe.Message);
            }
            catch (Exception exc)
            {
                // Catches failures outside SQL, such as the report file failing to load.
                MessageBox.Show(exc.Message);
            }
        }
    }
}
