/*
 * Loads this POS's held bills for the session and firm into a grid, one row per bill number and
 * machine name, hands the picked bill back to the owning billing form, then closes. DATA must be
 * called before the form loads, since the query filters on the values it stores; nulls are sent as
 * empty strings. Enter, double-click and the Ok button all pick through PICK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Lists the bills held at this POS (AUTO_SAVEITEM) and reopens the chosen one in billing.
    /// </summary>
    public partial class HOLDBILL : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private POSBilling ownerForm;
        private string poscode, session, firm;

        public HOLDBILL(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void DATA(string pcode, string ssn, string fm)
        {
            poscode = pcode;
            session = ssn;
            firm = fm;
        }

        private void HOLDBILL_Load(object sender, EventArgs e)
        {
            try
            {
                // A held bill spans several AUTO_SAVEITEM rows, so they are grouped: Date is the
                // earliest row date and Amount is the total NetAmount, e.g. rows of 40 and 60 give
                // 100.
                string str = "select Bill_No, MNAME, min(Date) as Date, sum(NetAmount) as Amount from AUTO_SAVEITEM"
                    + " where POS_Code=@POS_Code and Session=@Session and Firm=@Firm group by Bill_No, MNAME order by Bill_No";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvHold.DataSource = dt;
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

        /// <summary>
        /// GetBillNo reads the bill number up to the last comma, so the machine name follows it.
        /// </summary>
        private void PICK()
        {
            // With no current row, as in an empty grid, nothing is picked and the form stays open.
            if (dgvHold.CurrentRow == null)
            {
                return;
            }
            // Bill number and machine name are joined by a comma, e.g. 105 and TILL2 give
            // "105,TILL2".
            ownerForm.GetBillNo(dgvHold.CurrentRow.Cells["Bill_No"].Value.ToString() + "," + dgvHold.CurrentRow.Cells["MNAME"].Value.ToString());
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            PICK();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvHold_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PICK();
        }

        private void HOLDBILL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview is set, so the form sees Enter first; suppressing it keeps the key
                // from reaching the grid.
                e.SuppressKeyPress = true;
                PICK();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
