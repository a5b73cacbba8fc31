/*
 * Shows the ledger of one bank for one firm over a date range. POSDATA stores the inputs, and the
 * Load handler builds the connection and reads the footer text. It also picks a report header when
 * the firm has the 'Day Book Management' attribute active. It computes opening totals before the
 * start date and cumulative totals up to the end date, then binds the transactions in the range
 * and all these values to BANKLEDGERREPORT.rpt. Escape asks for confirmation before closing the
 * form.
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
    public partial class BANKLEDGERFORM : Form
    {
        /// <summary>
        /// This stays null until Load assigns it, which is why the finally block checks it.
        /// </summary>
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsRPTPATH;

        #region VARIABLE DECLARATION
        /// <summary>
        /// The amounts are kept as "0.00"-formatted strings because they are passed straight to
        /// report parameters.
        /// </summary>
        String session, firm, bankname, frmdate, todate, active, rphead, sno, Header, dramt, cramt, tdramt, tcramt, tcrdr;

        string reportpath = "";

        #endregion
        public BANKLEDGERFORM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown. Note the argument order: bank, session, firm,
        /// then from and to dates.
        /// </summary>
        public void POSDATA(String bname, String ssn, String fm, String fdt,String tdt)
        {
            bankname = bname;
            frmdate = fdt;
            todate = tdt;
            session = ssn;
            firm = fm;
        }

        private void BANKLEDGERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The connection is created inside the try block, so a failure here is reported by
                // message box instead of escaping the Load event.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                #region SNO

                // The footer here comes from CPrintText rather than the phone number, and the
                // fixed fallback text is used only when there is no admin row.
                String SNo = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(SNo, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A NULL CPrintText becomes an empty string through DBNull.ToString, giving an
                    // empty footer.
                    sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString(); ;
                }
                else
                {
                    sno = "Developed by TELRONO-5550100123";
                }

                #endregion SNO

                reportpath = "C:\\ZENTETRA\\";

                #region RP HEADER

                // If Active is a bit column, its value converts to "True" or "False", which is
                // what the exact comparison below expects.
                String ar = "select Active from APOS_ARAttributes where  Attributes='Day Book Management' and Firm=@Firm";
                da = new SqlDataAdapter(ar, con);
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

                if (active == "True")
                {
                    // Only the first header row for the firm is used; with none, the header stays
                    // empty.
                    String rph = "select Report_Header from APOS_AllHeader where  Firm=@Firm";
                    da = new SqlDataAdapter(rph, con);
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


                #endregion RP HEADER
                Header = bankname + " LEDGER FROM " + frmdate + " TO " + todate;
                #region DRAMT & CRAMT
                // Opening totals count every non-cancelled row strictly before the start date in
                // which this bank is either the source or the transfer bank. CAST to Float allows
                // the amounts to be stored as text.
                String dramtt = "select SUM(CAST(Payment as Float)) as DAMT,SUM(CAST(Receipt as Float)) as CAMT from AUTO_BANKBALANCE where (Bank_Name=@Bank_Name or TransferBank=@Bank_Name) and Date < Convert(DateTime,@FRMDATE,103) and Status<>'Cancelled' and Firm=@Firm";
                da = new SqlDataAdapter(dramtt, con);
                da.SelectCommand.Parameters.AddWithValue("@Bank_Name", bankname);
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", frmdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // SUM without GROUP BY returns one row even when nothing matches, with NULL sums.
                // DBNull.ToString gives "", which turns such a sum into "0.00". For example,
                // payments of 100.5 and 20 give "120.50".
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["DAMT"].ToString()))
                    {
                        dramt = "0.00";
                    }
                    else
                    {
                        dramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                    }
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CAMT"].ToString()))
                    {
                        cramt = "0.00";
                    }
                    else
                    {
                        cramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                    }
                }
                else
                {
                    dramt = "0.00";
                    cramt = "0.00";
                }
                #endregion DRAMT & CRAMT

                #region TOTAL DRAMT & TOTAL CRAMT
                // These totals run from the beginning of the data up to and including the end
                // date, not just over the selected range.
                String tdramtt = "select SUM(CAST(Payment as Float)) as DAMT,SUM(CAST(Receipt as Float)) as CAMT from AUTO_BANKBALANCE where (Bank_Name=@Bank_Name or TransferBank=@Bank_Name) and Date <= Convert(DateTime,@TODATE,103) and Status<>'Cancelled' and Firm=@Firm";
                da = new SqlDataAdapter(tdramtt, con);
                da.SelectCommand.Parameters.AddWithValue("@Bank_Name", bankname);
                da.SelectCommand.Parameters.AddWithValue("@TODATE", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["DAMT"].ToString()))
                    {
                        tdramt = "0.00";
                    }
                    else
                    {
                        tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                    }
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CAMT"].ToString()))
                    {
                        tcramt = "0.00";
                    }
                    else
                    {
                        tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                    }
                }
                else
                {
                    tdramt = "0.00";
                    tcramt = "0.00";
                }
                #endregion TOTAL DRAMT & TOTAL CRAMT

                // Net balance is receipts minus payments. For example, "500.00" and "120.50" give
                // "379.50", and the result is negative when payments exceed receipts.
                tcrdr = (Convert.ToDouble(tcramt) - Convert.ToDouble(tdramt)).ToString("0.00");

                // Unlike the totals, the dates are parsed on the client by Convert.ToDateTime
                // under the current culture and sent as DateTime values. A string that does not
                // parse in that culture throws and is caught below.
                string cmd = "select Bank_Name,Receipt,Payment,SETTMODE,ChequeNo,ChequeBank,TransferBank,Status,POS_Code,Location,Firm,RPNO,Date,Session,Narration,PartyCode,PartyName,Type,ATYPE from AUTO_BANKBALANCE where (Bank_Name=@Bank_Name or TransferBank=@Bank_Name) and Date between @FRMDATE and @TODATE and Status<>'Cancelled' and Firm=@Firm";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@Bank_Name", bankname);
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument doc = new ReportDocument();
                // The report file is resolved from reportpath, which was set earlier in this
                // method.
                doc.Load(reportpath + "BANKLEDGERREPORT.rpt");
                doc.SetDataSource(dt);
                // Each name must exist as a parameter in the .rpt, or SetParameterValue throws and
                // the viewer stays empty.
                doc.SetParameterValue("Header", Header);
                doc.SetParameterValue("FIRM", firm);
                doc.SetParameterValue("RPHEAD", rphead);
                doc.SetParameterValue("BNKNAME", bankname);
                doc.SetParameterValue("SNO", sno);
                doc.SetParameterValue("DRAMT", dramt);
                doc.SetParameterValue("CRAMT", cramt);
                // TRDR and TRCR receive the cumulative totals through the end date, and TCRDR
                // receives their net.
                doc.SetParameterValue("TRDR", tdramt);
                doc.SetParameterValue("TRCR", tcramt);
                doc.SetParameterValue("TCRDR", tcrdr);
                crystalReportViewer1.ReportSource = doc;
            }
            catch (SqlException SE)
            {
                // Any failure leaves the viewer without a report.
                MessageBox.Show(SE.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // The connection is still null if CreateConnection or the connection constructor
                // threw.
                if (con != null)
                    con.Close();
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even when the viewer has
        /// focus; Cancel leaves the form open.
        /// </summary>
        private void BANKLEDGERFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
      

       
       
           
    }
}
