/*
 * Looks up an item's stored first, second and third sale rates at one MRP, location and firm,
 * shows them in a read-only grid, and sends the chosen rate back to the billing form. The Load
 * handler builds its query from the values DATA stored, so DATA has to run before the form is
 * shown. Ok, a double click and Enter each pick the current row, and Escape closes without a pick.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Modal picker of the first, second and third sale rate of an item at one MRP (TempRate).
    /// The chosen rate goes back to billing through PassRate.
    /// </summary>
    public partial class RATELIST : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private POSBilling ownerForm;
        private string icode, mrp, poscode, defloc, firm, session, ratetext;

        public RATELIST(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            // The form keeps its own connection built from the shared connection string, and the
            // finally block closes it after each load.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void DATA(TextBox code, TextBox txtmrp, string pcode, string loc, string fm, string ssn, string rtext)
        {
            // Only the trimmed text of the code and MRP boxes is kept, so later edits to those
            // boxes do not change the query.
            icode = code.Text.Trim();
            mrp = txtmrp.Text.Trim();
            poscode = pcode;
            defloc = loc;
            firm = fm;
            session = ssn;
            ratetext = rtext;
        }

        private void RATELIST_Load(object sender, EventArgs e)
        {
            try
            {
                string str = "select Rate_F,Rate_S,Rate_T from APOS_TempRate where MRP=@MRP and Location=@Location and Firm=@Firm and Item_Code=@Item_Code";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@MRP", mrp);
                // A null location or firm is sent as an empty string rather than null.
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode);
                DataTable src = new DataTable();
                da.Fill(src);
                DataTable dt = new DataTable();
                dt.Columns.Add("Rate Type");
                dt.Columns.Add("Rate");
                // Only the first matching row is read; with no match the grid gets the two columns
                // and no rows.
                if (src.Rows.Count > 0)
                {
                    dt.Rows.Add("First Rate", src.Rows[0]["Rate_F"].ToString());
                    // An unset second or third rate is stored as "0" and is not offered.
                    if (src.Rows[0]["Rate_S"].ToString() != "0") dt.Rows.Add("Second Rate", src.Rows[0]["Rate_S"].ToString());
                    if (src.Rows[0]["Rate_T"].ToString() != "0") dt.Rows.Add("Third Rate", src.Rows[0]["Rate_T"].ToString());
                }
                dgvRate.DataSource = dt;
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

        private void PICK()
        {
            // With an empty grid there is no current row, so nothing is passed and the form stays
            // open.
            if (dgvRate.CurrentRow == null)
            {
                return;
            }
            ownerForm.PassRate(dgvRate.CurrentRow.Cells["Rate"].Value.ToString());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            PICK();
        }

        private void dgvRate_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PICK();
        }

        private void RATELIST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key keeps Enter from also moving the grid selection before the
                // pick.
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
