/*
 * A small dialog opened from a CustomerProfile form. Save trims the typed name and inserts it into
 * AUTO_Location only when no row with that name exists. It then asks the owning form to rebind and
 * closes itself. A blank entry returns focus to the box. Any database error is shown in a message
 * box and leaves the dialog open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Adds a locality (AUTO_Location), then reloads the customer profile's locality list through
    /// BINDLOCALITY.
    /// </summary>
    public partial class LocalityMaster : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private CustomerProfile ownerForm;
        private string formtext, firm, session;

        /// <summary>
        /// The connection is built from DataLAccess's connection string before the controls exist,
        /// so ownerForm must be non-null: saving calls BINDLOCALITY on it.
        /// </summary>
        public LocalityMaster(CustomerProfile ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void LDATA(string str, string fm, string ssn)
        {
            formtext = str;
            firm = fm;
            session = ssn;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLocality.Text.Trim()))
            {
                txtLocality.Focus();
                return;
            }
            try
            {
                // The "if not exists" guard makes a duplicate name a silent no-op: saving an
                // existing name still rebinds the owner and closes.
                SqlCommand cmd = new SqlCommand("if not exists(select 1 from AUTO_Location where Locality_Name=@Locality_Name) insert into AUTO_Location(Locality_Name) values(@Locality_Name)", con);
                cmd.Parameters.AddWithValue("@Locality_Name", txtLocality.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                ownerForm.BINDLOCALITY();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs after a failed ExecuteNonQuery too, so the connection is released on both
                // paths; closing an already closed SqlConnection does not throw.
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
