/*
 * Shows a Crystal Reports sales-by-item-category report for one POS code, firm and session, over
 * either a single day or a date range. The caller fills the filter fields through DPData before
 * the form loads, and the Load handler reads them. That handler first decides whether a report
 * header applies to this POS code and fetches it, then builds a footer from the admin row's office
 * phone number. It then queries billing rows joined to item, category and sale-info tables and
 * binds them to a report file, together with four text parameters. Any error is shown in a message
 * box, and the connection is closed whatever happens.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
namespace POS.Report
{
    public class ItemCategoryWiseSaleForm : Form
    {
        SqlDataAdapter da;
        
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filled during Load (active, rphead, header, sno) or by DPData, and read back when the
        /// report parameters are set.
        /// </summary>
        public string saledate, poscode, active,rphead,session,firm,header;
        public string type,todate,sno;
        private System.ComponentModel.IContainer components = null;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Must run before the form's Load event, because Load reads these fields. Only tp equal to
        /// "Daily" picks the single-day query. The dates are parsed by SQL style 103, so they are
        /// expected as day/month/year strings.
        /// </summary>
        public void DPData(String date, string pcode,String tdate, string tp, string ssn,string fm)
        {
            saledate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
            type = tp;
        }
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public ItemCategoryWiseSaleForm()
        {
            dlac.CreateConnection();
            // The form keeps its own connection built from the connection string that DataLAccess
            // prepares, so opening and closing it here does not touch dlac's connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ItemCategoryWiseSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                string str1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Category Wise Sale Report'";
                da = new SqlDataAdapter(str1, con);
                // A null POS code is sent as an empty string so the parameter always carries a
                // value. The lookup then matches nothing, and the header stays off.
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // With no attribute row for this POS code, the header is treated as disabled.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                string str2;
                // The Active value is compared as text, so only the exact string "True" turns the
                // header on.
                if (active == "True")
                {
                    str2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(str2, con);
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
                // Only the first admin row found supplies the phone number used in the footer
                // text.
                string str3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(str3, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"];
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

                // The end date depends on the type. With type "Daily" and saledate d1, the header
                // reads "CATEGORY WISE SALE FROM d1 TO d1". Any other type uses todate, giving
                // "FROM d1 TO d2".
                header = "CATEGORY WISE SALE FROM " + saledate + " TO " + (type == "Daily" ? saledate : todate);
                if (type == "Daily")
                {
                    // Matches bills whose Date equals the given day exactly. Bills with status
                    // Cancelled, Refund or Finished are left out.
                    string str = "SELECT APOS_Item_Category_Master.Item_Code, APOS_Item_Category_Master.Item_Description, APOS_Item_Master.Item_Category,APOS_Item_Master.Free_Qty, APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_Billing.SubTotal, APOS_Billing.Date FROM APOS_Item_Master INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category = APOS_Item_Category_Master.Item_Description INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@saledate,103) and APOS_Billing.Firm=@firm and APOS_Billing.Session=@session and  APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' ";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@saledate", saledate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    dt = new DataTable();
                    // The connection is opened explicitly around Fill. Fill leaves an already open
                    // connection open, so the Close that follows is needed. The finally block
                    // covers the case where Fill throws.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    ReportDocument cryrpt = new ReportDocument();
                    // The report is loaded from a fixed path on disk. The parameter names set
                    // below must exist in that report file, or SetParameterValue fails and the
                    // catch shows the error.
                    cryrpt.Load(@"C:\ZENTETRA\ItemCategoryWiseSaleReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("Header", header);
                    cryrpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryrpt;
                }
                else
                {
                    string str;
                    // Same as the daily query, except that BETWEEN includes both the start and the
                    // end day.
                    str = "SELECT APOS_Item_Category_Master.Item_Code, APOS_Item_Category_Master.Item_Description, APOS_Item_Master.Item_Category,APOS_Item_Master.Free_Qty, APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_Billing.SubTotal, APOS_Billing.Date FROM APOS_Item_Master INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category = APOS_Item_Category_Master.Item_Description INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@saledate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Firm=@firm and APOS_Billing.Session=@session and  APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' ";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@saledate", saledate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load(@"C:\ZENTETRA\ItemCategoryWiseSaleReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("Header", header);
                    cryrpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryrpt;
                }
            }
            catch (SqlException sqlex)
            {
                // A database error is reported to the user and the viewer is left without a
                // report.
                MessageBox.Show(sqlex.Message);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success or failure, so the connection is never left open by this
                // handler.
                con.Close();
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
                // The viewer is passed to ShownReport.Release only on an explicit dispose, after
                // the designer components are disposed.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the viewer fills the maximized fixed dialog, its close and refresh
        /// buttons and tool panel are hidden, and the Load handler that produces the report is
        /// attached here.
        /// </summary>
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
            // ItemCategoryWiseSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ItemCategoryWiseSaleForm";
            this.Text = "CATEGORY WISE SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ItemCategoryWiseSaleForm_Load);
            this.ResumeLayout(false);
        }
    }
}
