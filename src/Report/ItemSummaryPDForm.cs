/*
 * Shows a per-item sales summary for one counter, session and firm, built from billing and
 * SaleInfo rows. SummaryData stores the filters and must run before the form is shown. The Load
 * handler reads the same 'Item Sales Report' attribute as ItemSummaryForm to decide whether header
 * text is fetched, and builds footer text from the first Admin row's phone. It then selects lines
 * for all items or an item-code range and binds them with four parameters to a separate report
 * file. It skips the PurchaseMaster join, so the item's location plays no part and no stock
 * columns are returned.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// Summary description for ItemSummary.
    /// </summary>
    public class ItemSummaryPDForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;       
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// sno is public, but Load always overwrites it with the footer text.
        /// </summary>
        public string poscode, sdate, todate, fromcode, tocode, rphead, active, session, firm, header, sno;

        public ItemSummaryPDForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);  
            InitializeComponent();
        }

        /// <summary>
        /// Only copies the filters, and the Load handler reads them. A null or empty ficode or
        /// ticode means all items.
        /// </summary>
        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode, string ssn, string fm)
        {
            poscode = pcode;
            sdate = date;
            todate = tdate;
            fromcode = ficode;
            tocode = ticode;
            session = ssn;
            firm = fm;
        }

        private void ItemSummaryPDForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // This attribute is the same key ItemSummaryForm checks, so one switch turns on
                // the header for both reports.
                string attrQuery = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Sales Report'";
                da = new SqlDataAdapter(attrQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                // rphead stays empty unless the attribute reads exactly "True" and a header row
                // exists.
                if (active == "True")
                {
                    string headerQuery = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(headerQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                // The phone comes from the first Admin row, whatever the counter. Without an Admin
                // row a built-in value follows the fixed prefix.
                string infoQuery = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(infoQuery, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100100";
                }
                header = "Item Sale From " + sdate + " To " + todate;

                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode)) //EMPTY
                {
                    // A line is kept only if its counter and firm have a SaleInfo row, and it
                    // repeats once per such row. There is no ORDER BY, so row order is left to the
                    // server and the report file. A NULL status also excludes the line.
                    string query = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code  and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    // The date text is parsed on the server with style 103, which reads day first,
                    // then month, then year.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // The report file is loaded from a fixed path, and a load failure ends in the
                    // message box.
                    cryRpt.Load(@"C:\ZENTETRA\ItemSummaryReportPD.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // The code bounds are compared by prefix and number, so a range from 1 to 20
                    // includes 5.
                    string query = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code and (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) > LEFT(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0')-1) or (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) = LEFT(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0'),LEN(@FromCode)),PATINDEX('%[^0-9]%',SUBSTRING(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0'),LEN(@FromCode))+'x')-1)))) and (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) < LEFT(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0')-1) or (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) = LEFT(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0'),LEN(@ToCode)),PATINDEX('%[^0-9]%',SUBSTRING(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0'),LEN(@ToCode))+'x')-1)))) and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm ";
                    // Worked case with bounds A1 and B9: ABC has prefix ABC and number 0, and
                    // passes on prefix alone because ABC sorts between A and B. AB12C counts as AB
                    // and 12, with the trailing C ignored.
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\ItemSummaryReportPD.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // Both handlers leave the form open with no report bound.
                MessageBox.Show(ex.Message);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill already closes a connection it opened, so con ends closed on every path.
                con.Close();
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components and the viewer hand-off share one block, which runs only on an
            // explicit Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        #endregion
        /// <summary>
        /// The layout matches ItemSummaryForm apart from the title. Load is wired to
        /// ItemSummaryPDForm_Load here, the only place data is bound.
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
            // ItemSummaryPDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ItemSummaryPDForm";
            this.Text = "ITEM SUMMARY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ItemSummaryPDForm_Load);
            this.ResumeLayout(false);

        }
    }
}
