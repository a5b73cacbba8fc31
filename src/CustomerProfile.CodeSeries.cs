/*
 * Fills parts of the customer profile form from SQL Server and opens related forms. BINDLOCALITY
 * binds locality names to cmbLocality. GETCUSTSERIES and GETCUSTCURRSERIES each run a stored
 * procedure for "Customer Code" and write its output parameter into cmbCustCode. All three reuse
 * the form's shared con, and each replaces the cmd or da/ds left by earlier calls. The click
 * handlers open other forms, and one key handler limits a credit box to digits.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile : System.Windows.Forms.Form
    {
        public void BINDLOCALITY()
        {

            try
            {
                string str;
                str = "select Locality_Name from AUTO_Location";
                // Fill opens con itself when it is closed, so no explicit Open is needed before
                // it.
                da = new System.Data.SqlClient.SqlDataAdapter(str, con);
                ds = new System.Data.DataSet();
                da.Fill(ds, "AUTO_Location");

                // With no rows, cmbLocality keeps whatever data source it had before.
                if (ds.Tables["AUTO_Location"].Rows.Count > 0)
                {
                    cmbLocality.DataSource = ds.Tables["AUTO_Location"];
                    cmbLocality.DisplayMember = "Locality_Name";
                    // Index -1 leaves the combo blank after binding instead of showing the first
                    // locality.
                    cmbLocality.SelectedIndex = -1;

                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error 411", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error 415", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

            }
            finally
            {
                // Runs after success or after either error box; closing an already closed
                // connection does not throw.
                con.Close();
            }
        }

        private void GETCUSTSERIES()
        {

            try
            {
                // The radio button is set before the query, so it stays checked even if the lookup
                // fails.
                rbtnCUSTN.Checked = true;
                cmd = new System.Data.SqlClient.SqlCommand("GETCUSTSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                // Variable-length output parameters need a size; 30 caps the returned string.
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // If the procedure leaves the output null, Value is DBNull and the combo text
                // becomes empty.
                cmbCustCode.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString());
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            SearchClient frmObj = new SearchClient();
            frmObj.Show();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            GuestCategory frmobj = new GuestCategory();
            // The category form gets this form's owner, not this form, as its owner.
            frmobj.Owner = this.Owner;
            frmobj.Show();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Guest__Credit frmObj = new Guest__Credit();
            frmObj.Show();
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            str = "Vehical";
            Brand brnd = new Brand(this);
            // The Brand form receives str, the code combo, firm and session through its TXTData
            // delegate before it is shown.
            delPassData1 del = brnd.TXTData;
            del(str, cmbCustCode, firm, session);
            brnd.Owner = this;
            brnd.Show();
        }

        private void txtCCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so Backspace still works; any other non-digit, such as '-'
            // or '.', is dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;

        }

        private void GETCUSTCURRSERIES()
        {
            try
            {

                cmd = new System.Data.SqlClient.SqlCommand("GETCUSTCURRSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                cmbCustCode.Text = cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString());
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
    }
}
