/*
 * Shows one of four GST purchase summaries in a Crystal Reports viewer, chosen by a type code. A
 * caller constructs the form, which builds its own SqlConnection from the shared data-access
 * object, then must call DATA to store the date range, type, session, firm, location code and a
 * value kept in def before the form is shown, because the Load handler reads only those fields. On
 * load the handler looks up the firm's TIN, then for the type B2B, B2BUR, CDNR or HSN runs one
 * parameterised query, fills a DataTable, loads a report file from disk, binds the table to it
 * with FIRM and HEADER parameters and hands it to the viewer. Any exception is shown in a message
 * box, and the connection is closed at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;




namespace POS.Report
{
    public partial class GSTPURCHASE : Form
    {

        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access object's
        /// connection string; every query in the Load handler uses this one connection.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused across branches: each branch assigns a fresh adapter and table, so only the
        /// branch that ran leaves its data here.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        /// <summary>
        /// Set by DATA and read by the Load handler; header is rebuilt inside each branch, and TIN
        /// is set from the firm lookup and stays empty when no firm row matches.
        /// </summary>
        string frmdt, todt, type, firm, session, pcode, header, TIN = "", def;

        public GSTPURCHASE()
        {
            // Called before SqlCon is read below; only its connection string is taken, so this
            // form opens and closes its own SqlConnection separately from dlac.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }
        /// <summary>
        /// Only stores the inputs and runs no query, so it must be called before the form is first
        /// shown, since Load fires then and reads these fields. frm and to are date text: three
        /// branches send it to SQL Server as strings converted with style 103 (day/month/year),
        /// while CDNR parses it with Convert.ToDateTime under the current culture. A tp other than
        /// B2B, B2BUR, CDNR or HSN leaves the viewer empty.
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
        private void GSTPURCHASE_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the firm's TIN by company name; only the first matching row is read.
                string sqlquery = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(sqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Opened and closed explicitly around this Fill; the later Fills run on the closed
                // connection, and SqlDataAdapter.Fill opens a closed connection itself and closes
                // it again afterwards.
                con.Open();
                da.Fill(ds, "AUTO_Firm");
                con.Close();
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["AUTO_Firm"].Rows[0];
                    TIN = dr["TIN_No"].ToString();
                }

                // The four type checks are separate ifs, but their literals differ, so at most one
                // branch runs for any type value.
                if (type == "B2B")
                {
                    header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                    // B2B: purchase lines joined to their totals row on reference number,
                    // location, session and firm, and to the supplier master, limited to suppliers
                    // with RegType REGULAR and a non-empty LST_No. The date text is converted with
                    // style 103, so it is expected as day/month/year; text in another order may
                    // raise a conversion error or be read as a different date.
                    string squery = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and APOS_Supplier_Master.RegType='REGULAR' and APOS_Supplier_Master.LST_No<>''";

                    da = new SqlDataAdapter(squery, con);
                    // A null input becomes DBNull; an equality or BETWEEN test against NULL
                    // matches no rows, so the report comes out empty instead of failing.
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", (object)frmdt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TODT", (object)todt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // Each row is one purchase line, so the totals-table columns repeat on every
                    // line that shares a reference number.
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptdoc = new
                    CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The layout is read from a fixed path; if the file cannot be loaded, the
                    // exception reaches the general catch below.
                    rptdoc.Load(@"C:\ZENTETRA\GSTR2B2B.rpt");
                    rptdoc.SetDataSource(dt);
                    // FIRM and HEADER are looked up by name among the loaded report's parameters.
                    rptdoc.SetParameterValue("FIRM", firm);
                    rptdoc.SetParameterValue("HEADER", header);
                    // Assigning ReportSource makes the viewer render the report in the maximised
                    // form it fills.
                    crystalReportViewer1.ReportSource = rptdoc;
                }


                if (type == "B2BUR")
                {
                    header = "SUMMARY FOR B2BUR FROM " + frmdt + " TO " + todt;
                    // B2BUR: the same columns and joins as B2B, but it keeps suppliers whose
                    // LST_No is NULL or empty and does not test RegType, so B2B and B2BUR never
                    // share a supplier.
                    string squery = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and isNULL(APOS_Supplier_Master.LST_No,'')=''";

                    da = new SqlDataAdapter(squery, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", (object)frmdt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TODT", (object)todt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptdoc = new
                    CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rptdoc.Load(@"C:\ZENTETRA\GSTR2B2BUR.rpt");
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("FIRM", firm);
                    rptdoc.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptdoc;
                }


                if (type == "CDNR")
                {
                    header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                    // CDNR: rows from APOS_Return joined to the supplier master and to
                    // APOS_RTotal, whose Location column is matched against the return's POS_Code;
                    // only suppliers with a non-empty LST_No are kept. Unlike the other branches,
                    // the dates arrive as DateTime parameters and are compared with no style
                    // conversion.
                    string squery = "select APOS_Return.S_No,APOS_Return.POS_Code,APOS_Return.Reference_No,APOS_Return.Date,APOS_Return.Supplier_Code,APOS_Return.Supplier_Name,APOS_Return.Remark,APOS_Return.Item_Code,APOS_Return.Item_Description,APOS_Return.Unit,APOS_Return.Rate,APOS_Return.Quantity,APOS_Return.Amount,APOS_Return.Tax,APOS_Return.Cal_Vat,APOS_Return.Cal_Amt,APOS_Return.Pur_Cost,APOS_Return.Tax_Amt,APOS_Return.DiscPer,APOS_Return.DiscAmt,APOS_Return.NonTax_Amt,APOS_Return.Firm,APOS_Return.Session,APOS_Return.VT,APOS_Return.VT_Value,APOS_Return.ST,APOS_Return.ST_Value,APOS_Return.MRP,APOS_Return.CessPer,APOS_Return.CessAmt,APOS_Supplier_Master.Supplier_Name as Expr1,APOS_Supplier_Master.Designation,APOS_Supplier_Master.Address,APOS_Supplier_Master.CityName,APOS_Supplier_Master.StateName,APOS_Supplier_Master.CountryName,APOS_Supplier_Master.PinCode,APOS_Supplier_Master.PhoneNo,APOS_Supplier_Master.MobileNo,APOS_Supplier_Master.Fax,APOS_Supplier_Master.EmailId,APOS_Supplier_Master.LST_No,APOS_Supplier_Master.LST_Date,APOS_Supplier_Master.StateCode,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.StateType,APOS_RTotal.PurInvoice,APOS_RTotal.PurInvDate,APOS_RTotal.PurInvAmt,APOS_RTotal.DNNo,APOS_RTotal.Eligible,APOS_RTotal.Amount as Expr2,APOS_RTotal.RID,APOS_RTotal.TaxableAmt,APOS_RTotal.VAT from APOS_Return INNER JOIN APOS_Supplier_Master on APOS_Return.Supplier_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_RTotal on APOS_Return.Reference_No=APOS_RTotal.Reference_No and APOS_Return.POS_Code=APOS_RTotal.Location and APOS_Return.Session=APOS_RTotal.Session and APOS_Return.Firm=APOS_RTotal.Firm where APOS_Return.POS_Code=@Location and APOS_Return.Date between @FRMDT and @TODT and APOS_Return.Session=@Session and APOS_Return.Firm=@Firm and APOS_Supplier_Master.LST_No<>''";
                    da = new SqlDataAdapter(squery, con);
                    // These values are passed as they are, without the DBNull mapping used in the
                    // other branches.
                    da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                    // Parsed in C# with the current culture; text that does not parse throws
                    // FormatException, which the general catch shows.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptdoc = new
                    CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rptdoc.Load(@"C:\ZENTETRA\GSTR2CDNR.rpt");
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("FIRM", firm);
                    rptdoc.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptdoc;
                }

                if (type == "HSN")
                {
                    header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                    // HSN: the B2B columns plus NonTax_Amt and the item's HSN from
                    // APOS_PurchaseMaster, joined on item code, location and firm. There is no
                    // supplier filter, so purchases from registered and unregistered suppliers
                    // both appear. Because the join is inner, a line whose item has no
                    // PurchaseMaster row for that location and firm drops out, and several
                    // matching rows would repeat the line.
                    string squery = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.NonTax_Amt, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No,APOS_PurchaseMaster.HSN FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";

                    da = new SqlDataAdapter(squery, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", (object)frmdt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TODT", (object)todt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptdoc = new
                    CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rptdoc.Load(@"C:\ZENTETRA\GSTR2HSN.rpt");
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("FIRM", firm);
                    rptdoc.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptdoc;
                }
              }

            catch (SqlException exsql)
            {
                // ToString includes the exception type, message and stack trace.
                MessageBox.Show(exsql.ToString());
            }
            catch (Exception ex)
            {
                // Reached by failures outside SQL Server, such as a report file that cannot be
                // loaded or a CDNR date that will not parse.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closes the connection even when the firm lookup threw after Open; closing an
                // already closed SqlConnection does nothing.
                con.Close();
            }
        }
    }
}
