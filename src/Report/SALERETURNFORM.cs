/*
 * Shows one sale return bill in a Crystal Reports viewer. The caller must call DATA before the
 * form loads, because the Load handler reads the values it stores. On Load, the handler reads the
 * firm's company name and builds a footer from the Admin phone number in PCS_INFO. It then fills a
 * table with the bill's line items, joined to print, sale, item, purchase and customer data, and
 * binds that table to the chosen .rpt template. Errors end in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace POS.Report
{
    /// <summary>
    /// Summary description for SALERETURNFORM.
    /// </summary>
    public class SALERETURNFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        /// <summary>
        /// Footer text handed to the report as its SNO parameter; set during Load.
        /// </summary>
        private string sno;
        /// <summary>
        /// Company name from the first matching AUTO_Firm row; stays null when no row matches the
        /// firm.
        /// </summary>
        private string cmpname; 
        private string  billno, getposcode,firm,session;
        private string btype;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The bill number is read from the text box once, at call time, so later edits to the box
        /// are not seen. bt is the template file name under C:\ZENTETRA, without the .rpt
        /// extension.
        /// </summary>
        public void DATA(TextBox txtB,string pcode,string fm,string ssn,string bt)
        {
            billno = txtB.Text;
            getposcode = pcode;
            firm = fm;
            session = ssn;
            btype = bt;
        }

        

        public SALERETURNFORM()
        {
            // CreateConnection has to run first so that SqlCon exists; only its connection string
            // is copied, so this form opens and closes a connection of its own.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SALERETURNFORM_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Single quotes in the firm name are doubled, so a name such as A'Z becomes the
                // literal 'A''Z'. If DATA was never called, firm is null, Replace throws, and the
                // general catch shows the message.
                string ssql = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email from AUTO_Firm where Company_Name='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(ssql, con);
                ds = new System.Data.DataSet();
                con.Open();
                da.Fill(ds, "PCS_INFO");
                con.Close();
                DataRow dr;
                // Only the first row is used; further rows with the same company name are ignored.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    dr = ds.Tables["PCS_INFO"].Rows[0];
                    cmpname = dr["Company_Name"].ToString();
                }
                string ss = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(ss, con);
                ds = new System.Data.DataSet();
                // The connection is closed at this point; SqlDataAdapter.Fill opens it for the
                // call and closes it again itself.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Demosoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // Fixed fallback footer, used only when no PCS_INFO row has User_Level Admin.
                    sno = "Developed by Demosoft-5550100000";
                }
                // All joins are INNER, so a credit line lacking its purchase-master, credit-print,
                // sale-info, item-master or customer row drops out, and the table can end up
                // empty. Bill number, POS code and session are sent as parameters, with a null
                // value sent as an empty string.
                string ssqlC = "SELECT APOS_Credit.Bill_No,APOS_Credit.POS_Code,APOS_Credit.Date,APOS_Credit.Item_Code,APOS_Credit.Item_Rate,APOS_Credit.MRP,APOS_CreditPrint.VAT,APOS_Credit.SubTotal, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.Rate, APOS_Credit.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Credit.Discount_Percentage, APOS_Credit.Discount AS Expr1,APOS_Item_Master.Rate,APOS_Credit.VAT_Percentage, APOS_Credit.VAT ,APOS_Credit.Tax_Code,APOS_CreditPrint.SubTotal,APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt,APOS_Credit.VT,APOS_Credit.VT_Value,APOS_Credit.ST,APOS_Credit.ST_Value,APOS_CreditPrint.Round_Value, APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.Discount,APOS_CreditPrint.Sale_Person,APOS_CreditPrint.Tender_Amt,APOS_CreditPrint.Bal_Amt,APOS_CreditPrint.Amount,APOS_CreditPrint.Date As Expr3,APOS_CreditPrint.Billing_Time,APOS_CreditPrint.Sett_Mode,APOS_CreditPrint.Sett_BillAmt,APOS_CreditPrint.OInvoice,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_CreditPrint.Special_DiscAmt,APOS_CreditPrint.PointAmt_Discount FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Credit.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Bill_No=@Bill_No and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Firm='" + firm.Replace("'", "''") + "' and APOS_CreditPrint.Session=@Session";
                da = new SqlDataAdapter(ssqlC, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", billno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                dt = new System.Data.DataTable();
                con.Open();
                da.Fill(dt);
                con.Close();
               
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // btype is the bare template name: for example, a btype of SRBILL loads
                // C:\ZENTETRA\SRBILL.rpt. If the file is missing, the exception is reported by the
                // general catch.
                cryst.Load(@"C:\ZENTETRA\"+btype+".rpt");
                cryst.SetDataSource(dt);
                // cmpname and sno must be set above before these parameters are filled, which is
                // why the two lookups run before the report is built.
                cryst.SetParameterValue("HEADER", cmpname);
                cryst.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryst;
            }
            catch (SqlException ex)
            {
                // Errors show their message. After a failure the viewer stays empty.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including after a failed Fill, so the connection is never
                // left open by this handler.
                con.Close();
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			if(disposing)
			{
				// Called only while disposing, after the container's components are freed, with
				// the viewer that holds the report.
				ShownReport.Release(crystalReportViewer1);
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(413, 344);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SALERETURNFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(413, 344);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "SALERETURNFORM";
            this.Text = "SALE RETURN REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SALERETURNFORM_Load);
            this.ResumeLayout(false);

        }
		#endregion

		private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
	}
}
