using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Runs whenever the discount code text changes. It first asks whether the code exists for
        /// the current POS code and firm. If it does, the first stored row fills the form and the
        /// discount grid; if not, the form goes back to new-code defaults and the item list is
        /// bound again. Each SQL or other failure ends in a message box, and the connection is
        /// closed afterwards in every case.
        /// </summary>
        private void cmbDisc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // All days are unticked first, so days left over from the code shown before cannot
                // stay ticked; the branches below tick the loaded code's own days, or every day
                // for a new code.
                for (int i = 0; i < checkedListBox2.Items.Count; i++)
                {
                    checkedListBox2.SetItemCheckState(i, CheckState.Unchecked);
                }

                // The connection is opened by hand only for ExecuteReader; the adapter Fill calls
                // further down open a closed connection themselves and close it again.
                con.Open();
                Boolean recExist = false;
                // The existence check also filters on POS_Code, so a code stored only under
                // another POS code counts as new here.
                string sql0 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(sql0, con);
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader reader = cmd.ExecuteReader();
                // Only whether a row exists matters; no column of the reader is read.
                recExist = reader != null && reader.HasRows;
                con.Close();

                if (recExist)
                {
                    // This load filters only on discount code and firm, not on POS code, and only
                    // the first row of the result is used to fill the form.
                    string sql1 = "select distinct Discount,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount_Status,Days,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        txtDescription.Text = ds.Tables[0].Rows[0]["Description"].ToString();
                        disctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                        appon = ds.Tables[0].Rows[0]["Applicable_On"].ToString();
                        type = ds.Tables[0].Rows[0]["Type"].ToString();
                        // Any Type other than "Auto", including an empty one, selects
                        // radioButton13; likewise any Discount_Type other than "Open" selects the
                        // fixed button.
                        if (type == "Auto")
                        {
                            radioButton14.Checked = true;
                        }
                        else
                        {
                            radioButton13.Checked = true;
                        }
                        if (disctype == "Open")
                        {
                            rbtnOpen.Checked = true;
                        }
                        else
                        {
                            rbtnFixed.Checked = true;
                        }
                        // Dates go in through Text and times through Value; a DBNull time makes
                        // Convert.ToDateTime throw InvalidCastException, which ends in the generic
                        // "Error 3088" message.
                        dateTimePicker8.Text = ds.Tables[0].Rows[0]["From_Date"].ToString();
                        dateTimePicker7.Text = ds.Tables[0].Rows[0]["To_Date"].ToString();
                        dateTimePicker6.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["From_Time"]);
                        dateTimePicker5.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["To_Time"]);
                        txtFrom.Text = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                        txtTo.Text = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();
                        // Only the exact text "Active" shows as active; any other status, empty
                        // included, shows as "I-InActive".
                        if (ds.Tables[0].Rows[0]["Discount_Status"].ToString().Equals("Active"))
                        {
                            cmbStatus.Text = "A-Active";
                        }
                        else
                        {
                            cmbStatus.Text = "I-InActive";
                        }
                        day = ds.Tables[0].Rows[0]["Days"].ToString();
                        // Days is a comma-separated list matched to list items by exact equality.
                        // For example, "Mon,Wed" ticks the items equal to "Mon" and "Wed", while "
                        // Wed" with a leading space matches nothing, because the parts are not
                        // trimmed.
                        String[] Days = day.Split(new char[] { ',' });
                        foreach (string dat in Days)
                        {
                            for (int i = 0; i < checkedListBox2.Items.Count; i++)
                            {
                                if (checkedListBox2.Items[i].Equals(dat))
                                {
                                    checkedListBox2.SetItemCheckState(i, CheckState.Checked);
                                }
                            }
                        }
                        // Clearing the button before setting it makes the assignment to true raise
                        // CheckedChanged even when the button was already checked.
                        if (appon == "ItemFixed")
                        {
                            radioButton14.Checked = false;
                            radioButton14.Checked = true;
                        }
                        if (appon == "Item")
                        {
                            radioButton12.Checked = false;
                            radioButton12.Checked = true;
                        }
                        if (appon == "Group")
                        {
                            radioButton10.Checked = false;
                            radioButton10.Checked = true;
                            // Makes one query per grid row. The row's code is read from column 0
                            // and its stored discount is written to column 1, the group layout's
                            // discount column. A row with no stored discount keeps whatever value
                            // it had.
                            for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                            {
                                string sql2 = "select Discount from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and Firm=@Firm";
                                da = new SqlDataAdapter(sql2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", dgvDISCOUNT.Rows[i].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[1]).Value
                                    = ds.Tables[0].Rows[0]["Discount"].ToString();
                                }
                            }
                        }
                        if (appon == "Category")
                        {
                            radioButton11.Checked = false;
                            radioButton11.Checked = true;
                            // In the category layout the code is read from column 1 and the
                            // discount goes to column 2, one column further right than in the
                            // group loop above.
                            for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                            {
                                string sql2 = "select Discount from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and Firm=@Firm";
                                da = new SqlDataAdapter(sql2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", dgvDISCOUNT.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[2]).Value
                                    = ds.Tables[0].Rows[0]["Discount"].ToString();
                                }
                            }
                        }
                    }
                }
                // The new-code branch: it clears the text fields, returns to the default button
                // states and stamps both date and both time pickers with the current moment.
                if (recExist == false)
                {
                    radioButton14.Checked = true;
                    txtDescription.Text = "";
                    cmbStatus.Text = "";
                    txtFrom.Text = "";
                    txtTo.Text = "";

                    radioButton12.Checked = false;
                    radioButton11.Checked = false;
                    radioButton10.Checked = false;

                    dateTimePicker7.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker8.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker5.Text = DateTime.Now.ToShortTimeString();
                    dateTimePicker6.Text = DateTime.Now.ToShortTimeString();
                    // For a new code every day starts ticked, unlike the unticked state that a
                    // stored code starts from.
                    for (int i = 0; i < checkedListBox2.Items.Count; i++)
                    {
                        checkedListBox2.SetItemCheckState(i, CheckState.Checked);
                    }

                    // The item list is bound again so a new code starts from a grid of all items
                    // of the POS code.
                    DEFBIND();
                }
            }
            catch (SqlException sqlError)
            {
                // The numbered captions tell this handler's SQL and general failures apart from
                // those of the other handlers.
                MessageBox.Show(sqlError.Message, "Error 3084", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 3088", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing an already closed SqlConnection raises no error, so this is harmless
                // after the explicit Close above.
                con.Close();
            }
        }
        /// <summary>
        /// Lists every item of the current POS code and firm in code order and lays out the 15 grid
        /// columns for item mode. Only the query's three fields, Item_Code, Description and Rate,
        /// come from the table; columns 3 to 14 are mapped to names the query does not return, so
        /// they start without values. The method relies on the grid already having at least 15
        /// columns; indexing a missing one throws and ends in the "Error 2987" message.
        /// </summary>
        private void DEFBIND()
        {
            try
            {
                string itmgrp = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                da = new SqlDataAdapter(itmgrp, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // When the POS code has no items, the grid is neither rebound nor cleared and
                // keeps what it showed before.
                if (dt.Rows.Count > 0)
                {
                    // Automatic columns are turned off, so only the grid's existing columns show,
                    // each linked to a field through its DataPropertyName.
                    dgvDISCOUNT.AutoGenerateColumns = false;
                    dgvDISCOUNT.Columns[0].HeaderText = "Code";
                    dgvDISCOUNT.Columns[0].Width = 70;
                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                    dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                    dgvDISCOUNT.Columns[1].Width = 130;
                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                    dgvDISCOUNT.Columns[2].Visible = true;
                    dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                    dgvDISCOUNT.Columns[2].Width = 80;
                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                    dgvDISCOUNT.Columns[3].Visible = true;
                    dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                    dgvDISCOUNT.Columns[3].Width = 70;
                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                    dgvDISCOUNT.Columns[4].Visible = true;
                    dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                    dgvDISCOUNT.Columns[4].Width = 70;
                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                    dgvDISCOUNT.Columns[5].Visible = true;
                    dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                    dgvDISCOUNT.Columns[5].Width = 60;
                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                    dgvDISCOUNT.Columns[6].Visible = true;
                    dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                    dgvDISCOUNT.Columns[6].Width = 55;
                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                    dgvDISCOUNT.Columns[7].Visible = true;
                    dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                    dgvDISCOUNT.Columns[7].Width = 70;
                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                    dgvDISCOUNT.Columns[8].Visible = true;
                    dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                    dgvDISCOUNT.Columns[8].Width = 80;
                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                    dgvDISCOUNT.Columns[9].Visible = true;
                    dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED";
                    dgvDISCOUNT.Columns[9].Width = 55;
                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                    dgvDISCOUNT.Columns[10].Visible = true;
                    dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)";
                    dgvDISCOUNT.Columns[10].Width = 70;
                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                    dgvDISCOUNT.Columns[11].Visible = true;
                    dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)";
                    dgvDISCOUNT.Columns[11].Width = 80;
                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                    dgvDISCOUNT.Columns[12].Visible = true;
                    dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)";
                    dgvDISCOUNT.Columns[12].Width = 75;
                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                    dgvDISCOUNT.Columns[13].Visible = true;
                    dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)";
                    dgvDISCOUNT.Columns[13].Width = 75;
                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                    dgvDISCOUNT.Columns[14].Visible = true;
                    dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)";
                    dgvDISCOUNT.Columns[14].Width = 80;
                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                    // The data source is assigned last, after every column has its
                    // DataPropertyName, so the bound fields land in the intended columns.
                    dgvDISCOUNT.DataSource = dt;

                }

            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message, "Error 2983", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 2987", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// A new POS code puts the form back into item mode, empties the grid and reloads the
        /// discount codes that exist for that POS code and firm.
        /// </summary>
        private void cmbPCode_TextChanged(object sender, EventArgs e)
        {
            radioButton14.Checked = true;
            radioButton12.Checked = false;
            radioButton11.Checked = false;
            radioButton10.Checked = false;
            // The grid is unbound before Rows.Clear, because the rows of a data-bound DataGridView
            // cannot be cleared directly.
            dgvDISCOUNT.DataSource = null;
            dgvDISCOUNT.Rows.Clear();
            try
            {
                string itmcode = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(itmcode, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new System.Data.DataSet();
                // The result table is named so the check and the binding below can refer to it by
                // that name.
                da.Fill(ds, "APOS_Discount_Master");
                if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                {
                    cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                    cmbDisc.DisplayMember = "Discount_Code";
                    // Index -1 leaves no code selected after the list is bound, so the user has to
                    // pick one.
                    cmbDisc.SelectedIndex = -1;
                }
                else
                {
                    // When the POS code has no discount codes, the list is unbound and offers
                    // nothing.
                    cmbDisc.DataSource = null;
                }
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message, "Error 3124", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 3128", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Ticking the box copies the value of txtDiscount into the discount column of every grid
        /// row, treating an empty box as "0"; unticking sets that column back to "0". Which column
        /// is written depends on the mode buttons, and every branch also requires radioButton14 to
        /// be checked. Exceptions here are swallowed without any message.
        /// </summary>
        private void chkAllItems_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAllItems.Checked)
                {
                    // Item mode: none of the item, category or group buttons is checked. Only this
                    // branch reloads and rebinds the items; the other branches write into the rows
                    // already shown.
                    if (radioButton14.Checked && radioButton12.Checked == false && radioButton11.Checked == false && radioButton10.Checked == false)
                    {
                        // Unlike DEFBIND, this query has no order by, so the row order can differ
                        // from the list that DEFBIND shows.
                        string itmgrp = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(itmgrp, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Columns 3 to 8 get only headers and widths here, so they keep whatever
                        // DataPropertyName they already have.
                        dgvDISCOUNT.AutoGenerateColumns = false;
                        dgvDISCOUNT.Columns[0].HeaderText = "Code";
                        dgvDISCOUNT.Columns[0].Width = 70;
                        dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                        dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                        dgvDISCOUNT.Columns[1].Width = 130;
                        dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                        dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                        dgvDISCOUNT.Columns[2].Width = 80;
                        dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                        dgvDISCOUNT.Columns[3].Visible = true;
                        dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                        dgvDISCOUNT.Columns[3].Width = 70;

                        dgvDISCOUNT.Columns[4].Visible = true;
                        dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                        dgvDISCOUNT.Columns[4].Width = 80;

                        dgvDISCOUNT.Columns[5].Visible = true;
                        dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                        dgvDISCOUNT.Columns[5].Width = 60;
                        dgvDISCOUNT.Columns[6].Visible = true;
                        dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                        dgvDISCOUNT.Columns[6].Width = 55;
                        dgvDISCOUNT.Columns[7].Visible = true;
                        dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                        dgvDISCOUNT.Columns[7].Width = 70;
                        dgvDISCOUNT.Columns[8].Visible = true;
                        dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                        dgvDISCOUNT.Columns[8].Width = 80;

                        dgvDISCOUNT.DataSource = dt;


                        // Each row gets the same discount text. For example, "12.5" in txtDiscount
                        // puts "12.5" in column 3 of every row, and an empty box puts "0"; columns
                        // 4 and 5 are set to "0".
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[3];

                            if (txtDiscount.Text.Trim() == "")
                            {
                                cell.Value = "0";
                            }
                            else
                            {
                                cell.Value = txtDiscount.Text.Trim();
                            }
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[4]).Value
                            = "0";
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[5]).Value
                            = "0";
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[6]).Value
                            = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[7]).Value
                            = dgvDISCOUNT.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                    // Item layout with the item button checked: only the discount column 3 is
                    // filled, in the rows already shown.
                    if (radioButton14.Checked && radioButton12.Checked == true)
                    {
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[3];
                            if (txtDiscount.Text.Trim() == "")
                            {
                                cell.Value = "0";
                            }
                            else
                            {
                                cell.Value = txtDiscount.Text.Trim();
                            }
                        }
                    }
                    // Category layout: the discount sits in column 2, the column that the category
                    // load in cmbDisc_TextChanged writes.
                    if (radioButton14.Checked && radioButton11.Checked == true)
                    {
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[2];
                            if (String.IsNullOrEmpty(txtDiscount.Text.Trim()))
                            {
                                cell.Value = "0";
                            }
                            else
                            {
                                cell.Value = txtDiscount.Text.Trim();
                            }
                        }
                    }
                    // Group layout: the discount sits in column 1, the column that the group load
                    // in cmbDisc_TextChanged writes.
                    if (radioButton14.Checked && radioButton10.Checked == true)
                    {
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[1];
                            if (String.IsNullOrEmpty(txtDiscount.Text.Trim()))
                            {
                                cell.Value = "0";
                            }
                            else
                            {
                                cell.Value = txtDiscount.Text.Trim();
                            }
                        }
                    }

                }

                // Unticking writes "0" into the same columns that the ticked branches fill, for
                // the same modes.
                if (!chkAllItems.Checked)
                {
                    // The item-mode reset also sets columns 4 and 5 to "0" and rewrites columns 6
                    // and 7 the same way as the fill above.
                    if (radioButton14.Checked && radioButton12.Checked == false && radioButton11.Checked == false && radioButton10.Checked == false)
                    {
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[3]).Value
                            = "0";
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[4]).Value
                            = "0";
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[5]).Value
                            = "0";
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[6]).Value
                            = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[7]).Value
                            = dgvDISCOUNT.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                    if (radioButton14.Checked && radioButton12.Checked == true)
                    {
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[3]).Value
                            = "0";
                        }
                    }
                    if (radioButton14.Checked && radioButton11.Checked == true)
                    {
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[2]).Value
                            = "0";
                        }
                    }
                    // In group mode the reset writes column 1, the same column the fill above
                    // writes.
                    if (radioButton14.Checked && radioButton10.Checked == true)
                    {
                        for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                        {
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[i].Cells[1]).Value
                            = "0";
                        }
                    }
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // Both catch blocks above are empty, so a failure part way through leaves the rows
                // filled up to that point and shows no message.
                con.Close();
            }
        }


        /// <summary>
        /// Only digits, editing keys such as Backspace, and '.' reach the discount box; any other
        /// key is marked handled and dropped.
        /// </summary>
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every typed character is dropped, so the combo's text changes only by choosing from the
        /// list or from code; keys such as the arrows raise no KeyPress and still work. The status,
        /// group and category combos below behave the same way.
        /// </summary>
        private void cmbPCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbGrp_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbCat_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The range boxes take digits and editing keys only, so a range can hold only whole,
        /// non-negative numbers.
        /// </summary>
        private void txtFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Form-level keys: Enter moves the focus on, Escape asks before closing, and F1, F2 and F3
        /// choose the grid search mode by code, description or barcode and put the focus in the
        /// search box.
        /// </summary>
        private void Discount_Master_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops the Enter from also reaching the focused
                // control.
                e.SuppressKeyPress = true;
                // The focus moves forward through tab-stop controls, nested ones included, and
                // wraps from the last control back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form; Cancel leaves it open.
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {
                rbtnITEMCODE.Checked = true;
                // The search box is cleared before it gets the focus; an empty search returns at
                // once, so the old term does not move the selection.
                txtGRIDSEARCH.Text = "";
                txtGRIDSEARCH.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                rbtnIDESC.Checked = true;
                txtGRIDSEARCH.Text = "";
                txtGRIDSEARCH.Focus();
            }
            if (e.KeyCode == Keys.F3)
            {
                rbtnIBARCODE.Checked = true;
                txtGRIDSEARCH.Text = "";
                txtGRIDSEARCH.Focus();
            }
        }
        /// <summary>
        /// The grid reuses one editing control for many cells, so every column filter is detached
        /// first and only the filter of the column being edited is attached again. Detaching a
        /// handler that was never attached does nothing. Column 0 gets no filter. The editing box
        /// is kept in tb so the filters can read its current text.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 1)
            {
                // A non-text-box editor gives null here and gets no filter.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column2_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 2)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column2_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column3_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 3)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column3_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column4_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 4)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column4_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column5_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 5)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column5_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column6_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 6)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column6_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column7_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 7)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column7_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column8_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 8)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column8_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column9_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 9)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column9_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column10_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 10)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column10_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column11_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 11)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column11_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column12_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 12)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column12_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column13_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 13)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column13_KeyPress);
                }
            }
            e.Control.KeyPress -= new KeyPressEventHandler(Column14_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 14)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column14_KeyPress);
                }
            }
        }
        /// <summary>
        /// Lets through digits, editing keys, one '.' and one '+' in the cell being edited. The
        /// check looks at the whole current text of tb. For example, "10.5" rejects a second '.',
        /// and "10+5" rejects a second '+', so "10+5" can be typed but "10+5+2" cannot.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }

            else if (e.KeyChar == '+')
            {
                if (tb.Text.Contains("+"))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '+'))
            {
                // Any other character, letters and '-' included, is dropped.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Applies the same rule as Column1_KeyPress: digits, editing keys, one '.' and one '+'.
        /// </summary>
        private void Column2_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '.')
            {

                if (tb.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }

            else if (e.KeyChar == '+')
            {

                if (tb.Text.Contains("+"))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Key filters for the item-mode columns 3 to 14. The discount percentages (3, 10, 13)
        /// take the Column1_KeyPress rule, so a chained "10+5" can be typed. Amounts, quantities
        /// and the happy rate take digits and one '.', and the free item (7) is an item code, so
        /// its keys are not filtered.
        /// </summary>
        private void Column3_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column4_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }
        private void Column5_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }
        private void Column6_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }
        private void Column7_KeyPress(object sender, KeyPressEventArgs e) { }
        private void Column8_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }
        private void Column9_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }
        private void Column10_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column11_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }
        private void Column12_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }
        private void Column13_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column14_KeyPress(object sender, KeyPressEventArgs e) { DecimalCell_KeyPress(e); }

        /// <summary>
        /// Accepts digits, editing keys and one '.' in the cell being edited.
        /// </summary>
        private void DecimalCell_KeyPress(KeyPressEventArgs e)
        {
            // For example, with "12.5" already in the cell a second '.' is dropped, and '-' never
            // passes, so a negative value cannot be typed.
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A value cell left blank after editing is written back as "0", the same default the
        /// all-items fill and the save use. Columns 0 to 2 are read-only in item mode, and columns
        /// 7 and 8 (free item, happy rate) are saved as typed, so they are left alone.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index comes from header edits and has no cell to fix; columns 7 and 8
            // are left as typed.
            if (e.RowIndex < 0 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
            {
                return;
            }
            DataGridViewCell cell = dgvDISCOUNT.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Read-only cells and non-text cells are left alone. A null, DBNull or blank value
            // becomes "0", so a cell holding "  " after editing is saved as "0".
            if (!cell.ReadOnly && cell is DataGridViewTextBoxCell && (cell.Value == null || cell.Value == DBNull.Value || cell.Value.ToString().Trim() == string.Empty))
            {
                cell.Value = "0";
            }
        }

        /// <summary>
        /// Moves the grid to the first row whose code (F1) or description (F2) starts with the
        /// typed text, or whose code belongs to the typed barcode (F3). Rows are only selected,
        /// never filtered out, because the save writes every row of the grid.
        /// </summary>
        private void txtGRIDSEARCH_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Search text and cell text are both trimmed and upper-cased, so matching ignores
                // case; "ab" finds a row whose code is "ABC1".
                string search = txtGRIDSEARCH.Text.Trim().ToUpper();
                if (search == "")
                {
                    return;
                }
                // Code search and barcode search both compare against column 0; only description
                // search uses column 1.
                int col = rbtnIDESC.Checked ? 1 : 0;
                bool exact = false;
                if (rbtnIBARCODE.Checked)
                {
                    // The grid holds no barcode, so the item code of the barcode is looked up.
                    cmd = new SqlCommand("select Item_Code from APOS_Item_Master where BarCode=@BarCode and POS_Code=@POS_Code and Firm=@Firm", con);
                    // The barcode is looked up as typed apart from trimming; the upper-casing
                    // above applies only to the text compared with the grid.
                    cmd.Parameters.AddWithValue("@BarCode", txtGRIDSEARCH.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    // ExecuteScalar returns the first column of the first row, or null when no
                    // item has that barcode; in that case the grid does not move.
                    object icode = cmd.ExecuteScalar();
                    con.Close();
                    if (icode == null || icode == DBNull.Value)
                    {
                        return;
                    }
                    // A barcode yields one exact item code, so the rows must match it in full
                    // rather than by prefix.
                    search = icode.ToString().Trim().ToUpper();
                    exact = true;
                }
                // Rows are scanned in grid order and the scan stops at the first match, so with
                // codes "AB1" and "AB2" the search "AB" lands on whichever comes first.
                foreach (DataGridViewRow row in dgvDISCOUNT.Rows)
                {
                    object v = row.Cells[col].Value;
                    string text = v == null ? "" : v.ToString().Trim().ToUpper();
                    if (exact ? text == search : text.StartsWith(search))
                    {
                        dgvDISCOUNT.ClearSelection();
                        row.Selected = true;
                        dgvDISCOUNT.FirstDisplayedScrollingRowIndex = row.Index;
                        // The current cell is set only in a visible column, because the
                        // DataGridView rejects a current cell in a hidden column.
                        if (dgvDISCOUNT.Columns[col].Visible)
                        {
                            dgvDISCOUNT.CurrentCell = row.Cells[col];
                        }
                        break;
                    }
                }
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
