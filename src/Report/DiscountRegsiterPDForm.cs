/*
 * Builds a discount register report for a period and shows it in a docked report viewer. A caller
 * first passes the dates, POS code, session and firm through DPData, because the Load handler
 * reads only those fields. Load then runs four parameterised lookups in turn: the 'Discount
 * Register' switch, the custom report header (only when that switch is on), an admin phone number
 * for the footer, and finally the bill rows. The bill rows fill a DataTable that becomes the data
 * source of a Crystal Reports document. The text values go in as report parameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS;
using POS.Properties;
namespace POS.Report
{
    public class DiscountRegsiterPDForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// The adapter, table and data set are reused. Each query assigns a fresh instance, so only
        /// the last result stays in these fields after Load.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The empty connection is replaced in the constructor. The form keeps its own connection,
        /// separate from the one held by dlac.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string poscode;
        public string frmdate;
        public string todate;
        public string Header;
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string sno;
        /// <summary>
        /// CreateConnection has to run first so that dlac.SqlCon carries a connection string to
        /// copy into this form's connection.
        /// </summary>
        public DiscountRegsiterPDForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The values are stored exactly as passed, with no checks. The bill query converts the
        /// dates with SQL Server style 103, so date and tdate should be dd/mm/yyyy text. A null is
        /// sent later as an empty string.
        /// </summary>
        public void DPData(System.String date,System.String pcode, System.String tdate, System.String ssn,System.String fm)
        {
            frmdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// A failure at any step stops the remaining steps. The message is shown in a dialog and
        /// the form still opens, with no report bound to the viewer.
        /// </summary>
        private void DiscountRegsiterPDForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                Header = "Discount Register from " + frmdate + " to " + todate;
                System.String qryss = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Discount Register' and Firm=@firm";

                da = new SqlDataAdapter(qryss, con);
                // The `?? ""` keeps a null field from becoming a null parameter value, which
                // SqlCommand would treat as a parameter that was never supplied.
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                // Fill opens and closes the closed connection by itself, so these lookups need no
                // explicit Open.
                da.Fill(ds);

                // Only the first matching row is read. No row counts as switched off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // This is an exact, case-sensitive text match. A bit column's ToString gives
                // "True" or "False".
                if (active == "True")
                {
                    System.String qryhead = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(qryhead, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");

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
                // The lookup is not limited by POS or firm, and it reads the first admin row
                // returned. With no admin row, the footer falls back to a fixed text.
                System.String qryadmin = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qryadmin, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Examplesoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Examplesoft-5550100100";
                }

                // Bills are joined to sale info on POS code and to customer bills on bill number.
                // BETWEEN includes both end dates. Cancelled, refunded and finished bills are left
                // out.
                System.String qry = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.Date, APOS_CustBill.Cust_Code, APOS_CustBill.Cust_Name,APOS_CustBill.Comments, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_CustBill ON APOS_BillPrint.Bill_No=APOS_CustBill.Bill_No where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                
                 // Fill would also manage the connection by itself. If Fill throws, the finally
                 // block closes it, and Close on a closed connection does nothing.
                 con.Open();
                    da.Fill(dt);
                con.Close();

                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                // The report file is loaded from a fixed absolute path. If it is missing, the
                // general catch shows the error.
                cryRpt.Load(@"C:\ZENTETRA\DiscountRegisterReport.rpt");
                cryRpt.SetDataSource(dt);
                // Each name must match a parameter defined in the .rpt file, or SetParameterValue
                // throws.
                cryRpt.SetParameterValue("Header", Header);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;
                               
            }
            catch (SqlException SQLexp)
            {
               MessageBox.Show(SQLexp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
                finally
            {
                con.Close();
            }
        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        
        private System.ComponentModel.IContainer components;

        
        /// <summary>
        /// The viewer is handed to ShownReport.Release only on an explicit dispose, not on
        /// finalisation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            // DiscountRegsiterPDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DiscountRegsiterPDForm";
            this.Text = "DISCOUNT REGISTER REPORT(PERIODICALLY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DiscountRegsiterPDForm_Load);
            this.ResumeLayout(false);

        }
    }
}
