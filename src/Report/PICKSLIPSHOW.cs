/*
 * Shows a pick slip for one order in a Crystal Reports viewer inside a maximized dialog. The
 * caller first passes the point-of-sale code, order number, session, firm, header and page text
 * through PSDATA, which only stores them in fields. The Load handler then runs a parameterized
 * join over the order, stock, sale info, print and customer tables. It binds the rows and the
 * Header and SNO values to a report file loaded from disk and hands that report to the viewer. The
 * report document is kept in a field so Dispose can close it along with the form.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace POS.Report
{
    public class PICKSLIPSHOW : Form
    {
        #region DEFINE OBJECTS
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string; the
        /// adapter in the Load handler uses that connection.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da = default(SqlDataAdapter);
        private DataTable dt = default(DataTable);
        private string orderno;
        private string Header;
        private string sno;
        private string session;
        private string firm;
        private string poscode;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Held for the form's lifetime because the viewer reads from it while shown, and released
        /// in Dispose.
        /// </summary>
        private ReportDocument cr;

        public PICKSLIPSHOW()
        {
            // CreateConnection must run first so SqlCon holds a connection string to copy.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Reads the Text of the combo box and text box once, at call time, so later edits to those
        /// controls do not reach the report. Call this before the form is shown, since the Load
        /// handler reads these fields.
        /// </summary>
        public void PSDATA(ComboBox pos, TextBox txtono, string head, string pgno, string ssn, string fm)
        {
            poscode = pos.Text;
            orderno = txtono.Text;

            Header = head;
            sno = pgno;
            session = ssn;
            firm = fm;
        }
        private void PICKSLIPSHOW_Load(object sender, EventArgs e)
        {
            try
            {
                // Every join matches on Firm, and the order, print and customer tables also match
                // on Session and POS code, so one order number used by two firms or sessions does
                // not mix rows. An item line with no match in any inner-joined table is dropped.
                string Search ="SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderPrint.Pick_Person,APOS_OrderPrint.CreateId,APOS_OrderPrint.CreatedBy, APOS_SaleInfo.Company_Name, APOS_CustOrder.Cust_Name, APOS_CustOrder.Mobile_No, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info, APOS_PurchaseMaster.UOM as PUOM,APOS_PurchaseMaster.Short_Code as PSHORTCODE,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.BoxLocation "
                                              +" FROM APOS_OrderBooking INNER JOIN APOS_PurchaseMaster ON APOS_OrderBooking.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_OrderBooking.Location=APOS_PurchaseMaster.Location and APOS_OrderBooking.Firm=APOS_PurchaseMaster.Firm"
                                              +" INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm"
                                              +" INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm and APOS_OrderBooking.Session=APOS_OrderPrint.Session"
                                              +" INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.POS_Code=@poscode and APOS_OrderBooking.Order_No=@orderno and APOS_OrderBooking.Firm=@firm and APOS_OrderBooking.Session=@session";
                da = new SqlDataAdapter(Search, con);
                // A null value becomes DBNull. Since column = NULL is never true in SQL, the query
                // then returns no rows and the report shows empty.
                da.SelectCommand.Parameters.AddWithValue("@poscode", (object)poscode ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@orderno", (object)orderno ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@firm", (object)firm ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
                dt = new DataTable();
                // Fill opens the connection if it is closed and closes it again afterwards.
                da.Fill(dt);
                cr = new ReportDocument();
                cr.Load("C:\\ZENTETRA\\ReprintPickReport.rpt");
                cr.SetDataSource(dt);
                // These names must match parameters defined in the report file, or
                // SetParameterValue throws and the catch below shows the message.
                cr.SetParameterValue("Header", Header);
                cr.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cr;

            }
            catch (SqlException SQLerr)
            {
                MessageBox.Show(SQLerr.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close does nothing on a connection that is already closed, so this step holds
                // whether or not Fill ran.
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && cr != null)
            {
                // Close comes before Dispose, and the field is then nulled so a second Dispose
                // call skips this block.
                cr.Close();
                cr.Dispose();
                cr = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the form with its close, refresh and logo elements hidden and no tool
        /// panel, and the form opens maximized. This method also wires the Load handler that builds
        /// the report.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(371, 323);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(371, 323);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "PICKSLIPSHOW";
            this.Text = "PICK SLIP PRINT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.PICKSLIPSHOW_Load);
            this.ResumeLayout(false);
        }
    }
}
