/*
 * Searches the firm's items whose Short_Code contains the typed text and lists code, part number
 * and description in a grid. The chosen row goes back to the billing form. DATA must run before a
 * search, because btnSearch_Click filters on the firm it stores. OK and a grid double-click both
 * go through PICK, which hands the row over and closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Looks an item up by its part number (Item_Master.Short_Code, which billing shows as the
    /// part no.) and hands the item code to billing through PassValue1.
    /// </summary>
    public partial class ImportItemPartNo : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private POSBilling ownerForm;
        private string helptext, session, firm;

        public ImportItemPartNo(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void DATA(string passhelptext, string ssn, string fm)
        {
            helptext = passhelptext;
            session = ssn;
            firm = fm;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string str = "select distinct Item_Code,Short_Code as PartNo,Description from APOS_Item_Master where Firm=@Firm and Short_Code like @PartNo order by Item_Code";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                // A firm never set through DATA is sent as an empty string instead of null.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                // Wildcards on both sides make this a contains match. Typing 45 finds part numbers
                // such as A452 and 1045, and an empty box lists every part number of the firm.
                da.SelectCommand.Parameters.AddWithValue("@PartNo", "%" + txtPartNo.Text.Trim() + "%");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvItem.DataSource = dt;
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
            // With no row selected, as after an empty result, nothing is sent and the form stays
            // open.
            if (dgvItem.CurrentRow == null)
            {
                return;
            }
            // The cells are read by the query's column names, so renaming them in the SQL breaks
            // this step. The item code goes first, then the description.
            ownerForm.PassValue1(dgvItem.CurrentRow.Cells["Item_Code"].Value.ToString(), dgvItem.CurrentRow.Cells["Description"].Value.ToString());
            ownerForm.txtCode.Focus();
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            PICK();
        }

        private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PICK();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
