/*
 * Shows a tax collection report of bills for a date range, session and firm, either for one POS
 * code or for all of them. TXTDATA stores those filters and must run before the form loads. On
 * load, the handler runs several lookups in turn. A tax label is read, then a per-POS attribute
 * decides whether a custom report header is fetched, followed by a phone number for footer text
 * and a state name. The handler then loads bill rows for the chosen filters, binds them to one
 * report file and fills its parameters. Both branches differ only in the POS code filter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Security.Cryptography;


namespace POS.Report
{
	public class TaxCollectionDailyForm : System.Windows.Forms.Form
	{
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// pcode, fdate, tdate, session and firm come from TXTDATA. active and rphead are worked
        /// out during load, and rphead becomes the report's RPHEAD parameter.
        /// </summary>
        string pcode, fdate,tdate,active,rphead;
         string cname, session, firm;
         string taxreport, state;
        string sno;
         string nttax = "0.00";
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public TaxCollectionDailyForm()
		{
            dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
    		InitializeComponent();
		}
        /// <summary>
        /// Must run before the form is shown. A null or empty poscode makes the Load handler report
        /// every POS code; fdate and tdate must be text that Convert.ToDateTime can parse.
        /// </summary>
        public void TXTDATA(string poscode, string frmdate, string todate,string ssn,string fm)
        {
            this.pcode = poscode;
            this.fdate = frmdate;
            this.tdate = todate;
            this.session = ssn;
            this.firm = fm;
        }
        private void Form2_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Only the first row's Tax value is kept. An empty table gives a fixed fallback
                // label.
                string Str2 = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(Str2, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Tax");
                if (ds.Tables["AUTO_Tax"].Rows.Count > 0)
                {
                    taxreport = ds.Tables["AUTO_Tax"].Rows[0]["Tax"].ToString();
                }
                else
                {
                    taxreport = "NVS SUMMARY";
                }
                // Reads whether the Tax Collection Report attribute is enabled for this POS code
                // and firm. A null pcode is sent as an empty string, which matches no POS code, so
                // active becomes "False".
                string Atr = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Tax Collection Report' and Firm=@Firm";
                this.da = new SqlDataAdapter(Atr, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.pcode ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                // The comparison is exact and case-sensitive; a bit column's text form is "True".
                // Any other value, or a missing row, leaves the report header empty.
                if (this.active == "True")
                {
                    string rphd = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new SqlDataAdapter(rphd, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.pcode ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds);
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        this.rphead = "";
                    }
                }
                else
                {
                    this.rphead = "";
                }
                // Only the first matching row is used. When no row matches, a fixed footer text is
                // used instead.
                string Stko = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(Stko, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-9000000000";
                }
                string ch = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(ch, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_ChooseState");
                // state is set only when a row exists; otherwise it keeps its earlier value, which
                // is null on the first load.
                if (ds.Tables["APOS_ChooseState"].Rows.Count > 0)
                {
                    state = ds.Tables["APOS_ChooseState"].Rows[0]["State"].ToString();
                }
                // An empty POS code selects the all-POS query; otherwise the query is restricted
                // to pcode.
                if (string.IsNullOrEmpty(pcode))
                {

                    // Sorting splits Bill_No at its first digit. For "AB12", PATINDEX gives 3, so
                    // LEFT returns "AB" and the rest "12" becomes the integer 12, which puts "AB9"
                    // before "AB12". The text from the first digit onward must convert to INT.
                    // Cancelled, Refund and Finished bills are excluded.
                    string Str = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.Tax_Code, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code = APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    this.da = new SqlDataAdapter(Str, this.con);
                    // Unlike the tax computation form, these dates are parsed in .NET using the
                    // current culture and sent as DateTime values. Convert.ToDateTime returns
                    // DateTime.MinValue for a null string.
                    this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.fdate));
                    this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.tdate));
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument CR = new ReportDocument();
                    CR.Load("C:\\ZENTETRA\\CrystalReport2R.rpt");
                    CR.SetDataSource(this.dt);
                    CR.SetParameterValue("FIRM", this.firm);
                    CR.SetParameterValue("Date", "FROM DATE : " + this.fdate + " TO DATE : " + this.tdate);
                    CR.SetParameterValue("RPHEAD", this.rphead);
                    CR.SetParameterValue("SNO", this.sno);
                    crystalReportViewer1.ReportSource = CR;
                }
                else
                {
                    // Same columns, joins, filters and sort as the all-POS query, plus the
                    // POS_Code condition.
                    string Str = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.Tax_Code, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code = APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    this.da = new SqlDataAdapter(Str, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.pcode);
                    this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.fdate));
                    this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.tdate));
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    // Loads the same report file with the same parameters as the other branch, so
                    // only the row filter differs between the two.
                    ReportDocument CR = new ReportDocument();

                    CR.Load("C:\\ZENTETRA\\CrystalReport2R.rpt");
                    CR.SetDataSource(this.dt);
                    CR.SetParameterValue("FIRM", this.firm);
                    CR.SetParameterValue("Date", "FROM DATE : " + this.fdate + " TO DATE : " + this.tdate);
                    CR.SetParameterValue("RPHEAD", this.rphead);
                    CR.SetParameterValue("SNO", this.sno);
                    crystalReportViewer1.ReportSource = CR;
                }
            }
            catch (System.Data.SqlClient.SqlException exp1)
            {
                // ToString shows the exception type and stack trace as well as the message.
                MessageBox.Show(exp1.ToString());
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.ToString());

            }
            finally
            {
                // Every fill in this handler lets the adapter open and close the connection
                // itself, so this close only matters if the connection was left open.
                con.Close();
            }
		}
        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing )
		{
			// When disposing, the viewer is passed to ShownReport.Release first, then the designer
			// components are disposed.
			if( disposing )
			{
				ShownReport.Release(crystalReportViewer1);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TaxCollectionDailyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TaxCollectionDailyForm";
            this.Text = "TAX COLLECTION REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
