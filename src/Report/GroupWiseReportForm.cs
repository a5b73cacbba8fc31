/*
 * Shows one day's item sales for one item group in a docked Crystal Reports viewer. GroupData
 * stores the POS code, dates, group code, session and firm, and it must be called before the form
 * is shown because Load reads those fields. Load checks the 'Daily Group Wise Item Sale Report'
 * switch, fetches the custom header only when that switch is on, builds a footer from an admin
 * phone number, then fills a DataTable with the day's billed items. That table and four text
 * parameters are bound to the report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
namespace POS.Report
{
    public class GroupWiseReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The adapter, table and data set are reused. Every query replaces them with new
        /// instances.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string poscode;
        public string fdate;
        public string todate;
        public string groupcode;
        public string Header;
        public string pos;
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string sno;
        /// <summary>
        /// The values are stored as passed. Only date is used to filter the sales, as dd/mm/yyyy
        /// text for style 103. A null becomes an empty parameter.
        /// </summary>
        public void GroupData(System.String pcode, System.String date, System.String tdate, System.String gcode,
            System.String ssn,System.String fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            groupcode = gcode;
            session = ssn;
            firm = fm;
        }
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// CreateConnection must run first so that SqlCon has a connection string for this form's
        /// own connection.
        /// </summary>
        public GroupWiseReportForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// An error in any query or in report loading ends the remaining steps. The message appears
        /// in a dialog and the viewer stays empty.
        /// </summary>
        private void GroupWiseReportForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                Header = "Group Wise Sale From " + fdate + " To " + fdate;
                pos = poscode;
                // Unlike the discount register, the switch and header lookups filter by POS code
                // only, not by firm.
                System.String qryss = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Daily Group Wise Item Sale Report'";
                da = new SqlDataAdapter(qryss, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                ds = new DataSet();
                // Fill opens and closes the closed connection by itself.
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // This is an exact, case-sensitive match against a bit column's "True" text. No
                // row counts as off.
                if (active == "True")
                {
                    System.String qryhead = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(qryhead, con);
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
                // The first admin row returned is used, with no POS or firm filter. A fixed footer
                // text is used when there is no such row.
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

                // Billing lines are joined to the purchase master on item code and firm, and to
                // the item master on item code. The item master is restricted to the same POS and
                // group. The date is matched by equality, so only the single day in fdate is
                // returned, and cancelled, refunded and finished lines are dropped.
                System.String qry = "SELECT  APOS_PurchaseMaster.Item_Code AS Expr1, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_PurchaseMaster INNER JOIN APOS_Billing ON APOS_PurchaseMaster.Item_Code = APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Billing.POS_Code=@poscode and APOS_Item_Master.POS_Code=@poscode and  APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Item_Master.Item_Group=@groupcode and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm ";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@groupcode", groupcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                
                // The finally block closes the connection again if Fill throws. Closing an already
                // closed connection is harmless.
                con.Open();
                da.Fill(dt);
                con.Close();
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                // The .rpt file is read from a fixed absolute path, and its parameter names must
                // match the four set below.
                cryRpt.Load(@"C:\ZENTETRA\GroupWiseReport.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("Header", Header);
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
        /// Only an explicit dispose disposes the components and passes the viewer to
        /// ShownReport.Release.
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
            // GroupWiseReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GroupWiseReportForm";
            this.Text = "GROUP WISE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GroupWiseReportForm_Load);
            this.ResumeLayout(false);

        }
    }
}
