/*
 * Lets the user pick or type one value and returns it, trimmed, to the form that opened it. The
 * constructor used decides whether that form is ItemMaster or CustomerProfile. TXTData must run
 * before the form is shown, because Load uses its caption to choose both the query and the window
 * title. A row click copies that row's value into the text box, and Ok or a double-click sends the
 * text on and closes the picker.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Value picker opened with a caption: "Brand" lists the brands for the item master,
    /// "Vehical" the vehicle types for the customer profile. A typed value is accepted too.
    /// </summary>
    public partial class Brand : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private ItemMaster itemMaster;
        private CustomerProfile customerProfile;
        private string str, firm, session;

        /// <summary>
        /// Private, so every instance is built through one of the two owner constructors below.
        /// </summary>
        private Brand()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public Brand(ItemMaster ownerForm) : this() { itemMaster = ownerForm; }
        public Brand(CustomerProfile ownerForm) : this() { customerProfile = ownerForm; }

        public void TXTData(string str1, ComboBox cmb, string fm, string ssn)
        {
            str = str1;
            txtValue.Text = cmb.Text;
            firm = fm;
            session = ssn;
        }

        private void Brand_Load(object sender, EventArgs e)
        {
            try
            {
                Text = str;
                // Only the exact caption "Vehical" picks the vehicle query. Any other caption,
                // including null when TXTData was not called, lists brands. Both queries alias
                // their column as Value, which the click handler reads by that name.
                string q = str == "Vehical"
                    ? "select distinct Vehical_Type as Value from APOS_Customer where isnull(Vehical_Type,'')<>'' order by Vehical_Type"
                    : "select distinct Brand_Description as Value from APOS_Brand order by Brand_Description";
                SqlDataAdapter da = new SqlDataAdapter(q, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvList.DataSource = dt;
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

        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so a click then leaves the typed text
            // unchanged.
            if (dgvList.CurrentRow != null)
            {
                txtValue.Text = dgvList.CurrentRow.Cells["Value"].Value.ToString();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Exactly one owner is non-null, so this test routes the value back to the form that
            // opened the picker.
            if (itemMaster != null)
            {
                itemMaster.PassValue(txtValue.Text.Trim());
            }
            else
            {
                customerProfile.PassValue1(txtValue.Text.Trim());
            }
            Close();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvList_CellClick(sender, e);
            btnOk_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
