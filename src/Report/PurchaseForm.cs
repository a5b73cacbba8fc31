/*
 * Shows a purchase report for one location, date range, purchase type, session and firm in a
 * Crystal Reports viewer that fills the form. The caller constructs the form, then passes the
 * filters through DATA, and only then shows it, because the Load handler reads those fields;
 * before DATA runs they are still null. Load builds a footer line and a heading, then runs one of
 * two joined purchase queries. It binds the result and three parameters to a report file chosen by
 * the type flag. Any error during Load ends in a message box, and the connection is closed
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data;

namespace POS.Report
{
    public class PurchaseForm : Form
    {
        /// <summary>
        /// The data-access object must build its connection before SqlCon is read on the next line.
        /// The form's own connection is then a new one built from that connection string, replacing
        /// the empty instance from the field initializer.
        /// </summary>
        public PurchaseForm()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the report filters for the Load handler, so it must be called before the form is
        /// shown. Only the trimmed text of the combo box is kept, which means a null combo box
        /// throws here, outside Load's error handling. The dates stay as strings until Load
        /// converts them.
        /// </summary>
        public void DATA(string loc, string fdt, string tdt, ComboBox purtype, string etype, string ssn, string fm)
        {
            this.location = loc;
            this.fromdt = fdt;
            this.todt = tdt;
            this.purchasetype = purtype.Text.Trim();
            this.type = etype;
            this.session = ssn;
            this.firm = fm;
        }

        /// <summary>
        /// The connection is never opened here: each adapter opens and closes it during Fill, and
        /// the finally block closes it in any case.
        /// </summary>
        private void PurchaseForm_Load(object sender, EventArgs e)
        {
            try
            {
               
                    // The Office_PhoneNo value of the first Admin row is appended to the footer
                    // text. With no such row, a fixed run of zeros is used instead.
                    string msg = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                    this.da = new SqlDataAdapter(msg, this.con);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "IXRORIO_INFO");
                    if (this.ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                    {
                        this.sno = "Developed by TELRONO-" + this.ds.Tables["IXRORIO_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                    }
                    else
                    {
                        this.sno = "Developed by TELRONO-0000000000";
                    }
                    // The heading uses the raw date strings as passed, so it shows the caller's
                    // own format and not the parsed dates. For example, fdt "a" and tdt "b" give
                    // "PURCHASE FROM a TO b".
                    this.header = "PURCHASE FROM " + this.fromdt + " TO " + this.todt;
                    // The type flag chooses both the filtered date column and the report file.
                    // Exactly "IDW" filters on Date and uses ReportPurchase.rpt. Any other value,
                    // null included, filters on PEDATE and uses EntryDateReportPurchase.rpt. The
                    // two queries are otherwise identical, so a column change must be made in
                    // both.
                    if (this.type == "IDW")
                    {
                        // Each purchase line is joined to its total row on Location, Reference_No,
                        // Session and Firm, and to the supplier master on Supplier_Code. Lines
                        // lacking either match are dropped. The Expr1, Expr2 and Expr3 aliases
                        // keep the total's Amount, DiscPer and DiscAmt apart from the line columns
                        // of the same names. BETWEEN includes both ends of the range.
                        string msg2 = "  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Pur_Cost,APOS_PurchaseEntry.DiscAmt,APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.CessAmt,APOS_PurchaseEntry.PONO, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1,APOS_PETotal.DiscPer as Expr3,APOS_PETotal.DiscAmt as Expr2,APOS_PETotal.Round_Value,APOS_PETotal.SchemeAmt,APOS_PETotal.CDDispAmt,APOS_PETotal.Other_Charge,APOS_Supplier_Master.LST_No,APOS_PETotal.TaxableAmt,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.CGST3,APOS_PETotal.SGST3,APOS_PETotal.GST3,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.DCNNO,APOS_PETotal.DCNAMOUNT,APOS_PETotal.CESS,APOS_PETotal.SETTMODE FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master ON APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        this.da = new SqlDataAdapter(msg2, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", this.location);
                        // Convert.ToDateTime parses with the current culture. A string it cannot
                        // read throws FormatException, which lands in the general catch below.
                        this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.fromdt));
                        this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.todt));
                        this.da.SelectCommand.Parameters.AddWithValue("@PEType", this.purchasetype);
                        // This inequality leaves out cancelled entries. Under standard SQL null
                        // comparison, rows whose PESTATUS is null are left out as well.
                        this.da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        // The report file is loaded from a fixed local path and must exist there.
                        // The names FIRM, HEADER and SNO must match parameters declared in that
                        // file.
                        ReportDocument repdoc = new ReportDocument();
                        repdoc.Load("C:\\ZENTETRA\\ReportPurchase.rpt");
                        repdoc.SetDataSource(this.dt);
                        repdoc.SetParameterValue("FIRM", this.firm);
                        repdoc.SetParameterValue("HEADER", this.header);
                        repdoc.SetParameterValue("SNO", this.sno);
                        // ReportSource is assigned last, so the viewer receives a report only when
                        // every earlier step succeeded.
                        this.crystalReportViewer1.ReportSource = repdoc;
                    }
                    else
                    {
                        string msg3 = "  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Pur_Cost,APOS_PurchaseEntry.DiscAmt,APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.CessAmt,APOS_PurchaseEntry.PONO, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1,APOS_PETotal.DiscPer as Expr3,APOS_PETotal.DiscAmt as Expr2,APOS_PETotal.Round_Value,APOS_PETotal.SchemeAmt,APOS_PETotal.CDDispAmt,APOS_PETotal.Other_Charge,APOS_Supplier_Master.LST_No,APOS_PETotal.TaxableAmt,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.CGST3,APOS_PETotal.SGST3,APOS_PETotal.GST3,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.DCNNO,APOS_PETotal.DCNAMOUNT,APOS_PETotal.CESS,APOS_PETotal.SETTMODE FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master ON APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.PEDATE between @FromDate and @ToDate and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        this.da = new SqlDataAdapter(msg3, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", this.location);
                        this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.fromdt));
                        this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.todt));
                        this.da.SelectCommand.Parameters.AddWithValue("@PEType", this.purchasetype);
                        this.da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        ReportDocument repdoc = new ReportDocument();
                        repdoc.Load("C:\\ZENTETRA\\EntryDateReportPurchase.rpt");
                        repdoc.SetDataSource(this.dt);
                        repdoc.SetParameterValue("FIRM", this.firm);
                        repdoc.SetParameterValue("HEADER", this.header);
                        repdoc.SetParameterValue("SNO", this.sno);
                        this.crystalReportViewer1.ReportSource = repdoc;
                    }
                   
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString());
            }
            finally
            {
                // Runs after success or failure alike. Calling Close on a connection that is
                // already closed has no effect.
                this.con.Close();
            }
        }

        // Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The viewer is passed to ShownReport.Release only on a managed dispose, and before
            // the base form disposes its controls.
            if (disposing)
            {
                ShownReport.Release(this.crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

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
            // PurchaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PurchaseForm";
            this.Text = "PURCHASE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurchaseForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private SqlDataAdapter da;

        private DataTable dt;

        private DataSet ds;

        /// <summary>
        /// Replaced in the constructor; this initial instance has no connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        /// <summary>
        /// Created by field initialization, so it already exists when the constructor body calls
        /// CreateConnection.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        private string location;

        /// <summary>
        /// Kept as text and parsed only when the query parameters are added.
        /// </summary>
        private string fromdt;

        private string todt;

        private string purchasetype;

        /// <summary>
        /// Compared with "IDW" in Load to choose the query and the report file.
        /// </summary>
        private string type;

        /// <summary>
        /// Footer text passed to the report as SNO.
        /// </summary>
        private string sno;

        private string session;

        private string firm;

        private string header;

        private IContainer components;

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
