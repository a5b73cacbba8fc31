/*
 * Shows the firm's item groups in a grid and saves a new group under the owning item master's POS
 * code. After a save it has that item master rebuild its group list and reloads the grid. IGDATA
 * must be called before the form loads, because both queries filter on the firm it stores.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item groups of the firm (Group_Master): lists them and adds a new group for the item
    /// master's POS, which then lands in the item master's group list.
    /// </summary>
    public partial class GroupMaster : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private ItemMaster ownerForm;
        private string cg, firm, session;

        public GroupMaster(ItemMaster ownerForm)
        {
            dlac.CreateConnection();
            // A private connection built from the DataLAccess connection string, so opening and
            // closing it here works on this form's own connection object rather than the one held
            // by DataLAccess.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void IGDATA(string cg, string fm, string ssn)
        {
            this.cg = cg;
            firm = fm;
            session = ssn;
        }

        private void BIND()
        {
            try
            {
                // Lists groups across every POS code of the firm; distinct folds a group and
                // commodity pair saved under several POS codes into one row.
                SqlDataAdapter da = new SqlDataAdapter("select distinct GroupCode,Commodity_Code from APOS_Group_Master where Firm=@Firm order by GroupCode", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvGroup.DataSource = dt;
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

        private void GroupMaster_Load(object sender, EventArgs e)
        {
            BIND();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only group name saves nothing and puts focus back in the box.
            if (string.IsNullOrEmpty(txtGroup.Text.Trim()))
            {
                txtGroup.Focus();
                return;
            }
            try
            {
                // The existence check keeps a group unique per group code, firm and POS code; a
                // duplicate inserts nothing, yet the boxes are still cleared and the owner
                // refreshed, with no message.
                SqlCommand cmd = new SqlCommand("if not exists(select 1 from APOS_Group_Master where GroupCode=@GroupCode and Firm=@Firm and POS_Code=@POS_Code)"
                    + " insert into APOS_Group_Master(GroupCode,Commodity_Code,POS_Code,Firm) values(@GroupCode,@Commodity_Code,@POS_Code,@Firm)", con);
                cmd.Parameters.AddWithValue("@GroupCode", txtGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@Commodity_Code", txtCommodity.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", ownerForm.poscode ?? "");
                cmd.Parameters.AddWithValue("@Firm", firm ?? "");
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtGroup.Text = "";
                txtCommodity.Text = "";
                ownerForm.GROUPBIND();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
            // This sits outside the try, so the grid reloads after a failed save as well.
            BIND();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
