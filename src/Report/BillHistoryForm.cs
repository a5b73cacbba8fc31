/*
 * Shows a bill-by-bill sales history for one counter, session and firm in a Crystal Reports
 * viewer. The caller fills the filter fields through IUData and may set sno, then shows the form.
 * The Load handler reads those fields, so IUData has to come first. On load the handler checks the
 * counter's 'Bill History Report' attribute to decide whether header text is fetched. It then
 * selects billing lines joined to customer and item data, for a bill-number range or for the whole
 * date window, and binds them with four parameters to a report file.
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
    /// Summary description for BillHistoryForm.
    /// </summary>
    public class BillHistoryForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Reused for every query in Load, so after loading they hold only the last result.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;

        SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Sent to the report as SNO. This class never assigns it beyond this initializer, so the
        /// report gets an empty string unless the caller sets it before the form loads.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// fromdate and todate stay as text until Load converts them with Convert.ToDateTime under
        /// the current culture.
        /// </summary>
        public string header, poscode, frmbill, tobill, fromdate, todate, type, session, firm, CMPHeader, active, rphead;
     
        public BillHistoryForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);  
            InitializeComponent();
        }

        /// <summary>
        /// Stores the filters and does nothing else. If fbill or tbill is null or empty, every bill
        /// in the date window is selected.
        /// </summary>
        public void IUData(string pos, string fbill, string tbill, string dt, string dt1, string typ,string ssn, string fm)
        {
            poscode = pos;
            frmbill = fbill;
            tobill = tbill;
            fromdate = dt;
            todate = dt1;
            type = typ;
            session = ssn;
            firm = fm;
        }

        private void ItemUtilizationForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                string attrQuery = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Bill History Report'";
                da = new SqlDataAdapter(attrQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                ds = new DataSet();
                // Fill adds a result table even when no row matches, so Tables[0] exists and the
                // row count picks the fallback.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row counts. A bit column reads back as a bool whose text is
                    // "True" or "False", and the check below is case-sensitive.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // rphead always ends up set, and it is empty unless the attribute reads exactly
                // "True" and a header row exists.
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
                header = "BILL HISTORY FROM " + fromdate + " TO " + todate;

                // One missing bound drops the bill filter entirely; a single bound is never
                // applied on its own.
                if (string.IsNullOrEmpty(frmbill) || string.IsNullOrEmpty(tobill))  //EMPTY ALL
                {
                    // Lines with a NULL status drop out along with the three named statuses,
                    // because <> is never true against NULL. A line repeats once per matching
                    // customer row and PurchaseMaster row for its item and firm. The ORDER BY
                    // splits Bill_No at its first digit, so INV12 gives prefix INV and number 12,
                    // and INV9 sorts before INV10.
                    string allQuery = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Session, APOS_Billing.Firm, APOS_Billing.Date, APOS_Billing.Bill_Status, APOS_Billing.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_State, APOS_Customer.Cust_PhoneNo, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_Address, APOS_Billing.SubTotal, APOS_Billing.Discount_Percentage, APOS_Billing.Rate, APOS_Billing.VAT_Percentage, APOS_Billing.Discount, APOS_Billing.Item_Rate,APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.Tax_Code, APOS_Billing.MRP, APOS_Billing.ST, APOS_Billing.ST_Value, APOS_Billing.VT_Value, APOS_Billing.VT,APOS_PurchaseMaster.HSN FROM APOS_Billing  INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm Order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                    da = new SqlDataAdapter(allQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // A date string the current culture cannot parse throws FormatException, which
                    // the general catch shows. BETWEEN includes both ends.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // The report file comes from a fixed absolute path, and a load failure ends in
                    // the message box.
                    cryRpt.Load(@"C:\ZENTETRA\BillHistoryReport.rpt");
                    // The data source is set before the parameters, and the four parameter names
                    // have to match those defined in the report file.
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else  //FILL ALL
                {
                    // Same as the open query plus Bill_No BETWEEN on the raw text. The bounds
                    // therefore compare character by character, not by prefix and number: a range
                    // from B1 to B2 also takes in B10, while the output is still sorted
                    // numerically.
                    string rangeQuery = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Session, APOS_Billing.Firm, APOS_Billing.Date, APOS_Billing.Bill_Status, APOS_Billing.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_State, APOS_Customer.Cust_PhoneNo, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_Address, APOS_Billing.SubTotal, APOS_Billing.Discount_Percentage, APOS_Billing.Rate, APOS_Billing.VAT_Percentage, APOS_Billing.Discount, APOS_Billing.Item_Rate,APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.Tax_Code, APOS_Billing.MRP, APOS_Billing.ST, APOS_Billing.ST_Value, APOS_Billing.VT_Value, APOS_Billing.VT,APOS_PurchaseMaster.HSN FROM APOS_Billing  INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.Bill_No between @FromBill and @ToBill and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm Order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                    da = new SqlDataAdapter(rangeQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromBill", frmbill);
                    da.SelectCommand.Parameters.AddWithValue("@ToBill", tobill);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\BillHistoryReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // Either handler only shows the message. The form stays open with no report
                // source, because binding is the last step.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, and this call leaves con
                // closed on every path.
                con.Close();
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both blocks run only on an explicit Dispose, never from a finalizer.
            if (disposing)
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
        #endregion
        /// <summary>
        /// The viewer fills the maximized form, and its refresh button is hidden because data is
        /// bound once. The last wiring attaches Load to ItemUtilizationForm_Load, the only place
        /// the report is built.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillHistoryForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(420, 358);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // BillHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(420, 358);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "BillHistoryForm";
            this.Text = "BILL HISTORY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ItemUtilizationForm_Load);
            this.ResumeLayout(false);

        }
    }
}
