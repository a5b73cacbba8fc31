/*
 * Shows pending bills for one POS code, firm, session and date in a Crystal Reports viewer. DPData
 * stores the filters in public fields and must be called before the form is shown, because the
 * Load handler reads them. Load checks whether the 'Cash/Credit Sale Report' header is enabled and
 * fetches the header and footer texts. It then queries the bills and binds the rows and four
 * parameters to a report loaded from a fixed .rpt path.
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
    public class CreditSaleForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// billdate is text in dd/mm/yyyy form, because the query converts it with SQL Server style
        /// 103.
        /// </summary>
        public string billdate, poscode, Header;
        public string rphead, active,session,firm,sno;
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// The connection string is read only after CreateConnection has run. The form keeps its
        /// own SqlConnection built from it.
        /// </summary>
        public CreditSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores date, POS code, session and firm for the Load handler; nothing is queried here.
        /// </summary>
        public void DPData(string date, string pcode, string ssn, string fm,string tp)
        {
            billdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }
        private void CreditSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is built from billdate before any query, so it appears even when no
                // bills match.
                Header = "CREDIT SALE ON  " + billdate + "";
                String str = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // No attribute row, or a flag other than the text "True", leaves rphead empty.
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
                    String str1 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(str1, con);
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
                // Footer line from the office phone number in the first admin row returned, or a
                // fixed fallback number if none is found.
                String str2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(str2, con);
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
                // Lists bills with status 'Pending' for this date, POS, session and firm. The
                // inner join on both POS_Code and Firm adds the company code and name. A bill
                // therefore appears once per matching SaleInfo row, and not at all if none
                // matches.
                String str3 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status='Pending' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(str3, con);
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                // Opening the connection first makes Fill use it as it is and leave it open, so it
                // is closed right after. The earlier Fills opened and closed it themselves.
                con.Open();
                da.Fill(dt);
                con.Close();
                CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                rd.Load(@"C:\ZENTETRA\CreditSaleReport.rpt");
                rd.SetDataSource(dt);
                // Parameters are set before the document is given to the viewer, and their names
                // must exist in the .rpt.
                rd.SetParameterValue("Header", Header);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException ex)
            {
                // Any failure only shows its message; the viewer is left without a report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close has no effect if the connection is already closed.
                con.Close();
            }
        }

        /// <summary>
        /// Releases the viewer through ShownReport.Release on the disposing path only, before the
        /// base form disposes.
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
        /// <summary>
        /// Creates the docked viewer and attaches the Load handler; without that handler the report
        /// is never built.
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
            // CreditSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreditSaleForm";
            this.Text = "CREDIT SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CreditSaleForm_Load);
            this.ResumeLayout(false);

        }


    }
}
