/*
 * Shows a summary of bill tax and payment amounts for one session and firm over a date range,
 * either for one POS code or for all of them. DATA copies the filter values before the form is
 * shown, and the Load handler reads them. Load checks the report-header switch for the POS code,
 * then reads the first tax row, the admin phone line and the first state row. It then joins bill
 * lines to bill totals and binds the result to the report in the viewer. All queries share the
 * connection built in the constructor, and an exception inside Load appears in a message box.
 */
#region USING_DIRECTIVES
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Win32;
using System.Management;
using System.Linq;
#endregion

namespace POS.Report
{
    public partial class VSFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        //Connection Object
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        //string
        string frmdt, todt,session,firm,active,taxreport,rphead,pcode,header,state,sno;

        //Constructor of VSFORM
        public VSFORM()
        {
            // Only the connection string is taken from dlac; the form keeps its own SqlConnection,
            // which Load closes in its finally block.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// pos.Text is copied as the POS code. The date strings are sent to SQL without being
        /// parsed here.
        /// </summary>
        public void DATA(ComboBox pos,string fdt, string tdt, string ssn, string fm)
        {
            frmdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;
            // A value of exactly one space later selects all POS codes.
            pcode = pos.Text;
        }

        void VSFORM_Load(object sender, EventArgs e)
        {
            try
            {                
                // Unlike the transfer report, this switch is looked up per POS code as well as per
                // firm. No matching row counts as False.
                string mm = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='VAT & SAT Report' and Firm=@Firm";
                da = new SqlDataAdapter(mm, con);
                // pcode is null only if DATA was not called before Load. The ?? keeps a non-null
                // value in the parameter.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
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
                
                // Only the first row of AUTO_Tax is read. The fallback text is used when the table
                // is empty.
                string stm = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(stm, con);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    taxreport = ds.Tables[0].Rows[0]["Tax"].ToString();
                }
                else
                {
                    taxreport = "NVS SUMMARY";
                }

                // An exact, case-sensitive match; any other text leaves rphead empty.
                if (active == "True")
                {
                    // Filtered by POS code and firm. With pcode set to a single space, this looks
                    // for a header row stored under that code.
                    string fp = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(fp, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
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

                string np;

                // Not filtered by firm. The first Admin row's phone number becomes the SNO footer
                // text.
                np = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(np, con);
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

                // When the table is empty, state keeps its previous value, which is null on first
                // load.
                string s = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    state = ds.Tables[0].Rows[0]["State"].ToString();
                }

                // The date strings appear exactly as passed to DATA.
                header = "FROM DATE : " + frmdt + " TO DATE : " + todt;

                // Exactly one space, not empty text, selects the all-POS query. Any other value,
                // including empty text, filters by that POS code.
                if (pcode== " ")
                {
                    // Bills with status Cancelled, Refund or Finished are left out. The inner join
                    // on bill number, POS code, session and firm repeats each bill-level column
                    // for every matching line. For example, a bill with three lines gives three
                    // rows carrying the same Cash and Amount.
                    string sqlstr = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where APOS_BillPrint.Date between Convert(DateTime,@FROMDATE,103) and Convert(DateTime,@TODATE,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(sqlstr, con);
                    // The dates go in as text and SQL converts them with style 103, which reads
                    // day/month/year. Text in another order either fails to convert or selects
                    // different days.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", frmdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", todt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument Doc= new ReportDocument();
                    // The report file is read from a fixed absolute path. If it cannot be loaded,
                    // the catch shows the error.
                    Doc.Load(@"C:\ZENTETRA\VSREPORTR.rpt");
                    Doc.SetDataSource(dt);

                    Doc.SetParameterValue("FIRM", firm);
                    Doc.SetParameterValue("Header", header);
                    Doc.SetParameterValue("RPHEAD", rphead);
                    Doc.SetParameterValue("SNO", sno);

                    // Assigning ReportSource makes the viewer render the report.
                    crystalReportViewer1.ReportSource = Doc;
                }
                else
                {
                    // Same as the all-POS query plus one POS_Code filter.
                    string sqlstr = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FROMDATE,103) and Convert(DateTime,@TODATE,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(sqlstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", frmdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", todt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument Doc = new ReportDocument();
                    Doc.Load(@"C:\ZENTETRA\VSREPORTR.rpt");
                    Doc.SetDataSource(dt);

                    Doc.SetParameterValue("FIRM", firm);
                    Doc.SetParameterValue("Header", header);
                    Doc.SetParameterValue("RPHEAD", rphead);
                    Doc.SetParameterValue("SNO", sno);

                    crystalReportViewer1.ReportSource = Doc;
                }


            }
            catch (SqlException sqlEx)
            {
                // After the message the form stays open, with an empty viewer.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not a query failed.
                con.Close();
            }
        }
    }
}
