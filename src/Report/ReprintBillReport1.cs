/*
 * Reprints one saved bill in a Crystal Reports viewer. The caller constructs the form, calls
 * BILLNO to store the chosen bill, and only then shows it, because the Load handler builds its
 * query from those stored fields. Load reads a credit line for the footer, fetches every line of
 * the bill joined with its print, till, item, stock and customer rows, and binds that table and
 * the FIRM and SNO parameters to a report file read from a fixed local path. Any failure ends in a
 * message box, and the connection is closed either way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
namespace POS.Report
{
    public partial class ReprintBillReport1 : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string, and shared by both queries in Load.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Billno, billdate, pos, firm and session become the query parameters in Load, so BILLNO
        /// must set them before the form loads.
        /// </summary>
        public string Billno;
        public string billdate;
        public string ccode;
        public string cname;
        public string pos;
        public string billtype;
        public string OPHNO;
        public string defloc;
        public string assignloc;
        public string session;
        public string firm;
        public string typeb;
        public string sno;
        public ReprintBillReport1()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The first combo box's text becomes pos, the till code, and the second's becomes Billno;
        /// the date stays text until SQL Server parses it.
        /// </summary>
        public void BILLNO(ComboBox comboText1, ComboBox comboText, string date, string comcode, string comname, string addr, string addr1, string phno, string tn, string btype, string ssn, string fm, string tb)
        {
            Billno = comboText.Text;
            billdate = date;
            ccode = comcode;
            cname = comname;
            pos = comboText1.Text;
            billtype = btype;
            OPHNO = phno;
            session = ssn;
            firm = fm;
            typeb = tb;
        }

        private void ReprintBillReport1_Load(object sender, EventArgs e)
        {
            try
            {
                // Fill opens the closed connection itself and closes it again. With an admin row,
                // its office phone number is appended to the credit text; otherwise a fixed credit
                // text is used.
                string a = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(a, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Samplesoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Samplesoft-5550100000";
                }

                // All five filters apply to APOS_BillPrint, and the joins tie each bill line to
                // the print row of the same bill, till, session and firm, giving one row per item.
                // Style 103 makes SQL Server read @BillDate as day/month/year text. The inner
                // joins leave out any line whose stock, item, sale-info or customer row is
                // missing.
                string b = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@BillNo and APOS_BillPrint.Date=Convert(DateTime,@BillDate,103) and APOS_BillPrint.POS_Code=@PosCode and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                da = new SqlDataAdapter(b, con);
                // Null fields are sent as empty strings so the parameter is always supplied.
                da.SelectCommand.Parameters.AddWithValue("@BillNo", Billno ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@BillDate", billdate ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@PosCode", pos ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? string.Empty);
                dt = new DataTable();
                // Because the connection is opened explicitly, Fill leaves it open, so the Close
                // that follows is needed; if Fill throws, the finally block closes it.
                con.Open();
                da.Fill(dt);
                con.Close();
                // The report file must define FIRM and SNO parameters, and its fields are matched
                // to dt's column names, so the Expr aliases must stay as they are.
                ReportDocument crpt = new ReportDocument();
                crpt.Load(@"C:\ZENTETRA\BillReprint1.rpt");
                crpt.SetDataSource(dt);
                crpt.SetParameterValue("FIRM", firm);
                crpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = crpt;
            }
            catch (SqlException sqlex)
            {
                // Database and other errors both end as a message box; the viewer then shows
                // nothing.
                MessageBox.Show(sqlex.Message);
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

       
    }
}
