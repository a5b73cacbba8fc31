/*
 * Switches the shared discount grid dgvDISCOUNT between three layouts: per item (radioButton12),
 * per category (radioButton11) and per group (radioButton10). Each layout applies only while
 * radioButton14 or radioButton13 is checked. Each mode handler relabels the leading columns, hides
 * the rest, fills the shared da/dt fields from SQL over the shared connection con filtered by
 * firm, and binds dt to the grid. Column indexes are fixed, so the grid must already hold at least
 * 16 designer columns. The remaining handlers show or hide grbRange and clear the form's inputs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is unchecked, so the
        /// inner Checked test limits the work to the moment item mode is selected.
        /// </summary>
        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton14.Checked == true || radioButton13.Checked == true)
                {
                    if (radioButton12.Checked == true)
                    {
                        // Item mode is the only layout that enables the group and category combos.
                        // The other two modes clear and disable them.
                        this.cmbGrp.Enabled = true;
                        this.cmbCat.Enabled = true;
                        // With auto-generation off, binding fills only the existing designer
                        // columns through their DataPropertyName. Turning it on would append a new
                        // column for each field in dt.
                        this.dgvDISCOUNT.AutoGenerateColumns = false;
                        this.dgvDISCOUNT.Columns[0].HeaderText = "Code";
                        this.dgvDISCOUNT.Columns[0].Width = 70;
                        this.dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                        this.dgvDISCOUNT.Columns[1].Width = 130;
                        this.dgvDISCOUNT.Columns[1].ReadOnly = true;
                        this.dgvDISCOUNT.Columns[2].Visible = true;
                        this.dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                        this.dgvDISCOUNT.Columns[2].Width = 80;
                        this.dgvDISCOUNT.Columns[2].ReadOnly = true;
                        this.dgvDISCOUNT.Columns[3].Visible = true;
                        this.dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                        this.dgvDISCOUNT.Columns[3].Width = 70;
                        this.dgvDISCOUNT.Columns[3].ReadOnly = false;
                        this.dgvDISCOUNT.Columns[4].Visible = true;
                        this.dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                        this.dgvDISCOUNT.Columns[4].Width = 80;
                        this.dgvDISCOUNT.Columns[4].ReadOnly = false;
                        // Only columns 0 to 4 are shown in item mode. If the grid has fewer than
                        // 16 columns, these indexes throw ArgumentOutOfRangeException, which the
                        // general catch below displays.
                        this.dgvDISCOUNT.Columns[5].Visible = false;
                        this.dgvDISCOUNT.Columns[6].Visible = false;
                        this.dgvDISCOUNT.Columns[7].Visible = false;
                        this.dgvDISCOUNT.Columns[8].Visible = false;
                        this.dgvDISCOUNT.Columns[9].Visible = false;
                        this.dgvDISCOUNT.Columns[10].Visible = false;
                        this.dgvDISCOUNT.Columns[11].Visible = false;
                        this.dgvDISCOUNT.Columns[12].Visible = false;
                        this.dgvDISCOUNT.Columns[13].Visible = false;
                        this.dgvDISCOUNT.Columns[14].Visible = false;
                        this.dgvDISCOUNT.Columns[15].Visible = false;
                        // The connection is opened by hand because ExecuteReader needs an open
                        // connection. SqlDataAdapter.Fill opens and closes a closed connection on
                        // its own.
                        con.Open();
                        string str1 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(str1, con);
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        // flag is true when this discount code already has at least one row for
                        // the selected POS code and firm. Closing con on the next line also closes
                        // this reader, which is never disposed separately.
                        bool flag = (dr != null && dr.HasRows);
                        con.Close();
                        if (flag == true)
                        {
                            // Loads items together with their saved discounts. Because the WHERE
                            // clause filters on APOS_Discount_Master columns, only items that have
                            // a matching discount row for this code, POS and firm come back.
                            string str3 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                            da = new SqlDataAdapter(str3, this.con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            this.dt = new DataTable();
                            da.Fill(dt);
                            // When no rows come back, the grid keeps its previous DataSource and
                            // bindings.
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                // The saved Discount value goes into the editable Disc.(%) column.
                                // Column 4, Disc.(Amt.), is given no DataPropertyName here.
                                dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                this.dgvDISCOUNT.DataSource = this.dt;
                            }
                        }
                        else
                        {
                            // This branch handles a code with no saved rows. It lists every item
                            // for the POS code in Item_Code order, and no discount field is bound,
                            // so the discount columns start empty.
                            string str2 = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                            da = new SqlDataAdapter(str2, this.con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            this.dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                this.dgvDISCOUNT.DataSource = this.dt;
                            }
                        }
                    }

                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks show the full exception text, including the stack trace, in a
                // message box.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs after either path. Closing a connection that is already closed, such as
                // after Fill, does nothing.
                this.con.Close();
            }
        }

        /// <summary>
        /// In category mode, column 2 changes meaning from the read-only Rate to an editable
        /// Disc.(%), and column 3 becomes Disc.(Amt.).
        /// </summary>
        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton14.Checked == true || radioButton13.Checked == true)
                {
                    if (radioButton11.Checked == true)
                    {
                        this.cmbCat.Text = "";
                        this.cmbGrp.Text = "";
                        this.cmbCat.Enabled = false;
                        this.cmbGrp.Enabled = false;
                        this.dgvDISCOUNT.Columns[2].Visible = true;
                        // Categories are filtered by firm only. The selected POS code plays no
                        // part in this query.
                        string str1 = "select Item_Code,Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                        da = new SqlDataAdapter(str1, this.con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        this.dt = new DataTable();
                        // con is closed at this point, so Fill opens it for the query and closes
                        // it again.
                        da.Fill(dt);
                        this.dgvDISCOUNT.AutoGenerateColumns = false;
                        this.dgvDISCOUNT.Columns[0].HeaderText = "Category Code";
                        dgvDISCOUNT.Columns[0].Width = 110;
                        dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                        this.dgvDISCOUNT.Columns[1].HeaderText = "Category Name";
                        dgvDISCOUNT.Columns[1].Width = 160;
                        this.dgvDISCOUNT.Columns[1].ReadOnly = true;
                        dgvDISCOUNT.Columns[1].DataPropertyName = "Item_Description";
                        this.dgvDISCOUNT.Columns[2].HeaderText = "Disc.(%)";
                        dgvDISCOUNT.Columns[2].Width = 70;
                        this.dgvDISCOUNT.Columns[2].ReadOnly = false;
                        this.dgvDISCOUNT.Columns[3].Visible = true;
                        this.dgvDISCOUNT.Columns[3].HeaderText = "Disc.(Amt.)";
                        dgvDISCOUNT.Columns[3].Width = 80;
                        dgvDISCOUNT.Columns[3].ReadOnly = false;
                        // Columns 0 to 3 stay visible in category mode; columns 4 to 15 are
                        // hidden.
                        dgvDISCOUNT.Columns[4].Visible = false;
                        dgvDISCOUNT.Columns[5].Visible = false;
                        dgvDISCOUNT.Columns[6].Visible = false;
                        dgvDISCOUNT.Columns[7].Visible = false;
                        dgvDISCOUNT.Columns[8].Visible = false;
                        dgvDISCOUNT.Columns[9].Visible = false;
                        dgvDISCOUNT.Columns[10].Visible = false;
                        dgvDISCOUNT.Columns[11].Visible = false;
                        dgvDISCOUNT.Columns[12].Visible = false;
                        dgvDISCOUNT.Columns[13].Visible = false;
                        dgvDISCOUNT.Columns[14].Visible = false;
                        dgvDISCOUNT.Columns[15].Visible = false;
                        // The grid is bound even when dt has no rows. In that case the grid is
                        // left empty rather than keeping the previous list.
                        this.dgvDISCOUNT.DataSource = this.dt;
                    }

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Group mode uses only columns 0 to 2: the group code followed by the editable percentage
        /// and amount columns.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton14.Checked == true || radioButton13.Checked == true)
                {
                    if (radioButton10.Checked == true)
                    {
                        this.cmbCat.Text = "";
                        this.cmbGrp.Text = "";
                        this.cmbCat.Enabled = false;
                        this.cmbGrp.Enabled = false;
                        // DISTINCT returns each GroupCode once per POS code and firm, even when
                        // several master rows share it. The code itself is shown under the "Group
                        // Name" header.
                        string str1 = "select distinct GroupCode from APOS_Group_Master where POS_Code=@POS_Code and Firm=@Firm";
                        this.da = new SqlDataAdapter(str1, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        this.dt = new DataTable();
                        da.Fill(dt);
                        this.dgvDISCOUNT.AutoGenerateColumns = false;
                        this.dgvDISCOUNT.Columns[0].HeaderText = "Group Name";
                        dgvDISCOUNT.Columns[0].Width = 130;
                        dgvDISCOUNT.Columns[0].DataPropertyName = "GroupCode";
                        this.dgvDISCOUNT.Columns[1].HeaderText = "Disc.(%)";
                        dgvDISCOUNT.Columns[1].Width = 70;
                        this.dgvDISCOUNT.Columns[1].ReadOnly = false;
                        // Unlike columns 0 and 1, column 2 is not given a Visible value here. Its
                        // visibility stays as the previous mode left it.
                        this.dgvDISCOUNT.Columns[2].HeaderText = "Disc.(Amt.)";
                        dgvDISCOUNT.Columns[2].Width = 80;
                        dgvDISCOUNT.Columns[2].ReadOnly = false;
                        dgvDISCOUNT.Columns[3].Visible = false;
                        dgvDISCOUNT.Columns[4].Visible = false;
                        dgvDISCOUNT.Columns[5].Visible = false;
                        dgvDISCOUNT.Columns[6].Visible = false;
                        dgvDISCOUNT.Columns[7].Visible = false;
                        dgvDISCOUNT.Columns[8].Visible = false;
                        dgvDISCOUNT.Columns[9].Visible = false;
                        dgvDISCOUNT.Columns[10].Visible = false;
                        dgvDISCOUNT.Columns[11].Visible = false;
                        dgvDISCOUNT.Columns[12].Visible = false;
                        dgvDISCOUNT.Columns[13].Visible = false;
                        dgvDISCOUNT.Columns[14].Visible = false;
                        dgvDISCOUNT.Columns[15].Visible = false;
                        this.dgvDISCOUNT.DataSource = dt;
                    }
                }
            }
            catch (SqlException ex)
            {
                // In this handler the result of ToString is discarded. Any SQL or grid error is
                // dropped without a message, and the grid keeps whatever state it had reached.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Selecting rbtnOpen shows the range group box grbRange.
        /// </summary>
        private void rbtnOpen_CheckedChanged(object sender, EventArgs e)
        {
            this.grbRange.Visible = true;
        }

        /// <summary>
        /// Selecting rbtnFixed hides grbRange. Together with rbtnOpen_CheckedChanged, this keeps
        /// the range box visible only for the open option.
        /// </summary>
        private void rbtnFixed_CheckedChanged(object sender, EventArgs e)
        {
            this.grbRange.Visible = false;
        }

        /// <summary>
        /// Sets SelectedIndex to 0, which throws when cmbPCode has no items. Nothing in this
        /// handler catches that exception.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbPCode.SelectedIndex = 0;
            cmbDisc.Focus();
            this.cmbDisc.Text = "";
            this.txtDescription.Text = "";
            this.cmbGrp.Text = "";
            this.cmbCat.Text = "";
            this.txtDiscount.Text = "";
            this.cmbStatus.Text = "";
            this.txtFrom.Text = "";
            this.txtTo.Text = "";
            // Setting DataSource to null unbinds dt and empties the grid. The designer columns and
            // their headers stay as the last mode set them.
            this.dgvDISCOUNT.DataSource = null;
            this.chkAllItems.Checked = false;
            // Every entry in checkedListBox2 is set back to checked, whatever its state was before
            // the reset.
            for (int i = 0; i < this.checkedListBox2.Items.Count; i++)
            {
                this.checkedListBox2.SetItemCheckState(i, CheckState.Checked);
            }
        }
    }
}
