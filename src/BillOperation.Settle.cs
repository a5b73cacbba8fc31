/*
 * Settles one pending point-of-sale bill when Save is clicked. The handler first turns the chosen
 * settlement mode, or the multi-settlement amount boxes, into class-level string fields for cash,
 * card, cheque, transfer, customer credit and other tenders. It then checks the grid and the bill,
 * and writes those fields into the bill print, billing, day book, customer bill, customer and
 * receivable tables. Afterwards it advances the stored voucher number, reloads the pending-bill
 * list and clears the form. Each statement opens and closes the shared connection and commits on
 * its own, so a failure partway leaves the earlier writes in place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Security;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;
using System.Management;
using System.Net.NetworkInformation;
using CrystalDecisions.Shared;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// There are two write paths. The multi-settlement path runs only when the mode combo is
        /// empty and the checkbox is ticked. The single-mode path runs whenever the mode text is
        /// present, even if the checkbox is also ticked, because the mode branches below test the
        /// text before they look at the checkbox. Everything before the try block runs unguarded,
        /// so an exception raised there leaves this handler without the error message shown by its
        /// catch blocks.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The settlement date comes from the MDI parent's caption, not from a date control on
            // this form.
            string dm = MdiParent.Text;
            // The pattern takes the first run of digits/digits/digits in the caption. If the
            // caption has no such run, Match.Value is empty. dm1 is later sent to SQL Server
            // through Convert(DateTime, ..., 103), which reads day/month/year order, so the
            // caption has to carry the date in that order.
            Regex re = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            string dm1 = re.Match(dm).Value;

            #region Settlement Mode Selection
            // msmode is only consulted when the mode combo is empty. Once a mode is chosen, the
            // checkbox has no effect on how the amounts are split.
            if (chkMSMode.Checked == true)
            {
                msmode = "Y";
            }
            else
            {
                msmode = "N";
            }

            // Looks up the stored settlement code for the selected description. This query runs
            // before the try block, so a database error here is not caught by this handler. When
            // no row matches, getsettmode becomes empty and the coupon and bank-transfer branches
            // cannot be taken.
            string select4 = "select Settlement_Mode from APOS_Settlement_Master where " +
                                                   "Description=@Description";
            da = new SqlDataAdapter(select4, con);
            da.SelectCommand.Parameters.AddWithValue("@Description", cmbSMode.Text.Trim());
            ds = new DataSet();
            da.Fill(ds, "APOS_Settlement_Master");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first returned row is used if several master rows share the same
                // description.
                getsettmode = ds.Tables[0].Rows[0]["Settlement_Mode"].ToString();
            }
            else
            {
                getsettmode = "";
            }

            // Branch order matters. The description text is tested against Cash, Cheque,
            // Credit/Debit Card, Loyality Card and ACR first, and only after that is the looked-up
            // code compared for coupons and bank transfer. Anything else falls to the Pending
            // branch. Each single-mode branch routes the amount box into one tender field, with
            // cash also copied into bchand1, and sets the other fields it touches to 0.00.
            if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
            {
                // Multi-settlement takes each tender from its own box and treats a blank box as
                // 0.00. The bill is always marked Paid here, even when part of the amount is
                // customer credit.
                if (msmode == "Y")
                {
                    billstatus = "Paid";

                    if (txtCash.Text.Trim() == "")
                    {
                        cashpayment = "0.00";
                    }
                    else
                    {
                        cashpayment = txtCash.Text.Trim();
                    }
                    // bchand1 is the amount later added to the day-book cash in hand. In
                    // multi-settlement only the cash box counts toward it.
                    bchand1 = cashpayment;
                    // MS is the settlement mode written to the day book and the bill print for
                    // multi-settlement. Because it is neither Credit nor ACR, the receivable mode
                    // derived further down becomes CashHand.
                    settmode = "MS";
                    if (txtCredit.Text.Trim() == "")
                    {
                        ccredit = "0.00";
                    }
                    else
                    {
                        ccredit = txtCredit.Text.Trim();
                    }
                    // Customer credit is read here but kept out of settamount. It reaches the
                    // tables only as custcredit and as the receivable DR.
                    if (txtCustCredit.Text.Trim() == "")
                    {
                        custcredit = "0.00";
                    }
                    else
                    {
                        custcredit = txtCustCredit.Text.Trim();
                    }
                    if (txtCheque.Text.Trim() == "")
                    {
                        cheque1 = "0.00";
                    }
                    else
                    {
                        // The cheque box feeds the string cheque1. The writes further down read
                        // the double field cheque instead, which this branch does not assign.
                        // llcard, acr and pbcoupon are not assigned here either, so all of these
                        // keep whatever values the class held before.
                        cheque1 = txtCheque.Text.Trim();
                    }
                    if (txtTAmt.Text.Trim() == "")
                    {
                        tranamt = "0.00";
                    }
                    else
                    {
                        tranamt = txtTAmt.Text.Trim();
                    }
                    settamount = (Convert.ToDouble(tranamt) + Convert.ToDouble(cheque1) + Convert.ToDouble(ccredit) + Convert.ToDouble(cashpayment)).ToString();
                }
                else
                {
                    // With no mode and no multi-settlement, every amount is zeroed and billstatus
                    // is left untouched. This combination is stopped later by the settlement-mode
                    // message before any write.
                    settmode = "";
                    settamount = "0.00";
                    cashpayment = "0.00";
                    ccredit = "0.00";
                    custcredit = "0.00";
                    cheque1 = "0.00";
                    tranamt = "0.00";
                    bchand1 = "0.00";
                }
            }
            else if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
            {
                // Cash settlement counts as Paid. The full amount also goes to bchand1, although
                // only the multi-settlement path writes cash in hand to the day book.
                billstatus = "Paid";
                settmode = cmbSMode.Text.Trim();
                // The amount box text is copied unparsed, so a non-numeric value is not detected
                // at this point.
                cashpayment = txtTSBAmt.Text.Trim();
                bchand1 = txtTSBAmt.Text.Trim();
                ccredit = "0.00";
                custcredit = "0.00";
                // cheque is a double, unlike the string tender fields. It is turned into text with
                // ToString when it is written, and it is passed as a number in the receivable
                // insert.
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                offer = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                // settamount becomes Sett_BillAmt on the bill print and Amount in the day book.
                settamount = txtTSBAmt.Text.Trim();
            }
            else if (cmbSMode.Text.Trim().Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
            {
                billstatus = "Paid";
                settmode = cmbSMode.Text.Trim();
                // The cheque amount is parsed here, outside the try block, so non-numeric text
                // throws out of the handler. The other single modes pass the amount text on
                // unparsed.
                cheque = Convert.ToDouble(txtTSBAmt.Text.Trim());
                // The cheque number and bank name are not set in this branch. They are read
                // straight from their controls when the bill print is updated.
                settamount = txtTSBAmt.Text.Trim();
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
                offer = "0.00";

            }
            else if (cmbSMode.Text.Trim().Equals("Credit/Debit Card", StringComparison.InvariantCultureIgnoreCase))
            {
                billstatus = "Paid";
                settmode = cmbSMode.Text.Trim();
                // The card amount is kept in ccredit. The card number is written later from
                // label42, not from any field set here.
                ccredit = txtTSBAmt.Text.Trim();
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                offer = "0.00";
            }
            else if (cmbSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
            {
                // The match is on the exact description text, compared without regard to case. The
                // amount is kept in llcard, which is included in the receivable CR sum.
                billstatus = "Paid";
                settmode = cmbSMode.Text.Trim();
                ccredit = "0.00";
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = txtTSBAmt.Text.Trim();
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                offer = "0.00";
            }
            else if (cmbSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase))
            {
                // ACR counts as Paid. In the receivable row written later, DR is custcredit (0.00
                // here) and CR leaves acr out. Example: an ACR settlement of 250 gives DR 0.00 and
                // CR 0.00, with 250 in the ACR column only.
                billstatus = "Paid";
                settmode = cmbSMode.Text.Trim();
                ccredit = "0.00";
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = txtTSBAmt.Text.Trim();
                offer = "0.00";
            }
            else if (getsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
            {
                billstatus = "Paid";
                settmode = cmbSMode.Text.Trim();
                ccredit = "0.00";
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                // The coupon amount goes only to pbcoupon, which is written to Paid_Coupon and
                // left out of the receivable CR sum.
                pbcoupon = txtTSBAmt.Text.Trim();
                acr = "0.00";
                offer = "0.00";
            }
            else if (getsettmode.Equals("B - BANK TRANSFER", StringComparison.InvariantCultureIgnoreCase))
            {
                billstatus = "Paid";
                settmode = cmbSMode.Text.Trim();
                ccredit = "0.00";
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = txtTSBAmt.Text.Trim();
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
            }
            else
            {
                // Any other mode text, Credit included, leaves the bill Pending and books the full
                // amount as customer credit. Example: Credit with 500 gives custcredit 500, and
                // later DR 500 and CR 0.00 in the receivable row. A Pending bill stays in the
                // pending-bill list reloaded after saving.
                billstatus = "Pending";
                settmode = cmbSMode.Text.Trim();
                custcredit = txtTSBAmt.Text.Trim();
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                ccredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                offer = "0.00";
            }
            // The comparison is exact and case-sensitive. Only a mode text of exactly Credit or
            // ACR keeps its name, and every other mode, including multi-settlement's MS, becomes
            // CashHand. arsettmode is what the receivable update writes, while the receivable
            // insert writes the combo text instead.
            if (settmode == "Credit" || settmode == "ACR")
            {
                arsettmode = settmode;

            }
            else
            {
                arsettmode = "CashHand";
            }
            #endregion

            // Trim never returns null, so the two later tests depend only on the checkbox. Ticked
            // gives Mul Sett and unticked gives the mode text, which is empty when nothing is
            // chosen.
            if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked == true)
            {
                checksettmode = "Mul Sett";
            }
            else if (cmbSMode.Text.Trim() != null && chkMSMode.Checked == false)
            {
                checksettmode = cmbSMode.Text.Trim();
            }
            else if (cmbSMode.Text.Trim() != null && chkMSMode.Checked == true)
            {
                checksettmode = "Mul Sett";
            }

            // Everything in the try block uses the fields computed above. Any failure shows the
            // same generic error, and the finally block closes the connection.
            try
            {
                // The grid must report exactly one row. With zero rows or several rows nothing is
                // written and only the message at the end is shown.
                if (dataGridView1.Rows.Count == 1)
                {
                    if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked == false)
                    {
                        // Neither a mode nor multi-settlement was chosen, so the handler stops
                        // without writing anything.
                        MessageBox.Show("Please select settlement Mode");
                    }

                    else if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked == true)
                    {
                        #region edit
                        /*For Multiple Settlement Mode*/
                        con.Open();
                        bool chkbill8 = false;
                        // Existence check: the bill must be in APOS_BillPrint with status Pending
                        // for this POS code, location, session and firm. An already settled bill
                        // fails this check.
                        string selbill8 = "select Bill_No from APOS_BillPrint where Bill_No=@Bill_No and " +
                                            "Bill_Status='Pending' and POS_Code=@POS_Code and " +
                                            "Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(selbill8, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr8 = null;
                        dr8 = cmd.ExecuteReader();
                        // HasRows is read before the connection closes. Closing the connection
                        // also closes the open reader, and that has to happen before con can run
                        // the next command.
                        chkbill8 = (dr8 != null) && dr8.HasRows;
                        con.Close();
                        if (chkbill8)
                        {
                            // The bill date is read from APOS_Billing. Rows[0] throws if the bill
                            // has no billing row, and the general catch reports it before anything
                            // has been written.
                            string selbdate = "select Date from APOS_Billing where " +
                                                "Bill_No=@Bill_No and POS_Code=@POS_Code and " +
                                                "Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(selbdate, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Billing");
                            con.Close();
                            DataRow dar = ds.Tables["APOS_Billing"].Rows[0];
                            // bdate is the DateTime column turned into text with the current
                            // culture and later parsed by SQL with style 103 (day/month/year). The
                            // two formats have to agree or the conversion fails.
                            bdate = dar["Date"].ToString();

                            // Reads the day-book cash-in-hand row for the bill's own date, not for
                            // the caption date. Rows[0] throws if there is no such row, which
                            // still happens before any write.
                            string selchand = "select Date,CashIn_Hand,POS_Code from APOS_DayBook_CashHand where Date=Convert(DateTime,@Date,103) and POS_Code=@POS_Code and " +
                                              "Location=@Location and Session=@Session and Firm=@Firm ";
                            da = new SqlDataAdapter(selchand, con);
                            da.SelectCommand.Parameters.AddWithValue("@Date", bdate);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_DayBook_CashHand");
                            con.Close();
                            DataRow drc = ds.Tables["APOS_DayBook_CashHand"].Rows[0];
                            // pos and sdate are taken from the day-book row. The update below
                            // matches on the combo's POS code and on bdate instead.
                            pos = drc["POS_Code"].ToString();
                            cashHand = drc["CashIn_Hand"].ToString();
                            sdate = drc["Date"].ToString();

                            // New cash in hand = stored cash in hand + the cash part of this
                            // settlement. Example: 1500.00 stored and 250 in the cash box give
                            // "1750.00". Card, cheque, transfer and credit amounts leave cash in
                            // hand unchanged.
                            cash3 = (Convert.ToDouble(cashHand) + Convert.ToDouble(bchand1)).ToString("0.00");

                            // This is the first write in this path. From here on, a later failure
                            // leaves the updates already made committed.
                            string update = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where " +
                                            "POS_Code=@POS_Code and " +
                                            "Date=Convert(DateTime,@Date,103) and Location=@Location " +
                                            "and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update, con);
                            cmd.Parameters.AddWithValue("@CashIn_Hand", cash3);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Date", bdate);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The day-book entry for this bill is found by Narration equal to the
                            // bill number. Its Status is set to Paid and Wallet and Pay_Amount to
                            // 0.00 whatever billstatus holds. The ?? guards pass empty text when
                            // acr or llcard are null.
                            string update1 = "update APOS_DayBook_Management set Settlement_Mode=@Settlement_Mode,Cash=@Cash," +
                                                 "CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit," +
                                                 "Transfer_Amt=@Transfer_Amt," +
                                                  "ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet='0.00',Amount=@Amount,Pay_Amount='0.00',Status='Paid'" +
                                              " where Narration=@Narration and POS_Code=@POS_Code and Location=@Location" +
                                              " and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update1, con);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            // cheque comes from the class field, not from the multi-settlement
                            // cheque box. Its ToString uses the current culture.
                            cmd.Parameters.AddWithValue("@Cheque", cheque.ToString());
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr ?? "");
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard ?? "");
                            // Amount is settamount, which in multi-settlement leaves out customer
                            // credit.
                            cmd.Parameters.AddWithValue("@Amount", settamount);
                            cmd.Parameters.AddWithValue("@Narration", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Copies the settlement onto the printed bill: the tender split, the
                            // cheque and bank details from their controls, the card number,
                            // Sett_Date and Bill_Status. Sett_Type is set to Bill, which is the
                            // value the pending-bill reload below filters on.
                            string update2 = "update APOS_BillPrint set Voucher_No=@Voucher_No,Sett_Mode=@Sett_Mode," +
                                                "Sett_Type='Bill',Sett_BillAmt=@Sett_BillAmt,Cash=@Cash,Credit_Card=@Credit_Card," +
                                                "Cust_Credit=@Cust_Credit,Cheque=@Cheque,Cheque_No=@Cheque_No," +
                                                "CBank_Name=@CBank_Name,Transfer_Amt=@Transfer_Amt,Loyality_Card=@Loyality_Card," +
                                                "ACR=@ACR,Paid_Coupon=@Paid_Coupon,Card_No=@Card_No,TBank_Name=@TBank_Name," +
                                                "Sett_Date=Convert(DateTime,@Sett_Date,103),Remark=@Remark,Bill_Status=@Bill_Status" +
                                                " where Bill_No=@Bill_No and Location=@Location and POS_Code=@POS_Code" +
                                                " and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update2, con);
                            // The voucher number shown in txtVoucher is stored as it stands. The
                            // counter for the next voucher moves only after the success message.
                            cmd.Parameters.AddWithValue("@Voucher_No", txtVoucher.Text.Trim());
                            cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@Credit_Card", ccredit);
                            cmd.Parameters.AddWithValue("@Cust_Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque.ToString());
                            cmd.Parameters.AddWithValue("@Cheque_No", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbCBank.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard ?? "");
                            cmd.Parameters.AddWithValue("@ACR", acr ?? "");
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon ?? "");
                            // label42's text is stored as the card number.
                            cmd.Parameters.AddWithValue("@Card_No", label42.Text.Trim());
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbTBName.Text.Trim());
                            // Sett_Date is the caption date dm1, not the bill's own date bdate.
                            cmd.Parameters.AddWithValue("@Sett_Date", dm1);
                            cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Keeps APOS_Billing's status in step with the bill print, matched by
                            // the same bill, POS, location, session and firm keys.
                            string update4 = "update APOS_Billing set Bill_Status=@Bill_Status where Bill_No=@Bill_No and " +
                                                "POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update4, con);
                            cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Reassigns the bill to the customer code and name currently on the
                            // form.
                            string update5 = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name" +
                                              " where Bill_No=@Bill_No and POS_Code=@POS_Code and" +
                                              " Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update5, con);
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Overwrites the customer's Value with setmemval, which this handler
                            // never sets, so it carries whatever the class already holds.
                            string updcust = "update APOS_Customer set Value=@Value where " +
                                             "Cust_Code=@Cust_Code";
                            cmd = new SqlCommand(updcust, con);
                            // Convert.ToString accepts setmemval of any type. The ?? supplies
                            // empty text only if that call yields null.
                            cmd.Parameters.AddWithValue("@Value", Convert.ToString(setmemval) ?? "");
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            /*For Credit Settlement*/
                            if (cmbSMode.Text.Trim().Equals("Credit", StringComparison.InvariantCultureIgnoreCase) || cmbSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase) ||
                                string.IsNullOrEmpty(cmbSMode.Text.Trim()))
                            {
                                // In this path the mode combo is always empty, so the condition
                                // above always holds. The receivable row is always written here
                                // and never deleted.
                                con.Open();
                                // The bill number is used as the receivable receipt number.
                                // Whether a row exists decides between update and insert, so
                                // settling the same bill again rewrites that one row instead of
                                // adding another.
                                string selar2 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and " +
                                                "Session=@Session and POS_Code=@POS_Code and Firm=@Firm";
                                cmd = new SqlCommand(selar2, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader dr2 = cmd.ExecuteReader();
                                bool chkar2 = (dr2 != null) && dr2.HasRows;
                                con.Close();

                                if (chkar2)
                                {
                                    // Update path: DR carries customer credit and CR carries the
                                    // sum of cash, card, cheque, transfer and loyalty. Example:
                                    // cash 100, card 50, cheque 0, transfer 30 and loyalty 0 give
                                    // CR "180.00". ACR and coupon amounts are stored in their own
                                    // columns but left out of CR.
                                    string upd4 = "update APOS_AR_CustSettlement set Status=@Status,Cust_Code=@Cust_Code,Cust_Name=@Cust_Name," +
                                                 "Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Credit_Amt=@Credit_Amt," +
                                                 "Transfer_Amt=@Transfer_Amt,Settlement_Mode=@Settlement_Mode,Loyality_Card=@Loyality_Card,ACR=@ACR," +
                                                 "Paid_Coupon=@Paid_Coupon," +
                                                 "DR=@DR,CR=@CR" +
                                                 " where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(upd4, con);
                                    cmd.Parameters.AddWithValue("@Status", billstatus);
                                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                    cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                    cmd.Parameters.AddWithValue("@Cheque_Amt", cheque.ToString());
                                    cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                    cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                    // arsettmode is CashHand here because settmode is MS.
                                    cmd.Parameters.AddWithValue("@Settlement_Mode", arsettmode);
                                    cmd.Parameters.AddWithValue("@Loyality_Card", llcard ?? "");
                                    cmd.Parameters.AddWithValue("@ACR", acr ?? "");
                                    cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon ?? "");
                                    cmd.Parameters.AddWithValue("@DR", custcredit);
                                    cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + cheque + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard)).ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                }
                                else
                                {
                                    // The insert path writes the combo text as Settlement_Mode
                                    // where the update path writes arsettmode. It also adds the
                                    // member, party and staff credit fields, fixes Wallet, Offer,
                                    // VAT and Round_Value at 0.00, and sets Type to AR.
                                    string ins2 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Wallet,Offer,VAT,Round_Value,Status,Type,DR,CR,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Wallet,@Offer,@VAT,@Round_Value,@Status,@Type,@DR,@CR,@POS_Code,@Location,@Session,@Firm)";
                                    cmd = new SqlCommand(ins2, con);
                                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                    // This is the combo text, which is empty in this path.
                                    cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                                    // Received_Date is parsed from the picker's displayed text
                                    // with the current culture, so a text the culture cannot parse
                                    // throws here.
                                    cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateTimePicker1.Text));
                                    cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                    cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                    // cheque is passed here as a double, while the update path
                                    // passes its string form.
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
                                    cmd.Parameters.AddWithValue("@VAT", "0.00");
                                    cmd.Parameters.AddWithValue("@Round_Value", "0.00");
                                    cmd.Parameters.AddWithValue("@Status", billstatus);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Type", "AR");
                                    // DR and CR are computed the same way as in the update path,
                                    // so an insert and a later update of the same bill produce
                                    // matching totals.
                                    cmd.Parameters.AddWithValue("@DR", custcredit);
                                    cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + cheque + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard)).ToString("0.00"));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            else
                            {
                                // When the mode is not Credit, ACR or empty, any receivable row
                                // for this bill is deleted.
                                con.Open();
                                string selar2 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and " +
                                                  "Session=@Session and POS_Code=@POS_Code and Firm=@Firm";
                                cmd = new SqlCommand(selar2, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader dr2 = cmd.ExecuteReader();
                                bool chkar2 = (dr2 != null) && dr2.HasRows;
                                con.Close();
                                if (chkar2)
                                {
                                    string delar = "delete from  APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(delar, con);
                                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }



                            // This message appears only after every write above has succeeded and
                            // before the voucher counter moves. If the counter step below fails,
                            // the error box follows this message.
                            MessageBox.Show("Bill Settled Successfully");

                            // The next voucher number keeps the digit width of the current one.
                            // The first run of digits is taken, its length gives a custom format
                            // of that many zeros, and one is added. Example: "0042" has 4 digits,
                            // so the format is "0000" and 42 + 1 prints "0043". If voucher holds
                            // no digits, the conversion throws and the catch reports it.
                            string vou11 = Regex.Match(voucher, @"\d+").Value;
                            // newvou11 is the digit count as text. It is converted back to an int
                            // to set the padding length.
                            string newvou11 = vou11.Length.ToString();
                            Char c = '0';
                            StringBuilder padboy11 = new StringBuilder();
                            padboy11.Append(c, Convert.ToInt32(newvou11));
                            // A custom format made only of zeros sets a minimum number of digits,
                            // so "999" with format "000" prints "1000" instead of being cut to
                            // three digits. A digit run too large for Int32 throws
                            // OverflowException.
                            string newvou12 = (Convert.ToInt32(vou11) + 1).ToString(padboy11.ToString());
                            // The counter row is found by Transaction_Location equal to the POS
                            // code, not by the location field defloc. The new number is stored
                            // without the prefix.
                            string update11 = "update APOS_Transaction_Type set Reference_No=@Reference_No where " +
                                                "Transaction_Description='Voucher' and " +
                                                "Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update11, con);
                            cmd.Parameters.AddWithValue("@Reference_No", newvou12);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            /*Setting Reference No*/
                            string voutype = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Voucher' and " +
                                                "Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            // Reads whether reference numbers are automatic (Ref_Auto) and the
                            // prefix of this POS's voucher series. If no row exists, the voucher
                            // box is left as it is.
                            da = new SqlDataAdapter(voutype, con);
                            da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                            {
                                DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                // Ref_Auto must be numeric text. Convert.ToInt32 throws on
                                // anything else, including a null column, which turns into empty
                                // text.
                                no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                                refno = dr["Prefix"].ToString();

                                // With Ref_Auto equal to 1, the number just stored is read back
                                // with MAX and shown with its prefix. Example: prefix V and a
                                // stored 0043 display V0043. Any other value leaves the voucher
                                // box for manual entry.
                                if (no == 1)
                                {
                                    string loadmax = "select MAX(Reference_No) from " +
                                                     "APOS_Transaction_Type where Transaction_Description='Voucher' and " +
                                                     "Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(loadmax, con);
                                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    SqlDataReader oReader = cmd.ExecuteReader();
                                    if (oReader.Read())
                                    {
                                        string maxno1 = oReader[0].ToString();
                                        // MAX over no rows returns NULL, and DBNull's ToString
                                        // gives empty text, so this message appears when the
                                        // counter row is missing.
                                        if (maxno1 == "")
                                        {
                                            MessageBox.Show("Please Define Reference No.");
                                        }
                                        else
                                        {
                                            // voucher keeps the bare number without the prefix, so
                                            // the next save increments from it.
                                            voucher = maxno1;
                                            txtVoucher.Text = refno + maxno1;
                                        }
                                    }
                                    // Closing the connection also closes oReader.
                                    con.Close();
                                }
                                else
                                {
                                    // With manual numbering the voucher box keeps its typed text,
                                    // only trimmed.
                                    txtVoucher.Text = txtVoucher.Text.Trim();
                                }
                            }

                            #region FreshEntry
                            // Clears the form for the next bill. In this path the multi-settlement
                            // checkbox is unticked as well.
                            txtGrossPay.Text = "";
                            txtBalAmt.Text = "";
                            cmbSMode.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtChequeNo.Text = "";
                            cmbCBank.Text = "";
                            txtTAmt.Text = "";
                            cmbTBName.Text = "";
                            txtRemark.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtCash.Text = "";
                            txtCredit.Text = "";
                            txtCustCredit.Text = "";
                            txtCheque.Text = "";
                            cmbBillNo.Text = "";
                            // Both amount boxes go back to 0.00 rather than to empty text.
                            txtSAmt.Text = "0.00";
                            txtTSBAmt.Text = "0.00";
                            label42.Text = "";
                            label43.Text = "";
                            chkMSMode.Checked = false;
                            // Once the grid is emptied, the next save fails the one-row check
                            // until another bill is loaded into it.
                            dataGridView1.Rows.Clear();
                            // userlevel T sees pending bills of every date. Other levels see only
                            // bills dated on the caption date dm1.
                            if (userlevel == "T")
                            {
                                string selectbill = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and " +
                                            "Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(selectbill, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Billing");
                                con.Close();
                                // Binding replaces the combo items with a fresh query result. A
                                // bill just marked Paid drops out, while a bill left Pending stays
                                // listed.
                                cmbBillNo.DataSource = ds.Tables[0];
                                cmbBillNo.DisplayMember = "Bill_No";
                                // SelectedIndex -1 leaves no bill selected after binding.
                                cmbBillNo.SelectedIndex = -1;
                            }
                            else
                            {
                                // The date filter compares Date against dm1 parsed with style 103,
                                // so this list depends on the caption date in the same way
                                // Sett_Date does.
                                string selectbill = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type= 'Bill' and " +
                                            "Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and " +
                                            "Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(selectbill, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Date", dm1);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Billing");
                                con.Close();
                                cmbBillNo.DataSource = ds.Tables[0];
                                cmbBillNo.DisplayMember = "Bill_No";
                                cmbBillNo.SelectedIndex = -1;
                            }
                            #endregion
                        }
                        else if (chkbill8 == false)
                        {
                            // The bill is not pending under these keys, or it does not exist, and
                            // nothing is written.
                            MessageBox.Show("Bill No. does not Exist");
                        }

                        #endregion

                    }
                    else
                    {
                        // Single-mode path. Unlike the multi-settlement path, it never updates
                        // APOS_DayBook_CashHand, so a cash settlement made here leaves the cash in
                        // hand unchanged.
                        con.Open();
                        bool chkbill = false;
                        string selbill5 = "select Bill_No from APOS_BillPrint where Bill_No=@Bill_No and " +
                                           "Bill_Status='Pending' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(selbill5, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);

                        SqlDataReader dr5 = null;
                        dr5 = cmd.ExecuteReader();
                        // The check uses the same Pending filter as the multi-settlement path, so
                        // an already settled bill is rejected here too.
                        chkbill = (dr5 != null) && dr5.HasRows;
                        con.Close();

                        if (chkbill)
                        {
                            // Here the bill date is read from APOS_BillPrint instead of
                            // APOS_Billing. Rows[0] is present because the check above found the
                            // bill in this same table.
                            string selbdate = "select Date from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location" +
                                              " and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(selbdate, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_BillPrint");
                            con.Close();
                            DataRow dar = ds.Tables["APOS_BillPrint"].Rows[0];
                            bdate = dar["Date"].ToString();

                            // Same day-book update as in multi-settlement. In this path acr and
                            // llcard are always assigned by the mode branches, so no null guards
                            // are used.
                            string update1 = "update APOS_DayBook_Management set Settlement_Mode=@Settlement_Mode,Cash=@Cash," +
                                                 "CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit," +
                                                 "Transfer_Amt=@Transfer_Amt," +
                                                  "ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet='0.00',Amount=@Amount,Pay_Amount='0.00',Status='Paid'" +
                                              " where Narration=@Narration and POS_Code=@POS_Code and Location=@Location" +
                                              " and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update1, con);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque.ToString());
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Amount", settamount);
                            cmd.Parameters.AddWithValue("@Narration", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string update2 = "update APOS_BillPrint set Voucher_No=@Voucher_No,Sett_Mode=@Sett_Mode," +
                                                "Sett_Type='Bill',Sett_BillAmt=@Sett_BillAmt,Cash=@Cash,Credit_Card=@Credit_Card," +
                                                "Cust_Credit=@Cust_Credit,Cheque=@Cheque,Cheque_No=@Cheque_No," +
                                                "CBank_Name=@CBank_Name,Transfer_Amt=@Transfer_Amt,Loyality_Card=@Loyality_Card," +
                                                "ACR=@ACR,Paid_Coupon=@Paid_Coupon,Card_No=@Card_No,TBank_Name=@TBank_Name," +
                                                "Sett_Date=Convert(DateTime,@Sett_Date,103),Remark=@Remark,Bill_Status=@Bill_Status" +
                                                " where Bill_No=@Bill_No and Location=@Location and POS_Code=@POS_Code" +
                                                " and Session=@Session and Firm=@Firm";
                            // Same bill print update as in multi-settlement. pbcoupon is also
                            // always assigned by the single-mode branches.
                            cmd = new SqlCommand(update2, con);
                            cmd.Parameters.AddWithValue("@Voucher_No", txtVoucher.Text.Trim());
                            cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@Credit_Card", ccredit);
                            cmd.Parameters.AddWithValue("@Cust_Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque.ToString());
                            cmd.Parameters.AddWithValue("@Cheque_No", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbCBank.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@Card_No", label42.Text.Trim());
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Sett_Date", dm1);
                            cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // This status update filters by bill, POS code, location and session,
                            // without the Firm filter used in the multi-settlement path.
                            string update4 = "update APOS_Billing set Bill_Status=@Bill_Status where Bill_No=@Bill_No and " +
                                                "POS_Code=@POS_Code and Location=@Location and Session=@Session";
                            cmd = new SqlCommand(update4, con);
                            cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The customer bill and customer updates match the multi-settlement
                            // path.
                            string update5 = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name" +
                                              " where Bill_No=@Bill_No and POS_Code=@POS_Code and" +
                                              " Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update5, con);
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string updcust = "update APOS_Customer set Value=@Value where " +
                                             "Cust_Code=@Cust_Code";
                            cmd = new SqlCommand(updcust, con);
                            cmd.Parameters.AddWithValue("@Value", Convert.ToString(setmemval) ?? "");
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            /*For Credit Settlement*/
                            if (cmbSMode.Text.Trim().Equals("Credit", StringComparison.InvariantCultureIgnoreCase) || cmbSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase) ||
                                string.IsNullOrEmpty(cmbSMode.Text.Trim()))
                            {
                                // Credit and ACR keep a receivable row for this bill. The
                                // empty-mode part of the condition cannot hold here, because that
                                // case took the other path.
                                con.Open();
                                string selar2 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and " +
                                                "Session=@Session and POS_Code=@POS_Code and Firm=@Firm";
                                cmd = new SqlCommand(selar2, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader dr2 = cmd.ExecuteReader();
                                bool chkar2 = (dr2 != null) && dr2.HasRows;
                                con.Close();

                                if (chkar2)
                                {
                                    // For Credit, cash, card, cheque, transfer and loyalty are all
                                    // 0.00, so CR is 0.00 and DR equals the credited amount.
                                    // arsettmode is the mode name itself.
                                    string upd4 = "update APOS_AR_CustSettlement set Status=@Status,Cust_Code=@Cust_Code,Cust_Name=@Cust_Name," +
                                                 "Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Credit_Amt=@Credit_Amt," +
                                                 "Transfer_Amt=@Transfer_Amt,Settlement_Mode=@Settlement_Mode,Loyality_Card=@Loyality_Card,ACR=@ACR," +
                                                 "Paid_Coupon=@Paid_Coupon," +
                                                  "DR=@DR,CR=@CR" +
                                                 " where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(upd4, con);
                                    cmd.Parameters.AddWithValue("@Status", billstatus);
                                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                    cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                    cmd.Parameters.AddWithValue("@Cheque_Amt", cheque.ToString());
                                    cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                    cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                    cmd.Parameters.AddWithValue("@Settlement_Mode", arsettmode);
                                    cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                    cmd.Parameters.AddWithValue("@ACR", acr);
                                    cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                    cmd.Parameters.AddWithValue("@DR", custcredit);
                                    cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + cheque + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard)).ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                }
                                else
                                {
                                    // The insert mirrors the multi-settlement insert. Here the
                                    // combo text is Credit or ACR, so Settlement_Mode matches what
                                    // an update would write.
                                    string ins2 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Wallet,Offer,VAT,Round_Value,Status,Type,DR,CR,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Wallet,@Offer,@VAT,@Round_Value,@Status,@Type,@DR,@CR,@POS_Code,@Location,@Session,@Firm)";
                                    cmd = new SqlCommand(ins2, con);
                                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateTimePicker1.Text));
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
                                    cmd.Parameters.AddWithValue("@VAT", "0.00");
                                    cmd.Parameters.AddWithValue("@Round_Value", "0.00");
                                    cmd.Parameters.AddWithValue("@Status", billstatus);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Type", "AR");
                                    cmd.Parameters.AddWithValue("@DR", custcredit);
                                    cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + cheque + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard)).ToString("0.00"));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            else
                            {
                                // For any mode other than Credit or ACR, a receivable row left
                                // from an earlier settlement of this bill is deleted, so no
                                // receivable entry remains for a bill settled by cash, card,
                                // cheque or similar.
                                con.Open();
                                string selar2 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and " +
                                                "Session=@Session and POS_Code=@POS_Code and Firm=@Firm";
                                cmd = new SqlCommand(selar2, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader dr2 = cmd.ExecuteReader();
                                bool chkar2 = (dr2 != null) && dr2.HasRows;
                                con.Close();
                                if (chkar2)
                                {
                                    string delar = "delete from  APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code " +
                                                   "and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(delar, con);
                                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }



                            // Reached only after every write in this path has succeeded. The
                            // voucher counter step that follows is the same as in
                            // multi-settlement.
                            MessageBox.Show("Bill Settled Successfully");

                            // Same width-preserving increment as in multi-settlement: "0099" gives
                            // "0100".
                            string vou11 = Regex.Match(voucher, @"\d+").Value;
                            string newvou11 = vou11.Length.ToString();
                            Char c = '0';
                            StringBuilder padboy11 = new StringBuilder();
                            padboy11.Append(c, Convert.ToInt32(newvou11));
                            string newvou12 = (Convert.ToInt32(vou11) + 1).ToString(padboy11.ToString());
                            string update11 = "update APOS_Transaction_Type set Reference_No=@Reference_No where " +
                                                "Transaction_Description='Voucher' and " +
                                                "Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(update11, con);
                            cmd.Parameters.AddWithValue("@Reference_No", newvou12);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            /*Setting Reference No*/
                            string voutype = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Voucher' and " +
                                                "Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(voutype, con);
                            da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            // If this POS has no voucher series row, nothing is reloaded and
                            // txtVoucher keeps the number just used.
                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                            {
                                DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                                refno = dr["Prefix"].ToString();

                                if (no == 1)
                                {
                                    string loadmax = "select MAX(Reference_No) from " +
                                                     "APOS_Transaction_Type where Transaction_Description='Voucher' and " +
                                                     "Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(loadmax, con);
                                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    SqlDataReader oReader = cmd.ExecuteReader();
                                    if (oReader.Read())
                                    {
                                        string maxno1 = oReader[0].ToString();
                                        if (maxno1 == "")
                                        {
                                            MessageBox.Show("Please Define Reference No.");
                                        }
                                        else
                                        {
                                            voucher = maxno1;
                                            txtVoucher.Text = refno + maxno1;
                                        }
                                    }
                                    con.Close();
                                }
                                else
                                {
                                    txtVoucher.Text = txtVoucher.Text.Trim();
                                }
                            }

                            #region FreshEntry
                            // Clears the form as in multi-settlement, except that the
                            // multi-settlement checkbox is not unticked here.
                            txtGrossPay.Text = "";
                            txtBalAmt.Text = "";
                            cmbSMode.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtChequeNo.Text = "";
                            cmbCBank.Text = "";
                            txtTAmt.Text = "";
                            cmbTBName.Text = "";
                            txtRemark.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtCash.Text = "";
                            txtCredit.Text = "";
                            txtCustCredit.Text = "";
                            txtCheque.Text = "";
                            cmbBillNo.Text = "";
                            txtSAmt.Text = "0.00";
                            txtTSBAmt.Text = "0.00";
                            label42.Text = "";
                            label43.Text = "";
                            dataGridView1.Rows.Clear();
                            // The pending-bill list reload depends on userlevel in the same way as
                            // in multi-settlement.
                            if (userlevel == "T")
                            {
                                string selectbill = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and " +
                                            "Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(selectbill, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Billing");
                                con.Close();
                                cmbBillNo.DataSource = ds.Tables[0];
                                cmbBillNo.DisplayMember = "Bill_No";
                                cmbBillNo.SelectedIndex = -1;
                            }
                            else
                            {
                                string selectbill = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and " +
                                            "Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and " +
                                            "Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(selectbill, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Date", dm1);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Billing");
                                con.Close();
                                cmbBillNo.DataSource = ds.Tables[0];
                                cmbBillNo.DisplayMember = "Bill_No";
                                cmbBillNo.SelectedIndex = -1;
                            }
                            #endregion
                        }
                        else if (chkbill == false)
                        {
                            // The bill is missing or already settled under these keys, and nothing
                            // is written.
                            MessageBox.Show("Bill No. does not Exist");
                        }
                    }


                }
                else
                {
                    // A grid with no rows or with several rows blocks saving completely.
                    MessageBox.Show("Grid View Must Contain one Record");
                }
            }
            catch (SqlException ex)
            {
                // Database errors show only a fixed message, with no detail on screen. Updates
                // committed before the failure stay in place.
                ex.ToString();
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                // This catch covers parse errors, missing rows reached through Rows[0] and any
                // other failure inside the try, with the same message and an early return.
                ex.ToString();
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs after success or after either catch. Closing a SqlConnection that is
                // already closed raises no error.
                con.Close();
            }
        }

    }
}
