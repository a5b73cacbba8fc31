/*
 * Saves a city, state and country row into AUTO_City, tagged with the firm and session, then has
 * the owning CustomerProfile rebind its city list and closes. The owner comes from the constructor
 * and firm and session from GDATA, which should run before saving; null values are stored as empty
 * strings. One connection, built from the DataLAccess connection string, is opened only around the
 * insert.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Adds a city with its state and country (AUTO_City), then reloads the customer profile's
    /// city list through BINDCITY.
    /// </summary>
    public partial class GeographyMaster : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private CustomerProfile ownerForm;
        private string formtext, firm, session;

        public GeographyMaster(CustomerProfile ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void GDATA(string str, string fm, string ssn)
        {
            formtext = str;
            firm = fm;
            session = ssn;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCity.Text.Trim()) || string.IsNullOrEmpty(txtState.Text.Trim()) || string.IsNullOrEmpty(txtCountry.Text.Trim()))
            {
                MessageBox.Show("City, state and country are required", "Empty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The existence check compares only city, state and country, so repeating an
                // existing triple inserts nothing, whatever the firm or session, yet the save
                // still counts as a success.
                SqlCommand cmd = new SqlCommand("if not exists(select 1 from AUTO_City where City=@City and State=@State and Country=@Country)"
                    + " insert into AUTO_City(City,State,Country,Firm,Session) values(@City,@State,@Country,@Firm,@Session)", con);
                cmd.Parameters.AddWithValue("@City", txtCity.Text.Trim());
                cmd.Parameters.AddWithValue("@State", txtState.Text.Trim());
                cmd.Parameters.AddWithValue("@Country", txtCountry.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm ?? "");
                cmd.Parameters.AddWithValue("@Session", session ?? "");
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // This runs only when the command did not throw, so on an error the form stays
                // open and the owner's city list is not reloaded.
                ownerForm.BINDCITY();
                Close();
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
