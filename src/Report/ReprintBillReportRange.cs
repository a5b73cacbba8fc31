/*
 * Reprints every bill whose number falls in a chosen range on one date in a Crystal Reports
 * viewer. The caller calls BILLRANGE to store the range, date, firm and session before showing the
 * form. Load then builds the connection, reads a print text from PCS_INFO, runs one parameterized
 * query and binds its rows and the SNO parameter to a report file under a fixed local folder.
 * Escape asks for confirmation before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class ReprintBillReportRange : Form
    {
        /// <summary>
        /// Created in Load rather than in the constructor, so it is still null if Load fails first;
        /// the finally block checks for that.
        /// </summary>
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private DataSet dsRPTPATH;
        /// <summary>
        /// Folder prefix set in Load; the report file name is appended to it when loading.
        /// </summary>
        public string reportpath = "";
        public string Billno;
        public string tBillno;
        public string billdate;
        public string ccode;
        public string cname;
        public string sno;
        public string firm;
        public string session;
        public ReprintBillReportRange()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The first combo box gives the lower bill number and the second the upper one. This must
        /// run before the form is shown, since Load reads these fields.
        /// </summary>
        public void BILLRANGE(ComboBox comboText, ComboBox comboText1, string date, string comcode, string comname, string fm, string ssn)
        {
            Billno = comboText.Text;
            tBillno = comboText1.Text;
            billdate = date;
            ccode = comcode;
            cname = comname;
            firm = fm;
            session = ssn;
        }
        private void ReprintBillReportRange_Load(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                string sqlQuery = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqlQuery, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull CPrintText converts to an empty string, so SNO is either the stored
                    // text or empty; with no admin row a fixed credit text is used.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Samplesoft-5550100000";
                }

                reportpath = @"C:\ZENTETRA\";

                // Rows are filtered by bill number range, date, firm and session. The joins match
                // each bill line to its own till's, session's and firm's rows. If Bill_No is a
                // text column, BETWEEN follows string order, so the range "2" to "10" selects
                // nothing.
                string reportquery = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Item_Master.UOM,APOS_SaleInfo.Company_Name,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_CustBill.Cust_Name,APOS_CustBill.Address,APOS_CustBill.Mobile_No FROM APOS_Billing INNER JOIN APOS_Item_Master ON APOS_Billing.Item_Code = APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm where APOS_BillPrint.Bill_No between @FromBillNo and @ToBillNo and APOS_BillPrint.Date=Convert(DateTime,@BillDate,103) and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                // Fill opens and closes the connection itself. Style 103 reads @BillDate as
                // day/month/year text. No till code is filtered, so matching bills from every till
                // on that date are included.
                da = new SqlDataAdapter(reportquery, con);
                // Nulls become empty strings so each parameter is always supplied.
                da.SelectCommand.Parameters.AddWithValue("@FromBillNo", Billno ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@ToBillNo", tBillno ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@BillDate", billdate ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? string.Empty);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument crpt = new ReportDocument();
                // The report file must define an SNO parameter, and its fields are matched to the
                // column names selected above.
                crpt.Load(reportpath + "ReprintReportRange.rpt");
                crpt.SetDataSource(dt);
                crpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = crpt;
            }
            catch (SqlException sqlex)
            {
                // Errors appear as message text and the viewer stays empty.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so it receives Escape even while the viewer has focus.
        /// Choosing Cancel keeps the form open.
        /// </summary>
        private void ReprintBillReportRange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
