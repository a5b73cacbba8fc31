/*
 * Builds a tax computation report for one date range, location, firm and session, and shows it in
 * the form's report viewer. TAXDATA stores the filters and must run before the form loads, because
 * the Load handler reads them. On load, the handler first reads a phone number to build footer
 * text. It then fills one data set with sales bill lines and another with purchase entry lines,
 * both filtered the same way. Finally it binds each set to one of the report's two subreports and
 * passes the firm, a header line and the footer text as report parameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
	public class TAXCOMPUTATIONFORM : System.Windows.Forms.Form
	{
        /// <summary>
        /// Each query creates a new adapter here, so this field only ever holds the adapter of the
        /// most recent fill.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// ds holds the phone lookup, ds1 the sales lines and ds2 the purchase lines; only the
        /// first table of ds1 and ds2 reaches the report.
        /// </summary>
        private DataSet ds, ds1, ds2;
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        string session, firm;
        /// <summary>
        /// Set only by TAXDATA. frmdt and todt stay as text and are parsed by SQL Server inside the
        /// queries, not by .NET.
        /// </summary>
        string location, frmdt, todt;
        string sno;
        string header;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The connection is built from dlac's connection string but is not opened here; the fills
        /// in the Load handler open it when needed.
        /// </summary>
        public TAXCOMPUTATIONFORM()
		{
            dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            InitializeComponent();
		}
        /// <summary>
        /// The Load handler reads these fields, so this must be called before the form is shown.
        /// Location, session and the dates are later sent as an empty string when null; firm is
        /// sent exactly as given.
        /// </summary>
        public void TAXDATA(string loc, string fdt, string tdt, string ssn, string fm)
        {
            session = ssn;
            firm = fm;
            location = loc;
            frmdt = fdt;
            todt = tdt;
           
        }
        private void TAXCOMPUTATIONFORM_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Only the first matching row is used. When no row matches, a fixed footer text is
                // used instead.
                string Stko = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(Stko, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-9000000000";
                }
                ReportDocument objRpt = new ReportDocument();
                // The header is built from the raw date strings exactly as the caller passed them.
                header = "TAX COMPUTION FROM " + frmdt + " TO " + todt;
               
                // Inner joins keep only sale lines that have a matching purchase master item
                // (code, description, location, firm), a bill print (number, POS code, session,
                // firm), sale info, an item master row and a customer. Lines missing any of these
                // are dropped. Style 103 makes SQL Server read the date text in day/month/year
                // order. Bills whose status is Cancelled, Refund or Finished are excluded.
                string qry3 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where  APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Location=@Location and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished'";
                da = new SqlDataAdapter(qry3, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                ds1 = new DataSet();
                // This fill opens and closes the connection explicitly; the other two fills leave
                // it closed, so the adapter opens and closes it on its own.
                con.Open();
                da.Fill(ds1);
                con.Close();

                // Purchase lines are paired with their totals row by location and reference
                // number. Unlike the sales query, this one has no bill status filter.
                string qry2 = "  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,  APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PETotal.DiscAmt AS Expr2, APOS_PETotal.DiscPer AS Expr3, APOS_PETotal.Round_Value, APOS_PETotal.SchemeAmt, APOS_PETotal.CDDispAmt, APOS_PETotal.Other_Charge, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat, APOS_PETotal.VT1, APOS_PETotal.VT4, APOS_PETotal.ST1, APOS_PETotal.VT12, APOS_PETotal.ST2, APOS_PETotal.VT5, APOS_PETotal.VT14,  APOS_PETotal.TaxableAmt, APOS_PETotal.ST14, APOS_PETotal.IGST28, APOS_PETotal.IGST18, APOS_PETotal.IGST12, APOS_PETotal.IGST5, APOS_PETotal.GST28, APOS_PETotal.GST18, APOS_PETotal.GST12, APOS_PETotal.GST5, APOS_PETotal.Transporter, APOS_PETotal.VehicleNo, APOS_PETotal.LRNO, APOS_PETotal.POSupply, APOS_PETotal.OrderNo, APOS_PETotal.OrderDate, APOS_PETotal.Remark, APOS_PETotal.TaxPayable FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                da = new SqlDataAdapter(qry2, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds2 = new DataSet();
                da.Fill(ds2);
                
                objRpt.Load("C:\\ZENTETRA\\TAXCOMPUTATIONREPORT.rpt");
                // Subreport 1 receives the sales lines and subreport 0 the purchases; swapping the
                // indexes would bind each table to the other subreport's layout.
                objRpt.Subreports[1].SetDataSource(ds1.Tables[0]);
                objRpt.Subreports[0].SetDataSource(ds2.Tables[0]);
                // These parameter names must match the ones defined in the loaded report, or
                // setting them fails and the catch below shows the message.
                objRpt.SetParameterValue("FIRM", firm);
                objRpt.SetParameterValue("HEADER",header);
                objRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource= objRpt;
            }
            catch (System.Data.SqlClient.SqlException exp1)
            {
                // Both handlers only show the message. If a step before the ReportSource
                // assignment fails, the viewer is left without a report.
                MessageBox.Show(exp1.Message.ToString());
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());

            }
            finally
            {
                // Closes the connection even when a fill threw after con.Open, so it is not left
                // open.
                con.Close();
            }
		}
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Designer components are disposed first. The viewer is then passed to
			// ShownReport.Release, and only when disposing is true.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			if(disposing)
			{
				ShownReport.Release(crystalReportViewer1);
			}
			base.Dispose( disposing );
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TAXCOMPUTATIONFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TAXCOMPUTATIONFORM";
            this.Text = "TAX COMPUTATION";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TAXCOMPUTATIONFORM_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
