/*
 * Saves the bill on the POS billing form. SAVEBILL turns the chosen settlement mode into
 * per-tender amounts and checks the customer, consignee and credit inputs. It then writes the bill
 * through a fixed chain of stored procedures and SQL statements: item lines with stock and BOM
 * updates, the bill header, an AR receipt when credit is involved, the customer snapshot, daybook
 * and bank rows, customer master changes, and finally printing. It reads form controls plus many
 * class-level fields shared across the partial class. Every command reuses the shared con and cmd
 * fields, opening the connection just before each execute and closing it right after.
 */
using POS.Properties;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using ZXing;
using ZXing.Common;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Timers;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using System.Net.Http;

namespace POS
{
    public partial class POSBilling : Form
    {         
        /// <summary>
        /// Runs the whole save in one call. A failed check shows a tooltip or message box and
        /// leaves the form as it is. Nothing reaches the bill tables until every branch of the
        /// validation chain passes, both credit checks pass, the grid has rows, and checkBill
        /// reports the number as free. The save button disabled below is not re-enabled anywhere in
        /// this method. The wait cursor is reset at the end only on paths that do not return early.
        /// </summary>
        private void SAVEBILL()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.btnSaveBill.Enabled = false;
            // The display text is built from txtGAMT before any check runs, so DISPLAY shows the
            // amount even when the save later stops on a validation error. The display is touched
            // only when pdactivate holds exactly "True", and CLEAR always runs before DISPLAY on
            // that path.
            pdatext1 = "AMOUNT : " + txtGAMT.Text.Trim();
            if (pdactivate.Equals("True"))
            {
                CLEAR();
                DISPLAY(pdatext1, pdatext2);
            }
            // Looks up the stored settlement mode text for the code picked in cmbSMode.
            // getsettmode then drives most later decisions: the tender split, the customer-name
            // rule, whether an AR receipt is written and whether a bank row is added. A code with
            // no matching row leaves getsettmode empty. In single-settlement mode an empty value
            // falls to the final else of the split, which makes the bill Pending on customer
            // credit.
            string strbat = "select Settlement_Mode from APOS_Settlement_Master where Settlement_Code=@Settlement_Code";
            da = new SqlDataAdapter(strbat, con);
            da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", this.cmbSMode.Text.Trim());
            ds = new DataSet();
            // da and ds are class-level fields, so this fill replaces whatever they held from
            // earlier queries on the form. Only the first returned row is read below. Any further
            // rows for the same code are ignored.
            da.Fill(ds, "APOS_Settlement_Master");
            if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
            {
                getsettmode = ds.Tables["APOS_Settlement_Master"].Rows[0]["Settlement_Mode"].ToString();
            }
            else
            {
                getsettmode = "";
            }
            // msmode chooses between two paths. The multiple-settlement path trusts the tender
            // amounts already held in the shared fields. The single-mode split below overwrites
            // those fields from the net amount. The checkbox itself is read again later, directly,
            // to decide how the AR receipt is written.
            msmode = chkMSMode.Checked == true ? "Y" : "N";
            RCM = chkRCM.Checked == true ? "Y" : "N";
            // A blank credit-note box counts as 0.00. Any other text must parse as a number. This
            // conversion sits before the try block, so a parse failure here is not caught by this
            // method's handlers.
            getcnamt = string.IsNullOrEmpty(txtCNAMT.Text.Trim()) ? 0.00 : Convert.ToDouble(txtCNAMT.Text.Trim());
            //POINT START
            if(chkCalPoint.Checked == true)
            {
                if (cardad == "1")
                {
                    POINTCALCULATE();
                }
                else
                {
                    // GETCUSTPOINT is keyed by the card number in txtCard with status "Active". It
                    // returns the balance through a VARCHAR(30) output parameter. That value is
                    // read after the connection is closed, which works because output values stay
                    // on the parameter object.
                    cmd = new SqlCommand("GETCUSTPOINT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());                    
                    cmd.Parameters.AddWithValue("@Cust_Status", "Active");                    
                    cmd.Parameters.Add("@CurrPoint", SqlDbType.VarChar, 30);
                    cmd.Parameters["@CurrPoint"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // A database NULL comes back as DBNull, whose ToString is an empty string. A
                    // card with no stored balance therefore gives currpoint 0.00 rather than a
                    // conversion error. Non-numeric text would still throw outside the try block.
                    if (string.IsNullOrEmpty(cmd.Parameters["@CurrPoint"].Value.ToString()))
                    {
                        currpoint = 0.00;
                    }
                    else
                    {
                        currpoint = Convert.ToDouble(cmd.Parameters["@CurrPoint"].Value.ToString());
                    }
                    // totalpoint keeps the label text as a string, "0.00" when blank. It is later
                    // sent as @Point when an existing customer is updated, and as the starting
                    // points of a newly inserted one. This method assigns totalpoint only on the
                    // GETCUSTPOINT paths.
                    totalpoint = string.IsNullOrEmpty(lblCardPoint.Text.Trim()) ? "0.00" : lblCardPoint.Text.Trim();
                }
            }
            else
            {
                cmd = new SqlCommand("GETCUSTPOINT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                cmd.Parameters.Add("@CurrPoint", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPoint"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                if (string.IsNullOrEmpty(cmd.Parameters["@CurrPoint"].Value.ToString()))
                {
                    currpoint = 0.00;
                }
                else
                {
                    currpoint = Convert.ToDouble(cmd.Parameters["@CurrPoint"].Value.ToString());
                }
                totalpoint = string.IsNullOrEmpty(lblCardPoint.Text.Trim()) ? "0.00" : lblCardPoint.Text.Trim();
            }
            // Referral points are computed only when the checkbox is ticked and refpad is "1".
            // Otherwise refcurrpoint and refcalpoint reach BILLPRINTRECORD with whatever values
            // they already hold.
            if (chkRefPoint.Checked == true && refpad == "1")
            {
                REFPOINTCALCULATE();
            }
            //POINT END
            pointtype = this.rbtnpercent.Checked == true ? "P" : "F";
            // Each optional amount box is parsed the same way: blank means 0.00, and anything else
            // must be numeric. Note the pairing used from here on. schrgamt comes from
            // txtInsurance and schrgper from txtPF. Only sframt and schrgper are added into the
            // payable amount. schrgamt is stored only as @Insurance.
            talldisc = string.IsNullOrEmpty(this.txtAllDiscount.Text.Trim()) ? 0.00 : Convert.ToDouble(this.txtAllDiscount.Text.Trim());
            tallamt = string.IsNullOrEmpty(this.txtAmountDisc.Text.Trim()) ? 0.00 : Convert.ToDouble(this.txtAmountDisc.Text.Trim());
            schrgamt = string.IsNullOrEmpty(this.txtInsurance.Text.Trim()) ? 0.00 : Convert.ToDouble(this.txtInsurance.Text.Trim());
            schrgper = string.IsNullOrEmpty(this.txtPF.Text.Trim()) ? 0.00 : Convert.ToDouble(this.txtPF.Text.Trim());
            sframt = string.IsNullOrEmpty(this.txtFreight.Text.Trim()) ? 0.00 : Convert.ToDouble(this.txtFreight.Text.Trim());
            // This first bill-number check skips only the settlement split, because it heads the
            // same else-if chain. Execution continues through the credit-limit set-up and into the
            // validation chain, which tests the bill number again. An empty number therefore never
            // reaches the save, though an earlier check in that chain may show its own tooltip
            // first.
            if (string.IsNullOrEmpty(this.txtBillNo.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Bill No. Should not Empty", this.txtBillNo);
                this.txtBillNo.Focus(); 
            }
            else if (msmode == "Y")
            {                 
                // In multiple-settlement mode the stored mode becomes the literal "MS" and the
                // bill is always marked Paid. Any customer-credit share is still picked up later:
                // the AR receipt is written whenever custcredit is above zero on this path.
                settmode = "MS";
                billstatus = "Paid";
                setttype = "Bill";
                cashpayment = cash;
                // bchand1 mirrors the cash share. In single mode only the cash branch fills it,
                // and every other branch sets it to "0.00".
                bchand1 = cashpayment;
                // The tender fields here are not recomputed; each must already hold numeric text.
                // settamount is their total plus the credit note, formatted to two decimals.
                // Example: cash 500 plus UPI 400 plus credit note 100 gives "1000.00". The advance
                // amount is not part of this total.
                settamount = (Convert.ToDouble(cash) + Convert.ToDouble(cheque) + Convert.ToDouble(ccredit) + Convert.ToDouble(membercredit) + Convert.ToDouble(mpcredit) + Convert.ToDouble(staffcredit) + Convert.ToDouble(llcard) + Convert.ToDouble(tranamt) + Convert.ToDouble(pbcoupon) + Convert.ToDouble(custcredit) + Convert.ToDouble(acr) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe) + getcnamt).ToString("0.00");
            }
            else
            {
                // In single mode one tender field receives the payable amount: net plus freight
                // plus PF, minus credit note and advance. Every other tender field listed is set
                // to "0.00", so amounts left in these shared fields from an earlier bill are not
                // saved again. settamount is the gross net plus freight plus PF. Example: net
                // 1000, freight 50, PF 20, credit note 100, advance 200 gives a tender of "770.00"
                // and settamount "1070.00".
                setttype = "Bill";
                // Mode names are compared with the text from APOS_Settlement_Master, ignoring case
                // only. A stored name that differs in spacing or wording matches none of these
                // branches and falls through to the customer-credit else branch.
                if (getsettmode.Equals("C - CASH PAYMENT", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    // Cash is the only branch that also fills bchand1. Both values come from the
                    // same payable expression. The advance box must hold numeric text here,
                    // because it is converted without a blank check.
                    cashpayment = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    bchand1 = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    ccredit = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                }
                else if (getsettmode.Equals("B - BANKER CHEQUE", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    cheque = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    ccredit = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("R - CREDIT CARD", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    // The card amount in ccredit is later counted in the AR credit total. It also
                    // triggers and feeds the bank balance row.
                    ccredit = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("L - LOYALITY CARD", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The card balance check uses the same amount charged to the card below:
                    // net + freight + PF − credit note − advance.
                    if ((Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())) > Convert.ToDouble(this.lblCardValue.Text.Trim()))
                    {
                        // Example: a payable amount of 770 against a card value of 500 is refused.
                        // The message appears and the method returns before any field below
                        // changes, so the other tender fields keep their previous values.
                        // lblCardValue must hold numeric text for this comparison.
                        MessageBox.Show("You can't pay using Loyality Card, because haven't enough balance");
                        cmbSMode.Focus();
                        return;
                    }
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    // After the save, the card's value minus this llcard amount becomes the new
                    // card value sent with the existing-customer update.
                    llcard = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("A - A/C RECEIVABLE", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A/C receivable is marked Paid, and its amount goes into acr rather than
                    // custcredit. The customer credit-limit check below therefore sees zero credit
                    // for it. The AR receipt is still written, because this mode is named in that
                    // condition.
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    paytm = "0.00";
                    pbcoupon = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                    acr = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                }
                else if (getsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    paytm = "0.00";
                    // pbcoupon is stored on the bill header and daybook. It is left out of the AR
                    // credit total and the bank receipt sum.
                    pbcoupon = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");                    
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BANK TRANSFER", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    // The transfer amount goes into tranamt. That value triggers the bank balance
                    // row and is part of its receipt sum.
                    tranamt = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("P - PAYTM", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    // paytm is counted in the AR credit total. It is neither part of the bank
                    // balance receipt nor one of the amounts that trigger that row.
                    paytm = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("G - GPAY", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    // The GPay amount both triggers the bank balance row and is included in its
                    // receipt sum.
                    gpay = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("P - PhonePe", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    // Matched here ignoring case. The later bank-row test compares the name "P -
                    // PHONEPE" with exact case, but the phonepe amount test beside it triggers
                    // that row whenever this amount is above zero.
                    phonepe = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("U - UPI", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                    // The UPI amount triggers the bank balance row and is included in its receipt
                    // sum.
                    upi = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                }
                else if (getsettmode.Equals("A - AmazonPay", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    // The AmazonPay amount is added into the bank receipt sum. However, neither
                    // this mode name nor this amount is among the conditions that trigger the bank
                    // row.
                    amazonpay = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    bharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BharatPe", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = this.cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    // The BharatPe amount, like AmazonPay, is part of the bank receipt sum. It
                    // does not on its own trigger the bank row.
                    bharatpe = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                }
                else
                {
                    // Any mode not named above becomes a Pending bill with the payable amount
                    // booked as customer credit. This includes "G - CUSTOMER CREDIT" and an empty
                    // lookup result. That custcredit value is what the credit-limit check and the
                    // single-mode AR receipt measure.
                    billstatus = "Pending";
                    settmode = this.cmbSMode.Text.Trim();
                    custcredit = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - getcnamt - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00");
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    ccredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    paytm = "0.00";
                    acr = "0.00";
                    gpay = "0.00";
                    phonepe = "0.00";
                    upi = "0.00";
                    amazonpay = "0.00";
                    bharatpe = "0.00";
                }
            }
            if (acl == "True")
            {
                // With credit limits active (acl is "True"), climit is the limit shown in the
                // label, or "0" when blank. With a blank label, any customer credit above zero
                // fails the check below.
                climit = string.IsNullOrEmpty(lblCreditLimit.Text) ? "0" : lblCreditLimit.Text;
            }
            else
            {
                // Without active limits, climit is custcredit plus one. Example: 770 gives "771".
                // The later test custcredit > climit can therefore never fail on this path.
                climit = (Convert.ToDouble(custcredit) + 1).ToString();
            }
            // The email pattern needs a local part of 4 to 30 characters that starts with a letter
            // and ends with a letter or digit. After the @ comes a domain whose part after its
            // last dot is made of letters and dots, at least two characters long, starting and
            // ending with a letter.
            remail = new Regex("^[a-zA-Z][\\w\\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\\w\\.-]*[a-zA-Z0-9]\\.[a-zA-Z][a-zA-Z\\.]*[a-zA-Z]$");
            // The GSTIN pattern takes a two-digit prefix from 01 to 37. It follows with five
            // letters, four digits, one letter, one character from 1 to 9 or a letter, a Z, and a
            // final letter or digit. Letters are accepted in either case.
            rgstin = new Regex(@"^([0]{1}[1-9]{1}|[1-2]{1}[0-9]{1}|[3]{1}[0-7]{1})([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$");
            // The mobile pattern is built from mobnolength. With a value of 10 it becomes ^\d{10}$
            // and accepts exactly ten digits. The same pattern checks the consignee's number.
            rnumber = new Regex("^\\d{" + mobnolength + "}$");
            // MCCHECK runs before the credit headroom is worked out. checkscrdt and totcustcrdt,
            // read just after, are not assigned in this method.
            MCCHECK();
            if (acl == "True")
            {
                chkcustcrdt = string.IsNullOrEmpty(lblCreditLimit.Text) ? "0.00" : lblCreditLimit.Text.Trim();
                // With limits active, chktcrdt is the headroom left: the limit minus checkscrdt.
                // Example: a limit of 5000 and checkscrdt of 3000 give "2000.00", so a totcustcrdt
                // of 2500 is refused below. A blank label counts as a limit of "0.00".
                chktcrdt = (Convert.ToDouble(chkcustcrdt) - Convert.ToDouble(checkscrdt)).ToString("0.00");
            }
            else
            {
                // Without active limits, chktcrdt is custcredit plus one, or "1" when custcredit
                // is empty. totcustcrdt must still not exceed it.
                chktcrdt = string.IsNullOrEmpty(custcredit) ? "1" : (Convert.ToDouble(custcredit) + 1).ToString();
            }
            // The input checks run in this fixed order, and only the first failure is reported. It
            // appears as a tooltip on the offending control, with focus moved there. Nothing is
            // saved and no later check runs, so reordering these branches changes which message a
            // user sees first.
            if (string.IsNullOrEmpty(getposcode))
            {
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Please Select POS Code", this.cmbPOS);
                this.cmbPOS.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtCustomer.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Customer Code should not empty", this.txtCustomer);
                this.txtCustomer.Focus();
            }
            else if (phnoman == "True" && string.IsNullOrEmpty(this.txtContactNo.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Mobile No. Shouldn't Empty", this.txtContactNo);
                this.txtContactNo.Focus();
            }
            else if (!string.IsNullOrEmpty(this.txtContactNo.Text.Trim()) && !rnumber.IsMatch(this.txtContactNo.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Wrong Input";
                this.tooltip.Show("Enter " + mobnolength + " digit contact no ", this.txtContactNo);
                this.txtContactNo.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtCustName.Text.Trim()) && (getsettmode.Equals("A - A/C RECEIVABLE", StringComparison.InvariantCultureIgnoreCase) || getsettmode.Equals("G - CUSTOMER CREDIT", StringComparison.InvariantCultureIgnoreCase)))
            {
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Please Enter Customer Name", this.txtCustName);
                this.txtCustName.Focus();
            }
            else if (cmbInvType.Text.Trim().Equals("B2B") && string.IsNullOrEmpty(this.txtGSTINNO.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Please Enter GSTIN No.", this.txtGSTINNO);
                this.txtGSTINNO.Focus();
            }
            else if (!string.IsNullOrEmpty(this.txtGSTINNO.Text.Trim()) && !rgstin.IsMatch(this.txtGSTINNO.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Wrong Input";
                this.tooltip.Show("Please Enter Correct GSTIN No.", this.txtGSTINNO);
                this.txtGSTINNO.Focus();
            }
            else if (!string.IsNullOrEmpty(this.txtEMAILID.Text.Trim()) && !remail.IsMatch(this.txtEMAILID.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Wrong Input";
                this.tooltip.Show("Please Enter Correct Email Id", this.txtEMAILID);
                this.txtEMAILID.Focus();
            }
            else if (chkActConsignee.Checked == true && !string.IsNullOrEmpty(this.txtConsMobNo.Text.Trim()) && !rnumber.IsMatch(txtConsMobNo.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Wrong Input";
                this.tooltip.Show("Enter " + mobnolength + " digit contact no ", this.txtConsMobNo);
                this.txtConsMobNo.Focus();
            }
            else if (chkActConsignee.Checked == true && !string.IsNullOrEmpty(this.txtConsGstIn.Text.Trim()) && !rgstin.IsMatch(this.txtConsGstIn.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Wrong Input";
                this.tooltip.Show("Please Enter Correct GSTIN No.", this.txtConsGstIn);
                this.txtConsGstIn.Focus();
            }
            else if (chkActConsignee.Checked == true && !string.IsNullOrEmpty(this.txtConsEmailId.Text.Trim()) && !remail.IsMatch(this.txtConsEmailId.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Wrong Input";
                this.tooltip.Show("Please Enter Correct Email Id", this.txtConsEmailId);
                this.txtConsEmailId.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtBillNo.Text.Trim()))
            {
                // This repeat of the bill-number check catches the empty-number case that skipped
                // the settlement split above, once all earlier checks have passed.
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Bill No. Should not Empty", this.txtBillNo);
                this.txtBillNo.Focus();
            }
            else if (mansponbill.Equals("True") && string.IsNullOrEmpty(this.txtSalePerson.Text.Trim()))
            {
                // The sale person becomes mandatory only when mansponbill is "True"; otherwise a
                // blank name is saved as is.
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Sale Person Should not Empty", this.txtSalePerson);
                this.txtSalePerson.Focus();
            }
            else
            {
                // Both credit checks run only after every input check passes. Example: with
                // headroom "2000.00", a totcustcrdt of 2500 stops the save here with a message and
                // no further action.
                if (Convert.ToDouble(totcustcrdt) > Convert.ToDouble(chktcrdt))
                {
                    MessageBox.Show("You can't credit more than credit limit");
                    return;
                }
                // This second credit test also performs a click on btnBack before returning. It
                // can only fail when limits are active, since otherwise climit is always one above
                // custcredit.
                if (Convert.ToDouble(custcredit) > Convert.ToDouble(climit))
                {
                    MessageBox.Show("Cust Credit Shouldn't be greater than Credit Limit");
                    this.btnBack.PerformClick();
                    return;
                }
                // An empty grid stops the save here. The loop below reads every row in
                // dgvBILL.Rows, converting each cell it uses.
                if (dgvBILL.Rows.Count.Equals(0))
                {
                    MessageBox.Show("Must be one Item in a bill");
                    return;
                }
                else
                {
                    // Exceptions are handled in two ways. A SqlException is only reported. Any
                    // other exception is reported and then getClear is called. Each command runs
                    // on its own open and close of the connection with no transaction object, so
                    // whatever executed before the failing call stays written.
                    try
                    {                        
                        /******** SAVE TO SALES MASTER *********/
                        GETCURRSERIES();
                        if (checkBill())
                        {
                            // A bill number that checkBill reports as taken writes nothing
                            // further. The method then goes straight to resetting the cursor,
                            // leaving the form filled in.
                            MessageBox.Show("Bill No. Already Exist. Please Enter Different one");
                        }
                        else
                        {
                            // Each grid row becomes one BILLRECORD insert with action
                            // "BILLINSERT". Cells are read by position, so the column order of
                            // dgvBILL is a contract with the procedure. Cell 8 feeds @Quantity,
                            // cell 13 @NetAmount, cell 19 @Taxable_Amt and cell 27 @NonTax_Amt.
                            // Columns 11, 12, 14, 15, 21 to 24 and 28 are not sent.
                            for (int i = 0; i < dgvBILL.Rows.Count; i++)
                            {
                                cmd = new SqlCommand("BILLRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "BILLINSERT");
                                // S_No reads the raw Value, so that cell must not be null. Every
                                // other cell is sent as its formatted display text.
                                cmd.Parameters.AddWithValue("@S_No", this.dgvBILL.Rows[i].Cells[0].Value.ToString());
                                cmd.Parameters.AddWithValue("@Bill_No", this.txtBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Prefix", serprefix);
                                cmd.Parameters.AddWithValue("@Item_Code", this.dgvBILL.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PartNo", this.dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", this.dgvBILL.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", this.dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Rate", this.dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VAT_Percentage", this.dgvBILL.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Rate", this.dgvBILL.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Quantity", this.dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SubTotal", this.dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SerialNo", this.dgvBILL.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Discount_Percentage", this.dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Discount", this.dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VAT", this.dgvBILL.Rows[i].Cells[18].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Taxable_Amt", this.dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@NonTax_Amt", this.dgvBILL.Rows[i].Cells[27].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@NetAmount", this.dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Tax_Code", this.dgvBILL.Rows[i].Cells[20].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                // date is a shared string parsed with Convert.ToDateTime under the
                                // current culture. The same parse happens for every later date
                                // parameter built from it, including the due-date calculations.
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                                cmd.Parameters.AddWithValue("@Type", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FreeWith", dgvBILL.Rows[i].Cells[26].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Cust_Code", this.txtCustomer.Text.Trim());
                                // Without an active consignee, the buyer's own code is stored as
                                // the consignee code. The same fallback is used on the header and
                                // the customer snapshot.
                                cmd.Parameters.AddWithValue("@ConsCustCode", chkActConsignee.Checked == false ? this.txtCustomer.Text.Trim() : txtConsCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@VT", dgvBILL.Rows[i].Cells[29].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VT_Value", dgvBILL.Rows[i].Cells[30].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST", dgvBILL.Rows[i].Cells[31].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ITYPE", dgvBILL.Rows[i].Cells[33].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessPer", dgvBILL.Rows[i].Cells[34].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessAmt", dgvBILL.Rows[i].Cells[35].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TRDDISCPER", dgvBILL.Rows[i].Cells[36].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TRDDISCAMT", dgvBILL.Rows[i].Cells[37].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PDISCPER", dgvBILL.Rows[i].Cells[38].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PDISCAMT", dgvBILL.Rows[i].Cells[39].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@COUDISCPER", dgvBILL.Rows[i].Cells[40].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@COUDISCAMT", dgvBILL.Rows[i].Cells[41].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SalePerson", dgvBILL.Rows[i].Cells[42].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SPCommPer", dgvBILL.Rows[i].Cells[43].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SPCommAmt", dgvBILL.Rows[i].Cells[44].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvBILL.Rows[i].Cells[45].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@APur_Cost", dgvBILL.Rows[i].Cells[46].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@IBSuppCode", dgvBILL.Rows[i].Cells[47].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Pur_GST", dgvBILL.Rows[i].Cells[48].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SUOM", dgvBILL.Rows[i].Cells[49].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MUOM", dgvBILL.Rows[i].Cells[50].FormattedValue.ToString());
                                // The UC cell is converted to decimal before sending. Non-numeric
                                // text throws a FormatException, which lands in the general
                                // handler. Line rows already inserted for earlier grid rows
                                // remain.
                                cmd.Parameters.AddWithValue("@UC",Convert.ToDecimal(dgvBILL.Rows[i].Cells[51].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@UnitType",dgvBILL.Rows[i].Cells[52].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Sett_Type", "Bill");
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                /******** SAVE TO SALESMASTER END *********/
                                /*************** ADD STOCKS START *****************/
                                //SP_MANAGEQOH
                                if(lessstockatbilltime.Equals("True"))
                                {
                                    cmd = new SqlCommand("SP_MANAGEQOH", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "1");
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imfqoh", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imqoh", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());                                    
                                    cmd.Parameters.AddWithValue("@imfreeqty", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@ItemType", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@MRP", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@UC", Convert.ToDecimal(dgvBILL.Rows[i].Cells[51].FormattedValue));
                                    cmd.Parameters.AddWithValue("@UnitType", dgvBILL.Rows[i].Cells[52].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd = new SqlCommand("SP_MANAGEQOH", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "2");
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imfqoh", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imqoh", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imfreeqty", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@ItemType", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@MRP", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@UC", Convert.ToDecimal(dgvBILL.Rows[i].Cells[51].FormattedValue));
                                    cmd.Parameters.AddWithValue("@UnitType", dgvBILL.Rows[i].Cells[52].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    //UPDATE BOM
                                    cmd = new SqlCommand("SP_MANAGEBOM", con);
                                    // SP_MANAGEBOM gets the same row quantity. It also receives
                                    // the activesalesbom setting, the machine name in mname, the
                                    // bill number, date and POS code, so its rows can be traced
                                    // back to this bill.
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "1");
                                    cmd.Parameters.AddWithValue("@ActiveSalesBOM", activesalesbom);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imfqoh", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imqoh", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@imfreeqty", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@ItemType", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@UC", Convert.ToDecimal(dgvBILL.Rows[i].Cells[51].FormattedValue));
                                    cmd.Parameters.AddWithValue("@UnitType", dgvBILL.Rows[i].Cells[52].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                    cmd.Parameters.AddWithValue("@MachName", mname);
                                    cmd.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                    cmd.Parameters.AddWithValue("@POSCode", getposcode);
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                /*************** ADD STOCKS END ******************/
                            }

                            /*************** SALES PRINT DETAILS START ******************/
                            GETVOUCHERCURRSERIES();
                            { 
                                // One BILLPRINTRECORD insert per bill carries the totals and the
                                // full settlement split. @Amount is recomputed as net plus freight
                                // plus PF, with neither credit note nor advance deducted. In
                                // single mode it equals settamount; in multiple-settlement mode
                                // settamount is the tender total instead.
                                cmd = new SqlCommand("BILLPRINTRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "BILLPRINTINSERT");
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@SubTotal", this.txtSTotal.Text.Trim());
                                cmd.Parameters.AddWithValue("@Amount", (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Discount", this.txtDiscount.Text.Trim());
                                cmd.Parameters.AddWithValue("@VAT", this.txtVAT.Text.Trim());
                                cmd.Parameters.AddWithValue("@Bill_No", this.txtBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Prefix", serprefix);
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@Taxable_Amt", this.txtTaxAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                                cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                                cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
                                cmd.Parameters.AddWithValue("@Mul_SettMode", msmode);
                                cmd.Parameters.AddWithValue("@Cash", cashpayment);
                                cmd.Parameters.AddWithValue("@Credit_Card", ccredit);
                                cmd.Parameters.AddWithValue("@Cust_Credit", custcredit);
                                cmd.Parameters.AddWithValue("@Cheque", cheque);
                                cmd.Parameters.AddWithValue("@Cheque_No", chequeno);
                                cmd.Parameters.AddWithValue("@CBank_Name", chqbankname);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                cmd.Parameters.AddWithValue("@Transaction_No", transactionno);
                                cmd.Parameters.AddWithValue("@TBank_Name", banknm);
                                cmd.Parameters.AddWithValue("@Voucher_No", voucher1);
                                cmd.Parameters.AddWithValue("@Sett_Date", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@Sett_Type", setttype);
                                cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
                                cmd.Parameters.AddWithValue("@Sale_Person", this.txtSalePerson.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cashier", cashier);
                                // Billing time is the local clock at save time in 24-hour "HH:mm"
                                // form, taken separately from the bill date.
                                cmd.Parameters.AddWithValue("@Billing_Time", DateTime.Now.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@Cust_Code", this.txtCustomer.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_ShippingInfo", this.rtbShippingAddress.Text.Trim());
                                cmd.Parameters.AddWithValue("@ConsCustCode", (chkActConsignee.Checked == false ? this.txtCustomer.Text.Trim() : txtConsCustCode.Text.Trim()));
                                cmd.Parameters.AddWithValue("@ConsActive", this.chkActConsignee.Checked);
                                cmd.Parameters.AddWithValue("@RefCust_Code", refpccode);
                                cmd.Parameters.AddWithValue("@Tender_Amt", this.txtTAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Bal_Amt", this.txtBalAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // Freight, insurance and PF go to the header as two-decimal
                                // strings. Only freight and PF were part of the payable amount.
                                cmd.Parameters.AddWithValue("@Freight", sframt.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Insurance", schrgamt.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@PF", schrgper.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@VT_Value", this.txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@ST_Value", this.txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@IGST", this.txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                                cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                                cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Coupon_Code", couponcode);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Offer", "0.00");
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);

                                cmd.Parameters.AddWithValue("@PaymentDue", paymentdue);
                                // Optional dates are sent as DBNull when their string is null or
                                // empty. Any other text must parse as a date under the current
                                // culture. The same rule applies to the membership and buyer-order
                                // dates below.
                                if (string.IsNullOrEmpty(paymentduedate))
                                {
                                    cmd.Parameters.AddWithValue("@PaymentDueDate", DBNull.Value);
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@PaymentDueDate", Convert.ToDateTime(paymentduedate));
                                }
                                cmd.Parameters.AddWithValue("@BDueDays", bduedays);
                                // The bill due date is the parsed bill date moved forward by
                                // bduedays whole days. The same value is repeated on the AR
                                // receipt.
                                cmd.Parameters.AddWithValue("@BillDueDate", Convert.ToDateTime(date).AddDays(bduedays));
                                cmd.Parameters.AddWithValue("@Cess", this.txtCess.Text.Trim());
                                cmd.Parameters.AddWithValue("@Card_No", this.txtCard.Text.Trim());
                                cmd.Parameters.AddWithValue("@OLDPOINT", currpoint);                                
                                cmd.Parameters.AddWithValue("@Point_Discount", pdiscount);
                                cmd.Parameters.AddWithValue("@PointAmt_Discount", calpointamt);
                                cmd.Parameters.AddWithValue("@Point", calpoint);
                                cmd.Parameters.AddWithValue("@RefOldPoint", refcurrpoint);
                                cmd.Parameters.AddWithValue("@RefPoint", refcalpoint);
                                cmd.Parameters.AddWithValue("@Point_Type", pointtype);
                                cmd.Parameters.AddWithValue("@Point_Given", string.IsNullOrEmpty(this.txtPoint.Text.Trim()) ? "0" : this.txtPoint.Text.Trim());
                                cmd.Parameters.AddWithValue("@CalPointAct", chkCalPoint.Checked);
                                cmd.Parameters.AddWithValue("@RefPointAct", chkRefPoint.Checked);
                                cmd.Parameters.AddWithValue("@CommPer", commper);
                                cmd.Parameters.AddWithValue("@CommAmt", commamt);
                                cmd.Parameters.AddWithValue("@OADType", rbtnP.Checked == true ? "P" : "A");
                                // The special discount uses the standard "N" format with dird
                                // decimal places, which also adds group separators. Example:
                                // 1234.5 with dird of 2 gives "1,234.50" under an English culture.
                                // The amount beside it is always fixed at two decimals.
                                cmd.Parameters.AddWithValue("@Special_Discount", talldisc.ToString("N" + dird));
                                cmd.Parameters.AddWithValue("@Special_DiscAmt", tallamt.ToString("0.00"));
                                // The bill number is stored wrapped in asterisks, e.g. "*B123*"
                                // for "B123", as a separate barcode text.
                                cmd.Parameters.AddWithValue("@BarCodeBill", "*" + this.txtBillNo.Text.Trim() + "*");
                                cmd.Parameters.AddWithValue("@PrintSign", this.chkPrintSign.Checked);
                                cmd.Parameters.AddWithValue("@RCM", this.chkRCM.Checked);
                                cmd.Parameters.AddWithValue("@CNBNo", this.txtCNNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@CNAmt", this.txtCNAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@CouCode", this.txtCOUCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@CouAmt", this.txtCOUAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@Remark", this.txtRemark.Text.Trim());
                                cmd.Parameters.AddWithValue("@PRESSKEY", this.presskey);
                                cmd.Parameters.AddWithValue("@BTCode", this.btcode);
                                cmd.Parameters.AddWithValue("@BTName", this.btname);
                                cmd.Parameters.AddWithValue("@BCategory", this.bcategory);
                                cmd.Parameters.AddWithValue("@BProgramme", this.bprogramme);
                                if (string.IsNullOrEmpty(bmemjoindate))
                                {
                                    cmd.Parameters.AddWithValue("@BMemJoinDate", DBNull.Value);
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@BMemJoinDate", Convert.ToDateTime(bmemjoindate));
                                }
                                if (string.IsNullOrEmpty(bmemvalidity))
                                {
                                    cmd.Parameters.AddWithValue("@BMemValidity", DBNull.Value);
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@BMemValidity", Convert.ToDateTime(bmemvalidity));
                                }
                                cmd.Parameters.AddWithValue("@BRemark", this.bremark);
                                cmd.Parameters.AddWithValue("@CBillType", this.cmbOrderType.Text.Trim());
                                cmd.Parameters.AddWithValue("@BInvoiceType", this.cmbInvType.Text.Trim());
                                cmd.Parameters.AddWithValue("@Advance_Amt", this.txtAdvAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Balance_Amt", this.txtBalAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@OrderNo", orderno);
                                cmd.Parameters.AddWithValue("@OrderType", this.cmbOType.Text.Trim());                                
                                cmd.Parameters.AddWithValue("@CDBalance","");
                                cmd.Parameters.AddWithValue("@CDType","");
                                // The QR flag depends on whether chkPaymentQR is enabled, not
                                // whether it is ticked. It is sent as 1 or 0.
                                cmd.Parameters.AddWithValue("@PrintQRBill",chkPaymentQR.Enabled == true?1:0);
                                cmd.Parameters.AddWithValue("@BuyerOrderNo", buyerorderno);
                                if (string.IsNullOrEmpty(buyerorderdate))
                                {
                                    cmd.Parameters.AddWithValue("@BuyerOrderDate", DBNull.Value);
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@BuyerOrderDate", Convert.ToDateTime(buyerorderdate));
                                }
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();


                                /******* if multiple settlement unchecked  ********/
                                if (!chkMSMode.Checked)
                                {
                                    if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) || getsettmode.Equals("A - A/C RECEIVABLE", StringComparison.InvariantCultureIgnoreCase) || getsettmode.Equals("G - CUSTOMER CREDIT", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        cmd = new SqlCommand("ARRECEIPTRECORD", con);
                                        cmd.CommandType = CommandType.StoredProcedure;
                                        cmd.Parameters.AddWithValue("@Action", "BILLARRECEIPTINSERT");
                                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtBillNo.Text.Trim());
                                        cmd.Parameters.AddWithValue("@PInvoiceNo", txtBillNo.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_Code", this.txtCustomer.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                                        cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(date));
                                        cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                        cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                        cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                        cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                        cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                        cmd.Parameters.AddWithValue("@ACR", acr);
                                        cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                                        cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                                        cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                                        cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                        cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                        cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                        cmd.Parameters.AddWithValue("@Offer", "0.00");
                                        cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                        cmd.Parameters.AddWithValue("@GPAY", gpay);
                                        cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                        cmd.Parameters.AddWithValue("@UPI", upi);
                                        cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                        cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                        cmd.Parameters.AddWithValue("@Advance_Amt", this.txtAdvAmt.Text.Trim());
                                        cmd.Parameters.AddWithValue("@VAT", this.txtVAT.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                                        cmd.Parameters.AddWithValue("@PaymentDue", paymentdue);
                                        if (string.IsNullOrEmpty(paymentduedate))
                                        {
                                            cmd.Parameters.AddWithValue("@PaymentDueDate", DBNull.Value);
                                        }
                                        else
                                        {
                                            cmd.Parameters.AddWithValue("@PaymentDueDate", Convert.ToDateTime(paymentduedate));
                                        }
                                        cmd.Parameters.AddWithValue("@BDueDays", bduedays);
                                        cmd.Parameters.AddWithValue("@BillDueDate", Convert.ToDateTime(date).AddDays(bduedays));
                                        cmd.Parameters.AddWithValue("@Status", billstatus);
                                        cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                        cmd.Parameters.AddWithValue("@POS_Code", this.getposcode);
                                        cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        cmd.Parameters.AddWithValue("@Type", "ARBILL");
                                        // DR is customer credit plus advance. CR is the paid
                                        // tenders plus advance; coupons, ACR and member or staff
                                        // credit are in neither. Example: customer credit 770 with
                                        // advance 200 gives DR "970" and CR "200", so DR minus CR
                                        // equals the credit. For A/C receivable custcredit is 0,
                                        // so both equal the advance.
                                        cmd.Parameters.AddWithValue("@DR", (Convert.ToDouble(custcredit) + Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString());
                                        cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe) + Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString());
                                        cmd.Parameters.AddWithValue("@SPReturn", "0.00");
                                        cmd.Parameters.AddWithValue("@CNNo", txtCNNO.Text.Trim());
                                        cmd.Parameters.AddWithValue("@CNAmt", txtCNAMT.Text.Trim());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                else if (Convert.ToDouble(custcredit) > 0.00)
                                {
                                    cmd = new SqlCommand("ARRECEIPTRECORD", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "BILLARRECEIPTINSERT");
                                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@PInvoiceNo", txtBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Code", this.txtCustomer.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                                    cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(date));
                                    cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                    cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                    cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                    cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                    cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                    cmd.Parameters.AddWithValue("@ACR", acr);
                                    cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                                    cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                                    cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                                    cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                    cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                    cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                    cmd.Parameters.AddWithValue("@Offer", "0.00");
                                    cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                    cmd.Parameters.AddWithValue("@GPAY", gpay);
                                    cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                    cmd.Parameters.AddWithValue("@UPI", upi);
                                    cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                    cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                    cmd.Parameters.AddWithValue("@Advance_Amt", this.txtAdvAmt.Text.Trim());
                                    cmd.Parameters.AddWithValue("@VAT", this.txtVAT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@PaymentDue", paymentdue);
                                    if (string.IsNullOrEmpty(paymentduedate))
                                    {
                                        cmd.Parameters.AddWithValue("@PaymentDueDate", DBNull.Value);
                                    }
                                    else
                                    {
                                        cmd.Parameters.AddWithValue("@PaymentDueDate", Convert.ToDateTime(paymentduedate));
                                    }
                                    cmd.Parameters.AddWithValue("@BDueDays", bduedays);
                                    cmd.Parameters.AddWithValue("@BillDueDate", Convert.ToDateTime(date).AddDays(bduedays));
                                    cmd.Parameters.AddWithValue("@Status", billstatus);
                                    cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                    cmd.Parameters.AddWithValue("@POS_Code", this.getposcode);
                                    cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Type", "ARBILL");
                                    // In multiple-settlement mode DR adds every paid tender to the
                                    // customer credit, so DR minus CR is again the credit.
                                    // Example: credit 300, cash 500, UPI 200 and no advance give
                                    // DR "1000" and CR "700".
                                    cmd.Parameters.AddWithValue("@DR", (Convert.ToDouble(custcredit) + Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe) + Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString());
                                    cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe) + Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString());
                                    cmd.Parameters.AddWithValue("@SPReturn", "0.00");
                                    cmd.Parameters.AddWithValue("@CNNo", txtCNNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CNAmt", txtCNAMT.Text.Trim());
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }

                            // Stores a per-bill copy of the buyer and consignee details alongside
                            // the credit limit and bill date. When the consignee section is not
                            // ticked, every consignee field repeats the buyer's value.
                            cmd = new SqlCommand("CUSTBILLRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "CUSTBILLINSERT");
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_No", this.txtBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Code", this.txtCustomer.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Title", this.cmbTitle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", this.txtCustName.Text.Trim());
                            cmd.Parameters.AddWithValue("@City", this.cmbCity.Text.Trim());
                            cmd.Parameters.AddWithValue("@ShippingInfo", this.rtbShippingAddress.Text.Trim());
                            cmd.Parameters.AddWithValue("@EmailId", this.txtEMAILID.Text.Trim());
                            cmd.Parameters.AddWithValue("@Mobile_No", this.txtContactNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@GSTIN", this.txtGSTINNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Credit_Limit", this.lblCreditLimit.Text.Trim());
                            cmd.Parameters.AddWithValue("@LO_Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@ConsCustCode", chkActConsignee.Checked == false ? this.txtCustomer.Text.Trim() : txtConsCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@ConsCustTitle", chkActConsignee.Checked == false ? this.cmbTitle.Text.Trim() : cmbConsTitle.Text.Trim());
                            cmd.Parameters.AddWithValue("@ConsCustName", chkActConsignee.Checked == false ? this.txtCustName.Text.Trim() : txtConsCustName.Text.Trim());
                            cmd.Parameters.AddWithValue("@ConsEmailId", chkActConsignee.Checked == false ? this.txtEMAILID.Text.Trim() : txtConsEmailId.Text.Trim());
                            cmd.Parameters.AddWithValue("@ConsMobileNo", chkActConsignee.Checked == false ? this.txtContactNo.Text.Trim() : txtConsMobNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@ConsGSTIN", chkActConsignee.Checked == false ? this.txtGSTINNO.Text.Trim() : txtConsGstIn.Text.Trim());
                            cmd.Parameters.AddWithValue("@Comments", " ");
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            cmd.Parameters.Clear();

                            // Removes the auto-saved item rows for this sale. They are keyed by
                            // holdno rather than the new bill number and scoped to this POS,
                            // location, firm and session.
                            string strdelc = "delete from AUTO_SAVEITEM where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                            cmd = new SqlCommand(strdelc, con);
                            cmd.Parameters.AddWithValue("@Bill_No", holdno);
                            cmd.Parameters.AddWithValue("@POS_Code", this.getposcode);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            cmd.Parameters.Clear();

                            // When the bill comes from an order or estimate, both order tables
                            // mark orderno with status "C" and record the new bill number. The
                            // type text is matched exactly apart from case.
                            if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                            {
                                string strpoprint = "update APOS_OrderPrint set Order_Status=@Order_Status,OPBill_No=@OPBill_No where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(strpoprint, con);
                                cmd.Parameters.AddWithValue("@Order_Status", "C");
                                cmd.Parameters.AddWithValue("@OPBill_No", txtBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Order_No", orderno);
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string strpoboo = "update APOS_OrderBooking set Order_Status=@Order_Status,OBill_No=@OBill_No where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";

                                cmd = new SqlCommand(strpoboo, con);
                                cmd.Parameters.AddWithValue("@Order_Status", "C");
                                cmd.Parameters.AddWithValue("@OBill_No", txtBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Order_No", orderno);
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            }                            
                            /* SAVE TO BILL PRINT END AND DAYBOOK START */
                            GETRECEIPTCURRSERIES();
                            // Writes one Receipt row per bill under the head "Bill", repeating the
                            // tender split and tax totals. Its @Amount is settamount, so in
                            // multiple-settlement mode it includes the credit note, and in single
                            // mode it is the gross before credit note and advance.
                            cmd = new SqlCommand("DAYBOOKRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "BILLDAYBOOKINSERT");
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayBook_Type", "Receipt");
                            cmd.Parameters.AddWithValue("@Reference_No", prefno);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@DayBook_Head", "Bill");
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@PAYTM", paytm);
                            cmd.Parameters.AddWithValue("@GPAY", gpay);
                            cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                            cmd.Parameters.AddWithValue("@UPI", upi);
                            cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                            cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                            cmd.Parameters.AddWithValue("@Advance_Amt", txtAdvAmt.Text.Trim());
                            cmd.Parameters.AddWithValue("@NonTaxAmt", this.nontaxamt);
                            cmd.Parameters.AddWithValue("@TaxableAmt", this.txtTaxAmt.Text.Trim());
                            cmd.Parameters.AddWithValue("@Tax", this.txtVAT.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT_Value", this.txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST_Value", this.txtCGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST", this.txtIGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cess", this.txtCess.Text.Trim());
                            cmd.Parameters.AddWithValue("@Amount", settamount);
                            cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Tender_Amt", this.txtTAmt.Text.Trim());
                            cmd.Parameters.AddWithValue("@Balance_Amt", this.txtBalAmt.Text.Trim());
                            cmd.Parameters.AddWithValue("@Status", billstatus);                            
                            cmd.Parameters.AddWithValue("@Narration", txtBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cashier", cashier);
                            cmd.Parameters.AddWithValue("@CNNo", this.txtCNNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@CNAmt", this.txtCNAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // A bank balance row is added when the mode name matches one of six
                            // names by exact, case-sensitive comparison, or when any of six
                            // bank-type amounts is above zero. Every amount named here must hold
                            // numeric text, including the zeroed ones.
                            if (getsettmode.Equals("R - CREDIT CARD") || getsettmode.Equals("B - BANKER CHEQUE") || getsettmode.Equals("B - BANK TRANSFER") || getsettmode.Equals("G - GPAY") || getsettmode.Equals("P - PHONEPE") || getsettmode.Equals("U - UPI") || Convert.ToDouble(ccredit) > 0.00 || Convert.ToDouble(cheque) > 0.00 || Convert.ToDouble(tranamt) > 0.00 || Convert.ToDouble(gpay) > 0.00 || Convert.ToDouble(phonepe) > 0.00 || Convert.ToDouble(upi) > 0.00)
                            {
                                cmd = new SqlCommand("BANKBALANCERECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "BILLBANKBALANCEINSERT");
                                cmd.Parameters.AddWithValue("@RPNO", txtBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@Bank_Name", this.dbanknm);
                                cmd.Parameters.AddWithValue("@PartyCode", this.txtCustomer.Text.Trim());
                                cmd.Parameters.AddWithValue("@PartyName", this.txtCustName.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTMODE", settmode);
                                // The receipt sums eight bank-type tenders, AmazonPay and BharatPe
                                // included. Example: card 300 plus UPI 200 gives "500". Cash,
                                // coupons, ACR, PAYTM and customer credit are not counted.
                                cmd.Parameters.AddWithValue("@Receipt", (Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@Payment", "0.00");
                                cmd.Parameters.AddWithValue("@ChequeNo", chequeno);
                                cmd.Parameters.AddWithValue("@ChequeBank", "");
                                cmd.Parameters.AddWithValue("@TransferBank", banknm);
                                cmd.Parameters.AddWithValue("@Type", "Bill");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@Narration", txtCustomer.Text.Trim());
                                cmd.Parameters.AddWithValue("@ATYPE", "Receipt");
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Session", session);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            /* SAVE TO BILL PRINT END AND DAYBOOK END */
                         
                            if (calcou == "Y")
                            {
                                // Coupons are handled only when calcou is "Y". GENERATECOUPON runs
                                // before UPDATECOUSTATUS.
                                GENERATECOUPON();
                                UPDATECOUSTATUS();
                            }
                            cntno = txtContactNo.Text.Trim();
                            cid = "";
                            // The new card value is the label value minus the loyalty-card share.
                            // Example: 1000 minus 770 gives "230". A blank label gives "0.00"
                            // whatever was charged to the card.
                            loyalityvalue = string.IsNullOrEmpty(this.lblCardValue.Text.Trim())?"0.00":(Convert.ToDouble(this.lblCardValue.Text.Trim()) - Convert.ToDouble(llcard)).ToString();
                            if (rbtnCUSTM.Checked == true)
                            {
                                // For an existing customer the master record gets the form's
                                // details, membership type, new card value, totalpoint as current
                                // points and currpoint as the previous balance.
                                cmd = new SqlCommand("CUSTOMERRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "CUSTUPDATE");
                                cmd.Parameters.AddWithValue("@Cust_Code", this.txtCustomer.Text.Trim());
                                cmd.Parameters.AddWithValue("@Title", this.cmbTitle.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", this.txtCustName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Source", this.cmbCustSource.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Credit", lblCreditLimit.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_City", this.cmbCity.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_EmailId", this.txtEMAILID.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_TINNO", this.txtGSTINNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@Member_Type", smemtype);
                                cmd.Parameters.AddWithValue("@Value",loyalityvalue);
                                cmd.Parameters.AddWithValue("@Point", totalpoint);
                                cmd.Parameters.AddWithValue("@PreviousPoint", currpoint);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // New customers are inserted only when scatbill is "Y" and the
                            // new-customer option is selected. They start as "SILVER" with card
                            // value 0.00.
                            if (scatbill == "Y" && rbtnCUSTN.Checked == true)
                            {
                                if(ftmpnt=="N")
                                {
                                    // When ftmpnt is "N", a new customer starts with zero points
                                    // instead of the points shown on the form.
                                    totalpoint = "0.00";
                                }
                                GETCUSTCURRSERIES();
                                cmd = new SqlCommand("CUSTOMERRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "CUSTINSERT");
                                cmd.Parameters.AddWithValue("@Cust_Code", this.txtCustomer.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Source", this.cmbCustSource.Text.Trim());
                                cmd.Parameters.AddWithValue("@Title", this.cmbTitle.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", this.txtCustName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Credit", lblCreditLimit.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_City", this.cmbCity.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_EmailId", this.txtEMAILID.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_MobileNo", this.cntno);
                                cmd.Parameters.AddWithValue("@Cust_Identifier", this.txtCard.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_TINNO", this.txtGSTINNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_DOBTYPE", "NO");
                                cmd.Parameters.AddWithValue("@DefCust", "N");
                                cmd.Parameters.AddWithValue("@DueDays", 0);
                                cmd.Parameters.AddWithValue("@Cust_SMS", 1);
                                cmd.Parameters.AddWithValue("@Cust_PMBNo", 1);
                                cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Member_Type", "SILVER");
                                cmd.Parameters.AddWithValue("@AD", "1");
                                cmd.Parameters.AddWithValue("@Value","0.00");
                                cmd.Parameters.AddWithValue("@Point", totalpoint);
                                cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // custsms is set to "True" only on this new-customer path.
                                custsms = "True";    
                            }
                            if (chkActConsignee.Checked)
                            {
                                // The consignee's master record is updated only when the consignee
                                // section is ticked and the existing-consignee option is selected.
                                if (rbtnConsM.Checked == true)
                                {
                                    cmd = new SqlCommand("CUSTOMERRECORD", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "CONCUSTUPDATE");
                                    cmd.Parameters.AddWithValue("@Cust_Code", this.txtConsCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Title", this.cmbConsTitle.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Name", this.txtConsCustName.Text.Trim());                                    
                                    cmd.Parameters.AddWithValue("@Cust_EmailId", this.txtConsEmailId.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_TINNO", this.txtConsGstIn.Text.Trim());
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // A new consignee is inserted with source "D - Direct", member
                                // type "SILVER", and zero value and points, under the same
                                // scatbill rule as the buyer.
                                if (scatbill == "Y" && rbtnConsN.Checked == true)
                                {
                                    GETCUSTCURRSERIES();
                                    cmd = new SqlCommand("CUSTOMERRECORD", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "CONSCUSTINSERT");
                                    cmd.Parameters.AddWithValue("@Cust_Code", this.txtConsCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Source", "D - Direct");
                                    cmd.Parameters.AddWithValue("@Title", this.cmbConsTitle.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Name", this.txtConsCustName.Text.Trim());                                    
                                    cmd.Parameters.AddWithValue("@Cust_EmailId", this.txtConsEmailId.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_MobileNo", this.txtConsMobNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_TINNO", this.txtConsGstIn.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_DOBTYPE", "NO");
                                    cmd.Parameters.AddWithValue("@DefCust", "N");
                                    cmd.Parameters.AddWithValue("@DueDays", 0);
                                    cmd.Parameters.AddWithValue("@Cust_SMS", 1);
                                    cmd.Parameters.AddWithValue("@Cust_PMBNo", 1);
                                    cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                    cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Member_Type", "SILVER");
                                    cmd.Parameters.AddWithValue("@AD", "1");
                                    cmd.Parameters.AddWithValue("@Value", "0.00");
                                    cmd.Parameters.AddWithValue("@Point","0.00");
                                    cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            // The operational log entry is written after every database change
                            // above and before any printing starts.
                            CAPTUREOPERATIONALLOG("ADD");
                            // After a successful save there are three paths. When bprint is "Y"
                            // and bp is "Y", the user is asked, and OK prints while Cancel calls
                            // getPrintClear and GETSSMS. When bprint is "Y" and bp is not, the
                            // bill prints straight away. When bprint is not "Y", it clears and
                            // calls GETSSMS without printing.
                            if (bprint == "Y")
                            {     
                                GENERATEQRCODE();
                                if (bp=="Y")
                                {
                                    if (MessageBox.Show("DO YOU WANT TO PRINT", "PRINT INFORMATION", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                    {
                                        getPrint();
                                    }
                                    else
                                    {
                                        getPrintClear();
                                        GETSSMS();
                                    }
                                }
                                else
                                {
                                    // On this path GENERATEQRCODE runs a second time before
                                    // getPrint, without asking the user.
                                    GENERATEQRCODE();
                                    getPrint();
                                }
                            }
                            else
                            {
                                GENERATEQRCODE();
                                getPrintClear();
                                GETSSMS();
                            }
                        }
                    }
                    catch (SqlException ee)
                    {
                        // A database error shows the full exception text and leaves the bill on
                        // screen, since getClear is not called here. The cursor is reset here and
                        // again after the handlers.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(ee.ToString(), "Error 5812", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ee)
                    {
                        // Any other error, including a failed number or date conversion inside the
                        // try block, shows the full exception text and then calls getClear.
                        MessageBox.Show(ee.ToString(), "Error 5816", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        getClear();
                    }
                }
            }
            // Reached after the save, a duplicate number, a failed input check or a caught
            // exception. The early returns above skip it.
            Cursor.Current = Cursors.Default;
        }
    }
}
