/*
 * Shows a category-wise item sale report in a Crystal Reports viewer that fills the form, for one
 * POS code, firm and session. The caller hands the filters over through GETDATA, which stores them
 * in public fields. The Load handler then reads those fields, so GETDATA must run before the form
 * is shown. Load checks whether a report header is enabled for this POS and firm, and fetches the
 * header text and a footer line. It then picks one of four sale queries, by report type and by
 * whether a category range was given. The resulting rows and four text parameters are bound to a
 * ReportDocument loaded from a fixed .rpt path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public class CategorySaleForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string;
        /// every adapter in Load shares this one connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filter values copied in by GETDATA. type selects the branch in Load and must be exactly
        /// "Daily" or "Periodically", or no report is bound. date and date1 are text in dd/mm/yyyy
        /// form, because the SQL converts them with style 103.
        /// </summary>
        public string fcat, tcat, date, date1, type;
        /// <summary>
        /// Header, active, rphead and sno are computed in Load: title line, enabled flag as text,
        /// optional report header and footer line. pos, session and firm come from GETDATA.
        /// </summary>
        public string Header, pos, session, firm, rphead, active, sno;
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// CreateConnection must run before SqlCon is read. Only its connection string is reused,
        /// so this form opens and closes its own connection. InitializeComponent creates the viewer
        /// that Load later fills.
        /// </summary>
        public CategorySaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Takes a snapshot of the three combo box texts (POS code, from-category, to-category) and
        /// the other filters. Later edits to the combo boxes are not seen by Load, which reads only
        /// these fields.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string tp, string ssn, string fm)
        {
            pos = cmb.Text;
            fcat = cmb1.Text;
            tcat = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Runs once when the form loads. No connection is opened explicitly, so each Fill opens
        /// the shared connection and closes it again. Every null filter is sent as an empty string.
        /// </summary>
        private void CategorySaleForm_Load(object sender, EventArgs e)
        {
            try
            {

                // Reads whether the 'Category/Sale Report' attribute is enabled for this POS code
                // and firm. Only the first returned row is used.
                String str1 = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Category/Sale Report' and Firm=@firm";

                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // No matching row means the header feature is treated as off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();

                }
                else
                {
                    active = "False";
                }
                // Compared as text: a bit column converts to "True" or "False", and DBNull
                // converts to an empty string, so a NULL flag also counts as off.
                if (active == "True")
                {
                    // The header text is fetched only when the attribute is enabled. Otherwise
                    // rphead stays empty and the report prints no header line.
                    String str2 = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";

                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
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

                // Builds the footer line from the office phone number in the first admin row
                // returned. With no admin row, a fixed fallback number is used.
                String str3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(str3, con);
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
                // Daily mode matches bills on the single date in date. The two ifs are
                // independent, but type can match at most one of them.
                if (type == "Daily")
                {
                    Header = "CATEGORY WISE ITEM SALE REPORT ON " + date + "";
                    // If either category bound is empty, the range filter is dropped and all
                    // categories are reported; a range needs both bounds.
                    if (string.IsNullOrEmpty(fcat) || string.IsNullOrEmpty(tcat))
                    {
                        // Joins purchase master, billing and item master on Item_Code and keeps
                        // bills for this POS, date, session and firm. Bills with status Cancelled,
                        // Refund or Finished are left out. Billing.Rate is renamed Expr1 so it
                        // does not clash with Item_Master.Rate in the result columns.
                        String str = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);

                        // The .rpt is loaded from a fixed absolute path. A missing or unreadable
                        // file raises an exception, which the handlers below show in a message
                        // box.
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\ZENTETRA\CategorySaleReport.rpt");
                        rd.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = rd;
                        // Parameter names must match those defined in the .rpt; all four branches
                        // set the same four parameters.
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                    }
                    else
                    {
                        // Same query plus a BETWEEN on Item_Category, which is inclusive and
                        // compares text. With bounds A and C, Bread is included but Cakes is not,
                        // because Cakes sorts after C.
                        String str = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Category between @fcat and @tcat and APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        // fcat and tcat need no fallback, because this branch is reached only when
                        // both are non-empty.
                        da.SelectCommand.Parameters.AddWithValue("@fcat", fcat);
                        da.SelectCommand.Parameters.AddWithValue("@tcat", tcat);
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\ZENTETRA\CategorySaleReport.rpt");
                        rd.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = rd;
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                    }
                }
                if (type == "Periodically")
                {
                    // Periodically mode covers the range from date to date1, and the title shows
                    // both ends.
                    Header = "CATEGORY WISE ITEM SALE REPORT FROM " + date + " TO " + date1 + "";
                    if (string.IsNullOrEmpty(fcat) || string.IsNullOrEmpty(tcat))
                    {
                        // BETWEEN on the converted dates includes both end dates. If date1 is
                        // earlier than date, no bill matches and the report has no rows.
                        String str = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Billing.POS_Code=@pos  and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\ZENTETRA\CategorySaleReport.rpt");
                        rd.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = rd;
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                    }
                    else
                    {
                        // Applies both the category range and the date range filters.
                        String str = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Category between @fcat and @tcat and APOS_Billing.POS_Code=@pos  and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fcat", fcat);
                        da.SelectCommand.Parameters.AddWithValue("@tcat", tcat);
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\ZENTETRA\CategorySaleReport.rpt");
                        rd.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = rd;
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                    }
                }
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
                // Close has no effect on a closed connection, so this runs whether or not a Fill
                // left it open.
                con.Close();
            }
        }

        /// <summary>
        /// Besides disposing components, hands the viewer to ShownReport.Release on the disposing
        /// path only, before the base form disposes its controls.
        /// </summary>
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
       

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POS.Report.CategorySaleForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(468, 366);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CategorySaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(468, 366);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CategorySaleForm";
            this.Text = "CATEGORY SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CategorySaleForm_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
