/*
 * Shows the MRP rows stored for one item, location and firm, and sends the chosen MRP back to the
 * form that opened it. A caller builds it with its billing or physical-stock form, calls DATA,
 * then shows it; the Load handler runs the query with the values DATA stored. Ok, a double-click
 * or Enter all go through PICK, which picks the receiver by the stored label text and closes the
 * picker. While the picker is open its Owner is disabled, and closing it enables the Owner again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Picker of the MRPs an item has at one location (TempRate). The chosen MRP goes back to
    /// billing or physical stock through PassMRP.
    /// </summary>
    public partial class MRPLIST : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private POSBilling pOSBilling;
        private PhysicalStock physicalStock;
        private string icode, poscode, defloc, firm, session, ratetext;

        /// <summary>
        /// Each constructor runs this first, so every instance gets its own connection built from
        /// the DataLAccess connection string.
        /// </summary>
        private MRPLIST()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public MRPLIST(POSBilling ownerForm) : this() { pOSBilling = ownerForm; }
        public MRPLIST(PhysicalStock ownerForm) : this() { physicalStock = ownerForm; }

        /// <summary>
        /// Must be called before the form is shown, because MRPLIST_Load reads the fields set here;
        /// the item code is trimmed of spaces.
        /// </summary>
        public void DATA(TextBox code, string pcode, string loc, string fm, string ssn, string text)
        {
            icode = code.Text.Trim();
            poscode = pcode;
            defloc = loc;
            firm = fm;
            session = ssn;
            ratetext = text;
        }

        private void MRPLIST_Load(object sender, EventArgs e)
        {
            try
            {
                // Disables the owner so the picker acts like a modal dialog; MRPLIST_FormClosed
                // enables it again.
                if (Owner != null) Owner.Enabled = false;
                // Rows are listed in TR_Id order.
                string str = "select MRP,Rate_F as Rate,QOH,Expiry_Date from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm order by TR_Id";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode);
                // A null location or firm is sent as an empty string, so it matches no row instead
                // of failing the call.
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvMRP.DataSource = dt;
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
            // With an empty grid there is no current row, so nothing is returned and the picker
            // stays open.
            if (dgvMRP.CurrentRow == null)
            {
                return;
            }
            string mrp = dgvMRP.CurrentRow.Cells["MRP"].Value.ToString();
            // Only the exact text "Physical Stock" routes the MRP to the physical-stock form; any
            // other text goes to billing.
            if (ratetext == "Physical Stock")
            {
                physicalStock.PassMRP(mrp);
            }
            else
            {
                pOSBilling.PassMRP(mrp);
            }
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            PICK();
        }

        private void dgvMRP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PICK();
        }

        private void MRPLIST_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Owner != null) Owner.Enabled = true;
        }

        private void MRPLIST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marks Enter as handled so the grid does not also move to the next row before
                // PICK reads the current one.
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
