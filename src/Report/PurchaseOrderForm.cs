/*
 * Prints one purchase order, identified by location, reference number, session and firm, through a
 * Crystal Reports viewer. It follows the same sequence as the purchase entry form. LRData stores
 * the keys, then the Load handler resolves the report header from the firm's 'Purchase Order'
 * attribute and builds the developer footer. It next queries the order lines with their totals and
 * item short codes, and hands the table and FIRM, RPHEAD and SNO to PurchaseOrderReport.rpt.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using iTextSharp.text.pdf;
using iTextSharp.text;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Runtime.Remoting.Messaging;

namespace POS.Report
{
    public partial class PurchaseOrderForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string loc, refno, session, firm, active, rphead, sno;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public PurchaseOrderForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, since Load reads these fields.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn, string fm)
        {
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
        }
        private void PurchaseOrderForm_Load(object sender, EventArgs e)
        {
            try
            {
                string cmda = "select Active from APOS_ARAttributes where Firm=@firm and Attributes='Purchase Order'";
                da = new SqlDataAdapter(cmda, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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
                // Only the exact text "True" turns the header on; a missing attribute row was
                // already mapped to "False".
                if (active == "True")
                {
                    string cmdc = "select Report_Header from APOS_AllHeader where Firm=@firm";
                    da = new SqlDataAdapter(cmdc, con);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead="";
                    }
                }
                else
                {
                    rphead = "";
                }
                string cmdy = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(cmdy, con);
                ds = new DataSet();
                da.Fill(ds);
                // Uses the first Admin phone number, or the fixed text when no Admin row exists.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // Lines join their APOS_POTotal row on the four keys, and APOS_PurchaseMaster on
                // Item_Code and Firm for Short_Code. A line lacking either match is dropped, and
                // two master rows for one item repeat the line. Sorting uses the letters before
                // S_No's first digit, then the rest as an integer: "A2" gives ("A", 2) and "A10"
                // gives ("A", 10), so A2 comes before A10, unlike text order. An S_No with no
                // digit, or with non-digits after its first digit, makes SQL Server raise an
                // error.
                string cmdt = "  SELECT APOS_PurchaseOrder.S_No, APOS_PurchaseOrder.Location, APOS_PurchaseOrder.Pur_OrderNo, APOS_PurchaseOrder.Reference_No, APOS_PurchaseOrder.Date, APOS_PurchaseOrder.Item_Code, APOS_PurchaseOrder.Item_Description, APOS_PurchaseOrder.UOM, APOS_PurchaseOrder.Rate, APOS_PurchaseOrder.Quantity, APOS_PurchaseOrder.Amount, APOS_PurchaseOrder.Supplier_Code, APOS_PurchaseOrder.Supplier_Name, APOS_PurchaseOrder.Employee_Code, APOS_PurchaseOrder.Employee_Name, APOS_PurchaseOrder.Tax,APOS_PurchaseOrder.Cal_Vat,APOS_PurchaseOrder.Cal_Amt, APOS_POTotal.VAT, APOS_POTotal.Amount AS Expr1,APOS_PurchaseMaster.Short_Code FROM APOS_PurchaseOrder INNER JOIN APOS_PurchaseMaster on APOS_PurchaseOrder.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_PurchaseOrder.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_POTotal ON APOS_PurchaseOrder.Location = APOS_POTotal.Location and APOS_PurchaseOrder.Reference_No = APOS_POTotal.Reference_No and APOS_PurchaseOrder.Session=APOS_POTotal.Session and APOS_PurchaseOrder.Firm=APOS_POTotal.Firm where APOS_PurchaseOrder.Location=@loc and APOS_PurchaseOrder.Reference_No=@refno and APOS_PurchaseOrder.Session=@session and APOS_PurchaseOrder.Firm=@firm order by LEFT(APOS_PurchaseOrder.S_No,PATINDEX('%[0-9]%',APOS_PurchaseOrder.S_No)-1), CONVERT(INT,SUBSTRING(APOS_PurchaseOrder.S_No,PATINDEX('%[0-9]%',APOS_PurchaseOrder.S_No),LEN(APOS_PurchaseOrder.S_No)))";
                da = new SqlDataAdapter(cmdt, con);
                da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@refno", refno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cryRpt = new ReportDocument();
                // The .rpt path is fixed. A missing file makes Load throw, and the error text is
                // shown in a message box while the viewer gets no report source.
                cryRpt.Load(@"C:\ZENTETRA\PurchaseOrderReport.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
                  
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                 
            }
            finally
            {
                // Every Fill here opens and closes the connection on its own; this Close makes
                // sure it ends closed on any path.
                con.Close();
            }
        }
    }
}
