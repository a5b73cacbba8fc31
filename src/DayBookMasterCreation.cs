/*
 * Lists the day book heads and adds new ones, keeping the owning DayBookMngt's head list in step.
 * The connection string is taken from DataLAccess. TXTData stores values from the caller, and only
 * str is used, handed to DBHeader after a save. Load fills the grid; Save inserts the head and
 * then refills it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Day book heads (DayBook_Master): lists them, adds a new one and reloads the day book's
    /// head list through DBHeader.
    /// </summary>
    public partial class DayBookMasterCreation : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private DayBookMngt ownerForm;
        private string str, poscode, firm, session;

        public DayBookMasterCreation(DayBookMngt ownerForm)
        {
            dlac.CreateConnection();
            // This form gets its own connection object built from the same string.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        /// <summary>
        /// If this is never called, str is still null when passed to DBHeader.
        /// </summary>
        public void TXTData(string str1, ComboBox pos, string fm, string ssn)
        {
            str = str1;
            poscode = pos.Text;
            firm = fm;
            session = ssn;
        }

        private void BIND()
        {
            try
            {
                DataTable dt = new DataTable();
                // Fill opens and closes a closed connection itself; the Close in finally then has
                // nothing left to close.
                new SqlDataAdapter("select DBHead from APOS_DayBook_Master order by DBHead", con).Fill(dt);
                dgvHead.DataSource = dt;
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

        private void DayBookMasterCreation_Load(object sender, EventArgs e)
        {
            BIND();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only head is refused and focus returns to the box.
            if (string.IsNullOrEmpty(txtHead.Text.Trim()))
            {
                txtHead.Focus();
                return;
            }
            try
            {
                // The exists check in the same statement skips duplicates silently. Saving an
                // existing head inserts nothing, yet still clears the box and refreshes both
                // lists.
                SqlCommand cmd = new SqlCommand("if not exists(select 1 from APOS_DayBook_Master where DBHead=@DBHead) insert into APOS_DayBook_Master(DBHead) values(@DBHead)", con);
                cmd.Parameters.AddWithValue("@DBHead", txtHead.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtHead.Text = "";
                // Reached only when the insert did not throw; on error the catch skips the owner
                // refresh.
                ownerForm.DBHeader(str);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
            // The grid is rebound even after an error.
            BIND();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
