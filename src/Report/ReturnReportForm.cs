/*
 * Shows a supplier return, identified by till code, reference number, session and firm, in a
 * Crystal Reports viewer. The constructor builds the connection; the caller then calls LRData and
 * shows the form. Load runs four queries in order: whether the return-report header option is on
 * for the firm, the header text if it is, the footer credit line, and the return lines with their
 * supplier details. The same lines feed both the main report and its first subreport, alongside
 * the FIRM, RPHEAD and SNO parameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class ReturnReportForm : Form
    {
        /// <summary>
        /// Replaced in the constructor; every adapter in Load shares it and lets Fill open and
        /// close it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private DataSet dsSUBREPORT;
        public string loc;
        public string refno;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string sno;
        public string header;
        public ReturnReportForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the keys Load filters by; location becomes the till code.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn,string fm)
        {
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
        }

        private void ReturnReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The option counts as on only when Active converts to the exact text True, as a
                // boolean value does; a missing row counts as off.
                string b = "select Active from APOS_ARAttributes where FIRM=@Firm and Attributes='Return Report'";
                da = new SqlDataAdapter(b, con);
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
                // When the option is on, the firm's first Report_Header becomes RPHEAD; in every
                // other case RPHEAD is empty, so the report always gets a value.
                if (active == "True")
                {
                    string c = "select Report_Header from APOS_AllHeader where FIRM=@Firm";
                    da = new SqlDataAdapter(c, con);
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

                // With an admin row, its office phone number is appended to the credit text;
                // otherwise a fixed credit text is used.
                string d = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(d, con);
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

                    // S_No is sorted in two parts: the text before its first digit, then the rest
                    // as an integer. For example, A2 and A10 split into A with 2 and A with 10, so
                    // A2 comes first, where plain text order would put A10 first.
                    string f = "select APOS_Return.S_No,APOS_Return.POS_Code,APOS_Return.Reference_No,APOS_Return.Date,APOS_Return.Supplier_Code,APOS_Return.Supplier_Name,APOS_Return.Remark,APOS_Return.Item_Code,APOS_Return.Item_Description,APOS_Return.Unit,APOS_Return.Rate,APOS_Return.Quantity,APOS_Return.Amount,APOS_Return.Tax,APOS_Return.Cal_Vat,APOS_Return.Cal_Amt,APOS_Return.Pur_Cost,APOS_Return.Tax_Amt,APOS_Return.DiscPer,APOS_Return.DiscAmt,APOS_Return.NonTax_Amt,APOS_Return.Firm,APOS_Return.Session,APOS_Return.VT,APOS_Return.VT_Value,APOS_Return.ST,APOS_Return.ST_Value,APOS_Return.MRP,APOS_Return.CessPer,APOS_Return.CessAmt,APOS_Supplier_Master.Supplier_Name as Expr1,APOS_Supplier_Master.Designation,APOS_Supplier_Master.Address,APOS_Supplier_Master.CityName,APOS_Supplier_Master.StateName,APOS_Supplier_Master.CountryName,APOS_Supplier_Master.PinCode,APOS_Supplier_Master.PhoneNo,APOS_Supplier_Master.MobileNo,APOS_Supplier_Master.Fax,APOS_Supplier_Master.EmailId,APOS_Supplier_Master.LST_No,APOS_Supplier_Master.LST_Date from APOS_Return INNER JOIN APOS_Supplier_Master ON APOS_Return.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_Return.POS_Code=@PosCode and APOS_Return.Reference_No=@ReferenceNo and APOS_Return.Session=@Session and APOS_Return.Firm=@Firm order by LEFT(APOS_Return.S_No,PATINDEX('%[0-9]%',APOS_Return.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Return.S_No,PATINDEX('%[0-9]%',APOS_Return.S_No),LEN(APOS_Return.S_No)))";
                    da = new SqlDataAdapter(f, con);
                    da.SelectCommand.Parameters.AddWithValue("@PosCode", loc ?? string.Empty);
                    da.SelectCommand.Parameters.AddWithValue("@ReferenceNo", refno ?? string.Empty);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? string.Empty);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // The same command is filled twice, into dt for the main report and into
                    // dsSUBREPORT for the subreport, so the query runs two times.
                    dsSUBREPORT = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsSUBREPORT);

                    ReportDocument crpt = new ReportDocument();
                    crpt.Load("C:\\ZENTETRA\\ReturnReport.rpt");
                    // The report file must contain at least one subreport and define FIRM, RPHEAD
                    // and SNO.
                    crpt.Subreports[0].SetDataSource(dsSUBREPORT.Tables[0]);
                    crpt.SetDataSource(dt);
                    crpt.SetParameterValue("FIRM", firm);
                    crpt.SetParameterValue("RPHEAD", rphead);
                    crpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = crpt;
            }
            catch (SqlException sqlex)
            {
                // Errors appear as message text and the viewer stays empty; the finally block
                // closes the connection on every path.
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
