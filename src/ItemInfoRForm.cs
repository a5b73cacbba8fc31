/*
 * Loads the firm's item master rows into the ItemInfoReport.rpt Crystal report and shows it in the
 * viewer. A text read from PCS_INFO is passed as the SNO parameter. DATAFM has to be called before
 * the form is shown, because the Load handler filters on the firm it stores. Escape closes the
 * form, and the designer's KeyPreview setting lets the key reach the form even when the viewer has
 * focus.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Prints the item master of the firm (Item_Master) with ItemInfoReport.rpt.
    /// </summary>
    public partial class ItemInfoRForm : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string firm, session;
        /// <summary>
        /// The report file is loaded from this fixed folder, so ItemInfoReport.rpt must be present
        /// there.
        /// </summary>
        private string reportpath = "C:\\ZENTETRA\\";

        public ItemInfoRForm()
        {
            InitializeComponent();
        }

        public void DATAFM(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void ItemInfoRForm_Load(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                string sno = "";
                // Only the first row whose User_Level is Admin is used; if there is none, SNO
                // stays empty.
                SqlDataAdapter da = new SqlDataAdapter("select CPrintText from PCS_INFO where User_Level='Admin'", con);
                DataTable info = new DataTable();
                da.Fill(info);
                if (info.Rows.Count > 0)
                {
                    sno = info.Rows[0]["CPrintText"].ToString();
                }
                // These selected columns form the data source the report's fields bind to. A null
                // firm is sent as an empty string.
                da = new SqlDataAdapter("select Item_Code,Description,Item_Group,Item_Category,Brand,UOM,HSN,Tax,MRP,Rate,Purchase_Cost,Location from APOS_Item_Master where Firm=@Firm order by Item_Code", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                ReportDocument rd = new ReportDocument();
                rd.Load(reportpath + "ItemInfoReport.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // con is still null if CreateConnection throws, hence the check.
                if (con != null) con.Close();
            }
        }

        private void ItemInfoRForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
