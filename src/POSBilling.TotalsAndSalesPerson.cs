/*
 * Recalculates bill totals and rounding from the item grid, holds a bill under a hold number, and
 * handles keyboard behavior for the billing form's entry boxes and its two employee lookup lists.
 * RECALCULATE sums grid columns into form-level totals and writes them to the total boxes. It then
 * calls CALBALAMOUNT, which copies the grand amount into the balance box for order and estimate
 * types. Each sales person box (txtSalePerson and txtSP) re-queries SP_EMPLOYEEKEYUP on every key
 * release, shows the matches in a grid and copies the chosen ID back, and leaving txtSP looks up
 * the commission into spcomm. The methods that query share the form's con, cmd, da and dt fields,
 * build a fresh command each time and close the connection in finally. Several combo boxes swallow
 * typed keys and Delete, so their values are picked from the list rather than typed.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Configuration.Install;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Rebuilds every bill total from the grid rows, then applies the configured rounding rule
        /// to the net amount. All totals are reset first, so the method can be called again after
        /// any row edit without double counting. Any exception is shown to the user. Every value is
        /// read before any text box is written, so a value that fails to convert leaves the text
        /// boxes as they were.
        /// </summary>
        private void RECALCULATE()
        {
            try
            {
                // The credit note and advance amounts are read before any text box is written. A
                // blank box (complimentary and customer bills clear the advance) counts as 0.
                double cnamt = string.IsNullOrEmpty(txtCNAMT.Text.Trim()) ? 0 : Convert.ToDouble(txtCNAMT.Text.Trim());
                double advamt = string.IsNullOrEmpty(txtAdvAmt.Text.Trim()) ? 0 : Convert.ToDouble(txtAdvAmt.Text.Trim());
                // These accumulators are form fields, not locals, so their values remain on the
                // form after the method returns, for example subtotal2 and getroundValue.
                subtotal = 0; totalNonTax = 0; totalTax = 0; calVAT = 0; caldiscount = 0;
                totalquan = 0; subtotal1 = 0; subtotal2 = 0; totalCess = 0; cgst = 0; sgst = 0; igst = 0;
                for (int i = 0; i < dgvBILL.Rows.Count; i++)
                {
                    // The subtotal is column 19 plus column 27, and those two columns are also
                    // summed separately into totalTax and totalNonTax below. So txtSTotal equals
                    // the tax amount plus the non-tax amount, apart from two-decimal formatting.
                    subtotal += Convert.ToDouble((dgvBILL.Rows[i].Cells[19].FormattedValue)) + Convert.ToDouble((dgvBILL.Rows[i].Cells[27].FormattedValue));
                    // Column 13 feeds subtotal1, which is the figure that gets rounded into the
                    // net amount; it is kept separate from subtotal.
                    subtotal1 += Convert.ToDouble((dgvBILL.Rows[i].Cells[13].FormattedValue));
                    totalquan += Convert.ToDouble((dgvBILL.Rows[i].Cells[8].FormattedValue));
                    caldiscount += Convert.ToDouble((dgvBILL.Rows[i].Cells[17].FormattedValue));
                    calVAT += Convert.ToDouble((dgvBILL.Rows[i].Cells[18].FormattedValue));
                    totalTax += Convert.ToDouble((dgvBILL.Rows[i].Cells[19].FormattedValue));
                    totalNonTax += Convert.ToDouble((dgvBILL.Rows[i].Cells[27].FormattedValue));
                    totalCess += Convert.ToDouble((dgvBILL.Rows[i].Cells[35].FormattedValue));
                    sgst += Convert.ToDouble((dgvBILL.Rows[i].Cells[30].FormattedValue));
                    cgst += Convert.ToDouble((dgvBILL.Rows[i].Cells[32].FormattedValue));
                    // A row counts toward IGST only when column 20 reads exactly one of these four
                    // codes. Its column 18 amount is then added to igst as well as to calVAT, so
                    // IGST amounts are also inside the VAT total.
                    if (dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST5") ||
                        dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST12") ||
                        dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST18") ||
                        dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST28"))
                    {
                        igst += Convert.ToDouble((dgvBILL.Rows[i].Cells[18].FormattedValue));
                    }
                }
                // The displayed subtotal is written before the cod adjustment and the rounding,
                // which change only subtotal1.
                txtSTotal.Text = subtotal.ToString("0.00");
                // cod is compared as text. Only the exact string "False" takes totamt off before
                // rounding; "True", "false" or null leave subtotal1 as summed.
                if (cod == "False")
                {
                    subtotal1 = subtotal1 - totamt;
                }
                // rounding the amount
                string[] parts = subtotal1.ToString("0.00").Split('.');
                
                // ToString("0.00") rounds to two places, and parts[1] holds the two digits after
                // the point. So values runs from 0 to 99 in hundredths, and roundvalue is compared
                // on that same scale.
                values = Convert.ToDouble(parts[1]);
                // A whole amount needs no rounding: parts[0] becomes the net and the round-off is
                // 0.
                if (values == 0)
                {
                    subtotal2 = Convert.ToDouble(parts[0]);
                    getroundValue = 0; 
                }
                else
                {
                    // Low drops a fraction below roundvalue. For example, 123.45 with roundvalue
                    // 50 gives values 45, a net of 123.00 and getroundValue -0.45. A fraction at
                    // or above roundvalue leaves the amount unrounded.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal2 = Math.Floor(subtotal1);
                            getroundValue = Convert.ToDouble(-(values / 100));
                        }
                        else
                        {
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        // Both floors below roundvalue, as Low does, and takes the ceiling
                        // otherwise. For example, 123.60 with roundvalue 50 gives values 60, a net
                        // of 124.00 and getroundValue (100 - 60) / 100 = 0.40.
                        if (values < roundvalue)
                        {
                            subtotal2 = Math.Floor(subtotal1);
                            getroundValue = Convert.ToDouble(-(values / 100));
                        }
                        else
                        {
                            subtotal2 = Math.Ceiling(subtotal1);
                            getroundValue = Convert.ToDouble((100 - values) / 100);
                        }
                    }
                    else if (valuetype == "High")
                    {
                        // High rounds up only when the fraction reaches roundvalue, so 123.60 with
                        // roundvalue 50 becomes 124.00 while 123.45 stays unchanged with no
                        // round-off. A fraction exactly equal to roundvalue rounds up in both Both
                        // and High.
                        if (values >= roundvalue)
                        {
                            subtotal2 = Math.Ceiling(subtotal1);
                            getroundValue = Convert.ToDouble((100 - values) / 100);
                        }
                        else
                        {
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }
                    }
                    else
                    {
                        // Any other valuetype, including null, turns rounding off.
                        subtotal2 = subtotal1;
                        getroundValue = 0;
                    }
                }
                // subtotal2 is the rounded net. getroundValue keeps the signed difference from
                // subtotal1, negative when rounded down, and is not written to any box in this
                // method.
                txtNAmount.Text = subtotal2.ToString("0.00");
                // The grand amount is the rounded net less the credit note and advance amounts.
                // A box that holds neither a number nor blank makes the conversion at the start
                // throw, and the catch below shows the error before any total is written.
                txtGAMT.Text = (subtotal2
                     - cnamt - advamt).ToString("0.00");
                // CALBALAMOUNT copies txtGAMT, so it must run after the grand amount above has
                // been written.
                CALBALAMOUNT();
                txtTQuantity.Text = totalquan.ToString();
                // The discount always displays as negative. A sum whose text already contains a
                // minus keeps its sign, while a positive sum gets a literal minus from the "-0.00"
                // pattern, so 12.5 shows -12.50 and 0 shows -0.00.
                if (caldiscount.ToString().Contains("-"))
                {
                    txtDiscount.Text = caldiscount.ToString("0.00");
                }
                else
                {
                    txtDiscount.Text = caldiscount.ToString("-0.00");
                }
                txtVAT.Text = calVAT.ToString("0.00");
                // The non-tax total goes to a string field rather than to a text box.
                nontaxamt = totalNonTax.ToString("0.00");
                txtTaxAmt.Text = totalTax.ToString("0.00");
                txtCess.Text = totalCess.ToString("0.00");
                txtSGST.Text = sgst.ToString("0.00");
                txtCGST.Text = cgst.ToString("0.00");
                txtIGST.Text = igst.ToString("0.00");
            }
            catch (SqlException ex)
            {
                // A SqlException is swallowed without a message; only other exceptions reach the
                // user.
                ex.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // No connection is opened in this method; closing an already closed SqlConnection
                // does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// Allows typed digits, control keys such as Backspace, and one decimal point. A second '.'
        /// is rejected once the box already contains one. txtInsurance and txtPF use the same
        /// filter.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFreight.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsDigit(e.KeyChar)) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A blank or whitespace-only insurance box is reset to 0.00 when focus leaves, so the
        /// field never stays empty. txtFreight and txtPF follow the same rule.
        /// </summary>
        private void txtInsurance_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtInsurance.Text.Trim()))
            {
                txtInsurance.Text = "0.00";
            }
        }
        private void txtInsurance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtInsurance.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsDigit(e.KeyChar)) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void txtFreight_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFreight.Text.Trim()))
            {
                txtFreight.Text = "0.00";
            }
        }
        private void txtPF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPF.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsDigit(e.KeyChar)) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void txtPF_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPF.Text.Trim()))
            {
                txtPF.Text = "0.00";
            }
        }
        /// <summary>
        /// An empty MRP becomes 0, without decimals, unlike the charge boxes, which get 0.00.
        /// </summary>
        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                txtMRP.Text = "0";
            }
        }
        /// <summary>
        /// A blank rate takes the trimmed MRP text, so if MRP is also blank the rate stays blank.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                txtRate.Text = txtMRP.Text.Trim();
            }
        }
        private void GETHOLDCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETHOLDCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "HOLD");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // The connection is closed before the output is read; output parameter values stay
                // on the command after it executes.
                con.Close();
                holdno = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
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
        /// <summary>
        /// Holds the current bill. It needs a bill number and at least one grid row, then saves
        /// through SIOASAVE and clears the form with getClear, so the data is saved before the form
        /// is emptied.
        /// </summary>
        private void btnHOLDBILL_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("BILL NO. SHOULDN'T EMPTY", "EMPTY", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtCode.Focus();
                }
                else if (dgvBILL.Rows.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("MUST BE ONE ITEM IN A BILL", "EMPTY", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    txtCode.Focus();
                }
                else
                {
                    // A fresh hold number is fetched only for the "Unhold" bill type. For any
                    // other type the holdno already on the form is reused, and an empty one stops
                    // the save with a message.
                    if (getbilltype=="Unhold")
                    {
                        GETHOLDCURRSERIES();
                    }
                    if (!string.IsNullOrEmpty(holdno))
                    {
                        SIOASAVE();
                        getClear();
                    }
                    else
                    {
                        MessageBox.Show("Hold Series shouldn't empty", "Empty", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (SqlException ex)
            {
                // Exceptions from the save or the clear are swallowed without a message.
                ex.ToString();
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
        /// <summary>
        /// Swallowing every key press, together with blocking Delete in KeyDown, keeps the bill
        /// type from being typed or erased from the keyboard.
        /// </summary>
        private void cmbBILLTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbBILLTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Shows the tax group while the toggle is on and hides it while it is off.
        /// </summary>
        private void ceLearningToggleTax_Click(object sender, EventArgs e)
        {
            if (ceLearningToggleTax.IsOn)
            {
                grpTAX.Visible = true;
            }
            else
            {
                grpTAX.Visible = false;
            }
        }
        private void cmbSTTYPE_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Typing or clicking in the box hides the employee-name tooltip that MouseHover shows.
        /// </summary>
        private void txtSalePerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtSalePerson);
        }
        private void txtSalePerson_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(txtSalePerson);
        }
        /// <summary>
        /// Delete is blocked as in the other locked combo boxes, and Enter moves focus straight to
        /// the item code box.
        /// </summary>
        private void cmbInvType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                ActiveControl = txtCode;
            }
        }

        private void cmbInvType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbOrderType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbOrderType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbUOM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbUOM_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (imactaltuom)
                {
                    cmd = new SqlCommand("CHECKUNIT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ItemCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@UOMCODE", cmbUOM.Text);
                    cmd.Parameters.AddWithValue("@POSCode", getposcode);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 10);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    lblUNITTYPE.Text = cmd.Parameters["@result"].Value.ToString();
                    if (lblUNITTYPE.Text.Equals("AU"))
                    {
                        if (idisctype== "A - Amount")
                        {
                            txtDisc.Text = (Convert.ToDouble(getappdisc) / conversionunit).ToString("0.00");
                        }
                    }
                    else
                    {
                        txtDisc.Text =getappdisc;
                    }
                }
                else
                {
                    // Without imactaltuom no query runs, the label is set to MU and txtDisc is
                    // left untouched.
                    lblUNITTYPE.Text = "MU";
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; a FormatException from converting getappdisc
                // propagates out of the handler.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void txtSP_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtSP);
        }
        /// <summary>
        /// Down moves focus into the lookup list and advances its selection by one row, unless the
        /// last row is already selected. When the list is visible, Enter copies the first column of
        /// row 0, not of a highlighted row; to pick another row, press Enter inside the list.
        /// </summary>
        private void txtSP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvILEmployeeList;
                if (dgvILEmployeeList.RowCount > 0)
                {
                    if (dgvILEmployeeList.SelectedRows.Count > 0)
                    {
                        int totalRows = dgvILEmployeeList.Rows.Count;
                        int currentIndex = dgvILEmployeeList.SelectedCells[0].OwningRow.Index;
                        if (currentIndex == totalRows - 1)
                        {
                            return;
                        }
                        dgvILEmployeeList.ClearSelection();
                        dgvILEmployeeList.Rows[currentIndex + 1].Selected = true;
                        dgvILEmployeeList.CurrentCell = dgvILEmployeeList.Rows[currentIndex + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvILEmployeeList.Visible == true && dgvILEmployeeList.Rows.Count > 0)
                {
                    txtSP.Text = dgvILEmployeeList.Rows[0].Cells[0].FormattedValue.ToString();
                    // Focusing txtSP before btnADDITEM means focus leaves txtSP last. That raises
                    // txtSP_Leave, which looks up the commission for the copied ID.
                    txtSP.Focus();
                    dgvILEmployeeList.Visible = false;
                    btnADDITEM.Focus();
                }
            }
        }
        /// <summary>
        /// Shift+Tab hides the list as focus moves back out of the box.
        /// </summary>
        private void txtSP_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvILEmployeeList.Visible = false;
            }
        }
        /// <summary>
        /// Every key release reruns the search with the current text. Binding the new source raises
        /// DataBindingComplete, which clears the selection, so row 0 is selected again afterwards
        /// and Down and Enter start from the top match.
        /// </summary>
        private void txtSP_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSP.Text.Trim()))
            {
                dgvILEmployeeList.Visible = true;
                dgvILEmployeeList.DataSource = PopulateILEmployeeDataGridView();
                if (dgvILEmployeeList.Rows.Count > 0)
                {
                    dgvILEmployeeList.Rows[0].Selected = true;
                    dgvILEmployeeList.CurrentCell = dgvILEmployeeList.Rows[0].Cells[0];
                }
            }
            else
            {
                // Clearing the text empties and hides the list.
                dgvILEmployeeList.DataSource = null;
                dgvILEmployeeList.Visible = false;
            }
        }
        /// <summary>
        /// Returns matching employees from SP_EMPLOYEEKEYUP for the trimmed text. It returns null
        /// when the text is blank or the query throws a SqlException. A null source leaves the grid
        /// with no rows, so the callers' row-count checks skip selection. The shared cmd, da and dt
        /// fields are replaced on every call.
        /// </summary>
        private DataTable PopulateILEmployeeDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSP.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_EMPLOYEEKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // SqlDataAdapter.Fill opens a closed connection itself and closes it again, so
                    // no explicit Open is needed.
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "EMPLOYEE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSP.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                    return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        private void txtSP_Leave(object sender, EventArgs e)
        {
            try
            {
                cmd = new SqlCommand("SP_EMPCOMMISION", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@EmpId", txtSP.Text.Trim());
                cmd.Parameters.AddWithValue("@DesgnName", "Sales Person");
                cmd.Parameters.AddWithValue("@Status", "Active");
                cmd.Parameters.Add("@Commision", SqlDbType.VarChar, 20);
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmd.Parameters["@Commision"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("FIND"))
                {
                    if (string.IsNullOrEmpty(cmd.Parameters["@Commision"].Value.ToString()))
                    {
                        spcomm = 0;
                    }
                    else
                    {
                        spcomm = Convert.ToDouble(cmd.Parameters["@Commision"].Value.ToString());
                    }
                }
                else
                {
                    spcomm = 0;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears any selection left by binding; txtSP_KeyUp then selects row 0 itself.
        /// </summary>
        private void dgvILEmployeeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvILEmployeeList.ClearSelection();
        }
        /// <summary>
        /// Up and Down move the highlighted row through the helper methods. Enter copies the first
        /// column of the current cell's row into txtSP, hides the list and moves to btnADDITEM.
        /// Escape returns to txtSP with its text selected for retyping and leaves the list open.
        /// </summary>
        private void dgvILEmployeeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveILEmployeeUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveILEmployeeDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvILEmployeeList.Rows.Count > 0)
                {
                    txtSP.Text = dgvILEmployeeList.Rows[dgvILEmployeeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtSP.Focus();
                    dgvILEmployeeList.Visible = false;
                    btnADDITEM.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSP.Select(0, txtSP.Text.Trim().Length);
                txtSP.Focus();
            }
        }
        /// <summary>
        /// Moves the row selection up by one, starting from the row that owns the first selected
        /// cell. At row 0, or with nothing selected, it does nothing, and exceptions are swallowed.
        /// </summary>
        private void moveILEmployeeUp()
        {
            try
            {
                if (dgvILEmployeeList.RowCount > 0)
                {
                    if (dgvILEmployeeList.SelectedRows.Count > 0)
                    {
                        int totalRows = dgvILEmployeeList.Rows.Count;
                        int currentIndex = dgvILEmployeeList.SelectedCells[0].OwningRow.Index;
                        if (currentIndex != 0)
                        {
                            dgvILEmployeeList.ClearSelection();
                            dgvILEmployeeList.Rows[currentIndex - 1].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Works like moveILEmployeeUp but moves down, stopping at the last row instead of the
        /// first.
        /// </summary>
        private void moveILEmployeeDown()
        {
            try
            {
                if (dgvILEmployeeList.RowCount > 0)
                {
                    if (dgvILEmployeeList.SelectedRows.Count > 0)
                    {
                        int totalRows = dgvILEmployeeList.Rows.Count;
                        int currentIndex = dgvILEmployeeList.SelectedCells[0].OwningRow.Index;
                        if (currentIndex != totalRows - 1)
                        {
                            dgvILEmployeeList.ClearSelection();
                            dgvILEmployeeList.Rows[currentIndex + 1].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Follows the same search-as-you-type flow as txtSP_KeyUp, for txtSalePerson and its own
        /// list.
        /// </summary>
        private void txtSalePerson_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSalePerson.Text.Trim()))
            {
                dgvEmployeeList.Visible = true;
                dgvEmployeeList.DataSource = PopulateEmployeeDataGridView();
                if (dgvEmployeeList.Rows.Count > 0)
                {
                    dgvEmployeeList.Rows[0].Selected = true;
                    dgvEmployeeList.CurrentCell = dgvEmployeeList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvEmployeeList.DataSource = null;
                dgvEmployeeList.Visible = false;
            }
        }
        /// <summary>
        /// Runs the same query as PopulateILEmployeeDataGridView, driven by txtSalePerson, and
        /// returns null for blank text or a SqlException.
        /// </summary>
        private DataTable PopulateEmployeeDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSalePerson.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_EMPLOYEEKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "EMPLOYEE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSalePerson.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                    return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Works as txtSP_KeyDown does, but Enter takes row 0 and moves focus on to txtCOUCODE
        /// instead of btnADDITEM.
        /// </summary>
        private void txtSalePerson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvEmployeeList;
                if (dgvEmployeeList.RowCount > 0)
                {
                    if (dgvEmployeeList.SelectedRows.Count > 0)
                    {
                        int totalRows = dgvEmployeeList.Rows.Count;
                        int currentIndex = dgvEmployeeList.SelectedCells[0].OwningRow.Index;
                        if (currentIndex == totalRows - 1)
                        {
                            return;
                        }
                        dgvEmployeeList.ClearSelection();
                        dgvEmployeeList.Rows[currentIndex + 1].Selected = true;
                        dgvEmployeeList.CurrentCell = dgvEmployeeList.Rows[currentIndex + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvEmployeeList.Visible == true && dgvEmployeeList.Rows.Count > 0)
                {
                    txtSalePerson.Text = dgvEmployeeList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtSalePerson.Focus();
                    dgvEmployeeList.Visible = false;
                    txtCOUCODE.Focus();
                }
            }
        }
        private void txtSalePerson_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvEmployeeList.Visible = false;
            }
        }
        /// <summary>
        /// Shows the employee name for the typed ID as a tooltip, read with a parameterized query
        /// on AUTO_Employee. The first matching row is used, no match hides the tooltip, and a
        /// blank box does nothing.
        /// </summary>
        private void txtSalePerson_MouseHover(object sender, EventArgs e)
        {

            try
            {
                if (!string.IsNullOrEmpty(txtSalePerson.Text.Trim()))
                {
                    String auid = "select Employee_Name from AUTO_Employee where Employee_Id=@Employee_Id";
                    da = new SqlDataAdapter(auid, con);
                    da.SelectCommand.Parameters.AddWithValue("@Employee_Id", txtSalePerson.Text.Trim());
                    dsCELLEMPNAME = new DataSet();
                    da.Fill(dsCELLEMPNAME, "AUTO_Employee");
                    if (dsCELLEMPNAME.Tables["AUTO_Employee"].Rows.Count > 0)
                    {
                        tooltip.ToolTipTitle = "Employee Name";
                        tooltip.Show(dsCELLEMPNAME.Tables["AUTO_Employee"].Rows[0]["Employee_Name"].ToString(), txtSalePerson);
                    }
                    else
                    {
                        tooltip.Hide(txtSalePerson);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void dgvEmployeeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvEmployeeList.ClearSelection();
        }
        /// <summary>
        /// Handles the same keys as dgvILEmployeeList_KeyDown, but Enter writes to txtSalePerson
        /// and moves focus to txtCOUCODE.
        /// </summary>
        private void dgvEmployeeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveEmployeeUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveEmployeeDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvEmployeeList.Rows.Count > 0)
                {
                    txtSalePerson.Text = dgvEmployeeList.Rows[dgvEmployeeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtSalePerson.Focus();
                    dgvEmployeeList.Visible = false;
                    txtCOUCODE.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSalePerson.Select(0, txtSalePerson.Text.Trim().Length);
                txtSalePerson.Focus();
            }
        }
         /// <summary>
         /// Does the same as moveILEmployeeUp, and moveEmployeeDown below matches
         /// moveILEmployeeDown, both for dgvEmployeeList.
         /// </summary>
         private void moveEmployeeUp()
        {
            try
            {
                if (dgvEmployeeList.RowCount > 0)
                {
                    if (dgvEmployeeList.SelectedRows.Count > 0)
                    {
                        int totalRows = dgvEmployeeList.Rows.Count;
                        int currentIndex = dgvEmployeeList.SelectedCells[0].OwningRow.Index;
                        if (currentIndex != 0)
                        {
                            dgvEmployeeList.ClearSelection();
                            dgvEmployeeList.Rows[currentIndex - 1].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void moveEmployeeDown()
        {
            try
            {
                if (dgvEmployeeList.RowCount > 0)
                {
                    if (dgvEmployeeList.SelectedRows.Count > 0)
                    {
                        int totalRows = dgvEmployeeList.Rows.Count;
                        int currentIndex = dgvEmployeeList.SelectedCells[0].OwningRow.Index;
                        if (currentIndex != totalRows - 1)
                        {
                            dgvEmployeeList.ClearSelection();
                            dgvEmployeeList.Rows[currentIndex + 1].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Locked like the other combo boxes: typed keys and Delete are swallowed.
        /// </summary>
        private void cmbCustSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbCustSource_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Opens a new ITEMLSP window. The item code and customer boxes, plus mname, location, firm
        /// and session, are passed first through a delLSP delegate bound to its LSP method, and
        /// only then is the window shown.
        /// </summary>
        private void tsbLSP_Click(object sender, EventArgs e)
        {
            ITEMLSP oITEM = new ITEMLSP();
            delLSP lsp1 = new delLSP(oITEM.LSP);
            lsp1(txtCode, txtCustomer, mname, getposcode, defloc, firm, session);
            oITEM.Show();
        }
        /// <summary>
        /// Performs the same hand-off as tsbLSP_Click, to an ITEMBLSP window through the same
        /// delegate type.
        /// </summary>
        private void tsbBLSP_Click(object sender, EventArgs e)
        {
            ITEMBLSP oITEM = new ITEMBLSP();
            delLSP lsp1 = new delLSP(oITEM.LSP);
            lsp1(txtCode, txtCustomer, mname, getposcode, defloc, firm, session);
            oITEM.Show();
        }
        /// <summary>
        /// Checking the box opens a new RefPointCalculation window owned by this form, handing it
        /// bform, session and firm through its ODDATA method; every check opens another window.
        /// Unchecking clears refpmemcard.
        /// </summary>
        private void chkRefPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRefPoint.Checked)
            {
                RefPointCalculation obj = new RefPointCalculation(this);
                delPASSOD ordata = new delPASSOD(obj.ODDATA);
                ordata(bform, session, firm);
                obj.Owner = this;
                obj.Show();
            }
            if (!chkRefPoint.Checked)
            {
                refpmemcard = "";
            }
        }
        /// <summary>
        /// For the O-Order and E-Estimate types the balance is set to the grand amount text; for
        /// any other type txtBalAmount is left as it was.
        /// </summary>
        private void CALBALAMOUNT()
        {
            if (cmbOType.Text.Trim().Equals("O-Order")|| cmbOType.Text.Trim().Equals("E-Estimate"))
            {
                txtBalAmount.Text = txtGAMT.Text.Trim();
            }
        }
    }
}
