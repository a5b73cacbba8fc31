/*
 * Builds the item margin report when the form loads. A chain of small queries gathers the company
 * name, an optional header and a footer line. A join of purchase and item rows then becomes the
 * data source of a Crystal report shown in the viewer. All queries share one connection, which the
 * finally block closes, and any failure only shows a message box.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class ItemMarginForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a new connection built from dlac's connection string, so
        /// it is a separate object from dlac.SqlCon.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Load fills cname, active, rphead and sno, and passes cname, rphead and sno to the report
        /// as parameters.
        /// </summary>
        public string cname, address, city, state, country, pin, emailid, website, active, rphead, sno;
        public ItemMarginForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void ItemMarginForm_Load(object sender, EventArgs e)
        {
            try
            {
                string s0 = "select Company_Name from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(s0, con);
                ds = new DataSet();
                // Fill opens the connection when it is closed and closes it again, so each query
                // here runs without an explicit Open.
                da.Fill(ds);
                // With no row for User_Level 'T', cname keeps whatever value it already had.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
                }

                string s1 = "select Active from APOS_ARAttributes where Attributes='Item Wise Margin Report'";
                da = new SqlDataAdapter(s1, con);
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
                // Only the exact text "True" turns on the header; a missing attribute row, "true"
                // or any other text leaves rphead empty.
                if (active == "True")
                {
                    // The query has no ORDER BY, so when several distinct headers exist it does
                    // not fix which one comes first, and only row zero is used.
                    string s2 = "select distinct Report_Header from APOS_AllHeader";
                    da = new SqlDataAdapter(s2, con);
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

                string s3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s3, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Contoso-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else { sno = "Developed by Contoso-0000000000"; }

                // The inner join keeps only items whose code and description both match between
                // the two tables; the Expr aliases name the columns of the table handed to the
                // report.
                string s4 = "  SELECT APOS_PurchaseMaster.Item_Code AS Expr1, APOS_PurchaseMaster.Item_Description,  APOS_PurchaseMaster.Purchase_Cost, APOS_Temp_ItemMaster.Purchase_Cost AS Expr2, APOS_Temp_ItemMaster.Rate AS Expr3 FROM APOS_PurchaseMaster INNER JOIN APOS_Temp_ItemMaster on APOS_PurchaseMaster.Item_Code=APOS_Temp_ItemMaster.Item_Code and APOS_PurchaseMaster.Item_Description = APOS_Temp_ItemMaster.Item_Description";
                da = new SqlDataAdapter(s4, con);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cryRPT = new ReportDocument();
                // The report must be loaded from this path before its data source and parameters
                // can be set.
                cryRPT.Load("C:\\ZENTETRA\\MarginReport.rpt");
                cryRPT.SetDataSource(dt);
                cryRPT.SetParameterValue("CMPNM", cname);
                cryRPT.SetParameterValue("RPHEAD", rphead);
                cryRPT.SetParameterValue("SNO", sno);
                // Assigned last, so an exception in any earlier step leaves the viewer without a
                // report.
                crystalReportViewer1.ReportSource = cryRPT;
            }
            catch (SqlException sqlex)
            {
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
