/*
 * Shows a quantity and purchase cost comparison per item for one location and firm. A caller
 * passes the selections through ITEMDATA before the form loads. Load then reads the header switch
 * and header text for the firm and builds a footer from the admin phone number. It then fills
 * ItemQuantityReport.rpt from a join of purchase and item rows, optionally limited to a range of
 * item codes. Errors only show a message box, and the connection is closed in the finally block.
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
    public partial class ItemQtyForm : Form
    {
        /// <summary>
        /// ITEMDATA fills loc, fitem, toitem, session and firm; Load fills active, rphead and sno.
        /// </summary>
        public string loc, fitem, toitem, session, firm, active, rphead, sno;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        public ItemQtyForm()
        {
            dlac.CreateConnection();
            // Copies only the connection string, so con is a separate object from dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields; with firm
        /// still null, firm.Replace throws and the general catch shows the error instead of a
        /// report.
        /// </summary>
        public void ITEMDATA(System.Windows.Forms.ComboBox cmbLoc, System.Windows.Forms.ComboBox cmbFrmItem, System.Windows.Forms.ComboBox cmbToItem,string ssn,string fm)
        {
            // Reads the combo boxes' current text once, so later changes in those controls do not
            // reach the report.
            loc = cmbLoc.Text;
            fitem = cmbFrmItem.Text;
            toitem = cmbToItem.Text;
            session = ssn;
            firm = fm;
        }
        private void ItemQtyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // firm is placed in the SQL text with each single quote doubled, so a firm such as
                // A'B is sent as 'A''B' and stays one string literal.
                string s1 = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Item Quantity Different Purchase Cost'";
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
                // Only the exact text "True" turns on the header; a missing row or any other value
                // leaves rphead empty.
                if (active == "True")
                {
                    string s2 = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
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

                // The footer ignores firm and reads the admin row's phone number, falling back to
                // fixed text when no admin row exists.
                string s3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s3, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Contoso-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else { sno = "Developed by Contoso-0000000000"; }

                // An empty bound on either side drops the item range, listing every joined item at
                // the location for the firm.
                if (fitem == "" || toitem == "")
                {
                    string s2 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.FQOH, APOS_Temp_ItemMaster.Item_Code AS Expr1, APOS_Temp_ItemMaster.Item_Description AS Expr2, APOS_Temp_ItemMaster.Purchase_Cost AS Expr3, APOS_Temp_ItemMaster.FQOH AS Expr4, APOS_PurchaseMaster.Location, APOS_Temp_ItemMaster.Location AS Expr5 FROM APOS_PurchaseMaster INNER JOIN APOS_Temp_ItemMaster on APOS_PurchaseMaster.Item_Code=APOS_Temp_ItemMaster.Item_Code  and APOS_PurchaseMaster.Location=APOS_Temp_ItemMaster.Location where  APOS_PurchaseMaster.Location=@loc and APOS_PurchaseMaster.Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(s2, con);
                    // ?? "" sends a null field as an empty string rather than leaving the
                    // parameter without a value.
                    da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRPT = new ReportDocument();
                    cryRPT.Load("C:\\ZENTETRA\\ItemQuantityReport.rpt");
                    cryRPT.SetDataSource(dt);
                    cryRPT.SetParameterValue("FIRM", firm);
                    cryRPT.SetParameterValue("RPHEAD", rphead);
                    cryRPT.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRPT;
                }
                else
                {
                    // BETWEEN includes both bounds, so a range from A100 to A200 keeps A100 and
                    // A200; when fitem sorts after toitem no rows come back. The join pairs rows
                    // on both item code and location.
                    string s2 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.FQOH, APOS_Temp_ItemMaster.Item_Code AS Expr1, APOS_Temp_ItemMaster.Item_Description AS Expr2, APOS_Temp_ItemMaster.Purchase_Cost AS Expr3, APOS_Temp_ItemMaster.FQOH AS Expr4, APOS_PurchaseMaster.Location, APOS_Temp_ItemMaster.Location AS Expr5 FROM APOS_PurchaseMaster INNER JOIN APOS_Temp_ItemMaster on APOS_PurchaseMaster.Item_Code=APOS_Temp_ItemMaster.Item_Code  and APOS_PurchaseMaster.Location=APOS_Temp_ItemMaster.Location where APOS_PurchaseMaster.Item_Code between @fitem and @toitem and APOS_PurchaseMaster.Location=@loc and APOS_PurchaseMaster.Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(s2, con);
                    da.SelectCommand.Parameters.AddWithValue("@fitem", fitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@toitem", toitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRPT = new ReportDocument();
                    cryRPT.Load("C:\\ZENTETRA\\ItemQuantityReport.rpt");
                    cryRPT.SetDataSource(dt);
                    cryRPT.SetParameterValue("FIRM", firm);
                    cryRPT.SetParameterValue("RPHEAD", rphead);
                    cryRPT.SetParameterValue("SNO", sno);
                    // Both branches load the same report file with the same parameters and differ
                    // only in the item range filter.
                    crystalReportViewer1.ReportSource = cryRPT;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                // Errors other than SqlException, such as a report file missing from its path,
                // also end here with only a message and no report in the viewer.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
