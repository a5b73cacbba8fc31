/*
 * Looks up bills in APOS_BillPrint for one firm and session, matching the typed text anywhere in
 * bill number, customer code, name or mobile number, and shows them newest first in the grid. The
 * caller sets firm and session through SBDATA before the user searches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Finds the bills of the current firm and session by bill number, customer code, name or
    /// mobile number (BillPrint).
    /// </summary>
    public partial class SEARCHBILL : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string firm, session;

        public SEARCHBILL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before a search; until then both are null and the query matches only rows whose
        /// Firm and Session are empty strings.
        /// </summary>
        public void SBDATA(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string str = "select Bill_No,Date,POS_Code,Cust_Code,Cust_Name,Cust_MobileNo,Amount,Bill_Status from APOS_BillPrint"
                    + " where Firm=@Firm and Session=@Session and (Bill_No like @Search or Cust_Code like @Search or Cust_Name like @Search or Cust_MobileNo like @Search)"
                    + " order by Date desc";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                // The same parameter serves all four LIKE tests; blank text gives "%%", which
                // matches every row whose tested column is not null.
                da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvBill.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
