/*
 * Handles coupon codes and credit notes on the billing form, plus a few dialog and consignee
 * helpers. Typing in either number box looks up its amount (CouponAmt from AUTO_COUPON, Amount
 * from APOS_CreditPrint) and fills the matching amount box. Leaving the box checks the number and
 * clears it if it is rejected, then recomputes txtGAMT and calls CALBALAMOUNT. For coupons,
 * COUCODECALC also runs BILLCALCULATE and turns the coupon amount into a percentage of tbillamt.
 * That percentage is stored in getcoudisc for addCOUDISC. Every query shares the form's con, da
 * and ds fields and is scoped by firm, getposcode and session, plus defloc for credit notes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Checks the typed coupon against AUTO_COUPON and then refreshes the gross amount. A
        /// rejected coupon (missing, or outside its active window) gets a message, its code and
        /// amount are reset to blank and 0.00, and focus returns to the code box. Nothing runs when
        /// the net amount box is blank.
        /// </summary>
        private void COUCODECAL()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtNAmount.Text.Trim()))
                {
                    if (String.IsNullOrEmpty(txtCOUAMT.Text.Trim()))
                    {
                        txtCOUAMT.Text = "0.00";
                    }
                    if (!String.IsNullOrEmpty(txtCOUCODE.Text.Trim()))
                    {
                        // With appcpncc set to "Y", a coupon is accepted only if it is issued to
                        // the customer code in txtCustomer; otherwise any customer's coupon
                        // matches.
                        if (appcpncc == "Y")
                        {
                            // Rows whose GU is 'Y' are excluded, so such a coupon reads as not
                            // existing.
                            string selectdb = @"select CouponNo,ActFromDate,ActToDate from AUTO_COUPON where CouponNo=@CouponNo and Cust_Code=@Cust_Code
                                                and GU<>'Y' and Firm=@Firm and POS_Code=@POS_Code and Session=@Session";
                            da = new SqlDataAdapter(selectdb, con);
                            da.SelectCommand.Parameters.AddWithValue("@CouponNo", txtCOUCODE.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            ds = new DataSet();
                            da.Fill(ds, "AUTO_COUPON");
                            if (ds.Tables["AUTO_COUPON"].Rows.Count > 0)
                            {
                                // Only the first matching row is checked. The window is inclusive
                                // at both ends, and both sides are parsed from strings with
                                // Convert.ToDateTime, so the current culture's date format
                                // applies.
                                if (!(Convert.ToDateTime(date) >= Convert.ToDateTime(ds.Tables["AUTO_COUPON"].Rows[0]["ActFromDate"].ToString()) && Convert.ToDateTime(date) <= Convert.ToDateTime(ds.Tables["AUTO_COUPON"].Rows[0]["ActToDate"].ToString())))
                                {
                                    MessageBox.Show("OOPS COUPON CODE EXPIRED IT WAS VALID BETWEEN " + ds.Tables["AUTO_COUPON"].Rows[0]["ActFromDate"].ToString() + " To " + ds.Tables["AUTO_COUPON"].Rows[0]["ActToDate"].ToString() + "");
                                    txtCOUCODE.Text = "";
                                    txtCOUAMT.Text = "0.00";
                                    txtCOUCODE.Focus();
                                }
                            }
                            else
                            {
                                MessageBox.Show("COUPON CODE DOES NOT EXIST");
                                txtCOUCODE.Text = "";
                                txtCOUAMT.Text = "0.00";
                                txtCOUCODE.Focus();
                            }
                        }
                        else
                        {
                            // Same check as above without the Cust_Code condition.
                            string selectdb = @"select CouponNo,ActFromDate,ActToDate from AUTO_COUPON where CouponNo=@CouponNo and GU<>'Y' 
                                                and Firm=@Firm and POS_Code=@POS_Code and Session=@Session";
                            da = new SqlDataAdapter(selectdb, con);
                            da.SelectCommand.Parameters.AddWithValue("@CouponNo", txtCOUCODE.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            ds = new DataSet();
                            da.Fill(ds, "AUTO_COUPON");
                            if (ds.Tables["AUTO_COUPON"].Rows.Count > 0)
                            {
                                if (!(Convert.ToDateTime(date) >= Convert.ToDateTime(ds.Tables["AUTO_COUPON"].Rows[0]["ActFromDate"].ToString()) && Convert.ToDateTime(date) <= Convert.ToDateTime(ds.Tables["AUTO_COUPON"].Rows[0]["ActToDate"].ToString())))
                                {
                                    MessageBox.Show("OOPS COUPON CODE EXPIRED IT WAS VALID BETWEEN " + ds.Tables["AUTO_COUPON"].Rows[0]["ActFromDate"].ToString() + " To " + ds.Tables["AUTO_COUPON"].Rows[0]["ActToDate"].ToString() + "");
                                    txtCOUCODE.Text = "";
                                    txtCOUAMT.Text = "0.00";
                                    txtCOUCODE.Focus();
                                }
                            }
                            else
                            {
                                MessageBox.Show("COUPON CODE DOES NOT EXIST");
                                txtCOUCODE.Text = "";
                                txtCOUAMT.Text = "0.00";
                                txtCOUCODE.Focus();
                            }
                        }
                    }
                    // The gross amount is net minus credit note minus advance, e.g. 1000 − 200 −
                    // 100 = 700.00. The coupon is not subtracted here; it reaches the bill through
                    // getcoudisc. A blank or non-numeric credit note or advance box throws here
                    // and ends in the general catch.
                    txtGAMT.Text = ((Convert.ToDouble(txtNAmount.Text.Trim())) - (Convert.ToDouble(txtCNAMT.Text.Trim())) - (Convert.ToDouble(txtAdvAmt.Text.Trim()))).ToString("0.00");
                    CALBALAMOUNT();
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // The shared connection is closed on every path, including after a caught
                // exception.
                con.Close();
            }
        }

        /// <summary>
        /// Leaving the coupon box runs the full coupon recalculation.
        /// </summary>
        private void txtCOUCODE_Leave(object sender, EventArgs e)
        {
            try
            {
                COUCODECALC();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Validates the coupon, recomputes the bill so tbillamt is current, then expresses the
        /// coupon amount as a percentage of tbillamt in getcoudisc for addCOUDISC. Example: bill
        /// 1000, coupon 150 gives dDiff 850, dResCOUAMT 85 and dResVar 15, so the discount is 15%.
        /// </summary>
        private void COUCODECALC()
        {
            try
            {
                // COUCODECAL must run first because it may blank the code and zero the amount,
                // which decides the branch below.
                COUCODECAL();
                BILLCALCULATE();
                double dDiff, dResCOUAMT, dResVar, inumm;
                // With no coupon, the amount is forced to 0.00. With bill 1000 that gives dDiff
                // 1000, dResCOUAMT 100 and dResVar 0, so getcoudisc is 0. With bill 0 it gives 0/0
                // = NaN, and dDiff == 0 then sets 0.
                if (String.IsNullOrEmpty(txtCOUCODE.Text.Trim()))
                {
                    txtCOUAMT.Text = "0.00";
                    inumm = Convert.ToDouble(txtCOUAMT.Text.Trim());
                    if (tbillamt > inumm)
                    {
                        dDiff = tbillamt - inumm;
                    }
                    else
                    {
                        dDiff = inumm - tbillamt;
                    }
                    dResCOUAMT = (dDiff / tbillamt) * 100;
                    dResVar = 100 - dResCOUAMT;
                    // dResVar exceeds 100 only when the ratio is negative, as with a negative
                    // tbillamt; such cases give no discount.
                    if (dResVar > 100)
                    {
                        getcoudisc = 0;
                    }
                    else if (dDiff == 0 || dResVar == 0)
                    {
                        getcoudisc = 0;
                    }
                    else
                    {
                        // Rounds by formatting with dir decimal places and parsing back. With dir
                        // 2, 14.666… becomes 14.67. The value is at most 100 here, so no group
                        // separator appears.
                        getcoudisc = Convert.ToDouble(dResVar.ToString("N" + dir + ""));
                    }
                    addCOUDISC();
                }
                else
                {
                    // A coupon worth at least the bill sets dDiff to 0, so dResVar is 100 and the
                    // whole bill is discounted. Example: bill 500 with coupon 800 gives getcoudisc
                    // 100.
                    inumm = Convert.ToDouble(txtCOUAMT.Text.Trim());
                    if (tbillamt > inumm)
                    {
                        dDiff = tbillamt - inumm;
                    }
                    else
                    {
                        dDiff = 0;
                    }
                    dResCOUAMT = (dDiff / tbillamt) * 100;
                    dResVar = 100 - dResCOUAMT;
                    if (dResVar > 100)
                    {
                        getcoudisc = 0;
                    }
                    else if (tbillamt == 0 || dResVar == 0)
                    {
                        getcoudisc = 0;
                    }
                    else
                    {
                        getcoudisc = Convert.ToDouble(dResVar.ToString("N" + dir + ""));
                    }
                    addCOUDISC();
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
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
        /// Runs on every keystroke and fills the coupon amount from the first matching row, or 0.00
        /// if none match. The active date window is not checked here; that happens in COUCODECAL
        /// when the box is left.
        /// </summary>
        private void txtCOUCODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string selectdb = @"select CouponAmt from AUTO_COUPON where (Cust_Code=@Cust_Code or @CheckCust=0) and CouponNo=@CouponNo and POS_Code=@POS_Code and Firm=@Firm
                                    and Session=@Session and GU<>'Y'";
                da = new SqlDataAdapter(selectdb, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                // @CheckCust 0 makes the customer clause true, so the customer filter applies only
                // when appcpncc is "Y".
                da.SelectCommand.Parameters.AddWithValue("@CheckCust", appcpncc == "Y" ? 1 : 0);
                da.SelectCommand.Parameters.AddWithValue("@CouponNo", txtCOUCODE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                ds = new DataSet();
                da.Fill(ds, "AUTO_COUPON");
                if (ds.Tables["AUTO_COUPON"].Rows.Count > 0)
                {
                    txtCOUAMT.Text = ds.Tables["AUTO_COUPON"].Rows[0]["CouponAmt"].ToString();
                }
                else
                {
                    txtCOUAMT.Text = "0.00";
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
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
        /// Leaving the credit note box validates it and recalculates the totals.
        /// </summary>
        private void txtCNNO_Leave(object sender, EventArgs e)
        {
            try
            {
                CNCALC();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Accepts a credit note only if it exists in APOS_CreditPrint with AdjOut 0, a status
        /// other than Cancelled or Finished, and the current firm, POS, location and session. It
        /// must also not already be linked through CNBNo to an active Bill-type entry in
        /// APOS_BillPrint. A rejected note is blanked with amount 0.00 and refocused, and the gross
        /// amount is then recomputed.
        /// </summary>
        private void CNCALC()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtNAmount.Text.Trim()))
                {
                    if (String.IsNullOrEmpty(txtCNAMT.Text.Trim()))
                    {
                        txtCNAMT.Text = "0.00";
                    }
                    if (!String.IsNullOrEmpty(txtCNNO.Text.Trim()))
                    {
                        string selectdb = "select Bill_No from APOS_CreditPrint where Bill_No=@Bill_No and AdjOut=@AdjOut and Bill_Status<>'Cancelled' and Bill_Status<>'Finished' and Firm=@Firm and POS_Code=@POS_Code and Location=@Location and Session=@Session";
                        da = new SqlDataAdapter(selectdb, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtCNNO.Text.Trim());
                        // AdjOut 0 excludes notes adjusted against outstanding, which the
                        // not-found message below also names.
                        da.SelectCommand.Parameters.AddWithValue("@AdjOut", 0);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_CreditPrint");
                        if (ds.Tables["APOS_CreditPrint"].Rows.Count > 0)
                        {
                            string select = "select Bill_No from APOS_BillPrint where CNBNo=@CNBNo and Sett_Type='Bill' and Bill_Status<>'Cancelled' and Bill_Status<>'Finished' and Firm=@Firm and POS_Code=@POS_Code and Location=@Location and Session=@Session";
                            da = new SqlDataAdapter(select, con);
                            da.SelectCommand.Parameters.AddWithValue("@CNBNo", txtCNNO.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            ds = new DataSet();
                            // Filled without a table name, so the result is read as Tables[0].
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                MessageBox.Show("CN NO. HAS BEEN ALREADY USED");
                                txtCNNO.Text = "";
                                txtCNAMT.Text = "0.00";
                                txtCNNO.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("CN NO. DOES NOT EXIST OR ADJUSTMENT IN OUTSTANDING");
                            txtCNNO.Text = "";
                            txtCNAMT.Text = "0.00";
                            txtCNNO.Focus();
                        }
                    }
                    // Same gross formula as in COUCODECAL: net minus credit note minus advance.
                    txtGAMT.Text = ((Convert.ToDouble(txtNAmount.Text.Trim())) - (Convert.ToDouble(txtCNAMT.Text.Trim())) - (Convert.ToDouble(txtAdvAmt.Text.Trim()))).ToString("0.00");
                    CALBALAMOUNT();
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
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
        /// Fills the credit note amount while typing. It excludes only Cancelled notes, so a
        /// Finished note still shows its amount until CNCALC rejects it on leave. Results go to
        /// dsCNNO rather than the shared ds.
        /// </summary>
        private void txtCNNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string selectdb = "select Amount from APOS_CreditPrint where Bill_No=@Bill_No and AdjOut=@AdjOut and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session and Bill_Status<>'Cancelled'";
                da = new SqlDataAdapter(selectdb, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtCNNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@AdjOut", 0);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dsCNNO = new DataSet();
                da.Fill(dsCNNO, "APOS_CreditPrint");
                if (dsCNNO.Tables["APOS_CreditPrint"].Rows.Count > 0)
                {
                    txtCNAMT.Text = dsCNNO.Tables["APOS_CreditPrint"].Rows[0]["Amount"].ToString();
                }
                else
                {
                    txtCNAMT.Text = "0.00";
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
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
        /// Opens the bill search as a non-modal window owned by this form, scoped to the current
        /// firm and session.
        /// </summary>
        private void btnSBILL_Click(object sender, EventArgs e)
        {
            SEARCHBILL s = new SEARCHBILL();
            s.SBDATA(firm, session);
            s.Owner = this;
            s.Show();
        }

        /// <summary>
        /// Collects the current grid row's data by fixed column index and opens the price override
        /// dialog with mode "PB". Columns used: 5 item name, 20 category, 51 rate, 52 scheme, plus
        /// 8, 16 and 34 as passed. Reordering the grid's columns would feed wrong values.
        /// </summary>
        private void btnPOVERRIDE_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvBILL.Rows.Count > 0)
                {
                    int rowIndex = -1;
                    string itemName = "", getSalmanCode = "", getCategory = "", getSmanCodeItem = "", getPLocCode = "", fMode = "PB", goScheme = "";
                    double getitemsrate = 0;
                    rowIndex = dgvBILL.CurrentCell.RowIndex;
                    // These reads use Value.ToString, so an empty cell throws. Any exception in
                    // this handler is swallowed with no message and no dialog.
                    itemName = dgvBILL[5, rowIndex].Value.ToString();
                    getSmanCodeItem = dgvBILL[8, rowIndex].Value.ToString();
                    getSalmanCode = dgvBILL[16, rowIndex].Value.ToString();
                    getCategory = dgvBILL[20, rowIndex].Value.ToString();
                    getPLocCode = dgvBILL[34, rowIndex].Value.ToString();
                    getitemsrate = Convert.ToDouble(dgvBILL[51, rowIndex].FormattedValue);
                    goScheme = dgvBILL[52, rowIndex].FormattedValue.ToString();
                    PRICEOVERRIDE p = new PRICEOVERRIDE(this);
                    p.DATA(rowIndex, getSmanCodeItem, getCategory, itemName, getSalmanCode, getPLocCode, getitemsrate, goScheme, fMode);
                    p.Owner = this;
                    p.Show();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the price override but opens QUANTITYOVERRIDE. These reads use FormattedValue,
        /// so a cell with no value still gives a string.
        /// </summary>
        private void btnQTYOVERRIDE_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = -1;
                string itemName = "", getSalmanCode = "", getCategory = "", getSmanCodeItem = "", getPLocCode = "", fMode = "PB", goScheme = "";
                double getitemsrate = 0;
                if (dgvBILL.Rows.Count > 0)
                {
                    rowIndex = dgvBILL.CurrentCell.RowIndex;
                    itemName = dgvBILL[5, rowIndex].FormattedValue.ToString();
                    getSmanCodeItem = dgvBILL[8, rowIndex].FormattedValue.ToString();
                    getSalmanCode = dgvBILL[16, rowIndex].FormattedValue.ToString();
                    getCategory = dgvBILL[20, rowIndex].FormattedValue.ToString();
                    getPLocCode = dgvBILL[34, rowIndex].FormattedValue.ToString();
                    getitemsrate = Convert.ToDouble(dgvBILL[51, rowIndex].FormattedValue);
                    goScheme = dgvBILL[52, rowIndex].FormattedValue.ToString();
                    QUANTITYOVERRIDE q = new QUANTITYOVERRIDE(this);
                    q.DATA(rowIndex, getSmanCodeItem, getCategory, itemName, getSalmanCode, getPLocCode, getitemsrate, goScheme, fMode);
                    q.Owner = this;
                    q.Show();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Choosing percentage discount moves focus to the percentage box.
        /// </summary>
        private void rbtnP_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnP.Checked)
            {
                txtAllDiscount.Focus();
            }
        }

        /// <summary>
        /// Choosing amount discount moves focus to the amount box.
        /// </summary>
        private void rbtnA_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnA.Checked)
            {
                txtAmountDisc.Focus();
            }
        }

        /// <summary>
        /// Tabbing out of the consignee checkbox goes straight to Save.
        /// </summary>
        private void chkActConsignee_Leave(object sender, EventArgs e)
        {
            btnSave.Focus();
        }

        /// <summary>
        /// Together with the KeyPress handler, this blocks Delete and every typed character,
        /// backspace included. The consignee code is set only through the picker.
        /// </summary>
        private void txtConsCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtConsCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// helptext tells FormList which list to show. FormList gets this form so it can write the
        /// chosen consignee back.
        /// </summary>
        private void pbConsCustCode_Click(object sender, EventArgs e)
        {
            helptext = "CI CONS POS Billing";
            FormList f = new FormList(this);
            f.TXTSPDATA(helptext, firm, session);
            f.Owner = this;
            f.Show();
        }

        /// <summary>
        /// Clears the consignee fields and sets the state type to INTRA before GETCONSCUSTSERIES
        /// assigns a new consignee code.
        /// </summary>
        private void pbConsNewCustCode_Click(object sender, EventArgs e)
        {
            consset = "";
            txtConsCustName.Text = "";
            txtConsGstIn.Text = "";
            txtConsMobNo.Text = "";
            txtConsEmailId.Text = "";
            consstatetype = "INTRA";
            GETCONSCUSTSERIES();
        }

        /// <summary>
        /// Accepts only digits and control keys such as backspace, and hides any validation tooltip
        /// left on the box.
        /// </summary>
        private void txtConsMobNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtConsMobNo);
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
