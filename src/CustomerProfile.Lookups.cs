/*
 * Part of the CustomerProfile form that fills customer fields from the database and keeps related
 * input controls consistent. OPNBALBIND and the mobile-number leave handler each build a new
 * SqlCommand in the shared cmd field on the shared con connection, open it, run a stored
 * procedure, read output parameters into controls and close the connection again in finally.
 * Several combo boxes are made keyboard-proof by paired KeyPress and KeyDown handlers, while other
 * handlers enable or disable fields from a marital status, a yes/no checkbox pair or blank number
 * boxes. A static helper finds an open form by exact type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Asks OPNBALSEARCH for the opening balance of the customer code typed in cmbCustCode, for
        /// the current session and firm fields. Results arrive only through output parameters; any
        /// error is shown in a message box instead of being thrown.
        /// </summary>
        private void OPNBALBIND()
        {
            try
            {
                cmd = new SqlCommand("OPNBALSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@OpnType", "Customer");
                cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@OpnSession", session);
                cmd.Parameters.AddWithValue("@OpnFirm", firm);

                cmd.Parameters.Add("@GBalType", SqlDbType.VarChar, 10);
                cmd.Parameters.Add("@GBalAmt", SqlDbType.Decimal);

                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                cmd.Parameters["@GBalType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@GBalAmt"].Direction = ParameterDirection.Output;
                // Precision and scale must be set on a decimal output parameter so the returned
                // amount keeps its two decimal places, up to 13 digits before the point.
                cmd.Parameters["@GBalAmt"].Precision = 15;
                cmd.Parameters["@GBalAmt"].Scale = 2;

                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // Output parameter values are filled once ExecuteNonQuery returns, so the
                // connection can be closed before they are read.
                con.Close();
                cmbOpnBalType.Text = cmd.Parameters["@GBalType"].Value.ToString();
                // Formats with two decimals, so 1250.5 shows as "1250.50". If the amount comes
                // back as DBNull, Convert.ToDecimal throws and the general catch shows it, after
                // cmbOpnBalType has already been set.
                txtOpnBal.Text = Convert.ToDecimal(cmd.Parameters["@GBalAmt"].Value).ToString("0.00");
            }
            catch (SqlException sqex)
            {
                MessageBox.Show(sqex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already-closed SqlConnection does nothing, so this only matters when
                // an exception leaves it open after Open.
                con.Close();
            }
        }

        private void cmbMS_TextChanged(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive; any other text, including an empty one,
            // disables the spouse name and both dates.
            if (cmbMS.Text.Equals("Married"))
            {
                txtSpouseName.Enabled = true;
                dateSDOB.Enabled = true;
                dateMARRIAGE.Enabled = true;
            }
            else
            {
                txtSpouseName.Enabled = false;
                dateSDOB.Enabled = false;
                dateMARRIAGE.Enabled = false;
            }
        }

        /// <summary>
        /// This handler and the KeyDown one below together block typed characters, Backspace and
        /// Delete, so the value can only be changed by choosing from the list. The same pair is
        /// repeated for cmbCT, cmbPOS and cmbStateType.
        /// </summary>
        private void cnbGRT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cnbGRT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbCT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbCT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// checkYES and checkNO behave like a radio pair: checking one clears the other and sets
        /// whether dateDOB can be edited. Unchecking either does nothing, so both can end up
        /// cleared with dateDOB left as it was.
        /// </summary>
        private void checkYES_CheckedChanged(object sender, EventArgs e)
        {
            if (checkYES.Checked == true)
            {
                dateDOB.Enabled = true;
                checkNO.Checked = false;
            }
        }

        private void checkNO_CheckedChanged(object sender, EventArgs e)
        {
            if (checkNO.Checked == true)
            {
                dateDOB.Enabled = false;
                checkYES.Checked = false;
            }
        }
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void txtSMob_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSMob.Text.Trim()))
                {
                    cmd = new SqlCommand("CUSTMOBILECARDSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "CUSTMOBILE");

                    cmd.Parameters.AddWithValue("@Cust_CardMobileNo", txtSMob.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Status", "InActive");

                    cmd.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
                    cmd.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Source", SqlDbType.VarChar, 40);
                    cmd.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
                    cmd.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
                    cmd.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
                    cmd.Parameters.Add("@GAD", SqlDbType.VarChar, 10);
                    cmd.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
                    cmd.Parameters.Add("@GCust_SalePerson", SqlDbType.VarChar, 60);

                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                    cmd.Parameters["@GTitle"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Source"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GValue"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GPoint"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GAD"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_SalePerson"].Direction = ParameterDirection.Output;

                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty @TEXTRETURN counts as a match; DBNull also converts to an empty
                    // string here. Any other text leaves the form unchanged.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        rbtnCUSTM.Checked = true;
                        cmbCustCode.Text = cmd.Parameters["@GCust_Code"].Value.ToString();
                    }
                }
                // Focus moves on whether the box was blank or no match was found, but not when an
                // exception is caught.
                cmbTitle.Focus();
            }
            catch (SqlException sqex)
            {
                MessageBox.Show(sqex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void txtValue_Leave(object sender, EventArgs e)
        {
            // Blank or whitespace-only text becomes "0" when the box loses focus; any other text,
            // numeric or not, is kept.
            if (string.IsNullOrEmpty(txtValue.Text.Trim()))
            {
                txtValue.Text = "0";
            }
        }

        private void txtPoint_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
            {
                txtPoint.Text = "0";
            }
        }

        private void cmbStateType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbStateType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void txtTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key typed into the box hides the tooltip shown on it.
            tooltip.Hide(txtTIN);
        }

        private void cmbState_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so a state name with no match leaves the code box empty rather
                // than showing the previous state's code.
                txtSCode.Text = "";
                string cnst = "select StateCode from AUTO_State where State=@State";
                // A new adapter and DataSet are built on every text change, so each keystroke in
                // the combo runs one query for the trimmed name.
                da = new SqlDataAdapter(cnst, con);
                da.SelectCommand.Parameters.AddWithValue("@State", cmbState.Text.Trim());

                dsSTATECODE = new DataSet();
                // Fill opens and closes con itself when it is closed, so no explicit Open is
                // needed here.
                da.Fill(dsSTATECODE, "AUTO_State");
                if (dsSTATECODE.Tables["AUTO_State"].Rows.Count > 0)
                {
                    // Only the first matching row is used if a state name appears more than once.
                    txtSCode.Text = dsSTATECODE.Tables["AUTO_State"].Rows[0]["StateCode"].ToString();
                }
            }
            catch (SqlException sqex)
            {
                MessageBox.Show(sqex.Message, "ERROR 4487", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4491", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the first open form whose runtime type equals FormType exactly; a form of a
        /// derived type does not match. Returns null when none is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not when
            // called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
