/*
 * Saves a bill from the POSBilling form in one long pass. It reads form fields and stored
 * settings, works out how the net amount splits across payment kinds, loyalty points and credit
 * limits, and checks the inputs in a fixed order before it writes anything. The writes run as
 * separate commands over the shared connection con, and most of them are opened and closed around
 * their own call. They use the form's fields (da, ds, cmd and many string amounts) as shared
 * scratch state, so a later step reads what an earlier step left there. Item lines and stock are
 * written first, then the bill summary, settlement, customer, day book and cash-in-hand rows.
 * After that the receipt, bill series, customer code and voucher counters are advanced, and
 * getPrint or getClear runs before timer1 restarts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        private void Submit()
        {
            // Reads the auto-save interval in seconds from the first row of APOS_AutoSaveTime into
            // autotime. A stored value that is not an integer makes Convert.ToInt32 throw here,
            // before any handler.
            string ss1 = "select TimeIn_Sec from APOS_AutoSaveTime";
            da = new SqlDataAdapter(ss1, con);
            ds = new DataSet();
            con.Open();
            da.Fill(ds, "APOS_AutoSaveTime");
            con.Close();
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr0;
                dr0 = ds.Tables["APOS_AutoSaveTime"].Rows[0];
                autotime = Convert.ToInt32(dr0["TimeIn_Sec"].ToString());
            }
            else
            {
                // Fallback interval used when APOS_AutoSaveTime has no row at all.
                autotime = 25;
            }
            // Stops timer1 and disables the save button while the bill is saved. The timer is
            // started again only when the save reaches its printing or clearing step at the very
            // end, and every other exit leaves it stopped. The button is not re-enabled anywhere
            // in this method.
            timer1.Stop();
            txtCode.Text = "";
            btnSaveBill.Enabled = false;
            // Turns the description shown in cmbSMode into its settlement-mode code from
            // APOS_Settlement_Master; getsettmode is empty when no row matches. The code, not the
            // description, decides three things later: the coupon branch, the customer-name
            // requirement and whether an accounts-receivable row is written. Fill opens and closes
            // con by itself here because the connection is closed at this point.
            string ss6 = "select Settlement_Mode from APOS_Settlement_Master where Description=@Description";
            da = new SqlDataAdapter(ss6, con);
            da.SelectCommand.Parameters.AddWithValue("@Description", cmbSMode.Text.Trim());
            ds = new DataSet();
            da.Fill(ds, "APOS_Settlement_Master");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row is used if a description appears more than once.
                getsettmode = ds.Tables[0].Rows[0]["Settlement_Mode"].ToString();
            }
            else
            {
                getsettmode = "";
            }
            // msmode records whether multiple settlement is ticked. It is saved as Mul_SettMode
            // and, when the mode box is empty, selects the split-payment branch below.
            if (chkMSMode.Checked == true)
            {
                msmode = "Y";
            }
            else
            {
                msmode = "N";
            }
            // pointtype fixes how txtPoint is read when points are earned: P treats it as a
            // percentage of the net amount, F as a flat number of points.
            if (rbtnpercent.Checked == true)
            {
                pointtype = "P";
            }
            else
            {
                pointtype = "F";
            }
            // Handles points redeemed on this bill. With txtDPoint empty nothing is redeemed.
            // Otherwise pdiscount keeps the raw text for the Point_Discount column, and lesspoint
            // holds the same number formatted to two decimals (20 becomes 20.00), which is
            // subtracted from the point balance below.
            if (string.IsNullOrEmpty(txtDPoint.Text.Trim()))
            {
                pdiscount = "0";
                lesspoint = "0.00";
            }
            else
            {
                pdiscount = txtDPoint.Text.Trim();
                if (damt == "0.00" || damt == "0" || damt == "00" || damt == "0.00")
                {
                    calpoint = 0;
                }
                else
                {
                    calpoint = Convert.ToDouble(upoint) / Convert.ToDouble(damt);
                }
                lesspoint = (Convert.ToDouble(txtDPoint.Text.Trim())).ToString("0.00");
            }
            // Earned points start at zero and stay zero when no point rate is entered in txtPoint.
            calpoint = 0;
            // With no point rate nothing is earned, so the new balance is the card's current
            // points minus those redeemed: 120 on the card and 20 redeemed give 100.00. When
            // lblCardPoint is empty the balance starts from zero, giving a negative result such as
            // -20.00. totalpoint reaches the database only when an existing customer row is
            // updated.
            if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
            {
                point = "0.00";
                if (string.IsNullOrEmpty(lblCardPoint.Text.Trim()))
                {
                    totalpoint = (-1 * Convert.ToDouble(lesspoint)).ToString("0.00");
                }
                else
                {
                    totalpoint = (Convert.ToDouble(lblCardPoint.Text.Trim()) - Convert.ToDouble(lesspoint)).ToString("0.00");
                }
            }
            else
            {
                point = txtPoint.Text.Trim();
                // Percentage earning: points are the net amount times the rate divided by 100. A
                // net of 500 at rate 2 earns 10; with 120 on the card and 20 redeemed, the new
                // balance is 120 + 10 - 20 = 110.00.
                if (pointtype == "P")
                {
                    calpoint = Convert.ToDouble(txtNAmount.Text.Trim()) * Convert.ToDouble(txtPoint.Text.Trim()) / 100;
                    if (string.IsNullOrEmpty(lblCardPoint.Text.Trim()))
                    {
                        totalpoint = (calpoint - Convert.ToDouble(lesspoint)).ToString("0.00");
                    }
                    else
                    {
                        totalpoint = (Convert.ToDouble(lblCardPoint.Text.Trim()) + calpoint - Convert.ToDouble(lesspoint)).ToString("0.00");
                    }
                }
                else
                {
                    // Flat earning: the entered rate is the number of points whatever the bill
                    // amount. Rate 5 with 120 on the card and 20 redeemed gives 105.00.
                    calpoint = Convert.ToDouble(txtPoint.Text.Trim());
                    if (string.IsNullOrEmpty(lblCardPoint.Text.Trim()))
                    {
                        totalpoint = (calpoint - Convert.ToDouble(lesspoint)).ToString("0.00");
                    }
                    else
                    {
                        totalpoint = (Convert.ToDouble(lblCardPoint.Text.Trim()) + calpoint - Convert.ToDouble(lesspoint)).ToString("0.00");
                    }
                }
            }
            // The special discount percentage and amount default to zero when their boxes are
            // empty. Both are stored on the bill summary formatted to two decimals.
            if (string.IsNullOrEmpty(txtAllDiscount.Text.Trim()))
            {
                talldisc = Convert.ToDouble("0");
            }
            else
            {
                talldisc = Convert.ToDouble(txtAllDiscount.Text.Trim());
            }
            if (string.IsNullOrEmpty(txtAmountDisc.Text.Trim()))
            {
                tallamt = Convert.ToDouble("0");
            }
            else
            {
                tallamt = Convert.ToDouble(txtAmountDisc.Text.Trim());
            }
            // Decides how the net amount in txtNAmount is split across the payment fields and
            // whether the bill is Paid or Pending. The fields are cash, cheque, card, customer
            // credit, loyalty card, ACR, coupons and the member and staff credits. Each
            // single-mode branch puts the whole net amount into one field and sets every other
            // field to 0.00, so settamount equals the net amount. The one exception is an empty
            // mode box with multiple settlement ticked, which keeps the amounts the fields already
            // hold.
            if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
            {
                if (msmode == "Y")
                {
                    settmode = "Multi Sett";
                    billstatus = "Paid";
                    setttype = "Bill";
                    cashpayment = cash;
                    bchand1 = cashpayment;
                    settamount = (Convert.ToDouble(cash) + Convert.ToDouble(cheque) + Convert.ToDouble(ccredit) + Convert.ToDouble(membercredit) + Convert.ToDouble(mpcredit) + Convert.ToDouble(staffcredit) + Convert.ToDouble(llcard) + Convert.ToDouble(tranamt) + Convert.ToDouble(pbcoupon) + Convert.ToDouble(custcredit) + Convert.ToDouble(acr)).ToString("0.00");
                }
                else
                {
                    // This branch is reached with an empty mode box and multiple settlement off.
                    // The description comparisons that follow cannot match empty text. The outcome
                    // therefore rests on the coupon test against getsettmode, or else falls to the
                    // Pending customer-credit branch.
                    setttype = "Bill";
                    if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                    {
                        billstatus = "Paid";
                        settmode = cmbSMode.Text.Trim();
                        cashpayment = txtNAmount.Text.Trim();
                        bchand1 = txtNAmount.Text.Trim();
                        ccredit = "0.00";
                        custcredit = "0.00";
                        cheque = "0.00";
                        tranamt = "0.00";
                        llcard = "0.00";
                        membercredit = "0.00";
                        mpcredit = "0.00";
                        staffcredit = "0.00";
                        pbcoupon = "0.00";
                        acr = "0.00";
                        settamount = txtNAmount.Text.Trim();
                    }
                    else if (cmbSMode.Text.Trim().Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                    {
                        billstatus = "Paid";
                        settmode = cmbSMode.Text.Trim();
                        cheque = txtNAmount.Text.Trim();
                        settamount = txtNAmount.Text.Trim();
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
                        acr = "0.00";
                    }
                    else if (cmbSMode.Text.Trim().Equals("Credit/Debit Card", StringComparison.InvariantCultureIgnoreCase))
                    {
                        billstatus = "Paid";
                        settmode = cmbSMode.Text.Trim();
                        ccredit = txtNAmount.Text.Trim();
                        settamount = txtNAmount.Text.Trim();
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
                        acr = "0.00";
                    }
                    else if (cmbSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (Convert.ToDouble(txtNAmount.Text.Trim()) > Convert.ToDouble(lblCardValue.Text.Trim()))
                        {
                            MessageBox.Show("You can't pay using Loyality Card, because haven't enough balance");
                            return;
                        }
                        billstatus = "Paid";
                        settmode = cmbSMode.Text.Trim();
                        ccredit = "0.00";
                        settamount = txtNAmount.Text.Trim();
                        bchand1 = "0.00";
                        cashpayment = "0.00";
                        custcredit = "0.00";
                        cheque = "0.00";
                        tranamt = "0.00";
                        llcard = txtNAmount.Text.Trim();
                        membercredit = "0.00";
                        mpcredit = "0.00";
                        staffcredit = "0.00";
                        pbcoupon = "0.00";
                        acr = "0.00";
                    }
                    else if (cmbSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase))
                    {
                        billstatus = "Paid";
                        settmode = cmbSMode.Text.Trim();
                        ccredit = "0.00";
                        settamount = txtNAmount.Text.Trim();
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
                        acr = txtNAmount.Text.Trim();
                    }
                    else if (getsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
                    {
                        billstatus = "Paid";
                        settmode = cmbSMode.Text.Trim();
                        ccredit = "0.00";
                        settamount = txtNAmount.Text.Trim();
                        bchand1 = "0.00";
                        cashpayment = "0.00";
                        custcredit = "0.00";
                        cheque = "0.00";
                        tranamt = "0.00";
                        llcard = "0.00";
                        membercredit = "0.00";
                        mpcredit = "0.00";
                        staffcredit = "0.00";
                        pbcoupon = txtNAmount.Text.Trim();
                        acr = "0.00";
                    }
                    else
                    {
                        billstatus = "Pending";
                        settmode = cmbSMode.Text.Trim();
                        custcredit = txtNAmount.Text.Trim();
                        settamount = txtNAmount.Text.Trim();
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
                        acr = "0.00";
                    }
                }
            }
            else
            {
                // A mode was chosen in cmbSMode. The description comparisons ignore case, so CASH
                // and cash select the same branch.
                setttype = "Bill";
                // Cash is the only single mode that fills cashpayment and bchand1. cashpayment is
                // the amount later added to the day's cash in hand, so bills settled any other way
                // leave that balance as it was.
                if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = cmbSMode.Text.Trim();
                    cashpayment = txtNAmount.Text.Trim();
                    bchand1 = txtNAmount.Text.Trim();
                    ccredit = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    acr = "0.00";
                    settamount = txtNAmount.Text.Trim();
                }
                else if (cmbSMode.Text.Trim().Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = cmbSMode.Text.Trim();
                    cheque = txtNAmount.Text.Trim();
                    settamount = txtNAmount.Text.Trim();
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
                    acr = "0.00";
                }
                else if (cmbSMode.Text.Trim().Equals("Credit/Debit Card", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = cmbSMode.Text.Trim();
                    ccredit = txtNAmount.Text.Trim();
                    settamount = txtNAmount.Text.Trim();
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
                    acr = "0.00";
                }
                else if (cmbSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (Convert.ToDouble(txtNAmount.Text.Trim()) > Convert.ToDouble(lblCardValue.Text.Trim()))
                    {
                        MessageBox.Show("You can't pay using Loyality Card, because haven't enough balance");
                        return;
                    }
                    billstatus = "Paid";
                    settmode = cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = txtNAmount.Text.Trim();
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = txtNAmount.Text.Trim();
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = "0.00";
                    acr = "0.00";
                }
                else if (cmbSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = txtNAmount.Text.Trim();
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
                    acr = txtNAmount.Text.Trim();
                }
                else if (getsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
                {
                    billstatus = "Paid";
                    settmode = cmbSMode.Text.Trim();
                    ccredit = "0.00";
                    settamount = txtNAmount.Text.Trim();
                    bchand1 = "0.00";
                    cashpayment = "0.00";
                    custcredit = "0.00";
                    cheque = "0.00";
                    tranamt = "0.00";
                    llcard = "0.00";
                    membercredit = "0.00";
                    mpcredit = "0.00";
                    staffcredit = "0.00";
                    pbcoupon = txtNAmount.Text.Trim();
                    acr = "0.00";
                }
                else
                {
                    billstatus = "Pending";
                    settmode = cmbSMode.Text.Trim();
                    custcredit = txtNAmount.Text.Trim();
                    settamount = txtNAmount.Text.Trim();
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
                    acr = "0.00";
                }
            }
            // Sets the credit limit climit. With acl set to True it comes from lblCreditLimit,
            // where empty means 0. Otherwise it is custcredit plus one (500 gives 501), so the
            // later custcredit > climit test cannot fire.
            if (acl == "True")
            {
                if (lblCreditLimit.Text == "" || lblCreditLimit.Text == null)
                {
                    climit = "0";
                }
                else
                {
                    climit = lblCreditLimit.Text;
                }
            }
            else
            {
                climit = (Convert.ToDouble(custcredit) + 1).ToString();
            }
            // The bill date stays text. Each place that stores it parses it with
            // Convert.ToDateTime under the current culture.
            date = dateBill.Text;
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z][\w\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
            // Totals the Cust_Credit already recorded on this customer's bills for the session and
            // firm. Grouping by Cust_Code gives at most one row, and with none the total is 0.00.
            // checkscrdt is what the limit check subtracts from the credit limit.
            string cs = "select SUM(CAST(Cust_Credit as Float)) as TotalCredit from APOS_BillPrint where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm Group By Cust_Code";
            da = new SqlDataAdapter(cs, con);
            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            ds = new DataSet();
            con.Open();
            da.Fill(ds, "APOS_BillPrint");
            con.Close();
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr;
                dr = ds.Tables["APOS_BillPrint"].Rows[0];
                checkscrdt = dr["TotalCredit"].ToString();
            }
            else
            {
                checkscrdt = "0.00";
            }
            // totcustcrdt starts as this bill's credit amount, or 0.00 when custcredit is empty;
            // the acl branch below may replace it.
            if (string.IsNullOrEmpty(custcredit))
            {
                totcustcrdt = "0.00";
            }
            else
            {
                totcustcrdt = custcredit;
            }
            // Builds chktcrdt, the ceiling that totcustcrdt must not pass. With acl and
            // searchcustid both True, lblBillAmt plus this net amount is compared with the whole
            // limit. With acl True otherwise, the ceiling is the limit minus credit already
            // billed: a limit of 5000 with 3200 billed leaves 1800.00, so a credit of 2000 is
            // refused. Without acl the ceiling is the credit plus one, so the check passes.
            if (acl == "True")
            {
                if (searchcustid == "True")
                {
                    totcustcrdt = (Convert.ToDouble(lblBillAmt.Text.Trim()) + Convert.ToDouble(txtNAmount.Text.Trim())).ToString();
                    chktcrdt = Convert.ToDouble(climit).ToString("0.00");
                }
                else
                {
                    if (lblCreditLimit.Text == "")
                    {
                        chkcustcrdt = "0.00";
                    }
                    else
                    {
                        chkcustcrdt = lblCreditLimit.Text.Trim();
                    }
                    chktcrdt = (Convert.ToDouble(chkcustcrdt) - Convert.ToDouble(checkscrdt)).ToString("0.00");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(custcredit))
                {
                    chktcrdt = "1";
                }
                else
                {
                    chktcrdt = (Convert.ToDouble(custcredit) + 1).ToString();
                }
            }
            // Validation runs in this order and stops at the first failure, showing a tooltip on
            // the control concerned or a message box. Nothing is written to the database unless
            // every check passes. The POS code comes first, then a duplicate bill number (a true
            // result from checkBill), then customer fields, the bill number, the credit limits and
            // the item grid.
            if (string.IsNullOrEmpty(getposcode))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select POS Code", cmbPOS);
                cmbPOS.Focus();
            }
            else if (checkBill())
            {
                MessageBox.Show("Bill No. Already Exist. Please Enter Different one");
            }
            else if (string.IsNullOrEmpty(txtCustomer.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Customer Code should not empty", txtCustomer);
                txtCustomer.Focus();
            }
            else if (string.IsNullOrEmpty(txtCustName.Text.Trim()) && getsettmode.Equals("A - A/C RECEIVABLE", StringComparison.InvariantCultureIgnoreCase))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Customer Name", txtCustName);
                txtCustName.Focus();
            }
            else if (txtEMAILID.Text.Length > 0 && (!re.IsMatch(txtEMAILID.Text.Trim())))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Please Enter Email ID in correct Format", txtEMAILID);
                txtEMAILID.Focus();
            }
            else if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Bill No. Should not Empty", txtBillNo);
                txtBillNo.Focus();
            }
            else if (Convert.ToDouble(totcustcrdt) > Convert.ToDouble(chktcrdt))
            {
                MessageBox.Show("You can't credit more than credit limit");
            }
            else if (Convert.ToDouble(custcredit) > Convert.ToDouble(climit))
            {
                MessageBox.Show("Cust Credit Shouldn't be greater than Credit Limit");
                btnBack.PerformClick();
            }
            else if (dgvBILL.Rows.Count.Equals(0))
            {
                MessageBox.Show("Must be one Item in a bill");
            }
            else
            {
                // Every command from here on shares con and commits on its own. Rows written
                // before a later failure or early return therefore remain in the database. finally
                // closes con on every exit, including the returns inside this block.
                try
                {
                    // Fetches the voucher numbering for this POS, session and firm. A missing
                    // definition, or an empty Reference_No, stops the save with a message before
                    // anything is written. voucher keeps the bare number for the increment at the
                    // end, and voucher1 keeps the prefixed form stored on the bill: prefix V with
                    // number 0041 gives V0041.
                    string vs1 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(vs1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr5;
                        dr5 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        prefix = dr5["Prefix"].ToString();
                        string vs = "select Reference_No from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(vs, con);
                        cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // The reader stays open on con until con.Close below. An early return from
                        // inside leaves the closing to the finally block.
                        con.Open();
                        SqlDataReader dr6 = cmd.ExecuteReader();
                        if (dr6.Read())
                        {
                            string qty0 = dr6[0].ToString();
                            if (qty0 == "")
                            {
                                MessageBox.Show("Please Define Voucher No.");
                                return;
                            }
                            else
                            {
                                voucher = qty0;
                                voucher1 = prefix + qty0;
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        MessageBox.Show("Please Define Voucher No. for this POS Code");
                        return;
                    }
                    // The tendered amount, the change, the service charge amount from txtInsurance
                    // and the service charge percentage from txtPF each default to zero when their
                    // box is empty.
                    if (string.IsNullOrEmpty(txtTAmt.Text.Trim()))
                    {
                        tenderamt = Convert.ToDouble("0");
                    }
                    else
                    {
                        tenderamt = Convert.ToDouble(txtTAmt.Text.Trim());
                    }
                    if (string.IsNullOrEmpty(txtBalAmt.Text.Trim()))
                    {
                        returnamt = Convert.ToDouble("0");
                    }
                    else
                    {
                        returnamt = Convert.ToDouble(txtBalAmt.Text.Trim());
                    }
                    if (string.IsNullOrEmpty(txtInsurance.Text.Trim()))
                    {
                        schrgamt = Convert.ToDouble("0");
                    }
                    else
                    {
                        schrgamt = Convert.ToDouble(txtInsurance.Text.Trim());
                    }
                    if (string.IsNullOrEmpty(txtPF.Text.Trim()))
                    {
                        schrgper = Convert.ToDouble("0");
                    }
                    else
                    {
                        schrgper = Convert.ToDouble(txtPF.Text.Trim());
                    }
                    // One pass per grid row. Each pass inserts the line into APOS_Billing and
                    // confirms the item exists in APOS_Item_Master for this POS. It then reduces
                    // stock in APOS_PurchaseMaster and in a matching APOS_TempRate row, if there
                    // is one. If an item is missing from the item master, the method returns right
                    // after inserting that line. The later lines, the bill summary and every step
                    // after them are then skipped.
                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {
                        // Grid columns map to fields by position. 0 is S_No, 1 item code, 2
                        // description, 3 rate, 4 quantity, 5 subtotal and 9 net amount. 12 to 17
                        // hold discount percent, VAT percent, discount, VAT, taxable amount and
                        // tax code. 22 is the type, 23 free-with, 24 the non-taxable amount and 26
                        // the item rate. 27 to 31 hold VT, VT value, ST, ST value and MRP.
                        // Reordering the grid's columns changes what is stored.
                        string sr7 = "insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,POS_Code,Date,Tax_Code,Bill_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,VT,VT_Value,ST,ST_Value,MRP)values(@S_No,@Bill_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@NetAmount,@POS_Code,@Date,@Tax_Code,@Bill_Status,@Type,@FreeWith,@Cust_Code,@Item_Rate,@Location,@Session,@Firm,@VT,@VT_Value,@ST,@ST_Value,@MRP)";
                        cmd = new SqlCommand(sr7, con);
                        cmd.Parameters.AddWithValue("@S_No", dgvBILL.Rows[i].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Quantity", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@SubTotal", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Discount_Percentage", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Rate", dgvBILL.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VAT_Percentage", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Discount", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VAT", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Taxable_Amt", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@NonTax_Amt", dgvBILL.Rows[i].Cells[24].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@NetAmount", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Code", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        // Each line is stamped with the parsed bill date, the bill status chosen
                        // above and the defloc location, session and firm.
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                        cmd.Parameters.AddWithValue("@Type", dgvBILL.Rows[i].Cells[22].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@FreeWith", dgvBILL.Rows[i].Cells[23].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Rate", dgvBILL.Rows[i].Cells[26].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@VT", dgvBILL.Rows[i].Cells[27].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VT_Value", dgvBILL.Rows[i].Cells[28].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ST", dgvBILL.Rows[i].Cells[29].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ST_Value", dgvBILL.Rows[i].Cells[30].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvBILL.Rows[i].Cells[31].FormattedValue.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Only the presence of a matching item row matters. HasRows is read before
                        // con.Close discards the reader.
                        con.Open();
                        bool hasRecords = false;
                        string sr8 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                        cmd = new SqlCommand(sr8, con);
                        cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        SqlDataReader dr9 = null;
                        dr9 = cmd.ExecuteReader();
                        hasRecords = dr9 != null && dr9.HasRows;
                        con.Close();
                        if (hasRecords == true)
                        {
                            // Reads the stock figures for the item at this location and firm; only
                            // the first matching row is used. qoh1 is FQOH less the line quantity,
                            // so 50 less 3 gives 47.00. An empty FQOH gives 0 without subtracting.
                            string sr0 = "Select FQOH,QOH,Free_Qty,Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Item_Description= @Item_Description and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(sr0, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Item_Description", dgvBILL.Rows[i].Cells[2].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                rsltqoh = dr["FQOH"].ToString();
                                iqoh = dr["QOH"].ToString();
                                ifqty = dr["Free_Qty"].ToString();
                                if (rsltqoh == "")
                                {
                                    qoh = 0;
                                    qoh1 = qoh;
                                }
                                else
                                {
                                    qoh = Convert.ToDouble(rsltqoh);
                                    qoh1 = qoh - Convert.ToDouble(dgvBILL.Rows[i].Cells[4].Value.ToString());
                                }
                                // Lines whose type cell reads exactly Billed draw down QOH and
                                // leave Free_Qty as stored: QOH 20 with quantity 2 gives 18.00.
                                // Other lines, such as free items, draw down Free_Qty instead. The
                                // item-code comparison ignores case; the Billed comparison does
                                // not.
                                if (dgvBILL.Rows[i].Cells[1].Value.ToString().Equals(dr["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dgvBILL.Rows[i].Cells[22].Value.ToString().Equals("Billed"))
                                {
                                    if (iqoh == "")
                                    {
                                        iqoh2 = 0;
                                        iqoh1 = iqoh2.ToString();
                                        ifqty1 = ifqty;
                                    }
                                    else
                                    {
                                        iqoh2 = Convert.ToDouble(iqoh);
                                        iqoh1 = (iqoh2 - Convert.ToDouble(dgvBILL.Rows[i].Cells[4].Value.ToString())).ToString("0.00");
                                        ifqty1 = ifqty;
                                    }
                                }
                                else
                                {
                                    if (ifqty == "")
                                    {
                                        ifqty2 = 0;
                                        ifqty1 = ifqty2.ToString();
                                    }
                                    else
                                    {
                                        ifqty2 = Convert.ToDouble(ifqty);
                                        ifqty1 = (ifqty2 - Convert.ToDouble(dgvBILL.Rows[i].Cells[4].Value.ToString())).ToString("0.00");
                                    }
                                }
                                // Repeats the stock reduction on APOS_TempRate, matching on the
                                // line's MRP as well, so rows for the same item with different MRP
                                // are kept apart. Nothing changes there when no row matches.
                                string sr1 = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and Item_Description= @Item_Description and MRP=@MRP and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(sr1, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Item_Description", dgvBILL.Rows[i].Cells[2].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@MRP", dgvBILL.Rows[i].Cells[31].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_TempRate");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_TempRate"].Rows[0];
                                    iqoh = dr["QOH"].ToString();
                                    ifqty = dr["Free_Qty"].ToString();
                                    if (dgvBILL.Rows[i].Cells[1].Value.ToString().Equals(dr["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dgvBILL.Rows[i].Cells[22].Value.ToString().Equals("Billed"))
                                    {
                                        // In TempRate the same Billed test decides which column
                                        // falls. A billed line subtracts the quantity from QOH and
                                        // copies Free_Qty as stored, so QOH 12 and quantity 2
                                        // leave 10.00. Any other line subtracts the quantity from
                                        // Free_Qty.
                                        if (iqoh == "")
                                        {
                                            iqoh2 = 0;
                                            trqoh = iqoh2;
                                            trfqty = Convert.ToDouble(ifqty);
                                        }
                                        else
                                        {
                                            iqoh2 = Convert.ToDouble(iqoh);
                                            trqoh = iqoh2 - Convert.ToDouble(dgvBILL.Rows[i].Cells[4].Value.ToString());
                                            trfqty = Convert.ToDouble(ifqty);
                                        }
                                    }
                                    else
                                    {
                                        if (ifqty == "")
                                        {
                                            ifqty2 = 0;
                                            trfqty = ifqty2;
                                        }
                                        else
                                        {
                                            ifqty2 = Convert.ToDouble(ifqty);
                                            trfqty = ifqty2 - Convert.ToDouble(dgvBILL.Rows[i].Cells[4].Value.ToString());
                                        }
                                    }
                                    // The new quantities are formatted to two decimals and written
                                    // into the statement text, while the key fields stay
                                    // parameters.
                                    string sr2 = "update APOS_TempRate set QOH='" + trqoh.ToString("0.00") + "',Free_Qty='" + trfqty.ToString("0.00") + "' where Item_Code=@Item_Code and Item_Description=@Item_Description and MRP=@MRP and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(sr2, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Item_Description", dgvBILL.Rows[i].Cells[2].Value.ToString());
                                    cmd.Parameters.AddWithValue("@MRP", dgvBILL.Rows[i].Cells[31].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // Writes the recalculated FQOH, QOH and Free_Qty back to
                                // APOS_PurchaseMaster, whether or not a TempRate row was found.
                                string sr3 = "update APOS_PurchaseMaster set FQOH='" + qoh1.ToString("0.00") + "', QOH='" + iqoh1 + "', Free_Qty='" + ifqty1 + "' where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(sr3, con);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", dgvBILL.Rows[i].Cells[2].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        if (hasRecords == false)
                        {
                            return;
                        }
                    }
                    // Inserts the bill summary into APOS_BillPrint once every line is stored. It
                    // carries the form totals, the settlement split worked out above, voucher1,
                    // the loyalty and special-discount values, and BarCodeBill, which is the bill
                    // number between asterisks (B0012 becomes *B0012*).
                    string sr12 = "insert into APOS_BillPrint(POS_Code,SubTotal,Amount,Discount,VAT,Bill_No,Date,Taxable_Amt,NonTax_Amt,Bill_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Transfer_Amt,TBank_Name,Voucher_No,Sett_Type,Sett_Date,Sett_BillAmt,Sale_Person,Cashier,Billing_Time,Cust_Code,Tender_Amt,Bal_Amt,Location,Session,Firm,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Coupon_Code,Loyality_Card,Wallet,Card_No,Point_Discount,PointAmt_Discount,Point,Point_Type,CommPer,CommAmt,Special_Discount,Special_DiscAmt,BarCodeBill)values(@POS_Code,@SubTotal,@Amount,@Discount,@VAT,@Bill_No,@Date,@Taxable_Amt,@NonTax_Amt,@Bill_Status,@Sett_Mode,@Mul_SettMode,@Cash,@Credit_Card,@Cust_Credit,@Cheque,@Transfer_Amt,@TBank_Name,@Voucher_No,@Sett_Type,@Sett_Date,@Sett_BillAmt,@Sale_Person,@Cashier,@Billing_Time,@Cust_Code,@Tender_Amt,@Bal_Amt,@Location,@Session,@Firm,@Service_ChargeAmt,@Service_ChargePer,@VT_Value,@ST_Value,@Round_Value,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Coupon_Code,@Loyality_Card,@Wallet,@Card_No,@Point_Discount,@PointAmt_Discount,@Point,@Point_Type,@CommPer,@CommAmt,@Special_Discount,@Special_DiscAmt,@BarCodeBill)";
                    cmd = new SqlCommand(sr12, con);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@SubTotal", txtSTotal.Text.Trim());
                    cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                    cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                    cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@Taxable_Amt", txtTaxAmt.Text.Trim());
                    cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                    cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                    cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
                    cmd.Parameters.AddWithValue("@Mul_SettMode", msmode);
                    cmd.Parameters.AddWithValue("@Cash", cashpayment);
                    cmd.Parameters.AddWithValue("@Credit_Card", ccredit);
                    cmd.Parameters.AddWithValue("@Cust_Credit", custcredit);
                    cmd.Parameters.AddWithValue("@Cheque", cheque);
                    cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                    cmd.Parameters.AddWithValue("@TBank_Name", banknm);
                    cmd.Parameters.AddWithValue("@Voucher_No", voucher1);
                    // The settlement date equals the bill date.
                    cmd.Parameters.AddWithValue("@Sett_Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@Sett_Type", setttype);
                    cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
                    cmd.Parameters.AddWithValue("@Sale_Person", txtSalePerson.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cashier", cashier);
                    // The billing time is the local clock at the moment of saving, in 24-hour
                    // HH:mm, independent of the bill date.
                    cmd.Parameters.AddWithValue("@Billing_Time", DateTime.Now.ToString("HH:mm"));
                    cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                    cmd.Parameters.AddWithValue("@Tender_Amt", tenderamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Bal_Amt", returnamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Service_ChargeAmt", schrgamt);
                    cmd.Parameters.AddWithValue("@Service_ChargePer", schrgper);
                    // VT_Value is filled from txtSGST and ST_Value from txtCGST.
                    cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim());
                    cmd.Parameters.AddWithValue("@ST_Value", txtCGST.Text.Trim());
                    cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@ACR", acr);
                    cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                    cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                    cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                    cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                    cmd.Parameters.AddWithValue("@Coupon_Code", couponcode);
                    cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                    // This method stores Wallet as 0.00 here, in the settlement row and in the day
                    // book row.
                    cmd.Parameters.AddWithValue("@Wallet", "0.00");
                    cmd.Parameters.AddWithValue("@Card_No", txtCard.Text.Trim());
                    cmd.Parameters.AddWithValue("@Point_Discount", pdiscount);
                    cmd.Parameters.AddWithValue("@PointAmt_Discount", calpointamt);
                    cmd.Parameters.AddWithValue("@Point", point);
                    cmd.Parameters.AddWithValue("@Point_Type", pointtype);
                    cmd.Parameters.AddWithValue("@CommPer", commper);
                    cmd.Parameters.AddWithValue("@CommAmt", commamt);
                    cmd.Parameters.AddWithValue("@Special_Discount", talldisc.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Special_DiscAmt", tallamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@BarCodeBill", "*" + txtBillNo.Text.Trim() + "*");
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An accounts-receivable settlement row is written only when a mode was chosen
                    // and its code is A - A/C RECEIVABLE or G - CUSTOMER CREDIT. The row is keyed
                    // by the bill number as AR_ReceiptNo. Bills saved with an empty mode box,
                    // including multiple settlement, never get one.
                    if (cmbSMode.Text.Trim() != "")
                    {
                        if (getsettmode.Equals("A - A/C RECEIVABLE", StringComparison.InvariantCultureIgnoreCase) || getsettmode.Equals("G - CUSTOMER CREDIT", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string sr5 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Wallet,VAT,Round_Value,Status,Type,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Wallet,@VAT,@Round_Value,@Status,@Type,@POS_Code,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(sr5, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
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
                            cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                            cmd.Parameters.AddWithValue("@Status", billstatus);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Type", "Bill");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // Records the customer details entered for this bill in APOS_CustBill. The
                    // name is the title and name joined by a space, cmbCity fills Address, and
                    // Comments is a single space.
                    string sr13 = "insert into APOS_CustBill(POS_Code,Bill_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,Credit_Limit,LO_Date,Comments,Location,Session,Firm) values(@POS_Code,@Bill_No,@Cust_Code,@Cust_Name,@Address,@EmailId,@Mobile_No,@Credit_Limit,@LO_Date,@Comments,@Location,@Session,@Firm)";
                    cmd = new SqlCommand(sr13, con);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Name", cmbTitle.Text.Trim() + " " + txtCustName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Address", cmbCity.Text.Trim());
                    cmd.Parameters.AddWithValue("@EmailId", txtEMAILID.Text.Trim());
                    cmd.Parameters.AddWithValue("@Mobile_No", txtContactNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Credit_Limit", lblCreditLimit.Text.Trim());
                    cmd.Parameters.AddWithValue("@LO_Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@Comments", " ");
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    cmd.Parameters.Clear();
                    // Removes the auto-saved item rows held under this bill number for the POS,
                    // location, session and firm, now that the bill itself is stored.
                    string sr15 = "delete from AUTO_SAVEITEM where Bill_No=@Bill_No and Firm=@Firm and Session=@Session and POS_Code=@POS_Code and Location=@Location";
                    cmd = new SqlCommand(sr15, con);
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    cmd.Parameters.Clear();
                    // A bill raised from an O-Order or E-Estimate sets Order_Status to C on both
                    // the order print and the order booking rows for orderno. These two updates
                    // match the POS by cmbPOS's text, not by getposcode.
                    if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string sr0 = "update APOS_OrderPrint set Order_Status='C' where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sr0, con);
                        cmd.Parameters.AddWithValue("@Order_No", Convert.ToString(orderno));
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        string sr1 = "update APOS_OrderBooking set Order_Status='C' where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sr1, con);
                        cmd.Parameters.AddWithValue("@Order_No", Convert.ToString(orderno));
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // Works out the receipt number for the day book. When Ref_Auto is 1, it reads
                    // the highest Reference_No and keeps its width, so 0007 with prefix R becomes
                    // R0007. When Ref_Auto is not 1, or nothing is defined, prefno is empty. The
                    // value left in no is reused later to decide whether a new customer gets an
                    // automatic code.
                    string sr16 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sr16, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr1;
                        dr1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        no = Convert.ToInt32(dr1["Ref_Auto"].ToString());
                        refno = dr1["Prefix"].ToString();
                        if (no == 1)
                        {
                            string s0 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(s0, con);
                            cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr3 = cmd.ExecuteReader();
                            if (dr3.Read())
                            {
                                string qty = dr3[0].ToString();
                                if (qty == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    // Builds a custom format of zeros as long as the stored
                                    // number, so its leading zeros survive the trip through an
                                    // integer. 0007 has four characters, which gives the format
                                    // 0000, and 7 then prints back as 0007.
                                    string s1 = qty.Length.ToString();
                                    char s2 = '0';
                                    System.Text.StringBuilder s3 = new System.Text.StringBuilder();
                                    s3.Append(s2, Convert.ToInt32(s1));
                                    string s4 = Convert.ToInt32(qty).ToString(s3.ToString());
                                    prefno = refno + s4;
                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            prefno = "";
                        }
                    }
                    else
                    {
                        prefno = "";
                    }
                    // Adds a Receipt entry for the bill to APOS_DayBook_Management with the split
                    // amounts, the settled total and a paid-out amount of zero.
                    string s5 = "insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,Wallet,Amount,Pay_Amount,Tender_Amt,Balance_Amt,Status,Narration,Cashier,Location,Session,Firm)values(@Date,@POS_Code,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@Wallet,@Amount,@Pay_Amount,@Tender_Amt,@Balance_Amt,@Status,@Narration,@Cashier,@Location,@Session,@Firm)";
                    cmd = new SqlCommand(s5, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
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
                    cmd.Parameters.AddWithValue("@Amount", settamount);
                    cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                    cmd.Parameters.AddWithValue("@Tender_Amt", tenderamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Balance_Amt", returnamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Status", billstatus);
                    // The bill number serves as the narration, linking the receipt to its bill.
                    cmd.Parameters.AddWithValue("@Narration", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cashier", cashier);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Checks whether a cash-in-hand row already exists for the bill date. chcash
                    // chooses between adding to that day's balance and opening a new day. This
                    // check matches the POS by cmbPOS's text and passes the date as a DateTime.
                    con.Open();
                    bool chcash = false;
                    string s6 = "select Date from APOS_DayBook_CashHand where Date=@Date and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(s6, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr4 = null;
                    dr4 = cmd.ExecuteReader();
                    chcash = dr4 != null && dr4.HasRows;
                    con.Close();
                    if (chcash == true)
                    {
                        // Here the date is sent as text and converted on the server with style
                        // 103, which reads it as day/month/year. This bill's cash is added to the
                        // stored balance: 1500 in hand plus 300 cash gives 1800.00. Non-cash bills
                        // add 0.00 and rewrite the same figure. The field cash is overwritten with
                        // the stored balance.
                        string s7 = "select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(s7, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Date", date);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_DayBook_CashHand");
                        con.Close();
                        if (ds.Tables["APOS_DayBook_CashHand"].Rows.Count > 0)
                        {
                            DataRow dr1;
                            dr1 = ds.Tables["APOS_DayBook_CashHand"].Rows[0];
                            cash = dr1["CashIn_Hand"].ToString();
                            tchand = Convert.ToDouble(cashpayment) + Convert.ToDouble(cash);
                            tbchand = tchand.ToString("0.00");
                            string s8 = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(s8, con);
                            cmd.Parameters.AddWithValue("@CashIn_Hand", tbchand);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Date", date);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // This path runs when the existence check found a row but this query
                            // does not. A new day is started from zero: the cash-in-hand row holds
                            // only this bill's cash, and the opening balance is 0.00.
                            cash = "0.00";
                            tchand = Convert.ToDouble(cashpayment) + Convert.ToDouble(cash);
                            tbchand = tchand.ToString("0.00");
                            string s9 = "insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm)values(@Date,@POS_Code,@CashIn_Hand,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(s9, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@CashIn_Hand", tbchand);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            string s0 = "insert into APOS_DayBook_OpenBal(Date,POS_Code,Opening_Balance,Location,Session,Firm)values(@Date,@POS_Code,@Opening_Balance,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(s0, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Opening_Balance", cash);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // No row exists for the bill date. The most recent earlier balance for this
                    // POS becomes the day's opening balance, and the new cash-in-hand row is that
                    // balance plus this bill's cash. A last balance of 2000 and 300 cash give an
                    // opening balance of 2000 and cash in hand of 2300.00.
                    if (chcash == false)
                    {
                        string s0 = "select top(1) Date,CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm order by Date desc";
                        da = new SqlDataAdapter(s0, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_DayBook_CashHand");
                        con.Close();
                        if (ds.Tables["APOS_DayBook_CashHand"].Rows.Count > 0)
                        {
                            DataRow dr1;
                            dr1 = ds.Tables["APOS_DayBook_CashHand"].Rows[0];
                            cash = dr1["CashIn_Hand"].ToString();
                            sdate = dr1["Date"].ToString();
                            tchand = Convert.ToDouble(cashpayment) + Convert.ToDouble(cash);
                            tbchand = tchand.ToString("0.00");
                            string s1 = "insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm)values(@Date,@POS_Code,@CashIn_Hand,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(s1, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@CashIn_Hand", tbchand);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            string s2 = "insert into APOS_DayBook_OpenBal(Date,POS_Code,Opening_Balance,Location,Session,Firm)values(@Date,@POS_Code,@Opening_Balance,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(s2, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Opening_Balance", cash);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // With no earlier balance at all, the opening balance is 0.00 and cash
                            // in hand is just this bill's cash.
                            cash = "0.00";
                            tchand = Convert.ToDouble(cashpayment) + Convert.ToDouble(cash);
                            tbchand = tchand.ToString("0.00");
                            string s3 = "insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm)values(@Date,@POS_Code,@CashIn_Hand,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(s3, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@CashIn_Hand", tbchand);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            string s4 = "insert into APOS_DayBook_OpenBal(Date,POS_Code,Opening_Balance,Location,Session,Firm)values(@Date,@POS_Code,@Opening_Balance,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(s4, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Opening_Balance", cash);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // Advances the receipt counter: the first run of digits in prefno is
                    // incremented and padded to its own width, so R0007 stores 0008. A number that
                    // outgrows its width gains a digit; 9999 becomes 10000.
                    string strNumber2 = System.Text.RegularExpressions.Regex.Match(prefno, @"\d+").Value;
                    string s11 = strNumber2.Length.ToString();
                    char s12 = '0';
                    System.Text.StringBuilder s13 = new System.Text.StringBuilder();
                    s13.Append(s12, Convert.ToInt32(s11));
                    string s14 = (Convert.ToInt32(strNumber2) + 1).ToString(s13.ToString());
                    string s15 = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(s15, con);
                    cmd.Parameters.AddWithValue("@Reference_No", s14);
                    cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Bill-number series handling runs only when sioa is exactly False. With sbs
                    // set to Y, the APOS_TempSeries entry for this bill number, POS and machine is
                    // deleted. Otherwise the series' Current_No is advanced unless CheckManual
                    // returns true.
                    if (sioa.Equals("False"))
                    {
                        if (sbs == "Y")
                        {
                            string sr7 = "delete from APOS_TempSeries where Current_No=@Current_No and Firm=@Firm and Type=@Type and Session=@Session and Firm=@Firm and POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                            cmd = new SqlCommand(sr7, con);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Current_No", txtBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Type", type);
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            if (!CheckManual())
                            {
                                // The next bill number is the first digit run of billno plus one,
                                // at the same width, placed after all letters of billno gathered
                                // in order. INV0045 gives series INV and next number INV0046.
                                // Letters after the digits also move to the front, so A12B yields
                                // series AB and AB13.
                                string sr8 = System.Text.RegularExpressions.Regex.Match(billno, @"\d+").Value;
                                string sr9 = sr8.Length.ToString();
                                char sr0 = '0';
                                System.Text.StringBuilder sr1 = new System.Text.StringBuilder();
                                sr1.Append(sr0, Convert.ToInt32(sr9));
                                string sr2 = (Convert.ToInt32(sr8) + 1).ToString(sr1.ToString());
                                string sr3 = new string(billno.Where(char.IsLetter).ToArray());
                                string sr4 = sr3 + sr2.ToString();
                                SqlCommand sr5 = new SqlCommand("update APOS_Series_Master set Current_No=@Current_No where Series_No=@Series_No and SBS='N' and Type='0' and POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm", con);
                                sr5.Parameters.AddWithValue("@Current_No", sr4);
                                sr5.Parameters.AddWithValue("@Series_No", sr3.ToString());
                                sr5.Parameters.AddWithValue("@POS_Code", getposcode);
                                sr5.Parameters.AddWithValue("@OrderBill", type);
                                sr5.Parameters.AddWithValue("@Session", session);
                                sr5.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                sr5.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                    // When searchcustid is False, txtContactNo holds the mobile number used below
                    // as Cust_MobileNo. Otherwise that mobile number is empty.
                    if (searchcustid == "False")
                    {
                        cntno = txtContactNo.Text.Trim();
                        cid = "";
                    }
                    else
                    {
                        cid = txtContactNo.Text.Trim();
                        cntno = "";
                    }
                    // The loyalty card value after this bill is the shown card value less the
                    // amount paid by card: 450 less 200 leaves 250. An empty label stores 0.00.
                    if (string.IsNullOrEmpty(lblCardValue.Text.Trim()))
                    {
                        loyalityvalue = "0.00";
                    }
                    else
                    {
                        loyalityvalue = (Convert.ToDouble(lblCardValue.Text.Trim()) - Convert.ToDouble(llcard)).ToString();
                    }
                    // Chooses between updating and inserting a customer, depending on whether any
                    // APOS_Customer row has this code.
                    con.Open();
                    string sr14 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(sr14, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                    SqlDataReader dr8 = cmd.ExecuteReader();
                    bool hasrcd6 = (dr8 != null) && dr8.HasRows;
                    con.Close();
                    if (hasrcd6 == true)
                    {
                        // The update matches on code, mobile number and card identifier together,
                        // so a row whose stored mobile or card differs from the form is left
                        // unchanged. It saves the credit limit label as Cust_Credit, along with
                        // the new loyalty value and point balance.
                        string sr9 = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Credit=@Cust_Credit,Cust_EmailId=@Cust_EmailId,Cust_City=@Cust_City,Value=@Value,Point=@Point where Cust_Code=@Cust_Code and Cust_MobileNo=@Cust_MobileNo and Cust_Identifier=@Cust_Identifier";
                        cmd = new SqlCommand(sr9, con);
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Credit", lblCreditLimit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtEMAILID.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                        cmd.Parameters.AddWithValue("@Value", loyalityvalue);
                        cmd.Parameters.AddWithValue("@Point", totalpoint);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", cntno);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        string sr0 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                        da = new SqlDataAdapter(sr0, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                        ds = new DataSet();
                        // No table name is given, so the result is read as Tables[0]. Fill opens
                        // and closes con by itself. A stored code for this POS and machine
                        // replaces txtCustomer.
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtCustomer.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                        }
                    }
                    else
                    {
                        // A new customer starts with loyalty value, points and previous value all
                        // at 0.00, whatever points were worked out above.
                        string sr1 = "insert into APOS_Customer(Cust_Code,Title,Cust_Name,Cust_Credit,Cust_City,Cust_EmailId,Cust_MobileNo,Cust_Identifier,Cust_Image,Location,Session,POS_Code,Value,Point,Previous_Value)values(@Cust_Code,@Title,@Cust_Name,@Cust_Credit,@Cust_City,@Cust_EmailID,@Cust_MobileNo,@Cust_Identifier,@Cust_Image,@Location,@Session,@POS_Code,@Value,@Point,@Previous_Value)";
                        cmd = new SqlCommand(sr1, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Credit", lblCreditLimit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtEMAILID.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", cntno);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Image", "default.png");
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Value", "0.00");
                        cmd.Parameters.AddWithValue("@Point", "0.00");
                        cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // no still holds Ref_Auto from the receipt lookup. When it is 1, the
                        // Customer Code numbering is read with no POS, session or firm filter, and
                        // no takes that Ref_Auto. If that value is also 1, txtCustomer becomes
                        // prefix plus the current Reference_No, so C with 0120 gives C0120. When
                        // the receipt's Ref_Auto is not 1, txtCustomer is cleared.
                        if (no == 1)
                        {
                            string sr2 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                            da = new SqlDataAdapter(sr2, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                            {
                                DataRow dr2;
                                dr2 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                no = Convert.ToInt32(dr2["Ref_Auto"].ToString());
                                refno = dr2["Prefix"].ToString();
                            }
                            if (no == 1)
                            {
                                string sr3 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                                cmd = new SqlCommand(sr3, con);
                                con.Open();
                                SqlDataReader dr3 = cmd.ExecuteReader();
                                if (dr3.Read())
                                {
                                    string qty = dr3[0].ToString();
                                    if (qty == "")
                                    {
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        custcode = qty;
                                        txtCustomer.Text = refno + qty;
                                    }
                                }
                                con.Close();
                            }
                            else
                            {
                                txtCustomer.Text = txtCustomer.Text.Trim();
                            }
                        }
                        else
                        {
                            txtCustomer.Text = "";
                        }
                        // Advances the customer-code counter with the same zero-padded step, from
                        // 0120 to 0121. The new number goes into the statement text and applies to
                        // every Customer Code row. The APOS_TempCustomer entry for this POS and
                        // machine is then replaced with the code now in txtCustomer.
                        if (no == 1)
                        {
                            string strNumber3 = System.Text.RegularExpressions.Regex.Match(custcode, @"\d+").Value;
                            string sr4 = strNumber3.Length.ToString();
                            char sr5 = '0';
                            System.Text.StringBuilder sr6 = new System.Text.StringBuilder();
                            sr6.Append(sr5, Convert.ToInt32(sr4));
                            string sr7 = (Convert.ToInt32(strNumber3) + 1).ToString(sr6.ToString());
                            string sr8 = "update APOS_Transaction_Type set Reference_No='" + sr7 + "' where Transaction_Description='Customer Code'";
                            cmd = new SqlCommand(sr8, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            string sr9 = "delete from APOS_TempCustomer where POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                            cmd = new SqlCommand(sr9, con);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            string sr0 = "insert into APOS_TempCustomer(Customer_Code,POS_Code,Machine_Name)values(@Customer_Code,@POS_Code,@Machine_Name)";
                            cmd = new SqlCommand(sr0, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", txtCustomer.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // Advances the voucher counter read at the start, so 0041 becomes 0042 for the
                    // next bill. As the last counter update, it is skipped when an earlier step
                    // returns or throws.
                    string strNumber = System.Text.RegularExpressions.Regex.Match(voucher, @"\d+").Value;
                    string s16 = strNumber.Length.ToString();
                    char s17 = '0';
                    System.Text.StringBuilder s18 = new System.Text.StringBuilder();
                    s18.Append(s17, Convert.ToInt32(s16));
                    string s19 = (Convert.ToInt32(strNumber) + 1).ToString(s18.ToString());
                    string s20 = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Voucher' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(s20, con);
                    cmd.Parameters.AddWithValue("@Reference_No", s19);
                    cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Reads the printing settings for this POS and firm. With no row, copies,
                    // bprint and btype keep whatever values they held before.
                    string ss2 = "select Copies,Bill_Printing,Bill_Type from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ss2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SaleInfo");
                    con.Close();
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        DataRow dr5;
                        dr5 = ds.Tables["APOS_SaleInfo"].Rows[0];
                        // Copies must be an integer; otherwise Convert.ToInt32 throws and the
                        // general handler runs, after every write above has already been made.
                        copies = Convert.ToInt32(dr5["Copies"].ToString());
                        bprint = dr5["Bill_Printing"].ToString();
                        btype = dr5["Bill_Type"].ToString();
                    }
                    // Bill_Printing Y calls getPrint and any other value calls getClear; timer1 is
                    // started again either way.
                    if (bprint == "Y")
                    {
                        getPrint();
                        timer1.Start();
                    }
                    else
                    {
                        getClear();
                        timer1.Start();
                    }
                }
                catch (SqlException exp)
                {
                    exp.ToString();
                    // A database error shows the full exception text, stack trace included, and
                    // the form is left as it is.
                    MessageBox.Show(exp.ToString(), "Error 17033", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exp1)
                {
                    exp1.ToString();
                    // Any other exception calls getClear without any message.
                    getClear();
                }
                finally
                {
                    // Runs on every exit from the try block, so con is closed even when a step
                    // above leaves it open.
                    con.Close();
                }
            }
        }
    }
}
