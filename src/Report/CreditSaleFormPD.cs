/*
 * Shows pending bills for one POS code, firm and session over an inclusive date range in a Crystal
 * Reports viewer. DPData stores the filters in public fields and must be called before the form is
 * shown, since the Load handler reads them. Load checks whether the 'Cash/Credit Sale Report'
 * header is enabled and fetches the header and footer texts. It then queries the bills between the
 * two dates. The rows and four parameters are bound to a report loaded from a fixed .rpt path.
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
    public class CreditSaleFormPD : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// fromdate and todate are text in dd/mm/yyyy form, because the query converts both with
        /// style 103.
        /// </summary>
        public string fromdate, poscode, todate, Header,active,rphead, session,firm,sno;
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// CreateConnection must run before SqlCon is read; only its connection string is reused
        /// for this form's own connection.
        /// </summary>
        public CreditSaleFormPD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The argument order is from-date, POS code, to-date, session, firm. Swapping the dates
        /// gives an empty range instead of an error.
        /// </summary>
        public void DPData(string date, string pcode, string tdate, string ssn, string fm,string tp)
        {
            fromdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void CreditSaleFormPD_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is built from the stored dates before any query, so it shows even when
                // no rows match.
                Header = "CREDIT SALE REPORT FROM " + fromdate + " TO " + todate;

                String str = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";

                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // With no attribute row the header feature counts as off, and only the text "True"
                // turns it on.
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

                // Same bill query as the single-day form, but the date filter is an inclusive
                // BETWEEN of fromdate and todate. If todate is earlier than fromdate, no rows are
                // returned.
                String str3 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and  APOS_BillPrint.Bill_Status='Pending' and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session ";
                da = new SqlDataAdapter(str3, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                dt = new DataTable();
                // Opened explicitly so Fill leaves the connection open; it is closed immediately
                // after.
                con.Open();
                da.Fill(dt);
                con.Close();
                CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Uses a separate .rpt file from the single-day form; it must define the same four
                // parameters set below.
                rd.Load(@"C:\ZENTETRA\CreditSaleReportPD.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("Header", Header);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch(SqlException ex)
            {
                // Any failure only shows its message and leaves the viewer without a report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close has no effect on a connection that is already closed.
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CreditSaleFormPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreditSaleFormPD";
            this.Text = "CREDIT SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CreditSaleFormPD_Load);
            this.ResumeLayout(false);

        }


    }
}
