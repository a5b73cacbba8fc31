/*
 * Prints one purchase entry, identified by location, reference number, session and firm, through a
 * Crystal Reports viewer. LRData stores those keys and must run before the form loads. The Load
 * handler first decides the report header: it comes from APOS_AllHeader only when the firm's
 * 'Purchase Entry' attribute is active, and is empty otherwise. It then builds the developer
 * footer from the admin phone number and fetches the entry's line rows joined with their totals
 * row. Finally it passes the table plus FIRM, RPHEAD and SNO to PEReport.rpt, and the report
 * document is closed and disposed when the form closes.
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
    public partial class PurchaseEntryForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// loc, refno, session and firm are filled by LRData; active, rphead and sno are filled by
        /// the Load handler.
        /// </summary>
        public string loc, refno, session, firm, active, rphead, sno;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public PurchaseEntryForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the keys only; nothing is queried until Load runs.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn, string fm)
        {
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
        }
        private void PurchaseEntryForm_Load(object sender, EventArgs e)
        {
            try
            {
                string cmda = "select Active from APOS_ARAttributes where Firm=@firm and Attributes='Purchase Entry'";
                da = new SqlDataAdapter(cmda, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // With no attribute row for the firm, the header is treated as switched off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" enables the header. Any other value, including "true"
                // or an empty field, gives an empty header.
                if (active == "True")
                {
                    string cmdc = "select Report_Header from APOS_AllHeader where Firm=@firm";
                    da = new SqlDataAdapter(cmdc, con);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // Only the first header row for the firm is used; with none the header stays
                    // empty.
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
                string cmdy = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(cmdy, con);
                ds = new DataSet();
                da.Fill(ds);
                // Same footer rule as the other report forms: the first Admin phone number, or a
                // fixed text when there is none.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // The join repeats the entry's totals row, matched on Location, Reference_No,
                // Session and Firm, on every line row, so the report sees line columns and totals
                // side by side. Expr1, Expr2 and Expr3 are the totals' Amount, DiscAmt and
                // DiscPer, renamed so they do not clash with the line columns of the same names. A
                // line with no totals row is left out by the INNER JOIN.
                string cmdt = "  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,  APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code,APOS_PurchaseEntry.PartNo, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PETotal.DiscAmt AS Expr2, APOS_PETotal.DiscPer AS Expr3, APOS_PETotal.Round_Value, APOS_PETotal.SchemeAmt, APOS_PETotal.CDDispAmt, APOS_PETotal.Other_Charge, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat, APOS_PETotal.VT1, APOS_PETotal.VT4, APOS_PETotal.ST1, APOS_PETotal.VT12, APOS_PETotal.ST2, APOS_PETotal.VT5, APOS_PETotal.VT14,  APOS_PETotal.TaxableAmt, APOS_PETotal.ST14, APOS_PETotal.IGST28, APOS_PETotal.IGST18, APOS_PETotal.IGST12, APOS_PETotal.IGST5, APOS_PETotal.GST28, APOS_PETotal.GST18, APOS_PETotal.GST12, APOS_PETotal.GST5, APOS_PETotal.Transporter, APOS_PETotal.VehicleNo, APOS_PETotal.LRNO, APOS_PETotal.POSupply, APOS_PETotal.OrderNo, APOS_PETotal.OrderDate, APOS_PETotal.Remark, APOS_PETotal.TaxPayable FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm where APOS_PurchaseEntry.Location=@loc and APOS_PurchaseEntry.Reference_No=@refno and APOS_PurchaseEntry.Session=@session and APOS_PurchaseEntry.Firm=@firm";
                da = new SqlDataAdapter(cmdt, con);
                da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@refno", refno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cryRpt = new ReportDocument();
                // Registered before the rest of Load runs, so the report document is closed and
                // disposed when the form closes even if a later step in Load throws.
                this.FormClosed += (s, a) => { cryRpt.Close(); cryRpt.Dispose(); };
                cryRpt.Load(@"C:\ZENTETRA\PEReport.rpt");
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
                // Each Fill opened and closed the connection itself; this Close makes sure it ends
                // closed on every path.
                con.Close();
            }
        }
    }
}
