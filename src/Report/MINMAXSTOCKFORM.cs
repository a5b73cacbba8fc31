/*
 * Shows a Crystal Reports list of items at one location whose quantity on hand has fallen to the
 * minimum level or reached the maximum level, as chosen by a type flag, optionally with item
 * bounds. A caller passes the filters through DATA before the form loads. The Load handler then
 * looks up the header flag, the firm header and the footer line, picks one of four queries against
 * APOS_PurchaseMaster, and binds the result with the same four parameters to a minimum or maximum
 * report file. All queries share one connection, and disposing the form passes the viewer to
 * ShownReport.Release.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class MINMAXSTOCKFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection built from the DataLAccess connection
        /// string; Load closes it in its finally block.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reused by every query in Load, so after loading they hold only the last query's adapter
        /// and results.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string fitem, titem, location, session, firm, active, rphead, header,sno,type;
        public MINMAXSTOCKFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Only stores its arguments, and Load reads them, so this must run before the form is
        /// shown. A null firm makes Load fail at firm.Replace, and the catch then shows the error.
        /// </summary>
        public void DATA(string loc, string frmitem, string toitem, string ssn, string fm, string tp)
        {
            location = loc;
            fitem = frmitem;
            titem = toitem;
            session = ssn;
            firm = fm;
            type = tp;
        }
        /// <summary>
        /// Any failure in a lookup or query skips the remaining steps, shows the message and leaves
        /// the viewer without a report.
        /// </summary>
        private void MINMAXSTOCKFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Each single quote in the firm name is doubled so the name stays one SQL string
                // literal; an apostrophe in the name is sent as two.
                string s = "select Active from APOS_ARAttributes where  Attributes='MIN/MAX Stock' and Firm=" + "'" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds);
                // If no row matches, the flag counts as off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Only the exact text "True" turns on the firm's report header; any other value
                // leaves it empty.
                if (active == "True")
                {
                    string s1 = "select Report_Header from APOS_AllHeader where  Firm=" + "'" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(s1, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    // If the firm has several header rows, the first returned row is used.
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

                string s2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s2, con);
                ds = new DataSet();
                da.Fill(ds);
                // If PCS_INFO has no Admin row, the footer uses the fixed fallback text below.
                // Otherwise the first returned row's Office_PhoneNo is appended.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

                // Only the exact value "MIN" selects the minimum-stock report; any other value,
                // including null, produces the maximum-stock report.
                if (type == "MIN")
                {
                    header = "ITEM WISE MINIMUM STOCK LIST";
                    // If either item bound is empty, the item filter is dropped and every
                    // qualifying item at the location is listed.
                    if (String.IsNullOrEmpty(fitem) || String.IsNullOrEmpty(titem))
                    {
                        // Both sides are cast to float so the comparison is numeric, not textual.
                        // For example, QOH 3 with a minimum of 5 is listed, while a minimum of 0
                        // is never listed because that item has no level set. Any value that
                        // cannot convert fails the whole query. The sort splits each code at its
                        // first digit and orders by the prefix, then by the number, so "AB2" comes
                        // before "AB10". A code with no digit, or with letters after its digits,
                        // sorts by its prefix and the digits that follow it.
                        string s5 = "select Item_Code,Item_Description,Short_Code,HSN,QOH,Minimum_Level,Maximum_Level,Location,Firm from APOS_PurchaseMaster where  (Cast(QOH as Float))<=(Cast(Minimum_Level as Float)) and (Cast(Minimum_Level as Float))>0 and Location=@Location and Firm=" + "'" + firm.Replace("'", "''") + "'"+ " order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))+'x')-1))";

                        da = new SqlDataAdapter(s5, con);
                        // A null location is sent as an empty string. AddWithValue with null would
                        // leave the parameter without a value, and the query would fail for want
                        // of it.
                        da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // Both minimum branches load MINSTOCKREPORT.rpt. The parameter names
                        // HEADER, RPHEAD, FIRM and SNO must exist in the report, or
                        // SetParameterValue throws.
                        cryRpt.Load("C:\\ZENTETRA\\MINSTOCKREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Uses the same stock conditions and ordering as the query above, plus a
                        // test on @FromItem and @ToItem. Both bounds are sent as given, without
                        // trimming.
                        string s5 = "select Item_Code,Item_Description,Short_Code,HSN,QOH,Minimum_Level,Maximum_Level,Location,Firm from APOS_PurchaseMaster where IsNumeric(Item_Code) between IsNumeric(@FromItem) and IsNumeric(@ToItem) and (Cast(QOH as Float))<=(Cast(Minimum_Level as Float)) and (Cast(Minimum_Level as Float))>0 and Location=@Location and Firm=" + "'" + firm.Replace("'", "''") + "'" + " order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))+'x')-1))";
                        da = new SqlDataAdapter(s5, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromItem", fitem);
                        da.SelectCommand.Parameters.AddWithValue("@ToItem", titem);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\ZENTETRA\\MINSTOCKREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else
                {
                    // Mirrors the minimum case: an item is listed when its QOH is at or above
                    // Maximum_Level, e.g. QOH 12 with a maximum of 10. A maximum of 0 or less
                    // keeps the item out.
                    header = "ITEM WISE MAXIMIUM STOCK LIST";
                    if (String.IsNullOrEmpty(fitem) || String.IsNullOrEmpty(titem))
                    {
                        // Uses the same float casts and code ordering as the minimum query, so a
                        // value that cannot convert to float fails the whole query here too.
                        string s5 = "select Item_Code,Item_Description,Short_Code,HSN,QOH,Minimum_Level,Maximum_Level,Location,Firm from APOS_PurchaseMaster where  (Cast(QOH as Float))>=(Cast(Maximum_Level as Float)) and (Cast(Maximum_Level as Float))>0 and Location=@Location and Firm=" + "'" + firm.Replace("'", "''") + "'"+ " order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))+'x')-1))";
                        da = new SqlDataAdapter(s5, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // Both maximum branches use MAXSTOCKREPORT.rpt with the same four
                        // parameter names as the minimum report.
                        cryRpt.Load("C:\\ZENTETRA\\MAXSTOCKREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Maximum query with the same item-bound test as the bounded minimum
                        // query.
                        string s5 = "select Item_Code,Item_Description,Short_Code,HSN,QOH,Minimum_Level,Maximum_Level,Location,Firm from APOS_PurchaseMaster where IsNumeric(Item_Code) between IsNumeric(@FromItem) and IsNumeric(@ToItem) and (Cast(QOH as Float))>=(Cast(Maximum_Level as Float)) and (Cast(Maximum_Level as Float))>0 and Location=@Location and Firm=" + "'" + firm.Replace("'", "''") + "'" + " order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))+'x')-1))";
                        da = new SqlDataAdapter(s5, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromItem", fitem);
                        da.SelectCommand.Parameters.AddWithValue("@ToItem", titem);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\ZENTETRA\\MAXSTOCKREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            catch (SqlException ex)
            {
                // A SqlException and any other exception are handled alike, by showing the
                // message.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes a closed connection by itself; this call ensures the
                // connection is closed even when an exception cut Load short.
                con.Close();
            }
        }
    }
}
