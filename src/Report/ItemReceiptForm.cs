/*
 * Shows a Crystal report of the transfer receipts for one location, session and firm over a date
 * range, which can also be limited to a range of item codes. The caller passes the filters through
 * DATA before the form loads. The Load handler then reads a per-firm setting and report header,
 * plus a phone number for the footer, before it queries the receipt rows. It binds those rows and
 * four parameters to a report file read from a fixed path. All these queries reuse the same
 * adapter, dataset and connection fields in turn.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ItemReceiptForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data access layer's
        /// connection string; every query in Load runs on it, and Load's finally block closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each lookup in Load overwrites these with a new adapter and result, so a value read from
        /// them is valid only until the next query.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// These carry the filters from DATA to Load and the lookup results to the report
        /// parameters; they stay null until DATA or Load sets them.
        /// </summary>
        string frmdate, todate, location, Header;
        string frmcode, tocode;
        string session, firm, active, rphead, sno;
        public ItemReceiptForm()
        {
            // The form copies only the connection string into a connection of its own, so opening
            // and closing it does not touch the data access object's connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Reads the combo boxes' Text at the time of the call, so later changes to the boxes do
        /// not reach the report. Call it before the form is shown, because Load reads these fields.
        /// The dates must be text that Convert.ToDateTime can parse in the current culture.
        /// </summary>
        public void DATA(ComboBox cmbLoc, string fdate, string tdate, ComboBox fcode, ComboBox tcode,
            string ssn, string fm)
        {
            location = cmbLoc.Text;
            frmdate = fdate;
            todate = tdate;
            frmcode = fcode.Text;
            tocode = tcode.Text;
            session = ssn;
            firm = fm;
        }
        private void ItemReceiptForm_Load(object sender, EventArgs e)
        {
            try
            {
                string str = "select Active from APOS_ARAttributes where Attributes='Transfer Receipt History' and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                // A null firm is sent as DBNull, so Firm=@Firm matches no row and the setting
                // falls back to False.
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row counts, and the value is compared as text, so a bit
                    // column reads as True or False.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // The header line from the firm's settings is used only when this setting is on;
                // otherwise RPHEAD is an empty string.
                if (active == "True")
                {
                    string str1 = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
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
                // The footer uses the office phone of the first Admin row; when there is no such
                // row, a fixed text is used instead.
                string str12 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(str12, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by DEVCO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by DEVCO-5550100000";
                }
                // The date strings go in exactly as DATA received them, without any reformatting.
                Header = "ITEM TRANSFER RECEIPT HISTORY FROM " + frmdate + " TO" + todate;
                // If either code is empty, the item-code filter is dropped entirely, so filling in
                // only one of the two boxes has no effect.
                if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                {
                    // The sort takes the letters before the first digit, then the rest as a
                    // number, so "AB2" comes before "AB10". A code with no digit, or with letters
                    // after its digits, sorts by its prefix and the digits that follow it.
                    string str2 = "SELECT APOS_Transfer_Receipt.Location,APOS_Transfer_Receipt.Turn_UOM,APOS_Transfer_Receipt.Reference_No,APOS_Transfer_Receipt.Date,APOS_Transfer_Receipt.Remark,APOS_Transfer_Receipt.Item_Code,APOS_Transfer_Receipt.Item_Description,APOS_Transfer_Receipt.UOM,APOS_Transfer_Receipt.Rate,APOS_Transfer_Receipt.Quantity,APOS_Transfer_Receipt.Amount,APOS_Transfer_Receipt.Tax_Structure,APOS_Transfer_Receipt.Item_Remark,APOS_Transfer_Receipt.Cal_Vat,APOS_Transfer_Receipt.Cal_Amt,APOS_Transfer_Receipt.Pur_Cost,APOS_Transfer_Receipt.Tax_Amt,APOS_Transfer_Receipt.DiscPer,APOS_Transfer_Receipt.DiscAmt,APOS_Transfer_Receipt.NonTax_Amt,APOS_Transfer_Receipt.VT,APOS_Transfer_Receipt.VT_Value,APOS_Transfer_Receipt.ST,APOS_Transfer_Receipt.ST_Value,APOS_Transfer_Receipt.MRP,APOS_Transfer_Receipt.CessPer,APOS_Transfer_Receipt.CessAmt,APOS_Transfer_Receipt.RoundValue,APOS_Transfer_Receipt.TRPartNo FROM APOS_Transfer_Receipt where APOS_Transfer_Receipt.Location=@Location and APOS_Transfer_Receipt.Date between @FROMDATE and @TODATE " +
                                  "and APOS_Transfer_Receipt.TRSTATUS<>'Cancelled' and APOS_Transfer_Receipt.Session=@Session and " +
                                  "APOS_Transfer_Receipt.Firm=@Firm order by LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1), " +
                                  "CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1))";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    // Convert.ToDateTime throws on text it cannot parse, and the general catch
                    // below reports that. BETWEEN includes both end values.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // The report file must declare the parameters Header, FIRM, RPHEAD and SNO;
                    // setting a name the report lacks throws, and the catch below shows that
                    // error.
                    cryRpt.Load(@"C:\ZENTETRA\ItemReceiptReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // A row is kept when its code lies between the two codes, compared by prefix
                    // and then by number. Prefixes compare as text under the server collation, and
                    // the numbers decide only when the prefixes are equal. With from AB5 and to
                    // AC3, AB7 passes (equal prefix, 7 >= 5, and AB < AC), AC4 fails (4 > 3) and
                    // AA9 fails (AA < AB). A code with no digit, such as ABC, splits into prefix
                    // ABC and number 0, because CONVERT(INT,'') gives 0. TRSTATUS<>'Cancelled'
                    // also drops rows whose status is NULL.
                    string str2 = "SELECT APOS_Transfer_Receipt.Location,APOS_Transfer_Receipt.Turn_UOM,APOS_Transfer_Receipt.Reference_No,APOS_Transfer_Receipt.Date,APOS_Transfer_Receipt.Remark,APOS_Transfer_Receipt.Item_Code,APOS_Transfer_Receipt.Item_Description,APOS_Transfer_Receipt.UOM,APOS_Transfer_Receipt.Rate,APOS_Transfer_Receipt.Quantity,APOS_Transfer_Receipt.Amount,APOS_Transfer_Receipt.Tax_Structure,APOS_Transfer_Receipt.Item_Remark,APOS_Transfer_Receipt.Cal_Vat,APOS_Transfer_Receipt.Cal_Amt,APOS_Transfer_Receipt.Pur_Cost,APOS_Transfer_Receipt.Tax_Amt,APOS_Transfer_Receipt.DiscPer,APOS_Transfer_Receipt.DiscAmt,APOS_Transfer_Receipt.NonTax_Amt,APOS_Transfer_Receipt.VT,APOS_Transfer_Receipt.VT_Value,APOS_Transfer_Receipt.ST,APOS_Transfer_Receipt.ST_Value,APOS_Transfer_Receipt.MRP,APOS_Transfer_Receipt.CessPer,APOS_Transfer_Receipt.CessAmt,APOS_Transfer_Receipt.RoundValue,APOS_Transfer_Receipt.TRPartNo FROM APOS_Transfer_Receipt where APOS_Transfer_Receipt.Location=@Location and APOS_Transfer_Receipt.Date between @FROMDATE and @TODATE " +
                                  "and APOS_Transfer_Receipt.TRSTATUS<>'Cancelled' " +
                                  "and (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) " +
                                  "or (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) " +
                                  "and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) " +
                                  "and (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) " +
                                  "or (LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) " +
                                  "and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) " +
                                  "and APOS_Transfer_Receipt.Session=@Session and " +
                                  "APOS_Transfer_Receipt.Firm=@Firm order by LEFT(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0')-1), " +
                                  "CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Receipt.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Item_Code+'0'),LEN(APOS_Transfer_Receipt.Item_Code))+'x')-1))";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    // The codes are sent as text and split into prefix and number on the server the
                    // same way as the sort.
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                    // A digit run too long for an int makes the CONVERT fail on the server, so the
                    // whole query errors instead of skipping that row.
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // This binding repeats the one in the other branch step for step; a change to
                    // the parameters or the report file must be made in both places.
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\ItemReceiptReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // A query error shows only its message and leaves the viewer without a report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Parse failures, report-load failures and parameter errors end up here, and they
                // also leave the viewer empty.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens a closed connection and closes it again by itself, so this Close
                // matters only if the connection was left open; it runs even after an error.
                con.Close();
            }
        }
    }
}
