/*
 * Shows item sales for one POS code, filtered by group, size and optionally category, on one day
 * or across a date range. A caller passes the selections through IQDATA before the form loads.
 * Load then reads the header switch and header text for that POS code and builds a footer from the
 * admin phone number. It picks one of four queries by type and rpttype. Each query joins item
 * master rows to billing rows, skips cancelled and refunded bills, and feeds one of two report
 * files; errors only show a message box.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class ItemQuantityForm : Form
    {
        /// <summary>
        /// IQDATA fills the selection fields; Load fills active, rphead, sno and Header. firm
        /// reaches the report only as the FIRM parameter and never filters a query.
        /// </summary>
        public string poscode, grp, cat, size, type, rpttype, fromdate, todate, Header, active, rphead, session, firm, sno;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        public ItemQuantityForm()
        {
            dlac.CreateConnection();
            // Copies only the connection string, so con is a separate object from dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Registered after InitializeComponent, once the viewer exists; this form's Dispose
            // has no ShownReport call, so the viewer is passed to ShownReport.Release here when
            // the form closes.
            FormClosed += (s, e) => ShownReport.Release(crystalReportViewer1);
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields; if it never
        /// runs, the filters go out as empty strings and type matches no branch, so the viewer
        /// stays empty with no message.
        /// </summary>
        public void IQDATA(System.Windows.Forms.ComboBox cmbPOS, System.Windows.Forms.ComboBox cmbGrp, System.Windows.Forms.ComboBox cmbCat, System.Windows.Forms.ComboBox cmbSize, string tp, string rttype, string frmdate, string tdate,string ssn,string fm)
        {
            // Reads the combo boxes' current text once, so later changes in those controls do not
            // reach the report.
            poscode = cmbPOS.Text;
            grp = cmbGrp.Text;
            cat = cmbCat.Text;
            size = cmbSize.Text;
            // Load compares type with "Daily" or "Periodically" and rpttype with "Group" or
            // "Category" by exact, case-sensitive equality.
            type = tp;
            rpttype = rttype;
            // The dates stay text and are converted in SQL with style 103, which reads day before
            // month; month-first text is read as a different day when both numbers are 12 or less,
            // or else fails to convert and raises a SqlException.
            fromdate = frmdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void ItemQuantityForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The header switch and header text are looked up per POS code, and only the first
                // matching row is used.
                string s1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Item/Size Stock Report'";
                da = new SqlDataAdapter(s1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                // Only the exact text "True" turns on the header; a missing row or any other value
                // leaves rphead empty.
                if (active == "True")
                {
                    string s2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(s2, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else { rphead = ""; }

                }
                else
                {
                    rphead = "";
                }

                // The footer does not depend on the POS code; it reads the admin row's phone
                // number and falls back to fixed text when no admin row exists.
                string s3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s3, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Contoso-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else { sno = "Developed by Contoso-0000000000"; }

                // The type checks and rpttype checks are separate ifs, but each compares one field
                // to distinct texts, so at most one of the four branches runs; any other
                // combination leaves the viewer without a report.
                if (type == "Daily")
                {
                    if (rpttype == "Group")
                    {
                        Header = "Item Size Wise Sale Report on " + fromdate;
                        // Converting @fromdate with no time part yields midnight, so the equality
                        // keeps only billing rows whose Date carries no later time of day. The !=
                        // tests also drop rows whose Bill_Status is NULL, since a comparison with
                        // NULL is not true.
                        string s2 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fromdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(s2, con);
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        // Each filter is sent with ?? "", so a null field becomes an empty string,
                        // which for the group, size and POS filters matches only rows holding an
                        // empty value.
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRPT = new ReportDocument();
                        // This report file serves both the daily and the periodic Group queries;
                        // only the Header text and the date filter differ.
                        cryRPT.Load("C:\\ZENTETRA\\ItemGroupQuantity.rpt");
                        cryRPT.SetDataSource(dt);
                        cryRPT.SetParameterValue("FIRM", firm);
                        cryRPT.SetParameterValue("RPHEAD", rphead);
                        cryRPT.SetParameterValue("Header", Header);
                        cryRPT.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRPT;
                    }
                    if (rpttype == "Category")
                    {
                        Header = "Item Size Wise Sale Report on " + fromdate;
                        // Same as the Group query plus the Item_Category filter, so an empty
                        // category selection returns no rows unless items store an empty category.
                        string s2 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Item_Category=@cat and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fromdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(s2, con);
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRPT = new ReportDocument();
                        cryRPT.Load("C:\\ZENTETRA\\ItemCategoryQuantity.rpt");
                        cryRPT.SetDataSource(dt);
                        cryRPT.SetParameterValue("FIRM", firm);
                        cryRPT.SetParameterValue("Header", Header);
                        cryRPT.SetParameterValue("RPHEAD", rphead);
                        cryRPT.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRPT;
                    }
                }
                if (type == "Periodically")
                {
                    if (rpttype == "Group")
                    {
                        Header = "Item Size Wise Sale Report from " + fromdate + " to " + todate;
                        // BETWEEN includes both ends, so bills dated at midnight on either end day
                        // are kept; when todate is earlier than fromdate no rows come back.
                        string s2 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(s2, con);
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        // The periodic queries add @todate, converted with the same style 103 as
                        // @fromdate.
                        da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRPT = new ReportDocument();
                        cryRPT.Load("C:\\ZENTETRA\\ItemGroupQuantity.rpt");
                        cryRPT.SetDataSource(dt);
                        cryRPT.SetParameterValue("FIRM", firm);
                        cryRPT.SetParameterValue("RPHEAD", rphead);
                        cryRPT.SetParameterValue("Header", Header);
                        cryRPT.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRPT;
                    }
                    if (rpttype == "Category")
                    {
                        Header = "Item Size Wise Sale Report on " + fromdate + " to " + todate;
                        // Combines the Category filters with the same inclusive date range as the
                        // periodic Group query.
                        string s2 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Item_Category=@cat and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(s2, con);
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRPT = new ReportDocument();
                        // This report file serves both the daily and the periodic Category
                        // queries.
                        cryRPT.Load("C:\\ZENTETRA\\ItemCategoryQuantity.rpt");
                        cryRPT.SetDataSource(dt);
                        cryRPT.SetParameterValue("FIRM", firm);
                        cryRPT.SetParameterValue("RPHEAD", rphead);
                        cryRPT.SetParameterValue("Header", Header);
                        cryRPT.SetParameterValue("SNO", sno);
                        // Setting ReportSource last means an exception in any earlier step of a
                        // branch leaves the viewer without a report.
                        crystalReportViewer1.ReportSource = cryRPT;
                    }
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                // Errors other than SqlException, such as a report file missing from its path, end
                // here with only a message.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
