/*
 * Keeps per-item colour and size variants with their own rates in APOS_SubItem, for the item code,
 * location and firm taken from the opening ItemMaster. On load it fills the colour and size lists
 * from AUTO_Color and AUTO_Size, then BIND lists the stored variants; Save and Delete each change
 * the table and call BIND again so the grid shows the result. Every query shares one connection,
 * which is closed again in each finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Colour and size variants of the item shown in the item master, each with its own rate
    /// (SubItem), at the item master's location and firm.
    /// </summary>
    public partial class SubItem : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Source of the item code, location, firm and POS code; its defloc and firm scope every
        /// query here.
        /// </summary>
        private ItemMaster ownerForm;

        public SubItem(ItemMaster ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        /// <summary>
        /// Reads the item code from txtItemCode, so it finds nothing useful before SubItem_Load has
        /// copied it; a null location or firm from the owner is sent as an empty string.
        /// </summary>
        private void BIND()
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter("select Color,Size,Rate from APOS_SubItem where Item_Code=@Item_Code and Location=@Location and Firm=@Firm order by Color,Size", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtItemCode.Text);
                da.SelectCommand.Parameters.AddWithValue("@Location", ownerForm.defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", ownerForm.firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvSubItem.DataSource = dt;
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

        private void SubItem_Load(object sender, EventArgs e)
        {
            // Copied first because BIND and both buttons read the item code from this box.
            txtItemCode.Text = ownerForm.txtICode.Text.Trim();
            try
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter("select Color from AUTO_Color order by Color", con).Fill(dt);
                cmbColor.DataSource = dt;
                cmbColor.DisplayMember = "Color";
                DataTable dt1 = new DataTable();
                new SqlDataAdapter("select Size from AUTO_Size order by Size", con).Fill(dt1);
                cmbSize.DataSource = dt1;
                cmbSize.DisplayMember = "Size";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
            // Outside the try, so the variant grid is still loaded when the colour or size lists
            // fail.
            BIND();
        }

        /// <summary>
        /// Saves the rate of the chosen colour and size, replacing an earlier rate for the same pair.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Rate parsing follows the current culture; for example "12.5" passes, while "abc" or
            // a blank colour or size stops the save with a warning.
            double rate;
            if (string.IsNullOrEmpty(cmbColor.Text.Trim()) || string.IsNullOrEmpty(cmbSize.Text.Trim()) || !double.TryParse(txtRate.Text.Trim(), out rate))
            {
                MessageBox.Show("Choose colour and size and enter the rate", "Empty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Both statements run as one batch: the delete removes any row for the same item,
                // colour, size, location and firm, so saving Red/M at 50 and then at 60 leaves one
                // row rated 60.
                SqlCommand cmd = new SqlCommand("delete from APOS_SubItem where Item_Code=@Item_Code and Color=@Color and Size=@Size and Location=@Location and Firm=@Firm;"
                    + " insert into APOS_SubItem(Item_Code,Color,Size,Rate,Location,Firm,POS_Code) values(@Item_Code,@Color,@Size,@Rate,@Location,@Firm,@POS_Code)", con);
                cmd.Parameters.AddWithValue("@Item_Code", txtItemCode.Text);
                cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                cmd.Parameters.AddWithValue("@Rate", rate);
                cmd.Parameters.AddWithValue("@Location", ownerForm.defloc ?? "");
                cmd.Parameters.AddWithValue("@Firm", ownerForm.firm ?? "");
                cmd.Parameters.AddWithValue("@POS_Code", ownerForm.poscode ?? "");
                // Fill opens the connection itself, but ExecuteNonQuery needs it opened here.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Cleared only after a successful save, so a failed save keeps the entered rate.
                txtRate.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
            BIND();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvSubItem.CurrentRow == null)
            {
                return;
            }
            try
            {
                SqlCommand cmd = new SqlCommand("delete from APOS_SubItem where Item_Code=@Item_Code and Color=@Color and Size=@Size and Location=@Location and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@Item_Code", txtItemCode.Text);
                // Colour and size come from the selected grid row's Color and Size columns, named
                // by BIND's select; the rate is not part of the match.
                cmd.Parameters.AddWithValue("@Color", dgvSubItem.CurrentRow.Cells["Color"].Value.ToString());
                cmd.Parameters.AddWithValue("@Size", dgvSubItem.CurrentRow.Cells["Size"].Value.ToString());
                cmd.Parameters.AddWithValue("@Location", ownerForm.defloc ?? "");
                cmd.Parameters.AddWithValue("@Firm", ownerForm.firm ?? "");
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
            BIND();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
