/*
 * Shows customer-wise sales for one POS code, firm and session over a date range in a Crystal
 * Reports viewer, either as bill lines (Detailed) or as bill totals (Summary). The caller sets the
 * filters through Data before showing the form. The Load handler looks up the optional report
 * heading and footer text, then picks one of four queries based on report type and whether a
 * customer code range was given. It fills a DataTable using AddParameters and binds it with four
 * report parameters. Errors appear in a message box, and pressing Escape asks for confirmation
 * before closing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public class CustomerWiseSaleForm: Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac=new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Data sets all of these filter fields. The date strings are read as day/month/year by
        /// style 103 in every query.
        /// </summary>
        public string poscode;
        public string fromcust;
        public string tocust;
        public string tpcustds;
        public string Header;
        public string fromdate;
        public string todate;
        public string session;
        public string firm;

        /// <summary>
        /// Load fills these three fields for the RPHEAD and SNO report parameters.
        /// </summary>
        public string active;
        public string rphead;
        public string sno;

        private System.ComponentModel.IContainer components = null;
        private CrystalReportViewer crystalReportViewer1;

        public CustomerWiseSaleForm()
        {
            dlac.CreateConnection();
            // The form's own connection is built from only the connection string of dlac.SqlCon,
            // after CreateConnection has run.
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Inside this method, the string parameter ds hides the DataSet field ds. Its value is the
        /// report type, stored in tpcustds, and only the exact text Detailed selects the line-level
        /// report.
        /// </summary>
        public void Data(String pcode, string fcust, string tcust, string fdate, string tdate, string ds, string ssn, string fm)
        {
            this.poscode = pcode;
            this.fromcust = fcust;
            this.tocust = tcust;
            this.fromdate = fdate;
            this.todate = tdate;
            this.tpcustds = ds;
            this.session = ssn;
            this.firm = fm;
        }
        private void CustomerWiseSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The attribute lookup is filtered by POS code as well as firm. A missing row
                // falls back to inactive, and the firm text has its quotes doubled so it stays
                // inside the SQL literal.
                string a1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Customer Wise Sale Report' and Firm='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(a1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                // Only the exact text True enables the heading lookup. Any other value, or a
                // missing header row, leaves rphead empty.
                if (this.active == "True")
                {
                    string mqs = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(mqs, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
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
                // The footer text combines a fixed prefix with the first admin office phone
                // returned. If no Admin row exists, a fixed fallback number is used.
                string s = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    this.sno = "Developed by TELRONO-5550100000";
                }
                // Any tpcustds other than exactly Detailed, including null or different letter
                // case, produces the summary report from APOS_BillPrint.
                if (tpcustds == "Detailed")
                {
                    Header = "Customer Wise Sale(Detailed) Report from " + fromdate + " to " + todate;
                    // The customer range applies only when both ends are non-empty. If either end
                    // is missing, every customer billed at this POS in the period is listed.
                    if (String.IsNullOrEmpty(fromcust) || string.IsNullOrEmpty(tocust))
                    {
                        // Returns billing lines for the POS, date range, firm and session,
                        // excluding Cancelled and Refund bills. The INNER JOIN drops any line
                        // whose Cust_Code has no matching customer row.
                        string s1 = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Firm='" + firm.Replace("'", "''") + "' and APOS_Billing.Session=@session";
                        da = new SqlDataAdapter(s1, con);
                        // AddParameters adds the same six parameters to each of the four query
                        // texts, so one helper serves the queries both with and without a customer
                        // range.
                        AddParameters(da.SelectCommand);
                        dt = new DataTable();
                        // Fill opens con because it is closed, then closes it again, so no
                        // explicit Open is needed here.
                        da.Fill(dt);
                        ReportDocument crystalReport;
                        crystalReport = new ReportDocument();
                        crystalReport.Load("C:\\ZENTETRA\\CustomerWiseSaleReport.rpt");
                        crystalReport.SetDataSource(dt);
                        crystalReport.SetParameterValue("Header", Header);
                        crystalReport.SetParameterValue("FIRM", firm);
                        crystalReport.SetParameterValue("RPHEAD", rphead);
                        crystalReport.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crystalReport;

                    }
                    else
                    {
                        // BETWEEN makes the customer range inclusive at both ends, and it compares
                        // Cust_Code in the column's own ordering.
                        string s1 = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Customer.Cust_Code between @fromcust and @tocust and APOS_Billing.Firm='" + firm.Replace("'", "''") + "' and APOS_Billing.Session=@session";
                        da = new SqlDataAdapter(s1, con);
                        AddParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport;
                        crystalReport = new ReportDocument();
                        crystalReport.Load("C:\\ZENTETRA\\CustomerWiseSaleReport.rpt");
                        crystalReport.SetDataSource(dt);
                        crystalReport.SetParameterValue("Header", Header);
                        crystalReport.SetParameterValue("FIRM", firm);
                        crystalReport.SetParameterValue("RPHEAD", rphead);
                        crystalReport.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crystalReport;
                    }
                    
                }
                else
                {
                    Header = "Customer Wise Sale(Summary) Report from " + fromdate + " to " + todate;
                    if (String.IsNullOrEmpty(fromcust) || string.IsNullOrEmpty(tocust))
                    {
                        // Sorts bills by the text before the first digit, then by the remaining
                        // digits as an integer. For example, B10 gives prefix B and number 10, and
                        // B9 gives B and 9, so B9 sorts before B10, whereas plain text order would
                        // put B10 first.
                        string s1 = "SELECT APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.POS_Code as BPPOS, APOS_BillPrint.Amount, APOS_BillPrint.Date as BPDATE,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_BillPrint INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Firm='" + firm.Replace("'", "''") + "' and APOS_BillPrint.Session=@session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(s1, con);
                        AddParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument crystalReport;
                        crystalReport = new ReportDocument();
                        // Summary rows use a separate report file, which expects the aliased
                        // columns BPBILLNO, BPPOS and BPDATE produced by this query.
                        crystalReport.Load("C:\\ZENTETRA\\CustomerSaleSummReport.rpt");
                        crystalReport.SetDataSource(dt);
                        crystalReport.SetParameterValue("Header", Header);
                        crystalReport.SetParameterValue("FIRM", firm);
                        crystalReport.SetParameterValue("RPHEAD", rphead);
                        crystalReport.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crystalReport;
                    }
                    else
                    {
                        // Same as the summary query above, plus the inclusive customer code range
                        // from @fromcust to @tocust.
                        string s1 = "SELECT APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.POS_Code as BPPOS, APOS_BillPrint.Amount, APOS_BillPrint.Date as BPDATE,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_BillPrint INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_Customer.Cust_Code between @fromcust and @tocust and APOS_BillPrint.Firm='" + firm.Replace("'", "''") + "' and APOS_BillPrint.Session=@session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(s1, con);
                        AddParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport;
                        crystalReport = new ReportDocument();
                        crystalReport.Load("C:\\ZENTETRA\\CustomerSaleSummReport.rpt");
                        crystalReport.SetDataSource(dt);
                        crystalReport.SetParameterValue("Header", Header);
                        crystalReport.SetParameterValue("FIRM", firm);
                        crystalReport.SetParameterValue("RPHEAD", rphead);
                        crystalReport.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crystalReport;
                    }

                }

            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors both show their message, and the viewer keeps
                // whatever source it had before.
                MessageBox.Show(ex.Message.ToString());  
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());  
            }
            finally
            {
                // Closes con whether Load succeeds or fails.
                con.Close();
            }
        }

        /// <summary>
        /// Supplies every parameter name that the four queries use. Each null field is replaced
        /// with an empty string so the parameter still carries a value.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@poscode", poscode ?? "");
            cmd.Parameters.AddWithValue("@fromdate", fromdate ?? "");
            cmd.Parameters.AddWithValue("@todate", todate ?? "");
            cmd.Parameters.AddWithValue("@fromcust", fromcust ?? "");
            cmd.Parameters.AddWithValue("@tocust", tocust ?? "");
            cmd.Parameters.AddWithValue("@session", session ?? "");
        }

        /// <summary>
        /// Escape closes the form only after the user confirms with OK. KeyPreview is set in
        /// InitializeComponent, so the form receives the key even when the viewer has focus.
        /// </summary>
        private void CustomerWiseSaleForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    DialogResult dresult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dresult == DialogResult.OK)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// When disposing is true, the viewer is passed to ShownReport.Release first, then the
        /// designer components are disposed, before the base Form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. KeyPreview and the KeyDown wiring here are what make the
        /// Escape prompt work, and Load is wired to CustomerWiseSaleForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerWiseSaleForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(545, 411);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CustomerWiseSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(545, 411);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CustomerWiseSaleForm";
            this.Text = "CUSTOMER WISE SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerWiseSaleForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerWiseSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
