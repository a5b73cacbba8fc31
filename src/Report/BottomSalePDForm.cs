/*
 * Shows an item sale report over a date range for a single POS code in a Crystal Reports viewer.
 * BOTTOMData stores the POS code, both dates, session and firm. The Load handler first checks
 * whether the report's attribute is on for that POS code and, if so, reads a custom header. It
 * then builds a footer string, runs the range query and binds the rows plus RPHEAD and SNO to the
 * report. Errors are reported in a message box.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace POS.Report
{
    public partial class BottomSalePDForm : Form
    {
        /// <summary>
        /// The adapter and dataset are recreated for every query during load.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The Load handler reads these fields, so BOTTOMData has to run before the form is shown;
        /// null filters other than firm go to SQL as empty strings.
        /// </summary>
        public string poscode, fdate, todate, active, rphead,session,firm,sno;
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public BottomSalePDForm()
        {
            // SqlCon is only available after CreateConnection; its connection string gives this
            // form its own SqlConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Unlike the one-day form, this method also keeps tdate, which supplies the upper bound of
        /// the range.
        /// </summary>
        public void BOTTOMData(string pcode, string date, string tdate, string ssn, string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void BottomSalePDForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing attribute row for the POS code is treated as "False", so no custom
                // header is fetched.
                string careq = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Top/Bottom Item Sale Report'";
                da = new SqlDataAdapter(careq, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                // Bit values convert to "True" or "False" via ToString; only "True" loads the
                // header text.
                if (active == "True")
                {
                    string rphcm = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(rphcm, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                // Only the first Admin row is used; with none, a hard-coded number is placed after
                // the fixed prefix.
                String snoqry = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(snoqry, con);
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
                // BETWEEN includes both end dates; both strings are parsed with style 103
                // (day/month/year), and cancelled and refunded bills are left out.
                String str = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.Date, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code,APOS_Billing.NetAmount FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                // Fill keeps a connection open if it was already open, so the explicit Close after
                // it is what releases it.
                con.Open();
                da.Fill(dt);
                con.Close();
                // This layout file gets only RPHEAD and SNO; FIRM filters the query but is not
                // passed to the report.
                ReportDocument rd = new ReportDocument();
                rd.Load(@"C:\ZENTETRA\BottomSaleReportPD.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException mysqlex)
            {
                // Database errors and all other exceptions both end up as a message box, and the
                // viewer keeps no report source.
                MessageBox.Show(mysqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
