/*
 * Shows a report of transfer receipts for one location, session and firm over a date range,
 * optionally narrowed to an inclusive range of item codes. The caller sets the filter values
 * through DATA before the form is shown, and the Load handler reads them back from the form's
 * fields. Load runs its lookups in a fixed order: the header switch, then the report header text,
 * then the admin phone line. It then fills one table with the receipt rows, binds it to a report
 * file and hands that report to the viewer. Every query uses the one connection built in the
 * constructor, and an exception inside Load shows a message box instead of a report.
 */
#region USING_DIRECTIVES
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Win32;
using System.Management;
using System.Linq;
#endregion

namespace POS.Report
{
    public partial class TransferReceiptHistoryForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string. Every
        /// adapter in Load runs on it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Only its connection string is used, and only in the constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        //Connection Object
        SqlDataAdapter da;
        /// <summary>
        /// Reused for each lookup. Every lookup gets a fresh DataSet, so Tables[0] holds only that
        /// query's rows.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Holds the receipt rows that become the report's data source.
        /// </summary>
        DataTable dt;

        //String Type
        string frmdate, todate,location,Header,frmcode,tocode,session,firm,active,rphead,sno;

        public TransferReceiptHistoryForm()
        {
            // CreateConnection runs before SqlCon is read, so the connection string is available
            // when the form's own SqlConnection is built.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads every field set here. Only
        /// the combo boxes' current Text is copied, so later changes to the boxes do not change the
        /// report. The dates stay strings until the receipt query parses them.
        /// </summary>
        public void DATA(ComboBox cmbLoc, string fdate, string tdate, ComboBox fcode, ComboBox tcode, string ssn, string fm)
        {
            location = cmbLoc.Text;
            frmdate = fdate;
            todate = tdate;
            frmcode = fcode.Text;
            tocode = tcode.Text;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Builds and shows the report when the form first loads. Fill opens the connection itself
        /// when it is closed and closes it again afterwards, so no explicit Open is needed.
        /// </summary>
        void TransferReceiptHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {           
                // The report header line is shown only when this firm's attribute row has Active
                // equal to True. A missing row counts as False.
                string frm = "select Active from APOS_ARAttributes where Attributes='Transfer Receipt History' and Firm=@Firm";
                da = new SqlDataAdapter(frm, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // If several rows match, only the first one counts.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // The comparison is exact and case-sensitive. For a bit column, ToString gives
                // True or False; any other text leaves rphead empty.
                if (active == "True")
                {
                    // Not filtered by POS code, so the first header row for the firm is used.
                    string app = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(app, con);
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
                    // rphead is set on every path, so the report parameter always gets a string.
                    rphead = "";
                }
                
                string mp;

                // Not filtered by firm. The first Admin row's phone number goes into the footer
                // text passed as SNO.
                mp = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(mp, con);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // Fallback used when no Admin row exists.
                    sno = "Developed by TELRONO-5550100000";
                }

                // The date strings are inserted exactly as passed to DATA, so the header shows
                // whatever format the caller used.
                Header = "ITEM TRANSFER RECEIPT HISTORY FROM " + frmdate + " TO " + todate;

                // If either code is empty, no code filter is applied at all. The range query is
                // used only when both codes are set.
                if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                {
                    // The ORDER BY splits each code into its letter prefix and numeric tail, so
                    // "TR2" sorts before "TR10". An Item_Code with no digit, or with letters after
                    // its digits, sorts by its prefix and the digits that follow it. Every
                    // Reference_No needs at least one digit, with only digits after the first
                    // one. Otherwise LEFT or CONVERT raises an error and no report is shown.
                    string str = "SELECT APOS_Transfer_Receipt.Location,APOS_Transfer_Receipt.Turn_UOM,APOS_Transfer_Receipt.Reference_No,APOS_Transfer_Receipt.Date,APOS_Transfer_Receipt.Remark,APOS_Transfer_Receipt.Item_Code,APOS_Transfer_Receipt.Item_Description,APOS_Transfer_Receipt.UOM,APOS_Transfer_Receipt.Rate,APOS_Transfer_Receipt.Quantity,APOS_Transfer_Receipt.Amount,APOS_Transfer_Receipt.Tax_Structure,APOS_Transfer_Receipt.Item_Remark,APOS_Transfer_Receipt.Cal_Vat,APOS_Transfer_Receipt.Cal_Amt,APOS_Transfer_Receipt.Pur_Cost,APOS_Transfer_Receipt.Tax_Amt,APOS_Transfer_Receipt.DiscPer,APOS_Transfer_Receipt.DiscAmt,APOS_Transfer_Receipt.NonTax_Amt,APOS_Transfer_Receipt.VT,APOS_Transfer_Receipt.VT_Value,APOS_Transfer_Receipt.ST,APOS_Transfer_Receipt.ST_Value,APOS_Transfer_Receipt.MRP,APOS_Transfer_Receipt.CessPer,APOS_Transfer_Receipt.CessAmt,APOS_Transfer_Receipt.RoundValue,APOS_Transfer_Receipt.TRPartNo FROM APOS_Transfer_Receipt where APOS_Transfer_Receipt.Location=@Location and APOS_Transfer_Receipt.Date between @FROMDATE and @TODATE and APOS_Transfer_Receipt.TRSTATUS<>'Cancelled' and APOS_Transfer_Receipt.Session=@Session and APOS_Transfer_Receipt.Firm=@Firm order by LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1)), LEFT(APOS_Transfer_Receipt.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Transfer_Receipt.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Reference_No),LEN(APOS_Transfer_Receipt.Reference_No)))";
                    da = new SqlDataAdapter(str, con);

                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    // Convert.ToDateTime uses the current culture and throws FormatException on
                    // text it cannot parse; the general catch shows that error. BETWEEN includes
                    // both ends. A date-only string parses to midnight, so if Date holds a time of
                    // day, rows on the last day after midnight fall outside the range.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    // A fresh table each time, so Fill adds only this query's rows.
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument Doc = new ReportDocument();
                    // The report file is read from a fixed absolute path. If it cannot be loaded,
                    // the catch shows the error and the viewer stays empty.
                    Doc.Load(@"C:\ZENTETRA\TransferReceiptHistoryReport.rpt");
                    // Report fields bind to the selected columns by name, so renaming a column in
                    // the query detaches it from the report.
                    Doc.SetDataSource(dt);

                    // These names must match the parameters defined in the report file.
                    Doc.SetParameterValue("Header", Header);
                    Doc.SetParameterValue("FIRM", firm);
                    Doc.SetParameterValue("RPHEAD", rphead);
                    Doc.SetParameterValue("SNO", sno);

                    // Assigning ReportSource makes the viewer render the report.
                    crystalReportViewer1.ReportSource = Doc;
                }
                else
                {
                    // Both codes are split into prefix and number the same way as the sort. The
                    // code range is inclusive at both ends.
                    string sqlstr = "SELECT APOS_Transfer_Receipt.Location,APOS_Transfer_Receipt.Turn_UOM,APOS_Transfer_Receipt.Reference_No,APOS_Transfer_Receipt.Date,APOS_Transfer_Receipt.Remark,APOS_Transfer_Receipt.Item_Code,APOS_Transfer_Receipt.Item_Description,APOS_Transfer_Receipt.UOM,APOS_Transfer_Receipt.Rate,APOS_Transfer_Receipt.Quantity,APOS_Transfer_Receipt.Amount,APOS_Transfer_Receipt.Tax_Structure,APOS_Transfer_Receipt.Item_Remark,APOS_Transfer_Receipt.Cal_Vat,APOS_Transfer_Receipt.Cal_Amt,APOS_Transfer_Receipt.Pur_Cost,APOS_Transfer_Receipt.Tax_Amt,APOS_Transfer_Receipt.DiscPer,APOS_Transfer_Receipt.DiscAmt,APOS_Transfer_Receipt.NonTax_Amt,APOS_Transfer_Receipt.VT,APOS_Transfer_Receipt.VT_Value,APOS_Transfer_Receipt.ST,APOS_Transfer_Receipt.ST_Value,APOS_Transfer_Receipt.MRP,APOS_Transfer_Receipt.CessPer,APOS_Transfer_Receipt.CessAmt,APOS_Transfer_Receipt.RoundValue,APOS_Transfer_Receipt.TRPartNo FROM APOS_Transfer_Receipt where APOS_Transfer_Receipt.Location=@Location and APOS_Transfer_Receipt.Date between @FROMDATE and @TODATE and APOS_Transfer_Receipt.TRSTATUS<>'Cancelled' and (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_Transfer_Receipt.Session=@Session and APOS_Transfer_Receipt.Firm=@Firm order by LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1)), LEFT(APOS_Transfer_Receipt.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Transfer_Receipt.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Reference_No),LEN(APOS_Transfer_Receipt.Reference_No)))";
                    da = new SqlDataAdapter(sqlstr, con);

                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    // Example: from TR5 to TR12 keeps TR10, because the prefix is the same and 5 ≤
                    // 10 ≤ 12. It drops TR120 because 120 > 12. It drops TS1 because the prefix TS
                    // sorts after TR. Prefixes compare as text under the database collation, and a
                    // code with no digits has an empty number part, which converts to 0.
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument Doc = new ReportDocument();
                    // Same report file and parameters as the unfiltered branch; only the set of
                    // rows differs.
                    Doc.Load(@"C:\ZENTETRA\TransferReceiptHistoryReport.rpt");
                    Doc.SetDataSource(dt);

                    Doc.SetParameterValue("Header", Header);
                    Doc.SetParameterValue("FIRM", firm);
                    Doc.SetParameterValue("RPHEAD", rphead);
                    Doc.SetParameterValue("SNO", sno);

                    crystalReportViewer1.ReportSource = Doc;
                }
            }
            catch (SqlException sqlEx)
            {
                // After the message the form still opens, with an empty viewer.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not a query failed.
                con.Close();
            }
        }
    }
}
