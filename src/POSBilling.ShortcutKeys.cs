/*
 * Drives the billing screen from the keyboard and handles edits and deletions of bill lines in the
 * dgvBILL grid. A form-level KeyDown handler moves focus through code, MRP, quantity and discount
 * entry and clicks the add, finalise and save buttons, so a bill can be built without a mouse. It
 * also maps function keys and Ctrl+digit combinations to actions. ROWSELECTION pulls a grid row
 * back into the entry fields for editing, or deletes it and then rebuilds every bill total from
 * the remaining rows. The form-wide index field marks which row is being edited, and -1 means a
 * new item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Printing;

namespace POS
{
    public partial class POSBilling : Form
    {
        private void POS_Billing_KeyDown(object sender, KeyEventArgs e)
        {
            // ratetext is reset on every key press, so whatever RATELIST receives from the MRP
            // step is always this label.
            ratetext = "POS Billing";
            // None of this handler runs while any of the three lookup grids is showing, so arrows,
            // Enter and function keys stay with the open list instead of moving bill lines or
            // triggering shortcuts.
            if (dgvProductList.Visible == false && dgvILEmployeeList.Visible == false && dgvEmployeeList.Visible == false)
            {
                if (txtCode.Focused == true)
                {
                    // Both Enter and Tab finish the item code. An empty code means the operator is
                    // done adding items, so focus moves on to the bill footer instead of the item
                    // fields.
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                    {
                        if (String.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            // In manual bill numbering an empty bill number must be entered first.
                            // Otherwise focus goes to freight when service charge is shown, and to
                            // the remark otherwise.
                            if (CheckManual() == true && String.IsNullOrEmpty(txtBillNo.Text.Trim()) == true)
                            {
                                txtBillNo.Focus();
                            }
                            else if (showSChrg == "True")
                            {
                                txtFreight.Focus();
                            }
                            else
                            {
                                txtRemark.Focus();
                            }

                        }
                        else if (String.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            txtCode.Focus();
                        }
                        else
                        {
                            // When activeadd is "True" and no row is being edited (index -1), the
                            // item is added straight from the code. If imrp is 0 there is no MRP
                            // step, so Add is clicked at once. While a row is being edited (index
                            // not -1), Enter here does nothing.
                            if (activeadd == "True")
                            {
                                if (index == -1)
                                {
                                    txtMRP.Focus();
                                    if (imrp == 0)
                                    {
                                        btnADDITEM.PerformClick();
                                    }
                                }
                            }
                            else
                            {
                                // crate "Y" means the rate is entered by hand, so the MRP field
                                // comes next. Otherwise quantity comes next, with its text
                                // selected so typing replaces it.
                                if (crate == "Y")
                                {
                                    txtMRP.Focus();
                                }
                                else
                                {
                                    numericUpDown1.Focus();
                                    // Selecting the whole printed value, for example "1" with
                                    // length 1, lets the next digit overwrite the default quantity
                                    // instead of appending to it.
                                    numericUpDown1.Select(0, (numericUpDown1.Value.ToString()).Length);
                                }
                            }
                        }
                    }
                }
                else if (txtMRP.Focused == true)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // Looks up the rates stored for this item, MRP, location and firm. Fill
                        // opens and closes the closed connection by itself, so no explicit Open is
                        // needed here.
                        string SSS = "select Rate_F,Rate_S,Rate_T from APOS_TempRate where MRP=@MRP and Location=@Location and Firm=@Firm and Item_Code=@Item_Code";
                        da = new SqlDataAdapter(SSS, con);
                        da.SelectCommand.Parameters.Add(new SqlParameter("@Item_Code", txtCode.Text.Trim()));
                        da.SelectCommand.Parameters.Add(new SqlParameter("@MRP", txtMRP.Text.Trim()));
                        da.SelectCommand.Parameters.Add(new SqlParameter("@Location", defloc));
                        da.SelectCommand.Parameters.Add(new SqlParameter("@Firm", firm));
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // A second or third rate means the operator must choose one, so the
                            // rate list opens. The test compares text, so only a value that prints
                            // exactly as "0" counts as absent.
                            if (ds.Tables[0].Rows[0]["Rate_S"].ToString() != "0" || ds.Tables[0].Rows[0]["Rate_T"].ToString() != "0")
                            {
                                // The list gets the code and MRP text boxes themselves through the
                                // delegate, plus the POS, location, firm, session and ratetext
                                // values. txtRate is focused before the modal dialog opens, so it
                                // is the active control when the dialog closes.
                                RATELIST F = new RATELIST(this);
                                new delPassRate(F.DATA)(txtCode, txtMRP, getposcode, defloc, firm, session, ratetext);
                                F.Owner = this;
                                txtRate.Focus();
                                F.ShowDialog();

                            }
                            else if (ae == "True")
                            {
                                if (crate == "Y")
                                {
                                    txtRate.Focus();
                                }
                                else
                                {
                                    numericUpDown1.Focus();
                                    numericUpDown1.Select(0, (numericUpDown1.Value.ToString()).Length);
                                }
                            }
                            else
                            {
                                // Without ae, activeadd adds the item at once with the single rate
                                // found. Focus is put back on txtMRP first.
                                if (activeadd == "True")
                                {
                                    txtMRP.Focus();
                                    btnADDITEM.PerformClick();
                                }
                                else
                                {
                                    if (crate == "Y")
                                    {
                                        txtRate.Focus();
                                    }
                                    else
                                    {
                                        numericUpDown1.Focus();
                                        numericUpDown1.Select(0, (numericUpDown1.Value.ToString()).Length);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // No stored rate row exists for this MRP, so the flow continues with
                            // the same flag tests as above, minus the rate list.
                            if (ae == "True")
                            {
                                if (crate == "Y")
                                {
                                    txtRate.Focus();
                                }
                                else
                                {
                                    numericUpDown1.Focus();
                                    numericUpDown1.Select(0, (numericUpDown1.Value.ToString()).Length);
                                }
                            }
                            else
                            {
                                if (activeadd == "True")
                                {
                                    btnADDITEM.PerformClick();
                                }
                                else
                                {
                                    if (crate == "Y")
                                    {
                                        txtRate.Focus();
                                    }
                                    else
                                    {
                                        numericUpDown1.Focus();
                                        numericUpDown1.Select(0, (numericUpDown1.Value.ToString()).Length);
                                    }
                                }
                            }


                        }
                    }
                }
                else
                {
                    // ae "True" means Enter on quantity or item discount adds the line, and Enter
                    // on the finalise button saves the bill. These are the last fields of item
                    // entry and of the bill.
                    if (ae == "True")
                    {
                        if (numericUpDown1.Focused == true)
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                btnADDITEM.PerformClick();
                            }
                        }
                        else if (txtDisc.Focused == true)
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                btnADDITEM.PerformClick();
                            }
                        }
                        else if (btnDBill.Focused == true)
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                btnSaveBill.PerformClick();
                            }
                        }
                        else
                        {
                            // Any other control treats Enter as Tab. SuppressKeyPress stops the
                            // Enter from reaching the control. A RichTextBox is skipped so Enter
                            // can still break lines in the shipping address.
                            if (e.KeyCode == Keys.Enter)
                            {
                                if (this.ActiveControl is RichTextBox == false)
                                {
                                    e.SuppressKeyPress = true;
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (activeadd == "True")
                        {
                            if (txtCode.Focused == true)
                            {
                                btnADDITEM.PerformClick();
                            }
                            else
                            {
                                // Same Enter-as-Tab rule for the activeadd mode.
                                if (e.KeyCode == Keys.Enter)
                                {
                                    if (this.ActiveControl is RichTextBox == false)
                                    {
                                        e.SuppressKeyPress = true;
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                // Enter on the sale type combo jumps back to the item code instead
                                // of following tab order, so item entry starts right after the
                                // customer details.
                                if (this.cmbSTTYPE.Focused == true)
                                {
                                    this.ActiveControl = txtCode;
                                }
                                else
                                {
                                    if (this.ActiveControl is RichTextBox == false)
                                    {
                                        e.SuppressKeyPress = true;
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    }
                                }
                            }
                        }
                    }

                }
                // The key checks from here on are separate ifs, not an else chain. They run after
                // the focus routing above, whatever control has focus.
                if (e.KeyCode == Keys.Up)
                {
                    // Up and Down move the selected bill line. This only works when a full row is
                    // selected and the code field is enabled; see moveUp and moveDown.
                    moveUp();
                }
                if (e.KeyCode == Keys.Down)
                {
                    moveDown();
                }
                // Any key while the sale mode combo has focus arrives here. After F9 has disabled
                // txtCode, this enables Save. Otherwise focus goes back to the code, so the sale
                // mode can only be confirmed once the bill is finalised.
                if (cmbSMode.Focused == true)
                {
                    if (txtCode.Enabled == false)
                    {
                        btnSaveBill.Enabled = true;
                    }
                    else
                    {
                        txtCode.Focus();
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    // OK closes the form. When the pole display is active it is first cleared and
                    // given the two idle texts, so it does not keep showing this bill.
                    DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dialogResult == DialogResult.OK)
                    {
                        if ((pdactivate.Equals("True")))
                        {
                            CLEAR();
                            DISPLAY(pdtext1, pdtext2);
                        }
                        this.Close();
                    }
                    if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (e.KeyCode == Keys.F1)
                {

                    // F1 hides the code tooltip and opens the non-modal user list with the "Code"
                    // mode and POS code. The list is owned by this form, so it stays on top of it.
                    tooltip.Hide(this.txtCode);
                    str2 = "Code";
                    txtCode.Focus();
                    ListofUser HH = new ListofUser(this);
                    new delPassData1(HH.TXTAData)(str2, getposcode);
                    HH.Owner = this;
                    HH.Show();
                }
                if (e.KeyCode == Keys.F2)
                {
                    // F2 opens the help list of shortcuts for this screen, identified by helptext,
                    // firm and session.
                    helptext = "CI POS Billing";
                    FormList HJH = new FormList(this);
                    new delPASSPBSP(HJH.TXTSPDATA)(helptext, firm, session);
                    HJH.Owner = this;
                    HJH.Show();
                }
                if (e.KeyCode == Keys.F3)
                {
                    // F3 opens modify/delete for the current grid row. F8 runs BUTTONADD. Both are
                    // allowed only when biabtndsbl is exactly "False".
                    if (biabtndsbl == "False")
                    {
                        ROWSELECTION();
                    }
                }
                if (e.KeyCode == Keys.F4)
                {
                    txtContactNo.Focus();
                }
                if (e.KeyCode == Keys.F5)
                {
                    txtCard.Focus();
                }
                if (e.KeyCode == Keys.F6)
                {
                    // F6 drops the current customer. Every customer field is blanked, card value
                    // and points are reset to "0", and sale type goes back to INTRA before
                    // GETDEFAULTCUST loads the default customer.
                    txtCustName.Text = "";
                    txtCard.Text = "";
                    lblLastBillDate.Text = "";
                    lblCreditLimit.Text = "";
                    txtGSTINNO.Text = "";
                    txtContactNo.Text = "";
                    txtEMAILID.Text = "";
                    rtbShippingAddress.Text = "";
                    lblCardValue.Text = "0";
                    lblCardPoint.Text = "0";
                    lblMemType.Text = "";
                    cmbSTTYPE.Text = "INTRA";
                    txtSalePerson.Text = "";
                    this.GETDEFAULTCUST();

                }
                if (e.KeyCode == Keys.F7)
                {
                    // F7 cancels the item being typed. The back button is enabled so its click
                    // handler runs, and then the last row is selected and scrolled into view.
                    txtCode.Text = "";
                    btnBack.Enabled = true;
                    btnBack.PerformClick();
                    if (dgvBILL.Rows.Count > 0)
                    {
                        int rowCount = dgvBILL.Rows.Count;
                        rowCount -= 1;
                        dgvBILL.Rows[rowCount].Selected = true;
                        dgvBILL.CurrentCell = dgvBILL.Rows[rowCount].Cells[0];
                        if (dgvBILL.Rows.Count > 1)
                        {
                            // Moving the first displayed row down by one keeps the newly selected
                            // last row visible. This only happens with more than one row, because
                            // a single row cannot scroll.
                            dgvBILL.FirstDisplayedScrollingRowIndex = dgvBILL.FirstDisplayedScrollingRowIndex + 1;
                        }

                    }
                    // index -1 leaves edit mode, so the next code typed is treated as a new line.
                    index = -1;
                    txtCode.Focus();
                }
                if (e.KeyCode == Keys.F8)
                {

                    if (biabtndsbl == "False")
                    {
                        BUTTONADD();
                    }


                }
                if (e.KeyCode == Keys.F9)
                {
                    // F9 finalises the bill. The finalise button is enabled so PerformClick
                    // reaches its handler, item entry is locked, and focus goes to sale mode,
                    // where the next key enables Save (see the sale mode check above).
                    btnDBill.Enabled = true;
                    btnDBill.PerformClick();
                    txtCode.Enabled = false;
                    cmbSMode.Focus();

                }
                if (e.KeyCode == Keys.F10)
                {
                    // F10 is a quick save, allowed only when qsactive is "Y". presskey "Y" and
                    // percent discount mode are set before the finalise and save clicks, so their
                    // handlers see them.
                    if (qsactive == "Y")
                    {
                        presskey = "Y";
                        rbtnpercent.Checked = true;
                        btnDBill.Enabled = true;
                        btnDBill.PerformClick();
                        btnSaveBill.Enabled = true;
                        btnSaveBill.PerformClick();
                    }
                    else
                    {
                        MessageBox.Show("OOOOOOOPPPPPSSS.....");
                    }
                }
                if (e.KeyCode == Keys.F12)
                {
                    getClear();
                }

                // Ctrl is matched against the top-row digit keys (D1 to D9), so numeric keypad
                // digits do not trigger these shortcuts. Ctrl+1 and Ctrl+2 show and hide the tax
                // panel together with its toggle.
                if (e.Control && e.KeyCode == Keys.D1)
                {
                    this.ceLearningToggleTax.IsOn = true;
                    this.grpTAX.Visible = true;

                }
                if (e.Control && e.KeyCode == Keys.D2)
                {
                    this.ceLearningToggleTax.IsOn = false;
                    this.grpTAX.Visible = false;
                }
                if (e.Control && e.KeyCode == Keys.D3)
                {
                    txtBillNo.Focus();
                }
                if (e.Control && e.KeyCode == Keys.D4)
                {
                    // Ctrl+4 and Ctrl+5 flip the point calculation and point redemption boxes,
                    // each only when its own flag (calpntes, refpntes) is "Y".
                    if (calpntes == "Y")
                    {
                        if (chkCalPoint.Checked == true)
                        {
                            this.chkCalPoint.Checked = false;
                        }
                        else
                        {
                            this.chkCalPoint.Checked = true;
                        }
                    }
                }
                if (e.Control && e.KeyCode == Keys.D5)
                {
                    if (refpntes == "Y")
                    {
                        if (chkRefPoint.Checked == true)
                        {
                            this.chkRefPoint.Checked = false;
                        }
                        else
                        {
                            this.chkRefPoint.Checked = true;
                        }
                    }
                }

                if (e.Control && e.KeyCode == Keys.D6)
                {
                    // Ctrl+6 and Ctrl+7 open two item windows through the same delLSP delegate,
                    // passing the code and customer boxes and the context values. The windows are
                    // neither owned nor modal.
                    ITEMLSP K = new ITEMLSP();
                    new delLSP(K.LSP)(txtCode, txtCustomer, mname, getposcode, defloc, firm, session);
                    K.Show();

                }
                if (e.Control && e.KeyCode == Keys.D7)
                {
                    ITEMBLSP K = new ITEMBLSP();
                    new delLSP(K.LSP)(txtCode, txtCustomer, mname, getposcode, defloc, firm, session);
                    K.Show();
                }
                if (e.Control && e.KeyCode == Keys.D8)
                {
                    // Ctrl+8 and Ctrl+9 choose percent or amount bill discount and put the cursor
                    // in the matching field.
                    rbtnP.Checked = true;
                    txtAllDiscount.Focus();
                }
                if (e.Control && e.KeyCode == Keys.D9)
                {
                    rbtnA.Checked = true;
                    txtAmountDisc.Focus();
                }
            }
        }
        /// <summary>
        /// Selects the grid row above the current one. The three guards require item entry to be
        /// open and at least one full row to be selected, because the current row is read from the
        /// first selected cell.
        /// </summary>
        private void moveUp()
        {
            try
            {
                if ((txtCode.Enabled == true) && (dgvBILL.RowCount > 0) && (dgvBILL.SelectedRows.Count > 0))
                {
                    int a = dgvBILL.SelectedCells[0].OwningRow.Index;

                    // Already at row 0, so there is nothing above and the selection is left as it
                    // is.
                    if (a == 0)
                    {
                        return;
                    }
                    dgvBILL.ClearSelection();
                    dgvBILL.Rows[a - 1].Selected = true;
                    // CurrentCell is moved as well as Selected, so the grid scrolls to the row and
                    // later code reading CurrentCell.RowIndex, such as ROWSELECTION, sees the new
                    // row.
                    dgvBILL.CurrentCell = dgvBILL.Rows[a - 1].Cells[0];
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Mirror of moveUp. It stops at the last row, index Rows.Count - 1; for example, with 4
        /// rows it stops at 3.
        /// </summary>
        private void moveDown()
        {
            try
            {
                if ((txtCode.Enabled == true) && (dgvBILL.RowCount > 0) && (dgvBILL.SelectedRows.Count > 0))
                {
                    var no = dgvBILL.Rows.Count;
                    int a = dgvBILL.SelectedCells[0].OwningRow.Index;

                    if (a == (no - 1))
                    {
                        return;
                    }
                    dgvBILL.ClearSelection();
                    dgvBILL.Rows[a + 1].Selected = true;
                    dgvBILL.CurrentCell = dgvBILL.Rows[a + 1].Cells[0];
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Yes loads the current row into the entry fields for modification. No deletes it and
        /// recalculates the bill. Cancel does nothing. Only rows whose column 25 reads "Billed" can
        /// be changed. The finally block closes the shared connection on every path.
        /// </summary>
        private void ROWSELECTION()
        {
            try
            {
                DialogResult result2 = MessageBox.Show("What you want to do ?", "Modify/Delete Record",
                           MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result2 == DialogResult.Yes)
                {
                    index = -1;
                    // index now holds the row being edited. While it is not -1, Enter on the code
                    // field skips the automatic add (see the activeadd branch in the key handler).
                    index = dgvBILL.CurrentCell.RowIndex;

                    if (dgvBILL[25, index].FormattedValue.ToString().Equals("Billed"))
                    {
                        txtCode.Focus();
                        txtCode.Text = dgvBILL[1, index].FormattedValue.ToString();
                        txtDescription.Text = dgvBILL[3, index].FormattedValue.ToString();
                        txtRate.Text = dgvBILL[5, index].FormattedValue.ToString();
                        // Setting Value outside the control's Minimum or Maximum throws, which
                        // ends up in the general catch below with the fields only partly loaded.
                        numericUpDown1.Value = Convert.ToDecimal(dgvBILL[8, index].FormattedValue.ToString());
                        passserialno = dgvBILL[10, index].FormattedValue.ToString();
                        if (idisctype == "A - Amount")
                        {
                            // In amount mode, column 17 is the line's total discount. With lid
                            // "True" it is turned back into a per-unit amount, shown with dir
                            // decimals. For example, 30 on a quantity of 3 gives 10.
                            if ((lid == "True"))
                            {
                                txtDisc.Text = ((Convert.ToDouble(dgvBILL[17, index].FormattedValue)) / Convert.ToDouble(numericUpDown1.Value)).ToString("N" + dir);
                            }
                            else
                            {
                                txtDisc.Text = dgvBILL[17, index].FormattedValue.ToString();
                            }
                        }
                        else
                        {
                            txtDisc.Text = dgvBILL[16, index].FormattedValue.ToString();
                        }
                        txtSP.Text = dgvBILL[42, index].FormattedValue.ToString();
                        if (crate == "Y")
                        {
                            txtMRP.Focus();
                            txtMRP.Select(0, (txtMRP.Text.Trim().Length));
                        }
                        else
                        {
                            numericUpDown1.Focus();
                            numericUpDown1.Select(0, (numericUpDown1.ToString().Length));
                        }
                        cmbUOM.Text = dgvBILL[49, index].FormattedValue.ToString();

                    }
                    else
                    {
                        MessageBox.Show("You can't Modify Free Item");
                    }
                }
                if (result2 == DialogResult.No)
                {
                    // count restarts at 1 for the serial renumbering after the delete.
                    count = 1;
                    index = dgvBILL.CurrentCell.RowIndex;
                    if (dgvBILL.Rows[index].Cells[25].FormattedValue.ToString().Equals("Billed"))
                    {
                        string matchcode = dgvBILL.Rows[index].Cells[1].FormattedValue.ToString();
                        int free = -1;
                        // Finds the free row linked to this billed row: column 25 is "Free" and
                        // column 26 equals the billed row's code. If there is more than one match,
                        // the last one wins, so only that row is removed.
                        foreach (DataGridViewRow row in dgvBILL.Rows)
                        {
                            if (row.Cells[25].FormattedValue.ToString().Equals("Free") && row.Cells[26].FormattedValue.ToString().Equals(matchcode))
                            {
                                free = row.Index;
                                code = dgvBILL[1, free].Value.ToString();
                                billtype = dgvBILL[25, free].Value.ToString();
                            }
                        }
                        // free != -1 is the real proof of a match in this call, because billtype
                        // is a field and may still hold "Free" from an earlier call.
                        if (billtype == "Free" && free != -1)
                        {
                            // The free row is removed before `index` is used below. If the free
                            // row sat above the billed row, the billed row's index shifts down by
                            // one, so index is lowered to match.
                            dgvBILL.Rows.RemoveAt(free);
                            if (free < index)
                            {
                                index--;
                            }
                        }

                        // With sioa "True" the line is also removed from AUTO_SAVEITEM by hold
                        // number, code and rate. The cells must be read before the grid row is
                        // removed. If this command throws, the billed row stays in the grid, but
                        // the free row removed above is already gone.
                        if (sioa == "True")
                        {
                            string sss = "delete from AUTO_SAVEITEM where Bill_No=@Bill_No and Item_Code=@Item_Code and Item_Rate=@Item_Rate and POS_Code=@POS_Code and Firm=@Firm and Session=@Session and Location=@Location";
                            cmd = new SqlCommand(sss, con);
                            cmd.Parameters.Add(new SqlParameter("@Bill_No", holdno));
                            cmd.Parameters.Add(new SqlParameter("@Item_Code", dgvBILL.Rows[index].Cells[1].Value.ToString()));
                            cmd.Parameters.Add(new SqlParameter("@Item_Rate", dgvBILL.Rows[index].Cells[5].Value.ToString()));
                            cmd.Parameters.Add(new SqlParameter("@POS_Code", this.getposcode));
                            cmd.Parameters.Add(new SqlParameter("@Firm", firm));
                            cmd.Parameters.Add(new SqlParameter("@Session", session));
                            cmd.Parameters.Add(new SqlParameter("@Location", defloc));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                        dgvBILL.Rows.RemoveAt(index);

                        // Every total is reset and then summed again from the rows that remain, so
                        // a deleted line leaves nothing behind in any running total.
                        subtotal = 0;
                        totalNonTax = 0;
                        totalTax = 0;
                        calVAT = 0;
                        caldiscount = 0;
                        totalquan = 0;
                        subtotal1 = 0;
                        subtotal2 = 0;

                        totalCess = 0;
                        cgst = 0;
                        sgst = 0;
                        igst = 0;
                        for (int i = 0; i < dgvBILL.Rows.Count; i++)
                        {
                            subtotal += Convert.ToDouble(dgvBILL.Rows[i].Cells[19].FormattedValue) + Convert.ToDouble(dgvBILL.Rows[i].Cells[27].FormattedValue);
                            subtotal1 += Convert.ToDouble(dgvBILL.Rows[i].Cells[13].FormattedValue);
                            totalquan += Convert.ToDouble(dgvBILL.Rows[i].Cells[8].FormattedValue);
                            caldiscount += Convert.ToDouble(dgvBILL.Rows[i].Cells[17].FormattedValue);
                            calVAT += Convert.ToDouble(dgvBILL.Rows[i].Cells[18].FormattedValue);
                            totalTax += Convert.ToDouble(dgvBILL.Rows[i].Cells[19].FormattedValue);
                            totalNonTax += Convert.ToDouble(dgvBILL.Rows[i].Cells[27].FormattedValue);
                            totalCess += Convert.ToDouble(dgvBILL.Rows[i].Cells[35].FormattedValue);
                            sgst += Convert.ToDouble(dgvBILL.Rows[i].Cells[30].FormattedValue);
                            cgst += Convert.ToDouble(dgvBILL.Rows[i].Cells[32].FormattedValue);
                            // IGST is not in its own column. Column 18 is added to igst only for
                            // rows whose tax code in column 20 is one of these four labels.
                            if (dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST5") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST12") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST18") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST28"))
                            {
                                igst += Convert.ToDouble(dgvBILL.Rows[i].Cells[18].FormattedValue);
                            }

                        }
                        txtSTotal.Text = subtotal.ToString("0.00");
                        // values is the two-digit paise part of subtotal1 as formatted. For
                        // example, 123.45 splits into "123" and "45", so values is 45 and is
                        // compared with roundvalue on a 0–99 scale.
                        string[] ss1 = subtotal1.ToString("0.00").Split('.');
                        values = Convert.ToDouble(ss1[1]);
                        if (values == 0)
                        {
                            subtotal2 = Convert.ToDouble(ss1[0]);
                            getroundValue = 0;
                        }
                        else if (valuetype == "Low")
                        {
                            if (values < roundvalue)
                            {
                                subtotal2 = Math.Floor(subtotal1);
                                getroundValue = -(values / 100);
                            }
                            else
                            {
                                subtotal2 = subtotal1;
                                getroundValue = 0;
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

                                getroundValue = (100 - (values)) / 100;
                            }
                        }
                        else if (valuetype == "High")
                        {
                            if (values >= roundvalue)
                            {
                                subtotal2 = Math.Ceiling(subtotal1);
                                getroundValue = (100 - (values)) / 100;
                            }
                            else
                            {
                                subtotal2 = subtotal1;
                                getroundValue = 0;
                            }
                        }
                        else
                        {
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }
                        txtNAmount.Text = subtotal2.ToString("0.00");
                        // Credit note and advance are taken off the rounded net. Both boxes must
                        // hold numbers; blank text makes Convert throw into the general catch
                        // after the net amount is already updated.
                        txtGAMT.Text = ((subtotal2) - Convert.ToDouble(txtCNAMT.Text.Trim()) - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                        CALBALAMOUNT();
                        txtTQuantity.Text = totalquan.ToString();
                        // The discount is always shown as negative. A positive total gets a
                        // literal leading minus from the "-0.00" format, so 12.5 shows as
                        // "-12.50". A value that is already negative is printed as it is.
                        if ((caldiscount.ToString()).Contains("-"))
                        {
                            txtDiscount.Text = caldiscount.ToString("0.00");
                        }
                        else
                        {
                            txtDiscount.Text = (caldiscount.ToString("-0.00"));
                        }
                        txtVAT.Text = calVAT.ToString("0.00");
                        nontaxamt = (totalNonTax.ToString("0.00"));
                        txtTaxAmt.Text = (totalTax.ToString("0.00"));
                        txtCess.Text = totalCess.ToString("0.00");
                        txtSGST.Text = sgst.ToString("0.00");
                        txtCGST.Text = cgst.ToString("0.00");
                        txtIGST.Text = igst.ToString("0.00");

                        // Serial numbers are rewritten as 1 to n in column 0, so gaps left by the
                        // delete close. txtSNo ends at n + 1.
                        for (int i = 0; i < dgvBILL.Rows.Count; i++)
                        {
                            dgvBILL.Rows[i].Cells[0].Value = count.ToString();
                            count++;
                            txtSNo.Text = (count).ToString();
                        }
                        // The customer-facing screen is refreshed only when both its flags are
                        // "True".
                        if ((cdactivate.Equals("True")) && (posscreendisplay.Equals("True")))
                        {
                            saleCustomerDisplay.LOADVALUE();
                            saleCustomerDisplay.LOADITEMLISTVALUE();
                        }
                    }
                    else
                    {
                        MessageBox.Show("You can't delete free Item");
                    }
                    // Whether or not a row was deleted, the last row is selected and scrolled into
                    // view, as with F7.
                    if (dgvBILL.Rows.Count > 0)
                    {
                        int rowCount = dgvBILL.Rows.Count;
                        rowCount -= 1;
                        dgvBILL.Rows[rowCount].Selected = true;
                        dgvBILL.CurrentCell = dgvBILL.Rows[rowCount].Cells[0];
                        if (dgvBILL.Rows.Count > 1)
                        {
                            dgvBILL.FirstDisplayedScrollingRowIndex = dgvBILL.FirstDisplayedScrollingRowIndex + 1;
                        }

                    }
                    if (dgvBILL.Rows.Count > 0)
                    {
                        // The next serial is the highest value in column 0 plus one. If the rows
                        // are empty it restarts at 1. Column 0 must hold integers, or
                        // Convert.ToInt32 throws.
                        int lastrow = dgvBILL.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        lastrow += 1;
                        txtSNo.Text = (lastrow).ToString();
                    }
                    else
                    {
                        txtSNo.Text = "1";
                    }
                    // Deleting ends any edit, so index goes back to -1 and focus returns to the
                    // code field.
                    index = -1;
                    txtCode.Focus();
                }
                return;

            }

            catch (SqlException EXC)
            {
                MessageBox.Show(EXC.Message, "ERROR 14593", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception EXC)
            {
                MessageBox.Show(EXC.Message, "ERROR 14597", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }

        }
        private void txtQOH_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled blocks typing, so the quantity on hand box only
            // displays values set by code.
            e.Handled = true;
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Closes the form directly, without the confirmation that Escape shows.
            Close();
        }


        private void txtAllDiscount_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtContactNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When searchcustid is "False" the contact field accepts only digits and control keys
            // such as Backspace. Otherwise any character is allowed.
            if (searchcustid == "False")
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Loads a customer by the code held in the given text box and fills the customer fields.
        /// If no row matches, the fields keep their current values, but focus still moves. sdb
        /// "False" sends focus to item entry; otherwise it goes to the contact number.
        /// </summary>
        private void GETPASSVALUECUST(TextBox getccode)
        {
            try
            {
                string query = "select Title,Cust_Name,Cust_EmailId,Cust_TINNO,Cust_City,Cust_ShippingAddress,Cust_Credit,Cust_MobileNo,Cust_Identifier,Value,Point,Member_Type from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.Add(new SqlParameter("Cust_Code", getccode.Text));
                dsCUSTINFO = new DataSet();
                // The table is named "APOS_Customer" in dsCUSTINFO, and every read below uses that
                // name. The first row is used, so duplicate codes resolve to whichever row the
                // query returns first.
                da.Fill(dsCUSTINFO, "APOS_Customer");
                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    txtCustName.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    txtEMAILID.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                    txtGSTINNO.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    cmbCity.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    rtbShippingAddress.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_ShippingAddress"].ToString();
                    lblCreditLimit.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();
                    cmbTitle.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    lblCardValue.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                    lblCardPoint.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                    lblMemType.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                    txtContactNo.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    txtCard.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    // Ticking rbtnCUSTM marks that the customer details came from the customer
                    // record.
                    rbtnCUSTM.Checked = true;
                }
                if (sdb.Equals("False"))
                {
                    txtCode.Focus();
                }
                else
                {
                    txtContactNo.Focus();
                }
                return;

            }
            catch (SqlException EXC)
            {
                MessageBox.Show(EXC.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception EXC)
            {
                MessageBox.Show(EXC.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same lookup as GETPASSVALUECUST, but it fills the consignee fields from the customer
        /// record, and focus always returns to the consignee code. Errors show the full exception
        /// text, not only its message. The dsCUSTINFO field is replaced in both methods, so only
        /// the last lookup is kept.
        /// </summary>
        private void GETPASSVALUECONSCUST(TextBox getccode)
        {
            try
            {
                string query = "select Title,Cust_Name,Cust_EmailId,Cust_TINNO,Cust_MobileNo from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.Add(new SqlParameter("Cust_Code", getccode.Text));
                dsCUSTINFO = new DataSet();
                da.Fill(dsCUSTINFO, "APOS_Customer");
                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    txtConsCustName.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    txtConsEmailId.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                    txtConsGstIn.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    cmbConsTitle.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    txtConsMobNo.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    // Ticking rbtnConsM marks that the consignee details came from the customer
                    // record.
                    rbtnConsM.Checked = true;
                }
                txtConsCustCode.Focus();
                return;

            }
            catch (SqlException EXC)
            {
                MessageBox.Show(EXC.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception EXC)
            {
                MessageBox.Show(EXC.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
