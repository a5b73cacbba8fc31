/*
 * Builds one of three GSTR3B summary reports in a Crystal Reports viewer for a firm, session, POS
 * code and date range. The caller passes the filters through DATA before the form is first shown,
 * because the Load handler reads them from fields. Load looks up the firm's TIN and the POS code's
 * location, then branches on the report type. "OS" nets credit rows against bill rows, adds
 * purchase-side tax, and passes the totals as formatted parameters. "IE" totals exempt purchases
 * from composite suppliers, split by state type, while "OSIS" hands inter-state bill lines to the
 * report as its data source.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class GSTR3BFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access object's
        /// connection string, so this first instance is never used for queries.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Shared scratch objects: each query below builds a new adapter and a new table, so rows
        /// from one query never mix into the next.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Filter values set by DATA and results of the two lookups in Load. defloc holds the POS
        /// code's assigned location, or "Store" when none is found.
        /// </summary>
        string frmdt, todt, type, firm, session, pcode, header, def, TIN = "", defloc;
        /// <summary>
        /// Running totals for the "OS" branch: b-prefixed fields sum bill rows and c-prefixed
        /// fields sum credit rows.
        /// </summary>
        double btaxamt, bsgst, bcgst, bigst, bcessamt, ctaxamt, csgst, ccgst, cigst, ccessamt;
        double bnontax, cnontax, ttaxamt, tnontaxamt, tsgst, tcgst, tigst, tcessamt;
        /// <summary>
        /// Purchase-side totals for "OS" and the inter/intra totals for "IE". As fields they start
        /// at zero for each new form instance.
        /// </summary>
        double psgst, pcgst, pigst, ptaxamt, pcess, interamt, intraamt;
        public GSTR3BFORM()
        {
            // The connection string comes from the data-access object, so CreateConnection has to
            // run before SqlCon is read. InitializeComponent then wires the Load handler that
            // consumes the fields set by DATA.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores its arguments, so it must be called before the form is shown. Note the
        /// order: the third argument is the report type, the fourth the session and the fifth the
        /// firm.
        /// </summary>
        public void DATA(string frm, string to, string tp, string ssn, string fm, string pos, string pdef)
        {
            frmdt = frm;
            todt = to;
            type = tp;
            firm = fm;
            session = ssn;
            pcode = pos;
            def = pdef;
        }
        /// <summary>
        /// Runs once, when the form is first shown. Each report branch loads its .rpt file, sets
        /// FIRM and HEADER, and assigns the document to the viewer. A type other than "OS", "IE" or
        /// "OSIS" matches no branch and leaves the viewer empty.
        /// </summary>
        private void GSTR3BFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Company names with no matching row leave TIN as its initial empty string. Only
                // the first matching row is used when there are several.
                string Query1 = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(Query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                }

                string Query = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(Query, con);
                // A null POS code is sent as SQL NULL, which equals no row, so the location falls
                // back to "Store" below.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)pcode ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    // The fallback location feeds the @Location filter of both the purchase query
                    // in "OS" and the purchase query in "IE".
                    defloc = "Store";
                }
                // The branches are separate if statements compared by exact, case-sensitive string
                // equality, so at most one of them can match a given type.
                if (type == "OS")
                {
                    header = "SUMMARY FOR GSTR3B OUTWARD SUPPLIES FROM " + frmdt + " TO " + todt;
                    btaxamt = 0;

                    // Bills are counted only when ITYPE is not 'N', the status is not Cancelled
                    // and the settlement type is 'Bill'. The date bounds are inclusive because the
                    // query uses BETWEEN.
                    string OutaxQuery = "select Taxable_Amt from APOS_Billing where ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(OutaxQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    // Here the date strings are parsed with the current culture, unlike "OSIS",
                    // which asks SQL Server to parse them as dd/mm/yyyy (style 103).
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        btaxamt = btaxamt + Convert.ToDouble(row["Taxable_Amt"].ToString());
                    }
                    bsgst = 0; bcgst = 0; bigst = 0; bnontax = 0; bcessamt = 0;
                    // Uses the same filters as the previous query and re-reads the same bill rows,
                    // this time for the per-tax-code split.
                    string DOutaxQuery = "select VT_Value,ST_Value,Tax_Code,Taxable_Amt,VAT,CessAmt,NonTax_Amt from APOS_Billing where ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(DOutaxQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        // Only these four exact, case-sensitive codes count as split tax; VT_Value
                        // goes to SGST and ST_Value to CGST, and any other code adds no SGST, CGST
                        // or IGST here. Cess is summed for every bill row.
                        if (row["Tax_Code"].ToString().Equals("GST5") || row["Tax_Code"].ToString().Equals("GST12") || row["Tax_Code"].ToString().Equals("GST18") || row["Tax_Code"].ToString().Equals("GST28"))
                        {
                            bsgst = bsgst + Convert.ToDouble(row["VT_Value"].ToString());
                            bcgst = bcgst + Convert.ToDouble(row["ST_Value"].ToString());
                        }
                        if (row["Tax_Code"].ToString().Equals("IGST5") || row["Tax_Code"].ToString().Equals("IGST12") || row["Tax_Code"].ToString().Equals("IGST18") || row["Tax_Code"].ToString().Equals("IGST28"))
                        {
                            bigst = bigst + Convert.ToDouble(row["VAT"].ToString());
                        }
                        bcessamt = bcessamt + Convert.ToDouble(row["CessAmt"].ToString());
                        // Only rows whose code is exactly "NT" contribute a non-taxable amount.
                        // Rows with any other code add their NonTax_Amt to nothing.
                        if (row["Tax_Code"].ToString().Equals("NT"))
                        {
                            bnontax = bnontax + Convert.ToDouble(row["NonTax_Amt"].ToString());
                        }
                    }

                    ctaxamt = 0;
                    // Unlike the bill queries, this has no Sett_Type filter, so credit rows of
                    // every settlement type are subtracted.
                    string CRoutaxQuery = "select Taxable_Amt from APOS_Credit where ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled'  and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(CRoutaxQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        ctaxamt = ctaxamt + Convert.ToDouble(row["Taxable_Amt"].ToString());
                    }
                    // ccessamt and cnontax are not cleared here, so they rely on their zero start
                    // as fields.
                    csgst = 0; ccgst = 0; cigst = 0;
                    string CDOutaxQuery = "select VT_Value,ST_Value,Tax_Code,Taxable_Amt,VAT,CessAmt,NonTax_Amt from APOS_Credit where ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(CDOutaxQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        // Same tax-code rules as the bill loop. The sums here are later subtracted
                        // from the bill totals.
                        if (row["Tax_Code"].ToString().Equals("GST5") || row["Tax_Code"].ToString().Equals("GST12") || row["Tax_Code"].ToString().Equals("GST18") || row["Tax_Code"].ToString().Equals("GST28"))
                        {
                            csgst = csgst + Convert.ToDouble(row["VT_Value"].ToString());
                            ccgst = ccgst + Convert.ToDouble(row["ST_Value"].ToString());
                        }
                        if (row["Tax_Code"].ToString().Equals("IGST5") || row["Tax_Code"].ToString().Equals("IGST12") || row["Tax_Code"].ToString().Equals("IGST18") || row["Tax_Code"].ToString().Equals("IGST28"))
                        {
                            cigst = cigst + Convert.ToDouble(row["VAT"].ToString());
                        }
                        ccessamt = ccessamt + Convert.ToDouble(row["CessAmt"].ToString());
                        if (row["Tax_Code"].ToString().Equals("NT"))
                        {
                            cnontax = cnontax + Convert.ToDouble(row["NonTax_Amt"].ToString());
                        }
                    }

                    psgst = 0; pcgst = 0; pigst = 0; ptaxamt = 0; pcess = 0;
                    // DISTINCT collapses purchase-total rows that repeat identically, for example
                    // when several entry rows join to one total. Only totals marked TaxPayable='Y'
                    // at the resolved location are read, and they are filtered by the entry's
                    // date.
                    string PEinQuery = "select distinct APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.TaxableAmt,APOS_PETotal.CESS from APOS_PETotal INNER JOIN APOS_PurchaseEntry on APOS_PETotal.Location=APOS_PurchaseEntry.Location and APOS_PETotal.Reference_No=APOS_PurchaseEntry.Reference_No where APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PETotal.TaxPayable='Y' and  APOS_PETotal.Location=@Location and APOS_PETotal.Session=@Session and APOS_PETotal.Firm=@Firm";
                    da = new SqlDataAdapter(PEinQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        // The taxable amount is counted only if at least one of these eight
                        // columns is non-zero. VT4, VT12, VT5 and ST14 are not tested. Example:
                        // VT1=9, all others 0, TaxableAmt=100 adds 100. All eight 0 with
                        // TaxableAmt=50 adds nothing.
                        if (Convert.ToDouble(row["VT1"].ToString()) == 0 && Convert.ToDouble(row["ST1"].ToString()) == 0 && Convert.ToDouble(row["ST2"].ToString()) == 0 && Convert.ToDouble(row["VT14"].ToString()) == 0 && Convert.ToDouble(row["IGST5"].ToString()) == 0 && Convert.ToDouble(row["IGST12"].ToString()) == 0 && Convert.ToDouble(row["IGST18"].ToString()) == 0 && Convert.ToDouble(row["IGST28"].ToString()) == 0)
                        {
                            ptaxamt = ptaxamt + 0;
                        }
                        else
                        {
                            ptaxamt = ptaxamt + Convert.ToDouble(row["TaxableAmt"].ToString());
                        }
                        // Tax is summed on every row, whether or not its taxable amount was
                        // counted above: VT1, ST1, ST2 and VT14 go to SGST, VT4, VT12, VT5 and
                        // ST14 to CGST, and the four IGST columns to IGST.
                        psgst = psgst + Convert.ToDouble(row["VT1"].ToString()) + Convert.ToDouble(row["ST1"].ToString()) + Convert.ToDouble(row["ST2"].ToString()) + Convert.ToDouble(row["VT14"].ToString());
                        pcgst = pcgst + Convert.ToDouble(row["VT4"].ToString()) + Convert.ToDouble(row["VT12"].ToString()) + Convert.ToDouble(row["VT5"].ToString()) + Convert.ToDouble(row["ST14"].ToString());
                        pigst = pigst + Convert.ToDouble(row["IGST5"].ToString()) + Convert.ToDouble(row["IGST12"].ToString()) + Convert.ToDouble(row["IGST18"].ToString()) + Convert.ToDouble(row["IGST28"].ToString());
                        pcess = pcess + Convert.ToDouble(row["CESS"].ToString());
                    }
                    // Net outward figures are bills minus credits. For example, a billed taxable
                    // total of 1000 with 200 in credits gives 800. The result can go negative when
                    // credits exceed bills.
                    ttaxamt = btaxamt - ctaxamt;
                    tnontaxamt = bnontax - cnontax;
                    tsgst = bsgst - csgst;
                    tcgst = bcgst - ccgst;
                    tigst = bigst - cigst;
                    tcessamt = bcessamt - ccessamt;

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Loading from a fixed absolute path means a missing report file, or a
                    // parameter name the report does not define, surfaces as an exception in the
                    // general catch.
                    cr.Load(@"C:\ZENTETRA\GSTR3BOS.rpt");
                    // These values are passed as two-decimal strings, so 800 arrives as "800.00"
                    // and the report receives text, not numbers.
                    cr.SetParameterValue("TTAXAMT", ttaxamt.ToString("0.00"));
                    cr.SetParameterValue("TNONTAXAMT", tnontaxamt.ToString("0.00"));
                    cr.SetParameterValue("TSGST", tsgst.ToString("0.00"));
                    cr.SetParameterValue("TCGST", tcgst.ToString("0.00"));
                    cr.SetParameterValue("TIGST", tigst.ToString("0.00"));
                    cr.SetParameterValue("TCESS", tcessamt.ToString("0.00"));
                    cr.SetParameterValue("PTAXAMT", ptaxamt.ToString("0.00"));
                    cr.SetParameterValue("PSGST", psgst.ToString("0.00"));
                    cr.SetParameterValue("PCGST", pcgst.ToString("0.00"));
                    cr.SetParameterValue("PIGST", pigst.ToString("0.00"));
                    cr.SetParameterValue("PCESS", pcess.ToString("0.00"));
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cr;
                }
                if (type == "IE")
                {
                    interamt = 0; intraamt = 0;
                    header = "SUMMARY FOR GSTR3B INWARD EXEMPT FROM " + frmdt + " TO " + todt;
                    // The inner join drops purchase entries whose supplier code has no supplier
                    // row.
                    string INQuery = "select APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Tax,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType from APOS_PurchaseEntry Inner Join APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                    da = new SqlDataAdapter(INQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        // Both conditions need an exact "NT" tax value and a "COMPOSITE"
                        // registration. Rows with any other StateType, such as a blank one, are in
                        // neither total.
                        if (row["Tax"].ToString().Equals("NT") &&  row["StateType"].ToString().Equals("INTER") && row["RegType"].ToString().Equals("COMPOSITE"))
                        {
                            interamt = interamt + Convert.ToDouble(row["Amount"].ToString());
                        }
                        if (row["Tax"].ToString().Equals("NT") &&  row["StateType"].ToString().Equals("INTRA") && row["RegType"].ToString().Equals("COMPOSITE"))
                        {
                            intraamt = intraamt + Convert.ToDouble(row["Amount"].ToString());
                        }
                    }

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cr.Load(@"C:\ZENTETRA\GSTR3BIE.rpt");
                    // Unlike "OS", these totals are passed as raw doubles without formatting.
                    cr.SetParameterValue("INTER", interamt);
                    cr.SetParameterValue("INTRA", intraamt);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cr;
                }
                if (type == "OSIS")
                {
                    header = "SUMMARY FOR GSTR3B OUTWARD SUPPLY INTER STATE FROM " + frmdt + " TO " + todt;
                    // Style 103 makes SQL Server parse @FRMDT and @TODT as dd/mm/yyyy. The filters
                    // exclude Cancelled, Refund and Finished bills and keep only inter-state
                    // customers with a non-empty TIN. The Expr aliases give columns that share a
                    // name across the joined tables distinct names in the result table.
                    string OSISQuery = @"SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal ,
     APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,
    APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value,
      APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,
    APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,
     APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_TINNO,
    APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount
FROM APOS_Billing INNER JOIN
     APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session
     and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code 
     where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_StateType='INTER' and APOS_Customer.Cust_TINNO<>''";
                    da = new SqlDataAdapter(OSISQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // Null filters are sent as SQL NULL, and comparisons with NULL match nothing,
                    // so a missing session, POS code or date yields an empty report, not an
                    // exception.
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", (object)frmdt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TODT", (object)todt ?? DBNull.Value);
                   
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cr.Load(@"C:\ZENTETRA\GSTR3BOSIS.rpt");
                    // The report binds to the filled table's columns by name, so renaming a column
                    // or alias in the query changes what the report can show.
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cr;
                }
            }
            catch (SqlException se)
            {
                // Database errors are caught first because SqlException is more specific than
                // Exception. The form stays open with whatever the viewer already held.
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception ee)
            {
                // Other failures, such as an unparsable date or amount or a report-loading error,
                // are shown the same way.
                MessageBox.Show(ee.Message.ToString());
            }
            finally
            {
                // Fill opens and closes the connection itself when it is found closed, so this
                // Close mostly covers the case where the connection was left open.
                con.Close();
            }
        }
    }
}
