/*
 * Handles the Close and Delete buttons of the discount master form. Delete first checks that the
 * typed discount code exists for the selected POS code and firm. If it does, it removes that
 * code's rows from APOS_Discount_Master and AUTO_CHECKDISC, clears the entry fields and reloads
 * the discount combo. It uses the form's shared con, cmd, da, ds and firm fields, opening and
 * closing con around each query.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        #region close

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form closes only when the user picks OK; Cancel leaves it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                bool isExist = false;
                string sel = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(sel, con);
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader ddr = cmd.ExecuteReader();
                // This is true when at least one row matches all three keys. Closing con next lets
                // the delete commands reopen the same connection.
                isExist = ddr != null && ddr.HasRows;
                con.Close();
                if (isExist)
                {
                    // The delete filters on the same three keys as the lookup, so only this code's
                    // rows for the current POS code and firm are removed.
                    string sel1 = "delete from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(sel1, con);
                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // This table's column is named DiscCode, but it receives the same trimmed
                    // combo text as the master delete.
                    string sel3 = "delete from AUTO_CHECKDISC where DiscCode=@DiscCode and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(sel3, con);
                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("Discount Deleted Successfully");
                    // cmbPCode is not cleared, so the reload below stays filtered to the same POS
                    // code.
                    cmbDisc.Text = "";
                    txtDescription.Text = "";
                    txtFrom.Text = "";
                    txtTo.Text = "";

                    // Every item is ticked; with three items, all three end up checked.
                    for (int i = 0; i < checkedListBox2.Items.Count; i++)
                    {
                        this.checkedListBox2.SetItemChecked(i, true);
                    }
                    dgvDISCOUNT.DataSource = null;
                    string dis = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(dis, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Discount_Master");
                    // The combo is rebound only when at least one discount code remains for this
                    // POS code and firm.
                    if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                    {
                        cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                        cmbDisc.DisplayMember = "Discount_Code";
                        // Setting -1 after binding leaves no code selected instead of the first
                        // row.
                        cmbDisc.SelectedIndex = -1;

                    }

                }
                if (!isExist)
                {

                    MessageBox.Show("Discount Code doesn't exist");


                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general Exception, and the two message titles
                // tell them apart.
                MessageBox.Show(ex.Message, "Error 1828", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1832", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on every path, so con is closed even if a query threw while it was
                // open.
                con.Close();
            }


        }

        #endregion

        #region New

        private void toolStripNew_Click(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
