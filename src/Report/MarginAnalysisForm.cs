/*
 * Builds a margin analysis report for one POS code, session and firm and shows it in a Crystal
 * Reports viewer that fills the form. The caller passes the selection through MarginData before
 * the form loads, because the Load handler reads those fields. On load, the form reads an on/off
 * flag for the optional header, the header text and a phone number for the footer line. It then
 * runs a billing query for a single date or a date range and binds the rows and three parameters
 * to a report file. Database or report errors are shown in a message box instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class MarginAnalysisForm : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection that uses the connection string from dlac,
        /// so every query in the Load handler shares this one connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private DataRow dr;
        /// <summary>
        /// These public fields are filled by MarginData and by the Load handler, and together they
        /// carry all the report state.
        /// </summary>
        public string poscode, fdate, todate, type, Company, Header, session, firm, active, rphead, sno;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Only stores the values. A null poscode, date, session or firm later becomes an empty SQL
        /// parameter, so the query returns no rows. The report type must be exactly "Daily" or
        /// "Periodically", or no report is bound.
        /// </summary>
        public void MarginData(string pcode, string date, string tdate, string tp, string ssn, string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            type = tp;
            session = ssn;
            firm = fm;
        }
        public MarginAnalysisForm()
        {
            dlac.CreateConnection();
            // Only the connection string is copied, so this form opens and closes its own
            // connection apart from dlac.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void MarginAnalysisForm_Load(object sender, EventArgs e)
        {
            try
            {
                // These first lookups do not open con. SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                string sql2 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Margin Analysis Report'";
                da = new SqlDataAdapter(sql2, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();//It is for if particular header will show or not in the report//
                }
                else
                {
                    active = "False";
                }
                // The header text is loaded only when the flag reads exactly "True". A missing
                // flag row, any other value, or a missing header row all give an empty rphead.
                if (active == "True")
                {
                    string sql3 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(sql3, con);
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

                string sql = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first Admin row is used. If there is none, the fixed text below is
                    // used instead.
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // The two branches differ only in the date filter and Header. Any other type value
                // leaves the viewer empty, and no error is raised.
                if (type == "Daily")
                {
                    Header = "Margin Analysis Report on " + fdate;
                    // Joins billing lines to item master on both item code and POS code, and adds
                    // the sale info for that POS. Cancelled and refunded bills are left out. Style
                    // 103 in Convert parses the date text as dd/mm/yyyy, so "05/03/2024" means 5
                    // March.
                    string sql4 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate, APOS_SaleInfo.POS_Code,APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(sql4, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    // The connection is opened explicitly here. Because of that, Fill leaves it
                    // open, and the next line and the finally block close it.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cr.Load(@"C:\ZENTETRA\MarginAnalysisReport.rpt");
                    // The report file must contain fields that match the query's column names.
                    // FIRM, RPHEAD and SNO must exist as parameters in it, or SetParameterValue
                    // throws and the error is shown in a message box.
                    cr.SetDataSource(dt);
                    // Unlike the query parameter, firm is passed here as is, without the
                    // null-to-empty substitution.
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;

                }
                if (type == "Periodically")
                {
                    Header = "Margin Analysis Report from " + fdate + " to " + todate;
                    // BETWEEN includes both ends. For example, 01/03/2024 to 31/03/2024 covers the
                    // whole month, as long as the stored dates have no time part.
                    string sql5 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate, APOS_SaleInfo.POS_Code,APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(sql5, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cr.Load(@"C:\ZENTETRA\MarginAnalysisReport.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                }
            }
            catch (SqlException existEx)
            {
                // Errors from the query and from the report engine end up in the same message box.
                // Nothing is bound in that case, and the form stays open.
                MessageBox.Show(existEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection even if an error is thrown after con.Open, so it is not
                // left open.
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
                // Runs only on an explicit dispose, after the designer components have been
                // released.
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
            // MarginAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MarginAnalysisForm";
            this.Text = "MARGIN ANALYSIS REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MarginAnalysisForm_Load);
            this.ResumeLayout(false);

        }

    }
}
