/*
 * Runs the settlement form's cancel button, the loyalty-percentage lookup, the invoice balance
 * panels and the input filters for amount boxes. Cancelling sets Status to "Cancelled" on rows in
 * the settlement, day-book and bank-balance tables that share the chosen receipt number. On the
 * first tab this runs inside one transaction that also rewrites the customer's loyalty value and
 * points; on the second tab each update runs on its own. The handlers share the form fields con,
 * cmd, da, dt and ds, and each closes con in a finally block so the next handler can open it
 * again. The invoice TextChanged handlers rerun their queries on every edit and write debit,
 * credit and outstanding totals into labels.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ARSettlement : Form
    {
        /// <summary>
        /// Which branch runs depends on tabControl1.SelectedIndex. Index 0 cancels the receipt in
        /// cmbReceipt with Type 'AR', and index 1 cancels the one in cmbSRECEIPT with Type 'AS'.
        /// The two branches are separate if statements, not an if/else.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    // con is a shared field, and Open throws InvalidOperationException if it is
                    // already open. That is why every handler in this class closes it in finally.
                    con.Open();
                    // The existence check uses the same five-column filter as the updates that
                    // follow. A receipt number that belongs to another POS, session, location or
                    // firm is therefore reported as not found instead of being changed.
                    string rech = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(rech, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // HasRows is captured before the connection closes. The later commands then
                    // reopen con once and share a single transaction.
                    bool rows = (dr != null && dr.HasRows);
                    con.Close();

                    if (rows == true)
                    {
                        // The settlement, day-book, bank-balance and customer updates share one
                        // transaction. If anything throws before the commit, closing con rolls
                        // all of them back. Rows are marked, never deleted.
                        con.Open();
                        // While tran is pending, SqlClient rejects any command on con that is not
                        // enlisted in it. Every command added to this block must be built with
                        // tran as its third argument.
                        SqlTransaction tran = con.BeginTransaction();
                        string upinv = "update APOS_AR_CustSettlement set Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(upinv, con, tran);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.ExecuteNonQuery();

                        // Day-book rows are matched by their Narration text being equal to the
                        // receipt number, trimmed the same way as in the settlement update.
                        string update = "update APOS_DayBook_Management set Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(update, con, tran);
                        cmd.Parameters.AddWithValue("@Narration", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.ExecuteNonQuery();

                        // Bank-balance rows are matched on RPNO against the same trimmed receipt
                        // number, with the same POS, location, firm and session filter.
                        string update1 = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                        cmd = new SqlCommand(update1, con, tran);
                        cmd.Parameters.AddWithValue("@RPNO", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.ExecuteNonQuery();

                        if (String.IsNullOrEmpty(label60.Text.Trim()))
                        {
                            loyalityvalue = Convert.ToDouble(label66.Text).ToString();
                        }
                        else
                        {
                            loyalityvalue = (Convert.ToDouble(label64.Text.Trim()) + Convert.ToDouble(label66.Text)).ToString();
                        }
                        // Points are label62 minus label70, formatted to two decimals. For
                        // example, 250 and 40.5 give "209.50". An empty or non-numeric label
                        // throws here. The three status updates above are then uncommitted and
                        // are rolled back when con closes; the general handler shows the message.
                        totalpoint = (Convert.ToDouble(label62.Text.Trim()) - Convert.ToDouble(label70.Text.Trim())).ToString("0.00");

                        // Unlike the three status updates, the customer row is matched on
                        // Cust_Code only, with no POS, session, location or firm filter. Value and
                        // Point are sent as strings.
                        string upspos = "update APOS_Customer set Value=@Value,Point=@Point where Cust_Code=@Cust_Code";
                        cmd = new SqlCommand(upspos, con, tran);
                        cmd.Parameters.AddWithValue("@Value", loyalityvalue);
                        cmd.Parameters.AddWithValue("@Point", totalpoint);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                        cmd.ExecuteNonQuery();
                        // Commit runs only after all four statements have succeeded. An exception
                        // before this line leaves every change uncommitted.
                        tran.Commit();
                        con.Close();
                        MessageBox.Show("OPERATION PERFORM SUCCESSFULLY");
                        // The success message appears only after the commit, and GETCRECEIPT is
                        // called after the user dismisses it.
                        GETCRECEIPT();
                    }
                    else
                    {
                        // No update has run on this path, and focus returns to the receipt box so
                        // the number can be corrected.
                        MessageBox.Show("RECEIPT REFERENCE NOT FOUND");
                        cmbReceipt.Focus();
                    }
                }
                // Index 1 repeats the check with cmbSRECEIPT and Type 'AS', under the same POS,
                // session, location and firm filter.
                if (tabControl1.SelectedIndex == 1)
                {
                    con.Open();
                    string rech = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AS' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(rech, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    bool rows = (dr != null && dr.HasRows);
                    con.Close();

                    if (rows == true)
                    {
                        // These three updates are not wrapped in a transaction. Each one opens
                        // con, executes and closes, so each commits on its own. If a later update
                        // throws, the earlier ones stay Cancelled. This branch does not touch the
                        // customer's loyalty value or points.
                        string upinv = "update APOS_AR_CustSettlement set Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and Type='AS' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(upinv, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        string update = "update APOS_DayBook_Management set Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(update, con);
                        cmd.Parameters.AddWithValue("@Narration", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        string update1 = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO  and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                        cmd = new SqlCommand(update1, con);
                        cmd.Parameters.AddWithValue("@RPNO", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        MessageBox.Show("OPERATION PERFORM SUCCESSFULLY");
                        // As in the first tab, GETSRECEIPT is called only after all three updates
                        // have run and the message has been dismissed.
                        GETSRECEIPT();
                    }
                    else
                    {
                        MessageBox.Show("PAYMENT REFERENCE NOT FOUND");
                        cmbSRECEIPT.Focus();
                    }
                }
            }
            catch (SqlException s1)
            {
                // SQL failures and other exceptions, such as a non-numeric loyalty label, are
                // shown under different captions. The finally block then closes con.
                MessageBox.Show(s1.Message, "ERROR 4970", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception x1)
            {
                MessageBox.Show(x1.Message, "ERROR 4974", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is harmless on
                // paths that have already closed it.
                con.Close();
            }
        }
        /// <summary>
        /// Fills txtPoint with the percentage of the point-calculation band that contains the
        /// credit amount in txtCRAmt. This happens only when a customer code is present and the
        /// radio button is now checked. Unchecking it with a customer present changes nothing.
        /// </summary>
        private void rbtnpercent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCCode.Text.Trim()))
                {
                    if (rbtnpercent.Checked == true)
                    {
                        // The previous perpoint is shown first. If no band contains the amount, or
                        // a lookup fails, that earlier value is what stays in the box.
                        txtPoint.Text = perpoint;
                        string getmtot = "select Minimum_Value,Maximum_Value from APOS_PointCalculation";
                        da = new SqlDataAdapter(getmtot, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Bounds are inclusive, and the loop does not stop at a match, so the last
                        // matching row wins. With bands 0–500 and 500–1000, an amount of 500
                        // matches both, and whichever row comes back later sets the percentage.
                        // The query has no ORDER BY, so the server decides that order.
                        foreach (DataRow drc in dt.AsEnumerable())
                        {
                            minvalue = drc["Minimum_Value"].ToString();
                            maxvalue = drc["Maximum_Value"].ToString();
                            // txtCRAmt is parsed once per band. An empty or non-numeric amount
                            // throws on the first row and drops into the catch below.
                            if (Convert.ToDouble(txtCRAmt.Text.Trim()) >= Convert.ToDouble(minvalue) && Convert.ToDouble(txtCRAmt.Text.Trim()) <= Convert.ToDouble(maxvalue))
                            {
                                string getpermos = "select Percentage from APOS_PointCalculation where Minimum_Value=@Minimum_Value and Maximum_Value=@Maximum_Value";
                                da = new SqlDataAdapter(getpermos, con);
                                da.SelectCommand.Parameters.AddWithValue("@Minimum_Value", drc["Minimum_Value"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Maximum_Value", drc["Maximum_Value"].ToString());
                                ds = new DataSet();
                                da.Fill(ds);
                                // A second query fetches Percentage for the matched band by its
                                // exact minimum and maximum. If that returns no row, perpoint
                                // becomes "0.00".
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    perpoint = ds.Tables[0].Rows[0]["Percentage"].ToString();
                                }
                                else
                                {
                                    perpoint = "0.00";
                                }
                            }
                        }
                        txtPoint.Text = perpoint;
                    }
                }
                else
                {
                    // Without a customer code, the point percentage is forced to "0.00" regardless
                    // of the radio state.
                    txtPoint.Text = "0.00";
                }
            }
            catch (SqlException s1)
            {
                // The exception text is produced and discarded, so a failure here shows nothing.
                // txtPoint keeps whatever was last assigned to it.
                s1.ToString();
            }
            catch (Exception x1)
            {
                x1.ToString();
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection itself, so this Close
                // only matters if con was left open.
                con.Close();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a first decimal point. A second
        /// '.' and every other character are swallowed by setting Handled. The KeyPress handlers
        /// below apply the same rule to their own boxes.
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPoint.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving txtPoint empty puts fdamt back, pulls focus back into the box and selects the
        /// whole text. The user therefore cannot leave the field blank.
        /// </summary>
        private void txtPoint_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtPoint.Text.Trim()))
            {
                txtPoint.Text = fdamt;
                txtPoint.Focus();
                txtPoint.Select(0, txtPoint.Text.Trim().Length);
            }
        }

        /// <summary>
        /// Same digits-and-one-point filter, checked against txtPAYTM's own text.
        /// </summary>
        private void txtPAYTM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPAYTM.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtGPAY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtGPAY.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtPHONEPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPHONEPE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtUPI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUPI.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The supplier-side wallet boxes, whose names start with txtS, use the same filter against
        /// their own text.
        /// </summary>
        private void txtSPAYTM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSPAYTM.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtSGPAY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSGPAY.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtSPHONEPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSPHONEPE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtSUPI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSUPI.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks Delete and Backspace as handled in the mode combo. The same rule applies to
        /// cmbSMode below.
        /// </summary>
        private void cmbSSMode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbSMode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Recomputes the customer invoice panel on every text change of cmbCINVOICE. It runs three
        /// queries per keystroke, including on partial invoice numbers that match nothing and so
        /// show zeros.
        /// </summary>
        private void cmbCINVOICE_TextChanged(object sender, EventArgs e)
        {
            // The totals are reset first because the loops below add to them. Without this, each
            // keystroke would pile onto the previous totals.
            trAmt = 0;
            tbAmt = 0;
            tcnamt = 0;

            try
            {
                // Debits are summed from rows whose AR_ReceiptNo is the invoice, and credits below
                // from rows whose PInvoiceNo is the invoice. Both queries filter on the same two
                // Type values, session and firm, but not location.
                string getcdebit = "select DR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and AR_ReceiptNo=@Invoice and (Type='AR' or Type='ARBILL') and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(getcdebit, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbCINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getcdr = dr["DR"].ToString();
                    tbAmt += Convert.ToDouble(getcdr);
                }
                label49.Text = tbAmt.ToString("0.00");

                string getccredit = "select CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and PInvoiceNo=@Invoice and (Type='AR' or Type='ARBILL') and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(getccredit, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbCINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getccr = dr["CR"].ToString();
                    trAmt += Convert.ToDouble(getccr);
                }
                label51.Text = trAmt.ToString("0.00");

                // The credit-print amount is looked up by OInvoice for the same customer, session
                // and firm.
                string getprincome = "select Amount from APOS_CreditPrint where Cust_Code=@Cust_Code and OInvoice=@Invoice and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(getprincome, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbCINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    // tcnamt is assigned, not added, so with several matching rows only the last
                    // row's Amount is used.
                    tcnamt = Convert.ToDouble(dr["Amount"].ToString());
                }
                label58.Text = tcnamt.ToString("0.00");

                // Outstanding is debit minus credit minus credit-print. For example, 1000, 600 and
                // 150 give "250.00".
                label91.Text = (tbAmt - trAmt - tcnamt).ToString("0.00");
            }
            catch (SqlException s1)
            {
                // SQL errors and parse errors get separate captions. In either case the labels not
                // yet reached keep their previous text.
                MessageBox.Show(s1.Message.ToString(), "Error - 5561", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception x1)
            {
                MessageBox.Show(x1.Message.ToString(), "Error - 5566", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fills the supplier invoice panel for cmbSINVOICE. It shows the purchase-entry date, the
        /// acknowledgement date and CR, DR and supplier-return totals for the supplier code in
        /// txtSCode.
        /// </summary>
        private void cmbSINVOICE_TextChanged(object sender, EventArgs e)
        {
            trAmt = 0;
            tbAmt = 0;
            try
            {
                // The purchase-entry date is matched by supplier, entry number, location, session
                // and firm. If no row is found, label88 is blanked instead of keeping the previous
                // invoice's date.
                string d1 = "select Date from APOS_PurchaseEntry where Supplier_Code=@Supplier_Code and Pur_EntryNo=@Pur_EntryNo and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(d1, con);
                da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Pur_EntryNo", cmbSINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsPINVDATE = new DataSet();
                da.Fill(dsPINVDATE, "APOS_PurchaseEntry");
                if (dsPINVDATE.Tables["APOS_PurchaseEntry"].Rows.Count > 0)
                {
                    // The first row's Date is shown as two-digit day, full month name and
                    // four-digit year, separated by slashes. The month name comes from the current
                    // culture.
                    label88.Text = Convert.ToDateTime(dsPINVDATE.Tables["APOS_PurchaseEntry"].Rows[0]["Date"]).ToString("dd/MMMM/yyyy");
                }
                else
                {
                    label88.Text = "";
                }

                // The acknowledgement date is matched by supplier, invoice number and POS code,
                // with no location filter, and goes to label87.
                string d2 = "select Date from APOS_Acknowledge where SupplierCode=@SupplierCode and InvoiceNo=@InvoiceNo and POSCode=@POSCode and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(d2, con);
                da.SelectCommand.Parameters.AddWithValue("@SupplierCode", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@InvoiceNo", cmbSINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POSCode", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsPENTRYDATE = new DataSet();
                da.Fill(dsPENTRYDATE, "APOS_Acknowledge");
                if (dsPENTRYDATE.Tables["APOS_Acknowledge"].Rows.Count > 0)
                {
                    label87.Text = Convert.ToDateTime(dsPENTRYDATE.Tables["APOS_Acknowledge"].Rows[0]["Date"]).ToString("dd/MMMM/yyyy");
                }
                else
                {
                    label87.Text = "";
                }

                // An aggregate without GROUP BY always returns exactly one row, and the ISNULL
                // wrappers turn empty sets and NULL amounts into 0. That is why Rows[0] below can
                // be read without a count check. txtSCode is passed as Cust_Code.
                string getcdebit = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as TotalCR,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as TotalDR,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),SPReturn),0)),0) as TotalSPR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and PInvoiceNo=@PInvoiceNo and (Type='AS' or Type='ASPURCHASE') and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(getcdebit, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@PInvoiceNo", cmbSINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                getiscr = dt.Rows[0]["TotalCR"].ToString();
                getisdr = dt.Rows[0]["TotalDR"].ToString();
                getispreturn = dt.Rows[0]["TotalSPR"].ToString();

                // TotalCR is shown as the server returned it, a DECIMAL(18,2) converted to text,
                // rather than through the "0.00" format used for the other two labels.
                label54.Text = getiscr;
                // Paid is DR plus SPReturn, and outstanding is CR minus both. For example, CR
                // 1500, DR 900 and SPReturn 100 give 1000.00 paid and 500.00 outstanding.
                label52.Text = (Convert.ToDouble(getisdr) + Convert.ToDouble(getispreturn)).ToString("0.00");
                label83.Text = (Convert.ToDouble(getiscr) - Convert.ToDouble(getisdr) - Convert.ToDouble(getispreturn)).ToString("0.00");
            }
            catch (SqlException s1)
            {
                MessageBox.Show(s1.Message.ToString(), "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception x1)
            {
                MessageBox.Show(x1.Message.ToString(), "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSBHARATPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSBHARATPE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtSAMAZONPAY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSAMAZONPAY.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtBHARATPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBHARATPE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtAMAZONPAY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMAZONPAY.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container and then lets the base Form dispose its
        /// controls. Only components is released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
