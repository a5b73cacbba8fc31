namespace POS.Report
{
    public class ReturnSaleForm : System.Windows.Forms.Form
    {
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public string billdate;
        public string poscode;
        public string frmbillno;
        public string tobillno;
        public string active;
        public string rphead;
        public string firm;
        public string session;
        public string Header;
        public string sno;

        public void DPDTData(string date, string pcode, string tdate,string ssn,string fm)
        {
            billdate = date;
            poscode = pcode;
            firm = fm;
            session = ssn;
        }
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public ReturnSaleForm()
        {
            dlac.CreateConnection();
            this.con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SaleRegisterForm_Load(object sender, System.EventArgs e)
        {

            try
            {
                string qr = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Sale Register' and Firm=@firm";
                da = new System.Data.SqlClient.SqlDataAdapter(qr, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm.Replace("'", "''").Replace("''", "'"));
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    string h = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(h, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new System.Data.DataSet();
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
                string query1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(query1, con);
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by ExampleSoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }
                Header = "SALE RETURN ON " + billdate;
                string query = "SELECT  APOS_Credit.SubTotal, APOS_CreditPrint.Bill_No,APOS_CreditPrint.Discount,APOS_CreditPrint.Freight,APOS_Credit.Discount as Expr1,APOS_Credit.VAT_Percentage,APOS_Credit.CessPer,APOS_Credit.CessAmt,APOS_CreditPrint.VAT, APOS_CreditPrint.Amount, APOS_Credit.Other_Tax, APOS_Credit.Sales_Tax,APOS_Credit.Item_Code,APOS_CreditPrint.Date,APOS_Credit.Tax_Code,APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.NonTax_Amt, APOS_CreditPrint.Bill_Status,APOS_CreditPrint.Round_Value,APOS_CreditPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_CreditPrint INNER JOIN APOS_SaleInfo ON APOS_CreditPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_CreditPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Credit ON APOS_CreditPrint.Bill_No = APOS_Credit.Bill_No and APOS_CreditPrint.POS_Code=APOS_Credit.POS_Code and APOS_CreditPrint.Session=APOS_Credit.Session and APOS_CreditPrint.Firm=APOS_Credit.Firm INNER JOIN APOS_Customer ON APOS_CreditPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Date = Convert(DateTime,@billdate,103) and APOS_CreditPrint.POS_Code=@poscode and APOS_CreditPrint.Bill_Status<>'Cancelled'  and APOS_CreditPrint.Session=@session and APOS_CreditPrint.Firm=@firm";
                da = new System.Data.SqlClient.SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new System.Data.DataTable();
                con.Open();
                da.Fill(dt);
                con.Close();

                CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                report.Load("C:\\ZENTETRA\\SaleReturnReport.rpt");
                report.SetDataSource(dt);
                report.SetParameterValue("FIRM", firm);
                report.SetParameterValue("RPHeader", rphead);
                report.SetParameterValue("Header", Header);
                report.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = report;
            }
            catch (System.Data.SqlClient.SqlException ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message.ToString());
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                this.con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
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
            // ReturnSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReturnSaleForm";
            this.Text = "SALE RETURN REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SaleRegisterForm_Load);
            this.ResumeLayout(false);

        }
    }
}
