/*
 * Lists items with their suppliers in a Crystal Reports viewer. SUPPDATA captures location,
 * supplier range, firm and session before the form loads. Load reads the admin print text for the
 * footer, then checks a per-firm "Item List" flag that decides whether the firm's report header is
 * fetched. It joins item master, purchase and supplier rows for the location and firm, optionally
 * limited to a supplier code range. The table is bound to a report file with three parameters.
 * With KeyPreview on, Escape asks before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class SupplierItemListForm : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        DataSet dsRPTPATH;
        /// <summary>
        /// Folder holding the report files. The file name is appended when the report is loaded.
        /// </summary>
        string reportpath = "";
        DataTable dt;
        /// <summary>
        /// sno and rphead start empty, so a branch that does not assign them sends empty text to
        /// the report.
        /// </summary>
        string location, frmsupp, tosupp,sno="",rphead="",firm,session;
        public SupplierItemListForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only the Text of each control is read, at call time. Later edits in those controls do
        /// not change the report.
        /// </summary>
        public void SUPPDATA(ComboBox loc, TextBox fsupp, TextBox tsupp,string fm, string ssn)
        {
            location = loc.Text;
            frmsupp = fsupp.Text;
            tosupp = tsupp.Text;
            firm = fm;
            session = ssn;
        }

        private void SupplierItemListForm_Load(object sender, EventArgs e)
        {
            try
            {
                string qrt1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qrt1, con);
                ds = new DataSet();
                // Naming the filled table lets the next lines look it up by name.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Uses CPrintText from the first admin row. A DBNull value converts to "", so
                    // the footer is empty. The fixed text applies only when there is no admin row.
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString(); ;
                }
                else
                {
                    sno = "Developed by TELRONO-0000000000";
                }

                reportpath = "C:\\ZENTETRA\\";

                // chrt holds the query text first and then the flag value read back from it.
                string chrt = "select Active from APOS_ARAttributes where Attributes='Item List' and Firm='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(chrt, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    chrt = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    chrt = "False";                 
                }

                // If the flag is set but the firm has no header row, rphead keeps its earlier
                // value, which is "" on first load.
                if (chrt == "True")
                {
                    string qrt = "select Report_Header from APOS_ALLHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(qrt, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                }
                else
                {
                    rphead = "";
                }

                // A null or empty bound on either side lists all suppliers.
                if (string.IsNullOrEmpty(frmsupp) || string.IsNullOrEmpty(tosupp))
                {
                    // The join matches purchase rows on item code, location and firm. An item
                    // appears once for each matching purchase row, and the supplier join adds the
                    // supplier name.
                    string sqrt = "select APOS_PurchaseMaster.Item_Code as PMICode,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_Group as PMIGroup,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_PurchaseMaster.Brand as PMBrand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code = APOS_Supplier_Master.Supplier_Code where APOS_Item_Master.Location=@Location and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(sqrt, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt;
                    cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryrpt.Load(reportpath + "SupplierItemInfoReport.rpt");
                    cryrpt.SetDataSource(dt);
                    // The parameters are set on the same ReportDocument that the viewer now holds.
                    crystalReportViewer1.ReportSource = cryrpt;
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO", sno);
                }
                else
                {
                    // BETWEEN includes both bounds and compares supplier codes as strings, so "S1"
                    // to "S2" also matches "S10".
                    string sqrt = "select APOS_PurchaseMaster.Item_Code as PMICode,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_Group as PMIGroup,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_PurchaseMaster.Brand as PMBrand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code = APOS_Supplier_Master.Supplier_Code where APOS_Item_Master.Location=@Location and APOS_PurchaseMaster.Supplier_Code between @FRMSUPP and @TOSUPP and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(sqrt, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FRMSUPP", frmsupp);
                    da.SelectCommand.Parameters.AddWithValue("@TOSUPP", tosupp);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt;
                    cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryrpt.Load(reportpath + "SupplierItemInfoReport.rpt");
                    cryrpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryrpt;


                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO", sno);

                }
            }
            catch (SqlException msj)
            {
                MessageBox.Show(msj.Message);
            }
            catch (Exception ms)
            {
                MessageBox.Show(ms.Message);
            }
            finally
            {
                // Fill manages opening the connection itself. This Close leaves it shut on every
                // path.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Escape even when the viewer has focus. Choosing OK closes
        /// the form, and Cancel keeps it open.
        /// </summary>
        private void SupplierItemListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    this.Close();
            }
        }

    }
}
