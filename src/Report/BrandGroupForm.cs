/*
 * Shows sales of one item group and brand at a single POS code in a Crystal Reports viewer, for
 * either a single day or a date range. GETDATA takes the POS code, group and brand from the text
 * of three combo boxes, along with the two date strings, the mode, the session and the firm. On
 * load, the handler checks the report's attribute to decide whether to fetch a custom header and
 * builds the footer text. It then runs the daily or periodic query, picked by the mode string.
 * Both branches feed the same report file with four parameters, and any exception becomes a
 * message box.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class BrandGroupForm : Form
    {
        /// <summary>
        /// Each lookup in the Load handler replaces the adapter and dataset.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// GETDATA sets the filters and the mode; active, rphead, sno and Header are filled during
        /// load. date1 is used only in periodic mode.
        /// </summary>
        public string grp, brand, date, date1, type, Header, pos, session, firm, active, rphead, sno;
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public BrandGroupForm()
        {
            // CreateConnection must come first so SqlCon is set; its connection string is copied
            // into a separate connection for this form.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores each combo box's Text at call time, so later changes in those boxes do not reach
        /// the report; call this before showing the form.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string tp,string ssn,string fm)
        {
            pos = cmb.Text;
            grp = cmb1.Text;
            brand = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;
        }

        private void BrandGroupForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The switch for this report is looked up under its own attribute name; when no
                // row exists it counts as off.
                string careq = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Brand/Group Report'";
                da = new SqlDataAdapter(careq, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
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

                // Only the "True" string that an enabled bit column produces pulls the stored
                // header; otherwise RPHEAD is blank.
                if (active == "True")
                {
                    string rphcm = "select Report_Header from APOS_AllHeader where POS_Code=@pos";
                    da = new SqlDataAdapter(rphcm, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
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

                // Footer text uses the first Admin row's office phone, or a fixed number when no
                // Admin row exists.
                String snoqry = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(snoqry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // Any type other than "Daily" or "Periodically" matches neither branch, so no
                // query runs and the viewer stays empty without an error.
                if (type == "Daily")
                {
                    // The title uses the raw date string as passed in, not the parsed value.
                    Header = "Brand/Group Report on " + date;
                    // Filters on the POS code in both the item master and billing tables, plus
                    // group, brand, session and firm, and parses the date with style 103
                    // (day/month/year). Cancelled, refunded and finished bills are all left out,
                    // which is stricter than the bottom-sale forms.
                    String strd = "  SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(strd, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    // firm has no ?? fallback, unlike the other parameters.
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    // No Open or Close here: Fill opens the closed connection and closes it again
                    // when it is done.
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load(@"C:\ZENTETRA\BrandGroupReport.rpt");
                    rd.SetDataSource(dt);
                    // The source is attached before the parameters are set; the four names must
                    // exist in the report file, or SetParameterValue throws and the catch shows
                    // the message.
                    crystalReportViewer1.ReportSource = rd;
                    rd.SetParameterValue("Header", Header);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SNO", sno);
                    rd.SetParameterValue("RPHEAD", rphead);
                }
                if (type == "Periodically")
                {
                    // For example, the strings "01/03" and "31/03" would give the title
                    // "Brand/Group Report from 01/03 to 31/03".
                    Header = "Brand/Group Report from " + date + " to " + date1;
                    // Same joins and filters as the daily query, but BETWEEN takes both end dates,
                    // each parsed in day/month/year order.
                    String strp = "  SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(strp, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    // @date1 is the inclusive upper bound; an empty string here can fail
                    // conversion, and that error reaches the SqlException handler.
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    // Both modes share one layout; only the data and the Header text differ.
                    rd.Load(@"C:\ZENTETRA\BrandGroupReport.rpt");
                    rd.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = rd;
                    rd.SetParameterValue("Header", Header);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("RPHEAD", rphead);
                    rd.SetParameterValue("SNO", sno);
                }
            }
            catch (SqlException mysqlex)
            {
                // A database failure in any of the queries lands here, and the rest of the load is
                // skipped.
                MessageBox.Show(mysqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
