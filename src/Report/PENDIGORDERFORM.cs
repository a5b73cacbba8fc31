/*
 * Shows the pending order report for a date range and an optional order-number range, in one of
 * two layouts chosen by the order type. The constructor builds the connection from DataLAccess
 * settings. DATA must then store the filters before the form loads. The Load handler picks one of
 * four queries, fills a table and binds it to a Crystal report in the viewer, and the connection
 * is closed in Load's finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class PENDIGORDERFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string,
        /// so it is never null when Load's finally block closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        System.Data.DataTable dt;
        DataSet ds;
        /// <summary>
        /// All of these except sno come from DATA and are null until it runs.
        /// </summary>
        String fromdate, todate, fromorder, toorder, session, firm, sno,ordertype;
        public PENDIGORDERFORM()
        {
            // This runs before InitializeComponent, so a failure here throws out of the
            // constructor instead of reaching Load's message boxes.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the filters into fields. frmdate and tdate stay text and are converted by SQL
        /// Server. otype selects the layout, and only the exact text OP gives the pending-only
        /// report.
        /// </summary>
        public void DATA(String frmdate, String tdate, String frmorder, String torder, String otype, String ssn, String fm)
        {
            fromdate = frmdate;
            todate = tdate;
            fromorder = frmorder;
            toorder = torder;
            session = ssn;
            firm = fm;
            ordertype = otype;
        }
        /// <summary>
        /// Every path sets the same fixed footer, then branches first on the order type and then on
        /// whether an order range was given.
        /// </summary>
        private void PENDIGORDERFORM_Load(object sender, EventArgs e)
        {
         try
            {
                sno = "Developed by Example Soft - 5550100002";
                // OP lists order lines with status P only and uses PENDINGORDERREPORT.rpt. Any
                // other value, including null, also lists status C, adds the BQTY column and uses
                // PENDINGORDERITEMREPORT.rpt.
                if (ordertype == "OP")
                {
                    // The order-number range applies only when both ends are given. If either is
                    // null or empty, the whole date range is listed.
                    if (String.IsNullOrEmpty(fromorder) || String.IsNullOrEmpty(toorder))
                    {
                        // Joins booking lines to their customer order on order number, firm and
                        // session, and keeps only O-Order rows whose booking date falls inside the
                        // range, both ends included.
                        String sqr = "select APOS_OrderBooking.Order_No,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time from APOS_OrderBooking INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session where APOS_OrderBooking.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_OrderBooking.Order_Status='P' and Order_Type='O-Order' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(sqr, con);
                        // Dates are sent as text, and CONVERT style 103 reads them as
                        // day/month/year, so the strings given to DATA must use that order. A null
                        // date or session is sent as an empty string instead of being left unset.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODT", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The report path is fixed, so the file must exist at this location on the
                        // machine running the form.
                        rpt.Load("C:\\ZENTETRA\\PENDINGORDERREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("FIRM", firm);
                        // The viewer keeps this document. The form's Dispose hands the viewer to
                        // ShownReport.Release.
                        crystalReportViewer1.ReportSource = rpt;

                    }
                    else
                    {
                        // Adds an inclusive BETWEEN on Order_No, using the two order values
                        // exactly as the caller gave them.
                        String sqr = "select APOS_OrderBooking.Order_No,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time from APOS_OrderBooking INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session where APOS_OrderBooking.Date between Convert(DateTime,@FRMDT,103)  and Convert(DateTime,@TODT,103) and APOS_OrderBooking.Order_Status='P' and Order_Type='O-Order' and APOS_OrderBooking.Order_No between @FRMORDER and @TOORDER and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(sqr, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODT", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FRMORDER", fromorder);
                        da.SelectCommand.Parameters.AddWithValue("@TOORDER", toorder);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load("C:\\ZENTETRA\\PENDINGORDERREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(fromorder) || String.IsNullOrEmpty(toorder))
                    {
                        // Here completed-status C rows are included alongside P, and the BQTY
                        // column is selected for the item layout.
                        String sqr = "select APOS_OrderBooking.Order_No,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_OrderBooking.BQTY,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time from APOS_OrderBooking INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session where APOS_OrderBooking.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103)  and (APOS_OrderBooking.Order_Status='P' or APOS_OrderBooking.Order_Status='C') and Order_Type='O-Order' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(sqr, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODT", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        // This layout reads the BQTY column the query adds. Like the other layout,
                        // it takes only the SNO and FIRM parameters.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load("C:\\ZENTETRA\\PENDINGORDERITEMREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = rpt;

                    }
                    else
                    {
                        String sqr = "select APOS_OrderBooking.Order_No,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_OrderBooking.BQTY,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time from APOS_OrderBooking INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session where APOS_OrderBooking.Date between Convert(DateTime,@FRMDT,103)  and Convert(DateTime,@TODT,103) and (APOS_OrderBooking.Order_Status='P' or APOS_OrderBooking.Order_Status='C') and Order_Type='O-Order' and APOS_OrderBooking.Order_No between @FRMORDER and @TOORDER and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(sqr, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODT", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FRMORDER", fromorder);
                        da.SelectCommand.Parameters.AddWithValue("@TOORDER", toorder);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load("C:\\ZENTETRA\\PENDINGORDERITEMREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = rpt;
                    }
 
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both catch blocks only show the message. The viewer stays empty if the failure
                // came before ReportSource was set.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after success or failure alike; closing an already closed connection has no
                // effect.
                con.Close();
            }
        }
    }
}
