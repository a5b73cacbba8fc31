/*
 * Shows a transfer receipt in a Crystal Reports viewer. A caller passes the reference number,
 * location, session and firm through RDATA before the form is shown. The Load handler then reads
 * footer text, an optional report header, the receipt lines and the display headers of the source
 * and destination locations, and hands all of it to a report file loaded from disk. All queries
 * share one connection built in the constructor, and any error during loading is shown in a
 * message box rather than rethrown.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    public class TransferReceiptForm : Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string; every adapter in the Load handler uses it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reused by each lookup in the Load handler; each step assigns a fresh adapter and
        /// DataSet, so results from an earlier query do not carry over.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Set by RDATA and the Load handler and then passed to the report as parameters; they are
        /// public, so a caller can also read or set them.
        /// </summary>
        public string referenceno, location, session, firm, active, rphead, sno,frmloc,sfrmloc,toloc,stoloc;

        /// <summary>
        /// The helper's connection must be created first, since its connection string is copied
        /// here; InitializeComponent then builds the viewer and wires the Load handler.
        /// </summary>
        public TransferReceiptForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because the Load handler filters every query by these
        /// values; only the combo box's current text is kept, not the box itself.
        /// </summary>
        public void RDATA(string refno, ComboBox cmbLoc, string ssn, string fm)
        {
            referenceno = refno;
            location = cmbLoc.Text;
            session = ssn;
            firm = fm;
        }

        private void TransferReceiptForm_Load(object sender, EventArgs e)
        {
            try
            {
                
                // Footer text: the Admin row's office phone is appended to a fixed prefix, and a
                // fixed number is used when no Admin row exists.
                string sno1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sno1, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";

                }

               
                // The report header is used only when this firm's Transfer Receipt attribute is
                // stored as the text True; a missing row counts as False, and in both off cases
                // the header is empty.
                string as2 = "select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Transfer Receipt'";
                da = new SqlDataAdapter(as2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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

                // This is an exact, case-sensitive string match, so a stored value such as true or
                // 1 leaves the header empty.
                if (active == "True")
                {
                    string as1 = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(as1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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


                // Receipt lines are joined to the purchase master on item code, location and firm,
                // so a line whose item has no master row at that location is left out of the
                // report.
                string strQuery2 = " SELECT  APOS_Transfer_Receipt.Location, APOS_Transfer_Receipt.Turn_UOM, APOS_Transfer_Receipt.Reference_No, APOS_Transfer_Receipt.Date, APOS_Transfer_Receipt.Item_Code, APOS_Transfer_Receipt.Item_Description, APOS_Transfer_Receipt.UOM, APOS_Transfer_Receipt.Rate, APOS_Transfer_Receipt.Quantity, APOS_Transfer_Receipt.Tax_Structure,APOS_Transfer_Receipt.Amount,APOS_Transfer_Receipt.Cal_Vat,APOS_Transfer_Receipt.Cal_Amt,APOS_Transfer_Receipt.Item_Remark,APOS_Transfer_Receipt.Pur_Cost,APOS_Transfer_Receipt.Tax_Amt,APOS_Transfer_Receipt.NonTax_Amt,APOS_Transfer_Receipt.DiscPer,APOS_Transfer_Receipt.DiscAmt,APOS_Transfer_Receipt.Firm,APOS_Transfer_Receipt.Session,APOS_Transfer_Receipt.VT,APOS_Transfer_Receipt.VT_Value,APOS_Transfer_Receipt.ST,APOS_Transfer_Receipt.ST_Value,APOS_Transfer_Receipt.CessPer,APOS_Transfer_Receipt.CessAmt,APOS_Transfer_Receipt.MRP,APOS_Transfer_Receipt.RoundValue,APOS_Transfer_Receipt.TRPartNo,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BoxLocation,APOS_PurchaseMaster.BoxColumn,APOS_PurchaseMaster.BoxBox FROM  APOS_Transfer_Receipt INNER JOIN APOS_PurchaseMaster on APOS_Transfer_Receipt.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Transfer_Receipt.Location=APOS_PurchaseMaster.Location and APOS_Transfer_Receipt.Firm=APOS_PurchaseMaster.Firm where APOS_Transfer_Receipt.Reference_No=@Reference_No and APOS_Transfer_Receipt.Location=@Location and APOS_Transfer_Receipt.Session=@Session and APOS_Transfer_Receipt.Firm=@Firm";
                da = new SqlDataAdapter(strQuery2, con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", referenceno);
                da.SelectCommand.Parameters.AddWithValue("@Location", location);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                DataSet ds1 = new DataSet();
                // The same query fills both a table for the main report and a separate DataSet
                // whose first table feeds the first subreport, so each report section gets its own
                // copy of the rows.
                da.Fill(dt);
                da.Fill(ds1);

                // Source and destination locations come from the first line only, with Turn_UOM
                // holding the destination. With no matching lines, reading row 0 throws and the
                // catch below shows the message.
                frmloc = dt.Rows[0]["Location"].ToString();
                toloc = dt.Rows[0]["Turn_UOM"].ToString();


                // Each location's display header is looked up in the firm's default locations and
                // falls back to an empty string when the location is not listed.
                string fromlocquery = "select LocHeader from APOS_DefaultLocation where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(fromlocquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", frmloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sfrmloc = ds.Tables[0].Rows[0]["LocHeader"].ToString();
                }
                else
                {
                    sfrmloc = "";
                }

                string tolocquery = "select LocHeader from APOS_DefaultLocation where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(tolocquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", toloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    stoloc = ds.Tables[0].Rows[0]["LocHeader"].ToString();
                }
                else
                {
                    stoloc = "";
                }

                CrystalDecisions.CrystalReports.Engine.ReportDocument crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The report layout is read from a fixed path on disk; if the file is absent, Load
                // throws and the error is shown in a message box.
                crystalReport.Load("C:\\ZENTETRA\\TransferReceiptReport.rpt");
                
                // The subreport source is set before the main one, and the parameter names must
                // match those defined in the report file.
                crystalReport.Subreports[0].SetDataSource(ds1.Tables[0]);
                crystalReport.SetDataSource(dt);
                crystalReport.SetParameterValue("FIRM", firm);
                crystalReport.SetParameterValue("RPHEAD", rphead);
                crystalReport.SetParameterValue("SNO", sno);
                crystalReport.SetParameterValue("FRMLOCA", sfrmloc);
                crystalReport.SetParameterValue("TOLOCA", stoloc);
                crystalReportViewer1.ReportSource = crystalReport;

            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);

            }
            finally
            {
                // Fill opens and closes the connection on its own when it starts closed; closing
                // here leaves it closed on every exit path.
                con.Close();

            }
        }

        /// <summary>
        /// Besides disposing the designer components, the viewer is handed to ShownReport.Release
        /// when disposing from code, before the base form cleans up.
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
        /// Designer layout: the viewer fills the maximized dialog with its close button, refresh
        /// button and tool panel hidden. The Load handler is wired here, so the data load runs when
        /// the form is first shown.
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
            // TransferReceiptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TransferReceiptForm";
            this.Text = "TRANSFER RECEIPT REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TransferReceiptForm_Load);
            this.ResumeLayout(false);

        }
    }
}
