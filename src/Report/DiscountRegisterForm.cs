/*
 * Builds and shows a daily discount register as a Crystal report in a maximized dialog. A caller
 * sets the date, POS code, session and firm through DPData before the form loads. The Load handler
 * then runs four queries on one SqlConnection: an attribute flag decides whether a report header
 * is fetched, an admin phone number forms the footer text, and a join supplies the bill rows.
 * Those rows become the report's data source, and the header, firm and footer strings become its
 * parameters. Any failure is shown in a message box and leaves the viewer empty.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class DiscountRegisterForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Replaced in the constructor by a connection carrying the DataLAccess connection string,
        /// so this empty instance is never used for queries.
        /// </summary>
        SqlConnection con = new SqlConnection();
        public string billdate;
        public string poscode;
        public string Header;
        public string rphead;
        public string active;
        public string session;
        public string firm;
        public string sno;

        private void DiscountRegisterForm_Load(object sender, EventArgs e)
        {
            try
            {
                // billdate is plain text, so the header shows it exactly as it was passed to
                // DPData.
                Header = "Discount Register on " + billdate;
                string q1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Discount Register' and Firm=@firm";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // ToString on a bit column gives "True" or "False", so this case-sensitive compare
                // matches only a set flag. A missing attribute row counts as off.
                if (active == "True")
                {
                    string q3 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(q3, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // Only the first header row is used; no row leaves the header blank.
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

                string q4 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(q4, con);
                ds = new DataSet();
                da.Fill(ds);
                // Takes the first admin row's phone number; with no admin row a fixed fallback
                // string is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Vendor-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }

                // Style 103 parses @billdate as day/month/year, so DPData's date string must use
                // that order. The inner joins drop bills that have no customer-bill row or no
                // sale-info row. A bill repeats once for each matching row in either table.
                string q2 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.Date, APOS_CustBill.Cust_Code, APOS_CustBill.Cust_Name,APOS_CustBill.Comments, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code " +
                "FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_CustBill ON APOS_BillPrint.Bill_No=APOS_CustBill.Bill_No " +
                "where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);

                dt = new DataTable();
                // Fill opens and closes a closed connection by itself. Here the open is explicit,
                // and the finally block still closes the connection if Fill throws.
                con.Open();
                da.Fill(dt);
                con.Close();

                ReportDocument rd = new ReportDocument();
                // The report is loaded from a fixed absolute path. If the file is missing, the
                // exception is shown by the general handler.
                rd.Load(@"C:\ZENTETRA\DiscountRegisterReport.rpt");
                rd.SetDataSource(dt);
                // These names must match parameters defined in the .rpt file, or SetParameterValue
                // throws.
                rd.SetParameterValue("Header", Header);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException sqe)
            {
                // SqlException is caught before the general handler. In both cases only the
                // message is shown and no report source is set.
                MessageBox.Show(sqe.Message);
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

        DataLAccess dlac = new DataLAccess();
        public DiscountRegisterForm()
        {
            // CreateConnection must run before SqlCon is read. Only its connection string is
            // copied, so this form opens and closes its own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields.
        /// </summary>
        public void DPData(string date, string pcode, string tdate, string ssn, string fm)
        {
            billdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }
    }

    partial class DiscountRegisterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The viewer goes to ShownReport.Release only on explicit disposal, and this
                // happens before base.Dispose disposes the child controls.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            ////////////////////
            // crystalReportViewer1
            ////////////////////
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
            ////////////////////
            // DiscountRegisterForm
            ////////////////////
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DiscountRegisterForm";
            this.Text = "DISCOUNT REGISTER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DiscountRegisterForm_Load);
            this.ResumeLayout(false);
        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
