/*
 * Runs counter switching and row-level editing on the billing form. When the counter selection
 * changes, the form goes back to item entry. The counter code, bill series, location, settlement
 * mode and commission are then looked up through the shared adapter, dataset and connection
 * fields, and later queries reuse those values. Clicking a row header offers to load a billed row
 * back into the entry boxes, or to delete it along with its linked free row; after a delete, every
 * total, the rounding, the tax boxes and the serial numbers are rebuilt from the grid. Save and
 * Back switch the form between item entry and the payment stage, and several key handlers make
 * display boxes read-only.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Data.OleDb;
using System.IO.Ports;
using System.Linq;
using System.Drawing.Text;
using System.Net.Http;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.DirectoryServices.ActiveDirectory;
namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Resets the entry area, then finds which counter code, bill series, stock location and
        /// settlement mode apply. All of these go into form fields that later billing code reads.
        /// Only a counter found in APOS_SaleInfo clears the current bill.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            // Puts the form in the same item-entry state that btnBack_Click restores: row headers
            // and the serial column are visible, entry controls are enabled and payment-stage
            // buttons are disabled.
            txtSNo.Text = "1";
            txtCode.Text = "";
            txtDescription.Text = "";
            txtQOH.Text = "";
            txtRate.Text = "";
            numericUpDown1.Value = 1;
            txtDisc.Text = "0";
            dgvBILL.RowHeadersVisible = true;
            dgvBILL.Columns[0].Visible = true;
            txtCode.Enabled = true;
            pbItemHelp.Enabled = true;
            btnDBill.Enabled = false;
            btnBack.Enabled = false;
            btnODisc.Enabled = false;
            btnCDisc.Enabled = false;
            btnSaveBill.Enabled = false;
            txtCode.Focus();
            try
            {
                // With spd set to "True", the counter name comes from the row mapped to this
                // machine. The code used for queries (getposcode) is the firm's default counter if
                // one exists, otherwise the combo text. In every other case the combo text is used
                // directly.
                if (spd=="True")
                {
                    string Str = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                    da = new SqlDataAdapter(Str, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        // Assigning Text raises TextChanged again when the value differs, so this
                        // handler can run a second time, nested inside the current call.
                        cmbPOS.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }

                    // If several counters are flagged PDEFAULT='Y' for the firm, only the first
                    // row returned is used.
                    string Strpos = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(Strpos, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    else
                    {
                        getposcode = cmbPOS.Text.Trim();                        
                    }
                }
                else
                {
                    getposcode = cmbPOS.Text.Trim();
                }
                // sbs keeps its previous value when the counter has no APOS_SaleInfo row.
                string Strcount = "select SBS from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(Strcount, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    sbs = ds.Tables["APOS_SaleInfo"].Rows[0]["SBS"].ToString();
                }
                // Runs after sbs and getposcode have been updated for the new counter.
                GETCUSTSERIES();
                // The connection is opened by hand because ExecuteReader needs an open connection,
                // while Fill opens and closes a closed connection by itself.
                con.Open();
                string Stri = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(Stri, con);
                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader rdrCheck = null;
                rdrCheck = cmd.ExecuteReader();
                // HasRows is read before Close, because closing the connection also closes the
                // reader.
                bool rowsCheck = (rdrCheck != null) && (rdrCheck.HasRows);
                con.Close();
                if (rowsCheck)
                {
                    // With dlcpos set to "True", the location is looked up by getposcode;
                    // otherwise it is looked up by the raw combo text. In both branches assignloc
                    // is the fallback when no location row exists.
                    if (dlcpos == "True")
                    {
                        string Strlocation = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(Strlocation, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_LocationAssign");
                        if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                        {
                            defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                        }
                        else
                        {
                            defloc = assignloc;
                        }
                    }
                    else
                    {
                        string Strlocation = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(Strlocation, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_LocationAssign");
                        if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                        {
                            defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                        }
                        else
                        {
                            defloc = assignloc;
                        }
                    }
                    // The settlement list is bound with no selection, so no mode shows until the
                    // counter's default is applied below.
                    string Stra = "select Settlement_Code from APOS_Settlement_Master";
                    da = new SqlDataAdapter(Stra, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                        cmbSMode.DisplayMember = "Settlement_Code";
                        cmbSMode.SelectedIndex = -1;
                    }
                    string Strsm = "select Default_SettlementMode from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(Strsm, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        cmbSMode.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Default_SettlementMode"].ToString();
                    }
                    // The commission percent comes from the chosen settlement mode and falls back
                    // to "0". commamt is reset to "0.00" on every path.
                    if (!string.IsNullOrEmpty(cmbSMode.Text.Trim()))
                    {
                        string StrComm = "select Commision from APOS_Settlement_Master where Settlement_Code=@Settlement_Code";
                        da = new SqlDataAdapter(StrComm, con);
                        da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSMode.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_Settlement_Master");
                        if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                        {
                            commper = ds.Tables["APOS_Settlement_Master"].Rows[0]["Commision"].ToString();
                            commamt = "0.00";
                        }
                        else
                        {
                            commper = "0";
                            commamt = "0.00";
                        }
                    }
                    else
                    {
                        commper = "0";
                        commamt = "0.00";
                    }
                    // The grid and all total boxes are cleared only for a counter known in
                    // APOS_SaleInfo, so each counter starts a fresh bill.
                    dgvBILL.Rows.Clear();

                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtDiscount.Text = "";
                    txtTaxAmt.Text = "";
                    txtVAT.Text = "";
                    txtCess.Text = "";
                    txtNAmount.Text = "";
                    txtSNo.Text = "1";
                    txtTQuantity.Text = "";
                }
                // For an unknown counter only the settlement list is reloaded; the grid, location
                // and commission values stay as they were.
                if (!(rowsCheck))
                {
                    string Stra = "select Settlement_Code from APOS_Settlement_Master";
                    da = new SqlDataAdapter(Stra, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                        cmbSMode.DisplayMember = "Settlement_Code";
                        cmbSMode.SelectedIndex = -1;
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // Errors here are reported; a failed lookup may leave the previous counter's
                // location and modes in place.
                MessageBox.Show(sqlEx.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing column, is shown the same way as database
                // errors.
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection on every path, including a throw between the manual Open
                // and Close around the reader.
                con.Close();
            }
        }

        /// <summary>
        /// Swallows every typed character, so the box accepts no typing; keys that raise no
        /// KeyPress, such as arrows, still work.
        /// </summary>
        private void cmbBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel or dismissing the box leaves the bill as it is.
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        private void txtBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into the bill number is allowed only while CheckManual returns true;
            // otherwise every character is discarded.
            if (CheckManual())
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Display-only total box: every character is swallowed so that only code can set the
        /// value. The handlers below do the same for their boxes.
        /// </summary>
        private void txtSTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtVAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtOtherTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtNAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void dgvBILL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection that binding leaves behind, so no row looks chosen after a
            // reload.
            dgvBILL.ClearSelection();
        }

        /// <summary>
        /// Edits or deletes a grid row, and only while biabtndsbl is "False". Yes loads a billed
        /// row into the entry boxes for modification, No deletes it, and Cancel does nothing.
        /// </summary>
        private void dgvBILL_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (biabtndsbl == "False")
                {
                    DialogResult result = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        index = -1;
                        // index is a form field and keeps pointing at this row after the handler
                        // returns. The values below are read from e.RowIndex.
                        index = dgvBILL.CurrentCell.RowIndex;
                        // Column 25 holds the row type: only "Billed" rows can be modified, and
                        // any other type, such as a free row, is refused.
                        if (dgvBILL[25, e.RowIndex].Value.ToString().Equals("Billed"))
                        {
                            txtCode.Focus();
                            txtCode.Text = dgvBILL[1, e.RowIndex].FormattedValue.ToString();
                            txtDescription.Text = dgvBILL[3, e.RowIndex].FormattedValue.ToString();
                            txtRate.Text = dgvBILL[5, e.RowIndex].FormattedValue.ToString();
                            // Column 8 holds the quantity; text that is not a number throws here
                            // and is reported by the catch below.
                            numericUpDown1.Value = Convert.ToDecimal(dgvBILL[8, e.RowIndex].FormattedValue.ToString());
                            passserialno = dgvBILL.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
                            // In amount-discount mode with lid set to "True", column 17 holds the
                            // discount for the whole line, so it is divided back to a per-unit
                            // figure. For example, 30 over a quantity of 3 with dir of "2" gives
                            // "10.00". Otherwise column 17 is copied as is; in percent mode column
                            // 16 is used.
                            if (idisctype == "A - Amount")
                            {
                                if (lid == "True")
                                {
                                    txtDisc.Text = (Convert.ToDouble(dgvBILL[17, e.RowIndex].FormattedValue) / Convert.ToDouble(numericUpDown1.Value)).ToString("N" + dir);
                                }
                                else
                                {
                                    txtDisc.Text = dgvBILL[17, e.RowIndex].FormattedValue.ToString();
                                }
                            }
                            else
                            {
                                txtDisc.Text = dgvBILL[16, e.RowIndex].FormattedValue.ToString();
                            }
                            txtSP.Text = dgvBILL[42, e.RowIndex].FormattedValue.ToString();
                            // With crate set to "Y" the cursor lands in the rate box so the price
                            // can be changed first; otherwise it lands on the quantity.
                            if (crate == "Y")
                            {
                                txtMRP.Focus();
                                txtMRP.Select(0, txtMRP.Text.Trim().Length);
                            }
                            else
                            {
                                numericUpDown1.Focus();
                                numericUpDown1.Select(0, numericUpDown1.ToString().Length);
                            }
                            // Column 49 holds the unit of measure shown in cmbUOM.
                            cmbUOM.Text = dgvBILL[49, e.RowIndex].FormattedValue.ToString();
                        }
                        else
                        {
                            MessageBox.Show("You can't Modify Free Item");
                        }
                    }
                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        // Serials are renumbered from 1 once the row is removed.
                        count = 1;
                        index = dgvBILL.CurrentCell.RowIndex;
                        // Check whether current billed row had free row
                        if (dgvBILL.Rows[index].Cells[25].FormattedValue.ToString().Equals("Billed"))
                        {
                            string itemCode = dgvBILL.Rows[index].Cells[1].FormattedValue.ToString();
                            int chkRowNo = -1;
                            // Scans every row for a "Free" row whose column 26 names the billed
                            // item's code. If more than one matches, the last one wins.
                            foreach (DataGridViewRow row in dgvBILL.Rows)
                            {
                                if (row.Cells[25].FormattedValue.ToString().Equals("Free") && row.Cells[26].FormattedValue.ToString().Equals(itemCode))
                                {
                                    chkRowNo = row.Index;
                                    code = dgvBILL[1, chkRowNo].FormattedValue.ToString();
                                    billtype = dgvBILL[25, chkRowNo].FormattedValue.ToString();
                                }
                            }
                            // Both checks are needed because billtype is a form field that can
                            // still hold "Free" from an earlier call; chkRowNo shows that a match
                            // was found in this call.
                            if (billtype == "Free" && chkRowNo != -1)
                            {
                                // The free row is removed before the billed row is read again
                                // through index; a free row sitting above the billed row shifts
                                // the billed row down by one, so index is lowered to match.
                                dgvBILL.Rows.RemoveAt(chkRowNo);
                                if (chkRowNo < index)
                                {
                                    index--;
                                }
                            }
                            //delete from save item                                           
                            if (sioa == "True")
                            {
                                string Strdelsaveitem = "delete from AUTO_SAVEITEM where Bill_No=@Bill_No and Item_Code=@Item_Code and Item_Rate=@Item_Rate and POS_Code=@POS_Code and Firm=@Firm and Session=@Session and Location=@Location";
                                cmd = new SqlCommand(Strdelsaveitem, con);
                                cmd.Parameters.AddWithValue("@Bill_No", holdno);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[index].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Item_Rate", dgvBILL.Rows[index].Cells[5].Value.ToString());
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Removes the billed row; the totals below are rebuilt from the rows
                            // that remain.
                            dgvBILL.Rows.RemoveAt(index);
                            //sum of all columns
                            subtotal = 0.00;
                            totalNonTax = 0.00;
                            totalTax = 0.00;
                            calVAT = 0.00;
                            caldiscount = 0.00;
                            totalquan = 0.00;
                            subtotal1 = 0.00;
                            subtotal2 = 0.00;
                            totalCess = 0.00;
                            cgst = 0.00;
                            sgst = 0.00;
                            igst = 0.00;
                            // Column 19 is the taxable amount and column 27 the non-taxable
                            // amount. subtotal adds both, so rows of 100+0 and 50+20 give 170. Net
                            // amount rounding works from the column 13 sum.
                            for (int i = 0; i < dgvBILL.Rows.Count; i++)
                            {
                                subtotal = subtotal + Convert.ToDouble(dgvBILL.Rows[i].Cells[19].FormattedValue) + Convert.ToDouble(dgvBILL.Rows[i].Cells[27].FormattedValue);//for total amount box - Include Tax And Non Tax
                                subtotal1 = subtotal1 + Convert.ToDouble(dgvBILL.Rows[i].Cells[13].FormattedValue);
                                totalquan = totalquan + Convert.ToDouble(dgvBILL.Rows[i].Cells[8].FormattedValue);
                                caldiscount = caldiscount + Convert.ToDouble(dgvBILL.Rows[i].Cells[17].FormattedValue);
                                calVAT = calVAT + Convert.ToDouble(dgvBILL.Rows[i].Cells[18].FormattedValue);
                                totalTax = totalTax + Convert.ToDouble(dgvBILL.Rows[i].Cells[19].FormattedValue);
                                totalNonTax = totalNonTax + Convert.ToDouble(dgvBILL.Rows[i].Cells[27].FormattedValue);
                                totalCess = totalCess + Convert.ToDouble(dgvBILL.Rows[i].Cells[35].FormattedValue);
                                sgst = sgst + Convert.ToDouble(dgvBILL.Rows[i].Cells[30].FormattedValue);
                                cgst = cgst + Convert.ToDouble(dgvBILL.Rows[i].Cells[32].FormattedValue);
                                // IGST is summed from the tax column 18 only for rows whose tax
                                // code in column 20 is one of the four listed codes; SGST and CGST
                                // come from columns 30 and 32 for every row.
                                if (dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST5") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST12") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST18") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST28"))
                                {
                                    igst = igst + Convert.ToDouble(dgvBILL.Rows[i].Cells[18].FormattedValue);
                                }
                            }
                            txtSTotal.Text = subtotal.ToString("0.00");
                            // values is the fraction of subtotal1 in hundredths, as a whole
                            // number. For example, 245.37 splits into "245" and "37", so values is
                            // 37.
                            string[] s = subtotal1.ToString("0.00").Split('.');
                            values = (Convert.ToDouble(s[1]));
                            if (values == 0)
                            {
                                subtotal2 = Convert.ToDouble(s[0]);
                                getroundValue = 0.00;
                            }
                            else
                            {
                                // With roundvalue at 50 and a subtotal of 245.37: "Low" floors to
                                // 245 with an adjustment of -0.37. "Both" floors below the
                                // threshold and otherwise rounds up, so 245.63 becomes 246 with
                                // +0.37. "High" only rounds up when values is at or above the
                                // threshold. Any other setting leaves the amount unchanged.
                                if (valuetype == "Low")
                                {
                                    if (values < roundvalue)
                                    {
                                        subtotal2 = Math.Floor(subtotal1);
                                        getroundValue = -(values / 100);
                                    }
                                    else
                                    {
                                        subtotal2 = subtotal1;
                                        getroundValue = 0.00;
                                    }
                                }
                                else if (valuetype == "Both")
                                {
                                    if (values < roundvalue)
                                    {
                                        subtotal2 = Math.Floor(subtotal1);
                                        getroundValue = -(values / 100);
                                    }
                                    else
                                    {
                                        subtotal2 = Math.Ceiling(subtotal1);
                                        getroundValue = (100 - values) / 100;
                                    }
                                }
                                else if (valuetype == "High")
                                {
                                    if (values >= roundvalue)
                                    {
                                        subtotal2 = Math.Ceiling(subtotal1);
                                        getroundValue = (100 - values) / 100;
                                    }
                                    else
                                    {
                                        subtotal2 = subtotal1;
                                        getroundValue = 0.00;
                                    }
                                }
                                else
                                {
                                    subtotal2 = subtotal1;
                                    getroundValue = 0.00;
                                }
                            }
                            txtNAmount.Text = subtotal2.ToString("0.00");
                            // The net amount minus the txtCNAMT and txtAdvAmt values; both boxes
                            // must hold numbers or the conversion throws.
                            txtGAMT.Text = (subtotal2 - Convert.ToDouble(txtCNAMT.Text.Trim()) - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                            // Runs after txtGAMT is updated, so it works from the new amount.
                            CALBALAMOUNT();
                            txtTQuantity.Text = totalquan.ToString();
                            // The discount always shows a minus sign. A sum that is already
                            // negative keeps its own sign, and otherwise the "-0.00" format adds
                            // one, so 12.5 shows as "-12.50".
                            if (caldiscount.ToString().Contains("-"))
                            {
                                txtDiscount.Text = caldiscount.ToString("0.00");
                            }
                            else
                            {
                                txtDiscount.Text = caldiscount.ToString("-0.00");
                            }
                            txtVAT.Text = calVAT.ToString("0.00");
                            nontaxamt = totalNonTax.ToString("0.00");
                            txtTaxAmt.Text = totalTax.ToString("0.00");
                            txtCess.Text = totalCess.ToString("0.00");
                            txtSGST.Text = sgst.ToString("0.00");
                            txtCGST.Text = cgst.ToString("0.00");
                            txtIGST.Text = igst.ToString("0.00");
                            // Writes serials 1 to n into column 0; txtSNo ends at n+1.
                            for (int i = 0; i < dgvBILL.Rows.Count; i++)
                            {
                                dgvBILL.Rows[i].Cells[0].Value = count.ToString();
                                count++;
                                txtSNo.Text = count.ToString();
                            }
                            // The customer display is refreshed only when cdactivate and
                            // posscreendisplay are both "True".
                            if (cdactivate.Equals("True") && posscreendisplay.Equals("True"))
                            {
                                saleCustomerDisplay.LOADVALUE();
                                saleCustomerDisplay.LOADITEMLISTVALUE();
                            }
                        }
                        else
                        {
                            // The selection, scroll and serial steps below still run after this
                            // refusal.
                            MessageBox.Show("You can't delete free Item");
                        }

                        if (dgvBILL.Rows.Count > 0)
                        {
                            // Selects the last row and scrolls one row further down when the grid
                            // has more than one row.
                            int iRow = dgvBILL.Rows.Count - 1;
                            dgvBILL.Rows[iRow].Selected = true;
                            dgvBILL.CurrentCell = dgvBILL.Rows[iRow].Cells[0];
                            if (dgvBILL.Rows.Count > 1)
                            {
                                dgvBILL.FirstDisplayedScrollingRowIndex = dgvBILL.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }

                        // Serial Increase
                        if (dgvBILL.Rows.Count > 0)
                        {
                            // The next serial is the highest column 0 value plus one, so four
                            // numbered rows give "5". An empty grid resets it to "1".
                            int maxSerial = dgvBILL.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                            maxSerial++;
                            txtSNo.Text = maxSerial.ToString();
                        }
                        else
                        {
                            txtSNo.Text = "1";
                        }
                        // -1 marks that no row is waiting to be modified.
                        index = -1;
                        txtCode.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors and other errors are shown under different captions.
                MessageBox.Show(ex.Message.ToString(), "ERROR 7198", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR 7202", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }

        private void txtTQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Moves the bill to the payment stage. It needs a bill number and at least one row; then
        /// it hides the row headers and serial column so no row can be picked, locks item entry,
        /// and enables the bill discount and Back buttons. btnSaveBill stays as it was.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
            {
                MessageBox.Show("Bill No. Should Not Empty");
                txtCode.Focus();
                return;
            }

            if (dgvBILL.Rows.Count == 0)
            {
                MessageBox.Show("Must be one Item in data grid");
                txtCode.Focus();
                return;
            }
            txtCode.Text = "";
            txtDescription.Text = "";
            txtQOH.Text = "";
            txtRate.Text = "";
            numericUpDown1.Value = 1;
            txtDisc.Text = "";
            dgvBILL.RowHeadersVisible = false;
            dgvBILL.Columns[0].Visible = false;
            txtCode.Enabled = false;
            pbItemHelp.Enabled = false;
            btnDBill.Enabled = true;
            btnBack.Enabled = true;
            btnODisc.Enabled = true;
            btnCDisc.Enabled = true;
            txtSalePerson.Focus();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // Only shows the row headers and the serial column; the change itself happens in
            // dgvBILL_RowHeaderMouseClick.
            dgvBILL.RowHeadersVisible = true;
            dgvBILL.Columns[0].Visible = true;
            MessageBox.Show("Please Click on Row Header Which you want to Modify");
        }

        /// <summary>
        /// Undoes btnSave_Click. It reopens item entry, disables saving, sets txtDPoint to "0" and
        /// puts back the counter's default settlement mode. Commission is set to zero rather than
        /// looked up again, unlike a counter change.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                dgvBILL.RowHeadersVisible = true;
                dgvBILL.Columns[0].Visible = true;
                txtCode.Enabled = true;
                pbItemHelp.Enabled = true;
                btnSaveBill.Enabled = false;
                txtTAmt.Enabled = true;
                txtBalAmt.Enabled = true;
                txtDPoint.Text = "0";
                txtCode.Focus();
                string Strsm = "select Default_SettlementMode from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(Strsm, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbSMode.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Default_SettlementMode"].ToString();
                }
                commper = "0";
                commamt = "0.00";
            }
            catch (SqlException sqlEx)
            {
                // Errors here are dropped without any message, so a failed lookup leaves the
                // current settlement mode in place.
                sqlEx.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
    }
}
