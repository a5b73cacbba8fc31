/*
 * Builds and shows a grouped VAT and SAT summary report for one firm, session and date range. A
 * caller first passes its selections through DATA, which only copies them into fields. The form's
 * Load handler then reads those fields. It decides whether a report header is enabled and fetches
 * its text, builds a footer credit from an admin phone number, and queries bill rows joined to
 * their billing lines. Those rows go to a Crystal report shown in the viewer. Any exception ends
 * in a message box, and the connection is closed in every case.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class GVSForm : Form
    {
        /// <summary>
        /// The connection is never opened here; SqlDataAdapter.Fill opens a closed connection for
        /// each query and closes it again afterwards.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// These fields are empty until DATA runs, so DATA must be called before the form is shown
        /// and Load fires.
        /// </summary>
        string pcode, frmgrp, togrp, fdt, tdt, session, firm, active, rphead, header, sno;
        DataLAccess dlac = new DataLAccess();
        public GVSForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GVSForm_Load(object sender, EventArgs e)
        {
            try
            {
                string q = "select Active from APOS_ARAttributes where Attributes='GROUP VAT & SAT Report' and Firm=@firm";
                // This adapter, and each one after it, reuses the shared fields da and ds, so
                // every query overwrites the previous result.
                da = new SqlDataAdapter(q, con); da.SelectCommand.Parameters.AddWithValue("@firm", firm); ds = new DataSet(); da.Fill(ds);
                // A firm with no attribute row is treated exactly like an inactive one.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // This is an exact text comparison, so only a value whose ToString is "True" turns
                // the header on.
                if (active == "True")
                {
                    string q1 = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";
                    da = new SqlDataAdapter(q1, con); da.SelectCommand.Parameters.AddWithValue("@pcode", pcode); da.SelectCommand.Parameters.AddWithValue("@firm", firm); ds = new DataSet(); da.Fill(ds);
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
                // Only the first Admin row is used. When there are no Admin rows, a fixed
                // placeholder number is used instead.
                string q3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(q3, con); ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by EXAMPLESOFT-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by EXAMPLESOFT-0000000000";
                }
                // The dates appear exactly as the caller supplied them. The same strings are later
                // parsed by SQL style 103, which reads them as dd/mm/yyyy.
                header = "FROM DATE : " + fdt + " TO DATE : " + tdt;
                // A POS code of a single space selects all terminals, and this branch leaves out
                // the POS_Code filter. An empty string does not match and goes to the filtered
                // branch.
                if (pcode == " ")
                {
                    // Bills with the status Cancelled, Refund or Finished are left out. The Expr
                    // aliases keep the BillPrint and Billing columns apart, because both tables
                    // share names such as VAT and Taxable_Amt.
                    string q2 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@fdt,103) and Convert(DateTime,@tdt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(q2, con);
                    da.SelectCommand.Parameters.AddWithValue("@fdt", fdt);
                    da.SelectCommand.Parameters.AddWithValue("@tdt", tdt);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The parameter names FIRM, Header, RPHEAD and SNO must match the parameters
                    // defined in the .rpt file.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rd12 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rd12.Load(@"C:\ZENTETRA\GVSREPORT.rpt");
                    rd12.SetDataSource(dt);
                    rd12.SetParameterValue("FIRM", firm);
                    rd12.SetParameterValue("Header", header);
                    rd12.SetParameterValue("RPHEAD", rphead);
                    rd12.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd12;
                }
                else
                {
                    // This query is the same as the one above, with the extra condition
                    // APOS_BillPrint.POS_Code=@pcode.
                    string q2 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdt,103) and Convert(DateTime,@tdt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(q2, con);
                    da.SelectCommand.Parameters.AddWithValue("@pcode", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@fdt", fdt);
                    da.SelectCommand.Parameters.AddWithValue("@tdt", tdt);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rd12 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rd12.Load(@"C:\ZENTETRA\GVSREPORT.rpt");
                    rd12.SetDataSource(dt);
                    rd12.SetParameterValue("FIRM", firm);
                    rd12.SetParameterValue("Header", header);
                    rd12.SetParameterValue("RPHEAD", rphead);
                    rd12.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd12;
                }
            }
            catch (SqlException sx)
            {
                // Database errors are reported first. Either way, nothing is assigned to the
                // viewer, so it stays empty.
                MessageBox.Show(sx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs even after an error. Closing a connection that is already closed has
                // no effect.
                con.Close();
            }
        }
        /// <summary>
        /// Only each combo box's Text at the moment of the call is copied. Later edits to the
        /// combos do not reach the report unless DATA is called again.
        /// </summary>
        public void DATA(ComboBox pos, ComboBox fgrp, ComboBox tgrp, string frmdt, string todt, string ssn, string fm)
        {
            pcode = pos.Text; frmgrp = fgrp.Text; togrp = tgrp.Text; fdt = frmdt; tdt = todt; session = ssn; firm = fm;
        }
    }
}
