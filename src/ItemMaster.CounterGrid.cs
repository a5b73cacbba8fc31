/*
 * Manages the item master form's counter grid and its input rules: it loads an item's per-counter
 * data, resets the form, deletes counters, filters keystrokes and opens helper windows. Loading an
 * item first checks APOS_SubItem. If the item has sub-items, each counter row gets rates in added
 * "Color(Size)" columns; otherwise column 1 holds one rate per counter. The database code shares
 * the form's con, cmd, da, ds and dt fields and mostly opens and closes con around each call, and
 * every handler that touches the database closes con again in a finally block. The discount radio
 * buttons derive txtRate from txtMRP and txtMRD, and changes to purchase tax, purchase discount or
 * txtPMRD rerun PURLP, PROFITMARGIN and SPPUR in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;

using iTextSharp.text;
using iTextSharp.text.pdf;

using ZXing.Common;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Copies the fields cell1, cell2, cell3, cell5 and cell7 into the header controls, then
        /// fills dgvPOSACTIVE for that item code. The event arguments are not read. The path taken
        /// depends on whether APOS_SubItem has any row for the code: with sub-items, each counter's
        /// rates go into Color(Size) columns; without them, the rate goes into column 1.
        /// </summary>
        void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Blanks rate (column 1) and tax (column 2) and unticks active (column 3) on every
            // counter row first. A counter with no stored row for this item is then left showing
            // empty values rather than those of the previously loaded item.
            for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
            {
                dgvPOSACTIVE[1, i].Value = "";
                dgvPOSACTIVE[2, i].Value = "";
                dgvPOSACTIVE[3, i].Value = false;
            }

            // These header values are set before any query runs, so the item code used in every
            // query below comes from cell1 as trimmed from txtICode.
            txtICode.Text = cell1; txtDescription.Text = cell2;
            cmbIGroup.Text = cell3; cmbICategory.Text = cell5;
            txtMRP.Text = cell7;
            string taxValue = null;
            try
            {
                con.Open();
                string query = "Select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());

                SqlDataReader dr = cmd.ExecuteReader();
                // Only row presence is read. HasRows is true when at least one APOS_SubItem row
                // exists for the code, which selects the variant-column branch.
                bool NewSubItem = dr != null && dr.HasRows;
                // Closing con also ends the open reader, so the next con.Open in the loop below
                // does not fail on a busy connection.
                con.Close();

                if (NewSubItem)
                {
                    // Stays false until the first counter that has an item row is processed. The
                    // variant columns are therefore cleared once per load, not once per counter.
                    bool variantColsReset = false;
                    for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                    {
                        // This lookup is keyed only by item code and row i's counter code; unlike
                        // the no-sub-item branch, it has no Firm filter.
                        string qry = "select Alias_Name,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();

                        // A counter with no item row is skipped, so its grid cells keep the blank
                        // values set at the top.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Item_Master"].Rows[0];
                            txtAName.Text = dr1["Alias_Name"].ToString(); cmbUOM.Text = dr1["UOM"].ToString(); cmbBrand.Text = dr1["Brand"].ToString(); txtEANCode.Text = dr1["EANCode"].ToString();
                            txtBARCode.Text = dr1["BarCode"].ToString(); txtOpnBal.Text = dr1["Opening_Balance"].ToString(); txtRQty.Text = dr1["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dr1["ReOrder_Level"].ToString(); txtMinLevel.Text = dr1["Minimum_Level"].ToString(); txtMaxLevel.Text = dr1["Maximum_Level"].ToString();
                            dateMFG.Text = dr1["Effect_From"].ToString(); dateExpiry.Text = dr1["Expiry_Date"].ToString(); txtPCost.Text = dr1["Purchase_Cost"].ToString();
                            // Each counter that has a row overwrites these form fields. After the
                            // loop, the text boxes show the last counter in grid order that has a
                            // row.
                            poscode = dr1["POS_Code"].ToString(); tax = dr1["Tax"].ToString();
                            orate = dr1["Open_Rate"].ToString(); qsitem = dr1["Qty_SubItem"].ToString(); cmbColor.Text = dr1["Color"].ToString(); cmbSize.Text = dr1["Size"].ToString();
                            chkexp = dr1["Expire"].ToString();
                            // Both branches leave taxValue equal to tax. taxValue stays null until
                            // a counter row is read, and it is only used after this point.
                            if (tax == "")
                            {
                                taxValue = "";
                            }
                            else
                            {
                                taxValue = tax;
                            }
                            // The flags are stored as the text "Y". Any other value, including an
                            // empty one, unticks the box.
                            if (orate == "Y")
                            {
                                chkORate.Checked = true;
                            }
                            else
                            {
                                chkORate.Checked = false;
                            }
                            if (chkexp == "Y")
                            {
                                chkExpire.Checked = true;
                            }
                            else
                            {
                                chkExpire.Checked = false;
                            }
                            if (qsitem == "Y")
                            {
                                chkQSItem.Checked = true;
                            }
                            else
                            {
                                chkQSItem.Checked = false;
                            }
                            // Kept in the active field for the column 3 checkbox further down.
                            active = dr1["Active"].ToString();
                            // Guarded so the clearing passes run only for the first counter with a
                            // row. Later counters only add any columns that are missing.
                            if (!variantColsReset)
                            {
                            // Each pass removes the column at index j, and the next column then
                            // slides into index j, which the loop steps past. One pass therefore
                            // removes every other column beyond index 3, roughly halving what
                            // remains. With 5 extra columns, the passes remove 3, 1 and 1; seven
                            // passes clear up to 127 extra columns. Remove(string) looks up a
                            // column by name, which matches the header text for the columns added
                            // below.
                            for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                            {
                                string cr = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(cr);
                            }
                            for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                            {
                                string cr = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(cr);
                            }
                            for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                            {
                                string cr = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(cr);
                            }
                            for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                            {
                                string cr = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(cr);
                            }
                            for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                            {
                                string cr = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(cr);
                            }
                            for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                            {
                                string cr = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(cr);
                            }
                            for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                            {
                                string cr = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(cr);
                            }
                            }
                            // Set after the clearing block so that later counters in this loop
                            // skip it.
                            variantColsReset = true;
                            // With sub-items, rates are shown per Color(Size) column, so the
                            // single-rate column is hidden.
                            dgvPOSACTIVE.Columns[1].Visible = false;
                            string cl = null;
                            // These variant columns come from the current counter's sub-items.
                            // Columns are cleared once, then each counter with a row adds the
                            // colour/size pairs not yet shown, so the columns cover all counters.
                            string qrya = "Select Color,Size,POS_Code,Rate from APOS_SubItem where Item_Code=@Item_Code and POS_Code=@POS_Code";
                            // Fill opens and closes con on its own when it is closed, which is why
                            // no explicit Open surrounds this query.
                            da = new SqlDataAdapter(qrya, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                            dt = new DataTable();
                            da.Fill(dt);
                            // One column per distinct colour and size pair, named and headed
                            // "Color(Size)", for example "Red(XL)". Each column is 80 pixels wide.
                            foreach (System.Data.DataRow row2 in dt.AsEnumerable())
                            {
                                cl = row2["Color"].ToString() + "(" + row2["Size"].ToString() + ")";
                                // Contains checks by column name, which is set to the same text as
                                // the header. A pair already added for an earlier counter is not
                                // added twice.
                                if (dgvPOSACTIVE.Columns.Contains(cl)) continue;
                                DataGridViewColumn col2 = new DataGridViewColumn();
                                DataGridViewTextBoxCell ct2 = new DataGridViewTextBoxCell();
                                col2.CellTemplate = ct2;
                                col2.HeaderText = cl.ToString();
                                col2.Name = cl.ToString();
                                col2.Width = 80;
                                dgvPOSACTIVE.Columns.Add(col2);
                            }
                            // Finds the grid row whose column 0 equals the counter code returned
                            // by the query. If several rows share a code, the last one wins; if
                            // none match, rojg stays -1 and cposcode keeps its previous value.
                            int rojg = -1;
                            foreach (DataGridViewRow row in dgvPOSACTIVE.Rows)
                            {
                                if (row.Cells[0].Value.ToString().Equals(poscode))
                                {
                                    rojg = row.Index;
                                    cposcode = dgvPOSACTIVE[0, rojg].Value.ToString();
                                }
                            }
                            // Cells are written only when the matched grid code equals poscode,
                            // which comes from the row returned for row i's counter filter.
                            if (poscode == cposcode)
                            {
                                // Tax goes to column 2 and the active flag "Y" ticks column 3, in
                                // the same way as the no-sub-item branch.
                                dgvPOSACTIVE[2, rojg].Value = taxValue.ToString();
                                if (active == "Y")
                                {
                                    dgvPOSACTIVE[3, rojg].Value = true;
                                }
                                else
                                {
                                    dgvPOSACTIVE[3, rojg].Value = false;
                                }
                                // Runs one query per variant column per counter. For example, 3
                                // counters with 4 Color(Size) columns cost up to 12 round trips.
                                for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                                {
                                    string columns = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                    // Splits the header back into colour and size. For "Red(XL)",
                                    // IndexOf("(") is 3, so color is "Red"; Start is 4, End is 6,
                                    // and size is "XL".
                                    string color = columns.Substring(0, columns.IndexOf("("));
                                    int Start, End;
                                    Start = columns.IndexOf("(", 0) + 1;
                                    End = columns.IndexOf(")", Start);
                                    string size = columns.Substring(Start, End - Start);
                                    string gty = "Select Color,Size,POS_Code,Rate from APOS_SubItem where Item_Code=@Item_Code and Color=@Color and Size=@Size and POS_Code=@POS_Code";
                                    da = new SqlDataAdapter(gty, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Color", color);
                                    da.SelectCommand.Parameters.AddWithValue("@Size", size);
                                    // The query filters on row i's counter, while the result is
                                    // written to row rojg, the grid row matched to that counter's
                                    // code.
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_SubItem");
                                    con.Close();
                                    // A counter with no sub-item for that colour/size leaves the
                                    // cell blank.
                                    if (ds.Tables["APOS_SubItem"].Rows.Count == 0) continue;
                                    // If duplicate sub-item rows exist for the same colour, size
                                    // and counter, only the first returned row's rate is shown.
                                    dr1 = ds.Tables["APOS_SubItem"].Rows[0];
                                    rate = dr1["Rate"].ToString();
                                    dgvPOSACTIVE[j, rojg].Value = rate.ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without sub-items, the single-rate column is shown again and every column
                    // from index 4 on is removed. Each RemoveAt pass skips the column that slides
                    // into place, so seven passes are used, as in the other branch.
                    dgvPOSACTIVE.Columns[1].Visible = true;
                    for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(j);
                    }
                    for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(j);
                    }
                    for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(j);
                    }
                    for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(j);
                    }
                    for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(j);
                    }
                    for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(j);
                    }
                    for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(j);
                    }
                    for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                    {
                        // Unlike the sub-item branch, this lookup also filters by firm, so only
                        // rows for the current firm fill the grid.
                        string qry = "select Alias_Name,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Item_Master"].Rows[0];
                            txtAName.Text = dr1["Alias_Name"].ToString(); cmbUOM.Text = dr1["UOM"].ToString(); cmbBrand.Text = dr1["Brand"].ToString(); txtEANCode.Text = dr1["EANCode"].ToString();
                            txtBARCode.Text = dr1["BarCode"].ToString(); txtOpnBal.Text = dr1["Opening_Balance"].ToString(); txtRQty.Text = dr1["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dr1["ReOrder_Level"].ToString(); txtMinLevel.Text = dr1["Minimum_Level"].ToString(); txtMaxLevel.Text = dr1["Maximum_Level"].ToString();
                            dateMFG.Text = dr1["Effect_From"].ToString(); dateExpiry.Text = dr1["Expiry_Date"].ToString(); txtPCost.Text = dr1["Purchase_Cost"].ToString();
                            // The Rate column is read only in this branch; it fills grid column 1
                            // for the matched counter.
                            poscode = dr1["POS_Code"].ToString(); rate = dr1["Rate"].ToString(); tax = dr1["Tax"].ToString();
                            orate = dr1["Open_Rate"].ToString(); qsitem = dr1["Qty_SubItem"].ToString(); gcolor = dr1["Color"].ToString(); gsize = dr1["Size"].ToString();
                            chkexp = dr1["Expire"].ToString();
                            if (tax == "")
                            {
                                taxValue = "";
                            }
                            else
                            {
                                taxValue = tax;
                            }
                            if (orate == "Y")
                            {
                                chkORate.Checked = true;
                            }
                            else
                            {
                                chkORate.Checked = false;
                            }
                            if (chkexp == "Y")
                            {
                                chkExpire.Checked = true;
                            }
                            else
                            {
                                chkExpire.Checked = false;
                            }
                            if (qsitem == "Y")
                            {
                                chkQSItem.Checked = true;
                            }
                            else
                            {
                                chkQSItem.Checked = false;
                            }
                            // Both branches copy the value unchanged, so gcolor1 and gsize1 end up
                            // equal to the Color and Size of the last counter row read.
                            if (gcolor == "")
                            {
                                gcolor1 = "";
                            }
                            else
                            {
                                gcolor1 = gcolor;
                            }
                            if (gsize == "")
                            {
                                gsize1 = "";
                            }
                            else
                            {
                                gsize1 = gsize;
                            }
                            active = dr1["Active"].ToString();
                            // Matches the grid row by counter code in the same way as the sub-item
                            // branch; the last match wins.
                            int roj = -1;
                            foreach (DataGridViewRow row in dgvPOSACTIVE.Rows)
                            {
                                if (row.Cells[0].Value.ToString().Equals(poscode))
                                {
                                    roj = row.Index;
                                    cposcode = dgvPOSACTIVE[0, roj].Value.ToString();
                                }
                            }
                            // Writes the rate, tax and active flag only to the matched counter's
                            // row; other rows keep the blanks set at the start.
                            if (poscode == cposcode)
                            {
                                dgvPOSACTIVE[1, roj].Value = rate.ToString();
                                dgvPOSACTIVE[2, roj].Value = taxValue.ToString();
                                if (active == "Y")
                                {
                                    dgvPOSACTIVE[3, roj].Value = true;
                                }
                                else
                                {
                                    dgvPOSACTIVE[3, roj].Value = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (SqlException se)
            {
                // The exception text is discarded. SQL errors and other errors both show the same
                // fixed message box.
                se.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception sm)
            {
                sm.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Ensures con is closed even after an exception. The next handler calls con.Open,
                // which throws if the connection is still open.
                con.Close();
            }
        }
        /// <summary>
        /// Typing in a field hides that field's validation tooltip; the other KeyPress and
        /// MouseClick handlers below do the same for their controls.
        /// </summary>
        private void txtICode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtICode);
        }
        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtDescription);
        }
        private void cmbIGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbIGroup);
            // Replaces the typed character with its uppercase form, so group names are entered in
            // capitals. The category box does the same.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }
        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbUOM);
        }
        /// <summary>
        /// While no alternate unit is enabled, the alternate unit always mirrors the primary unit
        /// when focus leaves the UOM box.
        /// </summary>
        private void cmbUOM_Leave(object sender, EventArgs e)
        {
            if (chkAltUnit.Checked == false)
            {
                cmbAlterUOM.Text = cmbUOM.Text.Trim();
            }
        }
        private void cmbUOM_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbUOM);
        }
        /// <summary>
        /// Unticking resets the conversion to "0", locks both fields and copies the primary unit
        /// into the alternate one. Ticking only unlocks the two fields and leaves their values as
        /// they are.
        /// </summary>
        private void chkAltUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAltUnit.Checked == false)
            {
                txtConversion.Text = "0";
                txtConversion.Enabled = false;
                cmbAlterUOM.Enabled = false;
                cmbAlterUOM.Text = cmbUOM.Text.Trim();
            }
            if (chkAltUnit.Checked == true)
            {
                cmbAlterUOM.Enabled = true;
                txtConversion.Enabled = true;
            }
        }
        private void txtConversion_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtConversion);
            // A '.' is accepted only if the text has none yet. Any other key is accepted only if
            // it is a digit or a control key such as Backspace.
            if (e.KeyChar == '.')
            {
                if (txtConversion.Text.Contains("."))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }
        private void cmbICategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbICategory);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }
        private void cmbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Every keystroke is swallowed, so the purchase tax can change only by picking from the
        /// list.
        /// </summary>
        private void cmbPurcTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Any change to the purchase tax reruns the same three recalculations, in the same order,
        /// as the purchase discount and txtPMRD handlers.
        /// </summary>
        private void cmbPurcTax_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }
        /// <summary>
        /// Uses the same digits-and-one-decimal-point filter as txtConversion.
        /// </summary>
        private void txtPMRD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPMRD.Text.Contains("."))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }
        private void txtPMRD_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }
        /// <summary>
        /// Delete does not raise KeyPress, so it is blocked here along with Backspace. Together
        /// with the KeyPress handler below, this leaves list selection as the only way to change
        /// the discount.
        /// </summary>
        private void cmbPurDisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        private void cmbPurDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbPurDisc_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }
        /// <summary>
        /// Runs only when this button becomes checked; it derives txtRate from txtMRP, treating
        /// txtMRD as a percentage.
        /// </summary>
        private void rbtnP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnP.Checked == true)
                {
                    if ((!string.IsNullOrEmpty(txtMRP.Text.Trim())) && (!string.IsNullOrEmpty(txtMRD.Text.Trim())) && (txtMRD.Text.Trim() != "."))
                    {
                        txtRate.Text = (Convert.ToDouble(txtMRP.Text.Trim()) - ((Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtMRD.Text.Trim())) / 100)).ToString("0.00");
                        PROFITMARGIN();
                        SPPUR();
                    }
                    else if ((!string.IsNullOrEmpty(txtMRP.Text.Trim())) && (!string.IsNullOrEmpty(txtMRD.Text.Trim())) && (txtMRD.Text.Trim() == "."))
                    {
                        // A lone "." counts as no discount, so the rate is the MRP text unchanged,
                        // without two-decimal formatting. If MRP is empty, no branch applies and
                        // txtRate is left as it was.
                        txtRate.Text = txtMRP.Text.Trim();
                        PROFITMARGIN();
                        SPPUR();
                    }
                    else if ((!string.IsNullOrEmpty(txtMRP.Text.Trim())) && string.IsNullOrEmpty(txtMRD.Text.Trim()))
                    {
                        // With an empty discount, the rate is the MRP text as typed.
                        txtRate.Text = txtMRP.Text.Trim();
                        PROFITMARGIN();
                        SPPUR();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same as the percentage handler, except txtMRD is treated as an amount to subtract.
        /// </summary>
        private void rbtnA_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnA.Checked == true)
                {
                    if ((!string.IsNullOrEmpty(txtMRP.Text.Trim())) && (!string.IsNullOrEmpty(txtMRD.Text.Trim())) && (txtMRD.Text.Trim() != "."))
                    {
                        // For MRP 200 and MRD 15, the rate is "185.00". An MRD larger than the MRP
                        // gives a negative rate.
                        txtRate.Text = (Convert.ToDouble(txtMRP.Text.Trim()) - Convert.ToDouble(txtMRD.Text.Trim())).ToString("0.00");
                        PROFITMARGIN();
                        SPPUR();
                    }
                    else if ((!string.IsNullOrEmpty(txtMRP.Text.Trim())) && (!string.IsNullOrEmpty(txtMRD.Text.Trim())) && (txtMRD.Text.Trim() == "."))
                    {
                        txtRate.Text = txtMRP.Text.Trim();
                        PROFITMARGIN();
                        SPPUR();
                    }
                    else if ((!string.IsNullOrEmpty(txtMRP.Text.Trim())) && string.IsNullOrEmpty(txtMRD.Text.Trim()))
                    {
                        txtRate.Text = txtMRP.Text.Trim();
                        PROFITMARGIN();
                        SPPUR();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void cmbIGroup_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbIGroup);
        }
        private void cmbICategory_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbICategory);
        }
        /// <summary>
        /// Toolbar reset; F5 runs the same GETRESET.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Clears the form for a new entry. GETITEMSERIES runs first, then the caret goes to the
        /// end of whatever txtICode holds, and the remaining fields are emptied or set to their
        /// defaults. Active and track-inventory start ticked; the serial-number boxes start
        /// unticked.
        /// </summary>
        void GETRESET()
        {
            try
            {
                GETITEMSERIES();
                txtICode.SelectionStart = txtICode.Text.Length;
                txtDescription.Text = ""; txtSCode.Text = ""; cmbIGroup.Text = ""; cmbUOM.SelectedIndex = -1;
                txtAName.Text = ""; cmbICategory.Text = ""; cmbBrand.Text = ""; cmbDisc.Text = ""; txtDisc.Text = "";
                txtBARCode.Text = "";
                txtEANCode.Text = ""; txtOpnBal.Text = "";
                txtMRP.Text = ""; txtMRD.Text = ""; cmbPurcTax.SelectedIndex = -1; txtPCost.Text = "";
                txtLPCost.Text = ""; txtRQty.Text = ""; txtRate.Text = "";
                txtMANUFACT.Text = ""; chkActive.Checked = true; chkSerialNo.Checked = false; chkSerialNoGrp.Checked = false;
                chkTRACKINVENTORY.Checked = true; txtHSN.Text = "";
                txtMinLevel.Text = ""; txtRLevel.Text = ""; txtMaxLevel.Text = ""; txtCESS.Text = ""; txtSUPPCODE.Text = ""; txtSUPPNAME.Text = ""; txtThirdRate.Text = ""; txtSecondRate.Text = ""; PRODUCTPIC.Image = null; cmbSize.Text = ""; cmbColor.Text = ""; txtPRack.Text = "";
                txtPColumn.Text = ""; txtPBox.Text = "";
                // The four labels restart at "0" and the MRP grid is unbound.
                lblMPPER.Text = "0"; lblMPAMT.Text = "0"; lblSPPER.Text = "0"; lblSPAMT.Text = "0";
                dgvMRP.DataSource = null;
                // The blanking loop below runs after POSBIND and DEFPOS, so columns 1 to 3 end up
                // empty and unticked whatever those calls leave there.
                POSBIND();
                DEFPOS();

                for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                {
                    dgvPOSACTIVE[1, i].Value = "";
                    dgvPOSACTIVE[2, i].Value = "";
                    dgvPOSACTIVE[3, i].Value = false;
                }
                txtICode.Focus();
            }
            catch (SqlException se)
            {
                // Both catches discard the exception without showing anything; the finally block
                // still closes con.
                se.ToString();
            }
            catch (Exception se)
            {
                se.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Deletes one counter's record for the current item when column 4 is clicked, subject to
        /// the two guards below.
        /// </summary>
        private void dgvPOSACTIVE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 4 acts as the delete column for a counter. Once variant columns exist,
                // column 4 is the first variant column, whose "Color(Size)" header keeps it out
                // of this delete path.
                if (e.ColumnIndex == 4 && !dgvPOSACTIVE.Columns[4].HeaderText.Contains("("))
                {
                    // Counts the item's counter rows for this firm. A delete needs more than one
                    // row, so the item always keeps at least one counter.
                    string query = "Select Count(*) from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    int icount = (int)cmd.ExecuteScalar();
                    con.Close();
                    if (icount > 1)
                    {
                        // The primary counter, held in primarypos, is compared with the clicked
                        // row's displayed code and can never be deleted here.
                        if (primarypos.Equals(dgvPOSACTIVE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString()))
                        {
                            MessageBox.Show("YOU CAN'T DELETE THIS POS CODE BECAUSE IT IS PRIMARY POS");
                        }
                        else
                        {
                            // Rows in APOS_TempRate for the counter are deleted first, then its
                            // APOS_Item_Master row. Each delete is a separate command that opens
                            // and closes con.
                            cmd = new SqlCommand("Delete from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            cmd = new SqlCommand("Delete from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The grid row is removed only after both deletes succeed; an
                            // exception jumps to the catch and leaves the grid as it was. MRPBIND
                            // then runs.
                            dgvPOSACTIVE.Rows.RemoveAt(e.RowIndex);
                            MRPBIND();
                        }
                    }
                    else
                    {
                        MessageBox.Show("ATLEAST ONE POS WILL BE HERE");
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "ERROR 2866", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception se)
            {
                MessageBox.Show(se.Message, "ERROR 2870", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// No row appears selected after the grid is bound.
        /// </summary>
        private void dgvPOSACTIVE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPOSACTIVE.ClearSelection();
        }
        /// <summary>
        /// Limits typing in the rate column (column 1) to numbers.
        /// </summary>
        private void dgvPOSACTIVE_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing TextBox across cells, so the handler is detached first.
            // Otherwise it would be attached again on every edit, and cells in other columns would
            // inherit the filter. Detaching a handler that was never attached has no effect.
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dgvPOSACTIVE.CurrentCell.ColumnIndex == 1)
            {
                // Stored in the tb field so that Column1_KeyPress can check the current cell text
                // for an existing decimal point.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }
        /// <summary>
        /// Accepts digits, control keys, and one '.' based on the editing box's current text.
        /// </summary>
        void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                    e.Handled = true;
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Passes firm and session to the report form through the delItemList delegate before
        /// showing it.
        /// </summary>
        private void itemPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ItemInfoRForm hr = new ItemInfoRForm();
            delItemList del = new delItemList(hr.DATAFM); del(firm, session); hr.Show();
        }
        /// <summary>
        /// Passes "ITEM" with firm and session into the group form, then either shows the new form,
        /// owned by this form's owner, or brings it to the front if IsFormAlreadyOpen finds a
        /// GroupMaster. F2 runs the same steps.
        /// </summary>
        private void pbGroupHelp_Click(object sender, EventArgs e)
        {
            cg = "ITEM";
            GroupMaster fa = new GroupMaster(this);
            delPassCG del = new delPassCG(fa.IGDATA); del(cg, firm, session);
            if (IsFormAlreadyOpen(typeof(GroupMaster)) == null)
            {
                fa.Owner = this.Owner;
                fa.Show();
            }
            else
            {
                fa.BringToFront();
                fa.Focus();
            }
        }
        /// <summary>
        /// Same pattern for the category form, except its owner is this form itself. F3 runs the
        /// same steps.
        /// </summary>
        private void pbCategoryHelp_Click(object sender, EventArgs e)
        {
            cg = "ITEM";
            ItemCategoryMaster ha = new ItemCategoryMaster(this);
            delPassCG del = new delPassCG(ha.ICDATA); del(cg, firm, session);
            if (IsFormAlreadyOpen(typeof(ItemCategoryMaster)) == null)
            {
                ha.Owner = this;
                ha.Show();
            }
            else
            {
                ha.BringToFront();
                ha.Focus();
            }
        }
        /// <summary>
        /// Form-level shortcuts: Enter moves focus forward, and F1 to F9 and Escape open helpers,
        /// trigger buttons or close the form.
        /// </summary>
        private void Item_Master_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps Enter from reaching the focused control as a keystroke.
                // Focus then moves to the next tab stop, searching nested controls and wrapping
                // around at the end.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 opens the item code help list, passing cmbIGroup and firm to TXTIData along
                // with the label text.
                str = "Item Code Help";
                ListofUser fj = new ListofUser(this);
                delPassData3 del = new delPassData3(fj.TXTIData); del(str, cmbIGroup, firm);
                fj.Owner = this; fj.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                cg = "ITEM";
                GroupMaster fa = new GroupMaster(this);
                delPassCG del = new delPassCG(fa.IGDATA); del(cg, firm, session);
                if (IsFormAlreadyOpen(typeof(GroupMaster)) == null)
                {
                    fa.Owner = this.Owner;
                    fa.Show();
                }
                else
                {
                    fa.BringToFront();
                    fa.Focus();
                }
            }
            if (e.KeyCode == Keys.F3)
            {
                cg = "ITEM";
                ItemCategoryMaster ha = new ItemCategoryMaster(this);
                delPassCG del = new delPassCG(ha.ICDATA); del(cg, firm, session);
                if (IsFormAlreadyOpen(typeof(ItemCategoryMaster)) == null)
                {
                    ha.Owner = this;
                    ha.Show();
                }
                else
                {
                    ha.BringToFront();
                    ha.Focus();
                }
            }
            // F4, F8 and F9 call PerformClick on the save, delete and temp MRP buttons, so the
            // keyboard and the mouse run the same handlers.
            if (e.KeyCode == Keys.F4)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                GETRESET();
            }
            if (e.KeyCode == Keys.F6)
            {
                // F6 empties only the item code and puts focus there; the other fields keep their
                // values.
                txtICode.Text = ""; txtICode.Focus();
            }
            if (e.KeyCode == Keys.F7)
            {
                // F7 opens the supplier lookup and passes cmbPOS with the label text to TXTData.
                str = "Supplier Code on Item Master";
                ListofUser fi = new ListofUser(this);
                delPassData1 del = new delPassData1(fi.TXTData); del(str, cmbPOS);
                fi.Owner = this; fi.Show();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnDel.PerformClick();
            }
            if (e.KeyCode == Keys.F9)
            {
                btnTEMPMRP.PerformClick();
            }
            // Escape closes the form only after the user confirms with OK.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Opens the colour and size master, owned by this form, or brings it forward if
        /// IsFormAlreadyOpen finds one already open.
        /// </summary>
        private void btnSCMaster_Click(object sender, EventArgs e)
        {
            ColorSizeMaster fg = new ColorSizeMaster();
            if (IsFormAlreadyOpen(typeof(ColorSizeMaster)) == null)
            {
                fg.Owner = this;
                fg.Show();
            }
            else
            {
                fg.BringToFront();
                fg.Focus();
            }
        }
    }
}
