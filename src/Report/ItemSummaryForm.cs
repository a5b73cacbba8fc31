/*
 * Shows an item sales report for one counter, session and firm in a Crystal Reports viewer. The
 * caller sets the filters through SummaryData before showing the form, and the Load handler turns
 * them into a report. It checks the counter's 'Item Sales Report' attribute to decide whether
 * header text is fetched, and builds footer text from the first Admin row's office phone. It then
 * selects billing lines joined to SaleInfo and PurchaseMaster, for all items or an item-code
 * range. The rows and four parameters are bound to a report file, and any error goes to a message
 * box.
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
    public class ItemSummaryForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;      
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; every adapter in Load shares it.
        /// </summary>
        SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// sdate and todate go to the server as text. sno is public, but Load always overwrites it,
        /// so a value set by the caller is lost.
        /// </summary>
        public string poscode, sdate, todate, fromcode, tocode, active, rphead, session, firm, header, sno;

        public ItemSummaryForm()
        {
            // CreateConnection has to run before SqlCon is read for its connection string.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);  
            InitializeComponent();
        }

        /// <summary>
        /// Only copies the filters; Load reads them, so call this before Show. A null or empty
        /// ficode or ticode selects all items.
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

        private void ItemSummaryForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                string attrQuery = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Sales Report'";
                da = new SqlDataAdapter(attrQuery, con);
                // A null code becomes an empty string so the parameter still carries a value.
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
                // rphead ends up empty unless the attribute reads exactly "True" and a header row
                // exists, so the RPHEAD parameter is always set.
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
                // This lookup is not tied to the counter. The first Admin row's phone is appended
                // to a fixed prefix, and a built-in value is used when there is no Admin row.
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
                // The dates appear in the title exactly as passed in.
                header = "Item Sale From " + sdate + " To " + todate;

                // Both bounds are needed for a range, so a single missing bound means all items.
                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode)) //EMPTY
                {
                    // Style 103 reads both dates as dd/mm/yyyy, so text in any other order fails
                    // or picks the wrong day. The ORDER BY splits each code at its first digit and
                    // sorts the prefix as text and the rest as an integer, so AB2 comes before
                    // AB10. A code with no digit, or with letters after its digits, sorts by its
                    // prefix and the digits that follow it. Lines with a NULL
                    // status drop out along with Cancelled and Refund, because <> never matches
                    // NULL. The inner joins keep only lines that have a SaleInfo row for the same
                    // counter and firm and a PurchaseMaster row for the same item, location and
                    // firm.
                    string query = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.QOH,APOS_Purchasemaster.Free_Qty,APOS_PurchaseMaster.FQOH FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm  where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1))";
                    // Worked split: ABC gives prefix ABC and number 0, because the appended 0
                    // points PATINDEX past the end and an empty string converts to INT 0. AB12C
                    // gives AB and 12, since the appended x stops the digits before C. Null
                    // counter, dates and session become empty strings here; firm is added as it
                    // stands.
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // Both branches load the same report file from a fixed path, and a load
                    // failure lands in the catch below.
                    cryRpt.Load(@"C:\ZENTETRA\ItemSummaryReport.rpt");
                    // The parameter names have to match those defined in the report file.
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // This is the open query with an added item range, compared by prefix and number
                    // the same way as the item lookups sort codes.
                    string query = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.QOH,APOS_Purchasemaster.Free_Qty,APOS_PurchaseMaster.FQOH FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) > LEFT(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0')-1) or (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) = LEFT(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0'),LEN(@FromCode)),PATINDEX('%[^0-9]%',SUBSTRING(@FromCode,PATINDEX('%[0-9]%',@FromCode+'0'),LEN(@FromCode))+'x')-1)))) and (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) < LEFT(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0')-1) or (LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1) = LEFT(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0'),LEN(@ToCode)),PATINDEX('%[^0-9]%',SUBSTRING(@ToCode,PATINDEX('%[0-9]%',@ToCode+'0'),LEN(@ToCode))+'x')-1)))) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code+'0'),LEN(APOS_Billing.Item_Code))+'x')-1))";
                    // Worked range with FromCode A5 and ToCode B3: A7 passes (same prefix, 7 ≥ 5,
                    // and A is below B), and B2 passes (B is above A, 2 ≤ 3). AZ99 passes on
                    // prefix alone because AZ sorts between A and B. A4 and B4 fail. A digit run
                    // too long for INT makes CONVERT fail, and the error reaches the message box.
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    // The check above guarantees both bounds hold text; they are passed untrimmed.
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\ItemSummaryReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // The binding is the last step, so after any error the viewer has no report
                // source.
                MessageBox.Show(ex.Message);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill already closes a connection it opened, so this just leaves con closed on
                // every path.
                con.Close();
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs only on an explicit Dispose, never from a finalizer.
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
        /// The viewer fills the maximized form with refresh and close hidden. Load is wired to
        /// ItemSummaryForm_Load here, and without that no report is built.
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
            // ItemSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ItemSummaryForm";
            this.Text = "ITEM SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ItemSummaryForm_Load);
            this.ResumeLayout(false);

        }
    }
}
