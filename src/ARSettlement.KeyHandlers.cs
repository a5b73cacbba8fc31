/*
 * Handles keyboard input, input filtering and POS-based lookups for a settlement form with two
 * tabs: the first uses customer fields (txtC*) and the second uses supplier-side fields (txtS*). A
 * form-wide key handler maps Return and the function keys to focus moves, tab switches and helper
 * windows, and the active tab decides which party's code, name and date are passed on. Per-box
 * KeyPress and KeyDown handlers make some boxes accept no typing and limit amount boxes to digits
 * with one decimal point. Changing a POS combo resolves the shared fields getposcode and defloc,
 * and the receipt lookup uses both as query filters, so a POS must be resolved before a receipt
 * can be found. The split-mode checkboxes switch the per-method amount boxes between enabled with
 * "0.00" and disabled with blank text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ARSettlement : Form
    {
        #region KeyDown
        /// <summary>
        /// Each key has its own if-block, so only the block for the pressed key acts. The fields
        /// partyname, partycode, frmdt and todt are written here and keep the last values after an
        /// F4 or F5 window opens.
        /// </summary>
        private void AR_Settlement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Enter from reaching the focused control. Focus then
                // moves forward through tab stops, going into nested containers and wrapping from
                // the last control back to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.F1)
            {

                // On the first tab, the tooltip on the customer code box is hidden before the list
                // window opens. The fixed help text, firm and session are passed to it.
                if (tabControl1.SelectedIndex == 0)
                {

                    tooltip.Hide(txtCCode);
                    helptext = "CI for AR Settlement";

                    FormList AA = new FormList(this);
                    AA.TXTSPDATA(helptext, firm, session);
                    // An owned form stays above its owner and closes with it. Show is non-modal,
                    // so this handler returns at once.
                    AA.Owner = this;
                    AA.Show();
                }
                if (tabControl1.SelectedIndex == 1)
                {

                    // The second tab opens a different list window and also passes the cmbSSMode
                    // combo together with the help text.
                    str = "Supplier Code Help for AR Settlement";

                    ListofUser AA = new ListofUser(this);
                    AA.TXTSSNData(str, cmbSSMode, firm, session);
                    AA.Owner = this;
                    AA.Show();

                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // With OKCancel only OK or Cancel can come back. OK closes the form and Cancel
                // leaves it open.
                DialogResult ds = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (ds == DialogResult.OK)
                {
                    this.Close();
                }
                if (ds == DialogResult.Cancel)
                {
                    // This only ends the handler early. No later block tests for Escape, so
                    // nothing else would have run.
                    return;
                }
            }

            if (e.KeyCode == Keys.F2)
            {

                // F2 and F3 switch straight to the first and second tab.
                tabControl1.SelectedIndex = 0;
            }
            if (e.KeyCode == Keys.F3)
            {

                tabControl1.SelectedIndex = 1;
            }

            if (e.KeyCode == Keys.F4)
            {
                // F4 opens the party ledger. From-date and to-date both come from the same date
                // box, so the report receives a one-day range for the party on the active tab.
                if (tabControl1.SelectedIndex == 0)
                {
                    frmdt = dateReceived.Text;
                    todt = dateReceived.Text;
                    partyname = txtCName.Text.Trim();
                    partycode = txtCCode.Text.Trim();
                    POS.Report.PARTYLEDGERFORM AA = new POS.Report.PARTYLEDGERFORM();
                    AA.DATA(frmdt, todt, partyname, partycode, sdw, session, firm);
                    AA.Show();
                }

                else
                {
                    // This else covers every tab index other than 0, not only index 1.
                    frmdt = datePayment.Text;
                    todt = datePayment.Text;
                    partyname = txtSName.Text.Trim();
                    partycode = txtSCode.Text.Trim();
                    POS.Report.PARTYLEDGERFORM AA = new POS.Report.PARTYLEDGERFORM();
                    AA.DATA(frmdt, todt, partyname, partycode, sdw, session, firm);
                    AA.Show();
                }
            }
            if (e.KeyCode == Keys.F5)
            {
                // F5 passes the active tab's party name and code to a reconcile window. Unlike F4,
                // no dates are passed.
                if (tabControl1.SelectedIndex == 0)
                {
                    partyname = txtCName.Text.Trim();
                    partycode = txtCCode.Text.Trim();

                    ReconcileForm AA = new ReconcileForm();
                    AA.DATA(partyname, partycode, session, firm);
                    AA.Show();
                }
                else
                {


                    partyname = txtSName.Text.Trim();
                    partycode = txtSCode.Text.Trim();

                    ReconcileForm AA = new ReconcileForm();
                    AA.DATA(partyname, partycode, session, firm);
                    AA.Show();
                }
            }

            if (e.KeyCode == Keys.F6)
            {
                // F6 opens its window on any tab, with no condition.
                PAYMENTWITHROUTE AA = new PAYMENTWITHROUTE();
                AA.DATA(firm, session);
                AA.Owner = this;
                AA.Show();
            }
            // F7 acts only when checkcdo equals "True" exactly. The string comparison is ordinal
            // and case-sensitive, so "true" or "TRUE" leave it inert.
            if (e.KeyCode == Keys.F7 && checkcdo=="True")
            {
                PAYMENTROUTE AA = new PAYMENTROUTE();
                AA.DATA(firm, session);
                AA.Owner = this;
                AA.Show();
            }

        }
        #endregion
        #region KeyPress
        /// <summary>
        /// Marking every KeyPress handled drops all typed characters, Backspace included, so the
        /// box can be filled only from code. Delete raises no KeyPress and is caught by the KeyDown
        /// handlers below.
        /// </summary>
        private void txtCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCCode);
            e.Handled = true;
        }

        /// <summary>
        /// Same no-typing rule for the supplier code box, which also hides its tooltip on any key.
        /// </summary>
        private void txtSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtSCode);
            e.Handled = true;
        }

        /// <summary>
        /// The customer name box accepts no typed characters.
        /// </summary>
        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Decimal filter: a '.' is refused once the text already holds one, digits and control
        /// keys pass, and anything else is refused. With text "12.5", '.' is refused, '7' gives
        /// "12.57", 'a' is refused and Backspace works. There is no minus sign and no limit on
        /// decimal places.
        /// </summary>
        private void txtCRAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCRAmt.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
       && (!Char.IsDigit(e.KeyChar))
       && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }



        /// <summary>
        /// The settlement mode combo takes no typed characters, so its value comes from the list or
        /// from code.
        /// </summary>
        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same one-decimal-point filter as txtCRAmt, for the cash amount.
        /// </summary>
        private void txtCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCash.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
       && (!Char.IsDigit(e.KeyChar))
       && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the card amount.
        /// </summary>
        private void txtCCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
       && (!Char.IsDigit(e.KeyChar))
       && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the cheque amount.
        /// </summary>
        private void txtCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCheque.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
       && (!Char.IsDigit(e.KeyChar))
       && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Different shape, same outcome as the other amount filters. The first test refuses a
        /// second '.'. The second test refuses any non-digit, non-control key except '.'. A first
        /// '.' passes both tests.
        /// </summary>
        private void txtTAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.'
          && txtTAmount.Text.Contains("."))
            {
                e.Handled = true;
            }
            if ((!Char.IsControl(e.KeyChar))
                    && (!Char.IsDigit(e.KeyChar))
                    && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cheque numbers allow letters, digits and control keys only, so spaces, hyphens and
        /// slashes are refused. Char.IsLetter accepts any Unicode letter, not only A to Z.
        /// </summary>
        private void txtChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!Char.IsControl(e.KeyChar))
                   && (!Char.IsLetter(e.KeyChar))
                  && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The bank name combos on the first tab accept no typing.
        /// </summary>
        private void cmbBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbTBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The supplier name box accepts no typed characters.
        /// </summary>
        private void txtSName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same one-decimal-point filter as txtCRAmt, with the digit and control tests in the other
        /// order.
        /// </summary>
        private void txtPAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPAmount.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsDigit(e.KeyChar))
             && (!Char.IsControl(e.KeyChar))
       && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The second tab's settlement mode combo accepts no typing.
        /// </summary>
        private void cmbSSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same letters-and-digits rule as txtChequeNo, for the second tab's cheque number.
        /// </summary>
        private void txtCCCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!Char.IsControl(e.KeyChar))
                   && (!Char.IsLetter(e.KeyChar))
                  && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The second tab's bank combos accept no typing.
        /// </summary>
        private void cmbSCBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSTBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
        #region KeyDown
        /// <summary>
        /// Delete raises KeyDown but not KeyPress, so these handlers mark it handled alongside the
        /// KeyPress blockers that already refuse other keys.
        /// </summary>
        private void txtCName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The POS combo accepts no typing and ignores Delete, so its text changes only by
        /// selection or from code.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The receipt combo is blocked the same way, so its TextChanged lookup runs on selection
        /// or code changes, not on each keystroke.
        /// </summary>
        private void cmbReceipt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbReceipt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        #endregion
        #region Text
        /// <summary>
        /// Loads a stored customer settlement into the first tab whenever the receipt combo text
        /// changes.
        /// </summary>
        private void cmbReceipt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A receipt number is matched only inside the current session, firm, POS code and
                // location. getposcode and defloc must already be set by cmbPOS1_TextChanged, or
                // no row will match.
                string spw = "select Cust_Code,Cust_Name,PInvoiceNo,CR,DR,Settlement_Mode,Received_Date,"
                    + "Narration,Cheque_No,CBank_Name,TBank_Name,SPReturn,CSABANK,Point,Point_Type,"
                    + "Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,Member_Credit,Loyality_Card,"
                    + "PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe from APOS_AR_CustSettlement"
                    + " where AR_ReceiptNo=@AR_ReceiptNo and"
                    + " Session=@Session and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";

                // The shared da field is replaced on each call. Fill opens and closes con itself
                // when it is closed.
                da = new SqlDataAdapter(spw, con);
                da.SelectCommand.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dsRECEIPT = new DataSet();
                da.Fill(dsRECEIPT, "APOS_AR_CustSettlement");
                // If several rows match, only the first is used.
                if (dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    txtCCode.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cust_Code"].ToString();
                    txtCName.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cust_Name"].ToString();
                    txtCRAmt.Text = (Convert.ToDouble(dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["CR"]) +
                                    Convert.ToDouble(dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["DR"])).ToString("0.00");
                    txtSRA.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["SPReturn"].ToString();
                    // Only the exact code "MS" switches on split mode. Any other value, including
                    // an empty one, goes to the single-mode branch.
                    if (dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Settlement_Mode"].ToString().Equals("MS"))
                    {
                        cmbSMode.Text = "";
                        // Checking must come before filling. When the box changes from unchecked,
                        // CheckedChanged writes "0.00" into every split box, and the assignments
                        // below then overwrite those zeros with the stored amounts. The reverse
                        // order would wipe the loaded amounts.
                        chkMSMODE.Checked = true;
                        txtCash.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cash_Amt"].ToString();
                        txtCCard.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["CrCard_Amt"].ToString();
                        txtCheque.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cheque_Amt"].ToString();
                        txtCLLCard.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Loyality_Card"].ToString();
                        txtCMemCredit.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Member_Credit"].ToString();
                        txtTAmount.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Transfer_Amt"].ToString();

                        txtPAYTM.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["PAYTM"].ToString();
                        txtGPAY.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["GPAY"].ToString();
                        txtPHONEPE.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["PHONEPE"].ToString();
                        txtUPI.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["UPI"].ToString();
                        txtAMAZONPAY.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["AmazonPay"].ToString();
                        txtBHARATPE.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["BharatPe"].ToString();
                    }
                    else
                    {
                        // For a single-mode settlement the mode code goes into the combo as
                        // stored. Unchecking the box disables and blanks the split boxes.
                        chkMSMODE.Checked = false;
                        cmbSMode.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Settlement_Mode"].ToString();
                    }
                    // Convert.ToDateTime throws on DBNull, and the catch then stops the load with
                    // the date left unchanged.
                    dateReceived.Value = Convert.ToDateTime(dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Received_Date"]);
                    txtCNarration.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Narration"].ToString();
                    cmbCRBANK.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["CSABANK"].ToString();
                    txtChequeNo.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cheque_No"].ToString();
                    cmbBName.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["CBank_Name"].ToString();
                    cmbTBName.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["TBank_Name"].ToString();
                    cmbCINVOICE.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["PInvoiceNo"].ToString();
                    // The loyalty card value goes to label66 in both modes, in addition to
                    // txtCLLCard in split mode.
                    label66.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Loyality_Card"].ToString();
                    label70.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Point"].ToString();
                    label68.Text = dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Point_Type"].ToString();
                    // Only "F" selects the fixed radio button. Any other point type, including
                    // empty, selects percent.
                    if (dsRECEIPT.Tables["APOS_AR_CustSettlement"].Rows[0]["Point_Type"].ToString().Equals("F"))
                    {
                        rbtnFixed.Checked = true;
                    }
                    else
                    {
                        rbtnpercent.Checked = true;
                    }
                }
                else
                {
                    // No match: customer fields are blanked, the date is reset to today and the
                    // labels go back to zero points with type "F". Unchecking split mode blanks
                    // the split boxes only if it was checked. GETSETTMODE runs last.
                    txtCCode.Text = "";
                    txtCName.Text = "";
                    txtCRAmt.Text = "";
                    txtSRA.Text = "";
                    // Text is set to a short date string, so the picker parses it under the
                    // current culture.
                    dateReceived.Text= DateTime.Now.ToShortDateString();
                    txtCNarration.Text = "";                    
                    txtChequeNo.Text = "";
                    cmbCRBANK.Text = "";
                    cmbBName.Text = "";
                    cmbTBName.Text = "";
                    cmbCINVOICE.Text = "";
                    label66.Text = "0.00";
                    label70.Text = "0.00";
                    label68.Text = "F";
                    chkMSMODE.Checked = false;
                    rbtnFixed.Checked = true;
                    GETSETTMODE();
                }
            }
            catch (SqlException ex)
            {
                // Failures are turned into a string and dropped with no message. The form keeps
                // whichever fields were set before the failure.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // The shared connection is closed on every path, including after a failure.
                con.Close();
            }

        }

        /// <summary>
        /// The first tab's POS combo accepts no typing.
        /// </summary>
        private void cmbPOS1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Resolves getposcode and defloc for the first tab, then reloads its receipt list with
        /// GETCRECEIPT.
        /// </summary>
        private void cmbPOS1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The machine-based lookup runs only when spd is exactly "True". Otherwise the
                // combo text is the POS code.
                if (spd == "True")
                {
                    // The POS bound to this machine name is shown in the combo. Setting Text
                    // inside this combo's own TextChanged can raise the handler again when the
                    // value differs. The rerun reaches the same values, so it settles after one
                    // extra pass.
                    string sp1 = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                    da = new SqlDataAdapter(sp1, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        cmbPOS1.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    // A firm-wide default POS, where PDEFAULT is 'Y', wins for getposcode. For
                    // example, a machine row "P2" and a default row "P1" show "P2" in the combo
                    // but query with "P1".
                    string spc = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(spc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    else
                    {
                        // With no default POS row, the code falls back to the combo text, which
                        // may have just been set from the machine row.
                        getposcode = cmbPOS1.Text.Trim();
                    }
                }
                else
                {
                    getposcode = cmbPOS1.Text.Trim();
                }
                // assignloc gets the firm's default location. If no row matches, assignloc keeps
                // whatever value it already held.
                string sp4="select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sp4, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                // A location assigned to the resolved POS code takes priority. Otherwise defloc
                // falls back to assignloc.
                string sp5 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sp5, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getposcode ?? DBNull.Value);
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
                // This runs only after getposcode and defloc are set, because the receipt queries
                // filter on them.
                GETCRECEIPT();
            }
            catch (SqlException ex)
            {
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
        /// Mirror of cmbPOS1_TextChanged for the second tab, ending with GETSRECEIPT. A change to
        /// either POS or location rule has to be made in both handlers to keep the tabs consistent.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (spd == "True")
                {
                    string sp1 = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                    da = new SqlDataAdapter(sp1, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        cmbPOS.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    string spc = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(spc, con);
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
                string sp4 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sp4, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                string sp5 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sp5, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getposcode ?? DBNull.Value);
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
                GETSRECEIPT();
            }
            catch (SqlException ex)
            {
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

        #endregion Text
        #region Click
        /// <summary>
        /// The toolbar close asks the same OK/Cancel question as Escape, and only OK closes the
        /// form.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion
        /// <summary>
        /// Switches the first tab's twelve split-payment boxes. Checking enables them and sets each
        /// to "0.00", and unchecking disables and blanks them. Each event runs exactly one of the
        /// two blocks. Entering split mode always resets the amounts, so cmbReceipt_TextChanged
        /// must check the box before writing stored values.
        /// </summary>
        private void chkMSMODE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMSMODE.Checked)
                {
                    txtCash.Enabled = true;
                    txtCCard.Enabled = true;
                    txtCheque.Enabled = true;
                    txtCLLCard.Enabled = true;
                    txtCMemCredit.Enabled = true;
                    txtTAmount.Enabled = true;
                    txtPAYTM.Enabled = true;
                    txtPHONEPE.Enabled = true;
                    txtUPI.Enabled = true;
                    txtGPAY.Enabled = true;
                    txtAMAZONPAY.Enabled = true;
                    txtBHARATPE.Enabled = true;
                    txtCash.Text = "0.00";
                    txtCCard.Text = "0.00";
                    txtCheque.Text = "0.00";
                    txtCLLCard.Text = "0.00";
                    txtCMemCredit.Text = "0.00";
                    txtTAmount.Text = "0.00";
                    txtPAYTM.Text = "0.00";
                    txtPHONEPE.Text = "0.00";
                    txtUPI.Text = "0.00";
                    txtGPAY.Text = "0.00";
                    txtAMAZONPAY.Text = "0.00";
                    txtBHARATPE.Text = "0.00";
                }
                if (!chkMSMODE.Checked)
                {
                    txtCash.Enabled = false;
                    txtCCard.Enabled = false;
                    txtCheque.Enabled = false;
                    txtCLLCard.Enabled = false;
                    txtCMemCredit.Enabled = false;
                    txtTAmount.Enabled = false;
                    txtPAYTM.Enabled = false;
                    txtPHONEPE.Enabled = false;
                    txtUPI.Enabled = false;
                    txtGPAY.Enabled = false;
                    txtAMAZONPAY.Enabled = false;
                    txtBHARATPE.Enabled = false;
                    txtCash.Text = "";
                    txtCCard.Text = "";
                    txtCheque.Text = "";
                    txtCLLCard.Text = "";
                    txtCMemCredit.Text = "";
                    txtTAmount.Text = "";
                    txtPAYTM.Text = "";
                    txtPHONEPE.Text = "";
                    txtUPI.Text = "";
                    txtGPAY.Text = "";
                    txtAMAZONPAY.Text = "";
                    txtBHARATPE.Text = "";
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same enable-and-zero or disable-and-blank switch for the second tab's twelve
        /// split-payment boxes.
        /// </summary>
        private void chkSMSMODE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSMSMODE.Checked)
                {

                    txtSCash.Enabled = true;
                    txtSCCard.Enabled = true;
                    txtSCheque.Enabled = true;
                    txtSLLCard.Enabled = true;
                    txtSMemCredit.Enabled = true;
                    txtSTAmt.Enabled = true;

                    txtSPAYTM.Enabled = true;
                    txtSUPI.Enabled = true;
                    txtSGPAY.Enabled = true;
                    txtSPHONEPE.Enabled = true;
                    txtSAMAZONPAY.Enabled = true;
                    txtSBHARATPE.Enabled = true;
                    txtSCash.Text = "0.00";
                    txtSCCard.Text = "0.00";
                    txtSCheque.Text = "0.00";
                    txtSLLCard.Text = "0.00";
                    txtSMemCredit.Text = "0.00";
                    txtSTAmt.Text = "0.00";

                    txtSPAYTM.Text = "0.00";
                    txtSPHONEPE.Text = "0.00";
                    txtSUPI.Text = "0.00";
                    txtSGPAY.Text = "0.00";
                    txtSAMAZONPAY.Text = "0.00";
                    txtSBHARATPE.Text = "0.00";
                }
                if (!chkSMSMODE.Checked)
                {
                    txtSCash.Enabled = false;
                    txtSCCard.Enabled = false;
                    txtSCheque.Enabled = false;
                    txtSLLCard.Enabled = false;
                    txtSMemCredit.Enabled = false;
                    txtSTAmt.Enabled = false;

                    txtSPAYTM.Enabled = false;
                    txtSUPI.Enabled = false;
                    txtSGPAY.Enabled = false;
                    txtSPHONEPE.Enabled = false;
                    txtSAMAZONPAY.Enabled = false;
                    txtSBHARATPE.Enabled = false;
                    txtSCash.Text = "";
                    txtSCCard.Text = "";
                    txtSCheque.Text = "";
                    txtSLLCard.Text = "";
                    txtSMemCredit.Text = "";
                    txtSTAmt.Text = "";

                    txtSPAYTM.Text = "";
                    txtSPHONEPE.Text = "";
                    txtSUPI.Text = "";
                    txtSGPAY.Text = "";
                    txtSAMAZONPAY.Text = "";
                    txtSBHARATPE.Text = "";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the loyalty card amount.
        /// </summary>
        private void txtCLLCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCLLCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
            && (!Char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the member credit amount.
        /// </summary>
        private void txtCMemCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCMemCredit.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
            && (!Char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the second tab's member credit.
        /// </summary>
        private void txtSMemCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSMemCredit.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
            && (!Char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the second tab's loyalty card amount.
        /// </summary>
        private void txtSLLCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSLLCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
          && (!Char.IsDigit(e.KeyChar))
          && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the second tab's cash amount.
        /// </summary>
        private void txtSCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSCash.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
            && (!Char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the second tab's card amount.
        /// </summary>
        private void txtSCCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSCCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
            && (!Char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the second tab's cheque amount.
        /// </summary>
        private void txtSCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSCheque.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
            && (!Char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the second tab's transfer amount.
        /// </summary>
        private void txtSTAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSTAmt.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!Char.IsControl(e.KeyChar))
            && (!Char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
    }
}
