/*
 * Lists the customers assigned to one salesperson in a Crystal Reports viewer. EDATA copies the
 * salesperson name, firm and session before the form is shown. On Load, the footer is read from
 * PCS_INFO, the customers whose Cust_SalePerson equals that name and whose status is not InActive
 * are fetched, and the result is bound to SalePersonCustomerReport.rpt. Pressing Escape asks for
 * confirmation before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace POS.Report
{
    /// <summary>
    /// Summary description for SalesManCustomerForm.
    /// </summary>
    public class SalesManCustomerForm : System.Windows.Forms.Form
    {
        SqlConnection con;
        private SqlDataAdapter da;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        private System.Data.DataSet dsRPTPATH;
        private DataLAccess dlac = new DataLAccess();
        private string reportpath = "";
        private string ename;
        /// <summary>
        /// The name is read from the text box once, at call time. firm and session are stored, but
        /// the Load query filters by salesperson name only.
        /// </summary>
        public void EDATA(TextBox empname,string fm,string ssn)
        {
           
            ename = empname.Text;
            firm = fm;
            session = ssn;
        }
        private string sno,firm,session;

		public SalesManCustomerForm()
		{
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}

		private void SalesManCustomerForm_Load(object sender, System.EventArgs e)
		{
            try
            {
                string ssqlE = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(ssqlE, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // With an Admin row present, the footer is that row's CPrintText, or an empty
                    // string when CPrintText is null or empty. The fixed fallback below applies
                    // only when no Admin row exists.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Demosoft-5550100000";
                }
                reportpath = @"C:\ZENTETRA\";
                // A customer is kept only when Cust_Status differs from InActive. A null status
                // makes the <> test unknown in SQL, so such customers are left out as well.
                string ssql = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Cust_Route,APOS_Customer.Cust_SalePerson,APOS_Customer.Value,APOS_Customer.Point from APOS_Customer where APOS_Customer.Cust_Status<>@Cust_Status and APOS_Customer.Cust_SalePerson=@SalePerson";
                da = new SqlDataAdapter(ssql, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                da.SelectCommand.Parameters.AddWithValue("@SalePerson", ename);
                dt = new DataTable();
                // The connection is never opened explicitly here; Fill opens and closes it itself,
                // and the finally Close does no harm.
                da.Fill(dt);
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cryst.Load(reportpath +"SalePersonCustomerReport.rpt");
                cryst.SetDataSource(dt);
                cryst.SetParameterValue("SNO", sno);
                cryst.SetParameterValue("SalesMan", ename);
                crystalReportViewer1.ReportSource = cryst;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
		}

        private void SalesManCustomerForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
            // viewer has focus. Choosing Cancel in the prompt keeps the form open.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning",
               MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			if(disposing)
			{
				// Called only while disposing, after the container's components are freed, with
				// the viewer that holds the report.
				ShownReport.Release(crystalReportViewer1);
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesManCustomerForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(360, 348);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SalesManCustomerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 348);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SalesManCustomerForm";
            this.Text = "Sales Man Customer Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SalesManCustomerForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SalesManCustomerForm_KeyDown);
            this.ResumeLayout(false);

        }
		#endregion

		private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
	}
}
