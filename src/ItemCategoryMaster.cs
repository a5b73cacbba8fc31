/*
 * Lists the firm's item categories, lets the user edit or add one, and saves it to
 * APOS_Item_Category_Master keyed on code and firm. ICDATA must be called before the form is
 * shown, because the Load handler fills the grid using the firm it stores. Double-clicking a row
 * copies it into the three boxes, so saving then updates that category instead of adding a new
 * one. A successful save refreshes the owning ItemMaster's category list, puts the saved category
 * there and closes. A failure shows the error and keeps the form open with its input.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item categories of the firm (Item_Category_Master): saves a category and hands it to the
    /// item master's category list and field (CATEGORYBIND, PassValue1). ListofUser fills the code through PassValue.
    /// </summary>
    public partial class ItemCategoryMaster : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private ItemMaster ownerForm;
        private string cg, firm, session;

        public ItemCategoryMaster(ItemMaster ownerForm)
        {
            dlac.CreateConnection();
            // This form keeps its own connection built from the DataLAccess connection string.
            // Each handler opens it, or lets Fill open it, and closes it in finally.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void ICDATA(string cg, string fm, string ssn)
        {
            this.cg = cg;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Only code and description are filled; the HSN box keeps whatever it already held.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        private void ItemCategoryMaster_Load(object sender, EventArgs e)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter("select Item_Code,Item_Description,HSN from APOS_Item_Category_Master where Firm=@Firm order by Item_Code", con);
                // A null firm is sent as an empty string.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvCategory.DataSource = dt;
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

        private void dgvCategory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvCategory.CurrentRow == null)
            {
                return;
            }
            // Cells are read by the column names of the Load query, so the two must stay in step.
            txtCode.Text = dgvCategory.CurrentRow.Cells["Item_Code"].Value.ToString();
            txtDescription.Text = dgvCategory.CurrentRow.Cells["Item_Description"].Value.ToString();
            txtHSN.Text = dgvCategory.CurrentRow.Cells["HSN"].Value.ToString();
        }

        /// <summary>
        /// Inserts a new category or updates the description and HSN of an existing one, then
        /// puts the code in the item master.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Code and description must be non-blank after trimming; HSN may be left empty.
            if (string.IsNullOrEmpty(txtCode.Text.Trim()) || string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                MessageBox.Show("Code and description are required", "Empty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // One batch chooses between update and insert on the server. A code already
                // present for this firm has its description and HSN overwritten, and any other
                // code gets a new row, so saving code C1 twice leaves one row.
                SqlCommand cmd = new SqlCommand("if exists(select 1 from APOS_Item_Category_Master where Item_Code=@Item_Code and Firm=@Firm)"
                    + " update APOS_Item_Category_Master set Item_Description=@Item_Description,HSN=@HSN where Item_Code=@Item_Code and Firm=@Firm"
                    + " else insert into APOS_Item_Category_Master(Item_Code,Item_Description,HSN,Firm) values(@Item_Code,@Item_Description,@HSN,@Firm)", con);
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm ?? "");
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // the item master lists and looks up categories by description
                ownerForm.CATEGORYBIND();
                // This runs after CATEGORYBIND so the refreshed list already holds the saved
                // category. The arguments go description first, then code.
                ownerForm.PassValue1(txtDescription.Text.Trim(), txtCode.Text.Trim());
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this only matters when the
                // command fails after Open.
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
