/*
 * Saves whichever tab of the settlement screen is showing. Tab 0 records a customer receipt and
 * tab 1 a supplier payment. Each tab first turns the chosen settlement code into its mode, then
 * spreads the entered amount (or the per-method boxes when multi-settlement is ticked) across a
 * set of string amount fields kept on the form. Those fields feed three writes in a fixed order:
 * the settlement row, the day-book row and the bank-balance row. These are updates when the
 * receipt number already exists, or inserts after a stored procedure answers "Allow". Receipts
 * also rewrite the customer's value and points, and every statement opens and closes the one
 * shared connection itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace POS
{
	public partial class ARSettlement : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs only the block for the selected tab, because the two tab tests are separate ifs on
		/// the same SelectedIndex. Every amount field it fills (cash, creditcard, cheque, tamt and
		/// the rest) is a form-level field, not a local. So each branch must set all of them, or
		/// values from an earlier save would carry into this one.
		/// </summary>
		private void btnSave_Click(System.Object sender, System.EventArgs e)
		{
			// The early returns inside this try still pass through the finally block, so the
			// connection is closed on validation exits as well as on errors.
			try
			{				
				// Receipt tab. The settlement code in cmbSMode is looked up first so that the
				// branch chain below can compare on the stored mode text rather than on the code
				// the user picked.
				if (this.tabControl1.SelectedIndex == 0)
				{
					// Settlement_Code is matched against the combo text, but Settlement_Mode is
					// what gets read back. The two differ: setsettmode later stores the code,
					// while getsettmode holds the mode used only for choosing a branch.
					string cashquery = @"select Settlement_Mode from APOS_Settlement_Master where Settlement_Code=@Settlement_Code";
                    da = new SqlDataAdapter(cashquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSMode.Text.Trim());
                    ds = new DataSet();
                    // Fill opens the connection if it is closed and restores it afterwards, so no
                    // explicit Open is needed here, unlike the reader-based check further down.
                    // The da and ds fields are overwritten each time, and any earlier adapter or
                    // data set held in them is dropped.
                    da.Fill(ds, "APOS_Settlement_Master");
                    // With no matching row, getsettmode becomes the empty string. That matches
                    // none of the named modes, so a single-mode save falls through to the last
                    // else and books the whole amount as custcredit.
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        getsettmode = ds.Tables["APOS_Settlement_Master"].Rows[0]["Settlement_Mode"].ToString();
                    }
                    else
                    {
                        getsettmode = "";
                    }
				
					// Point_Type is "P" when the percent radio button is checked and "F"
					// otherwise. It decides whether txtPoint is read as a rate or as a flat number
					// of points.
					if (rbtnpercent.Checked) 
					{
						this.pointtype = "P";
					}
					else 
					{
						this.pointtype = "F";
					}
					// calpoint is reset before each save so that an empty txtPoint stores zero
					// points instead of the value left over from the previous save.
					this.calpoint = 0.0;

					// With no points entered, the new total is label62's value minus label70's
					// value. For example, 40 and 5 give "35.00". When label62 is blank it counts
					// as 0, so the result is just the negative of label70, for example "-5.00".
					if (String.IsNullOrEmpty(this.txtPoint.Text.Trim()))
					{
						point = "0.00";
						if (String.IsNullOrEmpty(label62.Text.Trim()))
						{
							totalpoint = (0.0 - Convert.ToDouble(label70.Text.Trim())).ToString("0.00");
						}
						else
						{
							totalpoint = (Convert.ToDouble(label62.Text.Trim()) - Convert.ToDouble(label70.Text.Trim())).ToString("0.00");
						}
					}
					else
					{
						point = this.txtPoint.Text.Trim();
						if (this.pointtype == "P")
						{
							// Percent points are worked out from the receipt amount. For example,
							// txtCRAmt 500 and txtPoint 2 give calpoint = 500 × 2 / 100 = 10. This
							// line parses txtCRAmt even in multi-settlement mode, so an empty or
							// non-numeric amount throws FormatException and ends in the generic
							// catch before anything is written.
							this.calpoint = Convert.ToDouble(this.txtCRAmt.Text.Trim()) * Convert.ToDouble(this.txtPoint.Text.Trim()) / 100.0;
							if (String.IsNullOrEmpty(label62.Text.Trim()))
							{
								totalpoint = (calpoint - Convert.ToDouble(label70.Text.Trim())).ToString("0.00");
							}
							else
							{
								// Adds the earned points to the running figure. For example,
								// label62 40, label70 5 and calpoint 10 give totalpoint "45.00".
								// The "0.00" format keeps two decimals in the text stored on the
								// customer row.
								totalpoint = (Convert.ToDouble(label62.Text.Trim()) - Convert.ToDouble(label70.Text.Trim()) + calpoint).ToString("0.00");
							}
						}
						else 
						{
							// Flat points take txtPoint as the point count itself. For example,
							// txtPoint 25 gives calpoint 25 whatever the receipt amount is, and
							// then label62 − label70 + 25 as the new total.
							this.calpoint = Convert.ToDouble(this.txtPoint.Text.Trim());
							if (String.IsNullOrEmpty(label62.Text.Trim()))
							{
								totalpoint = (calpoint - Convert.ToDouble(label70.Text.Trim())).ToString("0.00");
							}
							else
							{
								totalpoint = (Convert.ToDouble(label62.Text.Trim()) - Convert.ToDouble(label70.Text.Trim()) + calpoint).ToString("0.00");
							}
						}
					}


					// Multi-settlement: each method has its own text box, and the single amount
					// box and the settlement combo are ignored. setsettmode is fixed to "MS" at
					// the end of this block.
					if (this.chkMSMODE.Checked) 
					{
						if (String.IsNullOrEmpty(this.txtCash.Text.Trim()))
						{
							cash = "0.00";
						}
						else 
						{
							cash = this.txtCash.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtCCard.Text.Trim()))
						{
							creditcard = "0.00";
						}
						else 
						{
							creditcard= this.txtCCard.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtCheque.Text.Trim()))
						{
							cheque = "0.00";
						}
						else 
						{
							cheque = this.txtCheque.Text.Trim();
						}
					
						if (String.IsNullOrEmpty(this.txtTAmount.Text.Trim()))
						{
							tamt = "0.00";
						}
						else 
						{
							tamt = this.txtTAmount.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtCLLCard.Text.Trim()))
						{
							llcard = "0.00";
						}
						else 
						{
							llcard = this.txtCLLCard.Text.Trim();
						}

						// membercredit can only be non-zero in multi-settlement mode. Every
						// single-mode branch below sets it to "0.00". It is stored in
						// Member_Credit but left out of every CR, Amount and Receipt sum.
						if (String.IsNullOrEmpty(this.txtCMemCredit.Text.Trim()))
						{
							membercredit = "0.00";
						}
						else 
						{
							membercredit = this.txtCMemCredit.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtPAYTM.Text.Trim()))
						{
							paytm = "0.00";
						}
						else 
						{
							paytm = this.txtPAYTM.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtGPAY.Text.Trim()))
						{
							gpay = "0.00";
						}
						else 
						{
							gpay = this.txtGPAY.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtPHONEPE.Text.Trim()))
						{
							phonepe = "0.00";
						}
						else 
						{
							phonepe = this.txtPHONEPE.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtUPI.Text.Trim()))
						{
							upi = "0.00";
						}
						else 
						{
							upi = this.txtUPI.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtAMAZONPAY.Text.Trim()))
						{
							amazonpay = "0.00";
						}
						else 
						{
							amazonpay = this.txtAMAZONPAY.Text.Trim();
						}
						if (String.IsNullOrEmpty(this.txtBHARATPE.Text.Trim()))
						{
							bharatpe = "0.00";
						}
						else 
						{
							bharatpe = this.txtBHARATPE.Text.Trim();
						}
						
						// These five amounts have no box in the multi-settlement panel, so they
						// are forced to zero. custcredit is among them, which means a
						// multi-settlement receipt always saves DR as "0.00".
						acr = "0.00";
						mpcredit = "0.00";
						staffcredit = "0.00";
						pbcoupon = "0.00";
						custcredit = "0.00";

						// "MS" is what ends up in Settlement_Mode, SETTMODE and the day book for a
						// multi-settlement save, in place of a settlement code.
						setsettmode = "MS";
					}
					else 
					{
						// The settlement combo is checked only in single-mode saves, because the
						// multi-settlement path never reads it. An empty selection stops the save
						// before any database write.
						if (string.IsNullOrEmpty(this.cmbSMode.Text.Trim()))
						{
							MessageBox.Show("Please Select Settlement Mode");
							cmbSMode.Focus();
							return;
						}
						
						// The stored value is the combo text (the code), while the branch below is
						// chosen on getsettmode (the looked-up mode). A code that has no master
						// row is still saved as typed.
						setsettmode = this.cmbSMode.Text.Trim();
						
						// Each branch compares the whole mode string with
						// InvariantCultureIgnoreCase. Modes that share a leading letter, such as
						// "B - BANKER CHEQUE", "B - BANK TRANSFER" and "B - BharatPe", are told
						// apart only by the rest of the text. A mode whose text differs in any
						// other way falls to the final else.
						if(getsettmode.Equals("C - CASH PAYMENT",StringComparison.InvariantCultureIgnoreCase))
						{
							// In single mode the one amount box, txtCRAmt, goes into exactly one
							// method field. A blank box saves that method as "0.00".
							if(String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								cash = "0.00";
							}
							else
							{
								cash = this.txtCRAmt.Text.Trim();
							}
							// All other method fields are reset to "0.00" in every branch. They
							// are form-level fields, so this stops amounts from an earlier
							// multi-settlement or other-mode save from being summed into this
							// receipt.
							creditcard = "0.00";
							cheque = "0.00";							
							custcredit = "0.00";						
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("B - BANKER CHEQUE",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								cheque = "0.00";
							}
							else
							{
								// Banker cheque amounts go into cheque, which is counted in CR,
								// the day-book Amount and the bank-balance Receipt. The cheque
								// number and bank come from txtChequeNo and cmbBName whatever mode
								// is chosen.
								cheque = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							creditcard = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("R - CREDIT CARD",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								creditcard = "0.00";
							}
							else
							{
								// A credit-card receipt fills creditcard. That field is saved as
								// CrCard_Amt in the settlement row and as CBCard in the day book.
								creditcard= this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("A - A/C RECEIVABLE",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								acr = "0.00";
							}
							else
							{
								// A/C receivable amounts go only into acr. acr is saved in the ACR
								// columns but is absent from CR, Amount and Receipt, so such a
								// receipt saves CR as 0.
								acr = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("L - LOYALITY CARD",StringComparison.InvariantCultureIgnoreCase))
						{
							// Loyalty payment is refused when the amount is more than label64 plus
							// label66. For example, an amount of 300 against 200 + 50 = 250 shows
							// the message and returns with nothing saved. All three texts are
							// parsed here, so a blank or non-numeric one throws and lands in the
							// generic catch.
							if (Convert.ToDouble(this.txtCRAmt.Text.Trim()) > (Convert.ToDouble(this.label64.Text.Trim()) + Convert.ToDouble(this.label66.Text.Trim())))
							{
								MessageBox.Show("You can't pay using Loyality Card, because haven't enough balance");
								cmbSMode.Focus();
								return;
							}

							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								llcard = "0.00";
							}
							else
							{
								// llcard later lowers the customer's stored Value by this amount.
								// It is counted in CR and the day-book Amount, but not in the
								// bank-balance Receipt.
								llcard = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("B - BANK TRANSFER",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								tamt = "0.00";
							}
							else
							{
								// Bank transfer fills tamt. The transfer bank name comes from
								// cmbTBName in every mode.
								tamt = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";						
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("U - PAID BY COUPONS",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								pbcoupon = "0.00";
							}
							else
							{
								// Coupon amounts go into pbcoupon. That field is counted in CR and
								// the day-book Amount but left out of the bank-balance Receipt,
								// the same as llcard.
								pbcoupon = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						
						else if(getsettmode.Equals("P - PAYTM",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								paytm = "0.00";
							}
							else
							{
								// Each of the wallet-style modes (paytm, gpay, phonepe, upi,
								// amazonpay, bharatpe) fills its own field. All six are counted in
								// CR, the day-book Amount and the bank-balance Receipt.
								paytm = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							pbcoupon = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("G - GPAY",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								gpay = "0.00";
							}
							else
							{
								gpay = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							pbcoupon = "0.00";
							paytm = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("P - PhonePe",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								phonepe = "0.00";
							}
							else
							{
								phonepe = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							pbcoupon = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("U - UPI",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								upi = "0.00";
							}
							else
							{
								upi = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							pbcoupon = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("A - AmazonPay",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								amazonpay = "0.00";
							}
							else
							{
								amazonpay = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							pbcoupon = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							bharatpe = "0.00";
						}
						
						else if(getsettmode.Equals("B - BharatPe", StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								bharatpe = "0.00";
							}
							else
							{
								bharatpe = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							pbcoupon = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
						}
						else 
						{
							// Catch-all for any mode not named above, including an empty
							// getsettmode from a failed lookup. The amount becomes custcredit,
							// which is saved as DR and day-book Credit and is left out of every
							// CR, Amount and Receipt sum.
							if (String.IsNullOrEmpty(this.txtCRAmt.Text.Trim()))
							{
								custcredit = "0.00";
							}
							else 
							{
								custcredit = this.txtCRAmt.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							tamt = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
					}

					// Customer code is required. The tooltip appears and the method ends without a
					// write, because nothing else in this tab's block runs after this if/else.
					if(String.IsNullOrEmpty(this.txtCCode.Text.Trim()))
					{
						this.tooltip.ToolTipTitle = "Empty";
						this.tooltip.Show("Please Enter Customer Code", this.txtCCode);
						txtCCode.Focus();
					}
					else
					{	
						// Opened explicitly because ExecuteReader, unlike Fill, needs an open
						// connection.
						con.Open();
						// Existence is scoped by receipt number, Type 'AR', POS code, session,
						// location and firm. The same number used for a supplier payment (Type
						// 'AS') does not count as existing here.
						string Query1 = @"select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(Query1, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader drreceive = cmd.ExecuteReader();
                        // Only HasRows is needed, and it is read before the connection closes. The
                        // reader itself is never iterated.
                        Boolean hasoutletrows = drreceive.HasRows;
                        con.Close();
                        // If the receipt already exists, all three ledger rows are rewritten in
                        // place. Otherwise the insert path runs behind the stored-procedure gate,
                        // which only new receipts pass through.
                        if (hasoutletrows == true)
                        {
								// The WHERE clause has no Type filter, so any settlement row with
								// this number, POS, location, session and firm is updated.
								// Received_Date arrives as text and SQL Server converts it with
								// style 103 (dd/mm/yyyy), so the picker text must be in that
								// shape.
								string Query = @"update APOS_AR_CustSettlement set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,PInvoiceNo=@PInvoiceNo,Settlement_Mode=@Settlement_Mode,Received_Date=Convert(DateTime,@Received_Date,103),Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Cheque_No=@Cheque_No,CBank_Name=@CBank_Name,Transfer_Amt=@Transfer_Amt,TBank_Name=@TBank_Name,ACR=@ACR,Member_Credit=@Member_Credit,MemParty_Credit=@MemParty_Credit,Staff_Credit=@Staff_Credit,Loyality_Card=@Loyality_Card,Paid_Coupon=@Paid_Coupon,PAYTM=@PAYTM,GPAY=@GPAY,PHONEPE=@PHONEPE,UPI=@UPI,AmazonPay=@AmazonPay,BharatPe=@BharatPe,Point=@Point,Point_Type=@Point_Type,DR=@DR,CR=@CR,SPReturn=@SPReturn,Narration=@Narration,CSABANK=@CSABANK,ReconStatus=@ReconStatus,DPOS=@DPOS where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(Query, con);
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                cmd.Parameters.AddWithValue("@Received_Date", this.dateReceived.Text);
                                cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Cheque_No", this.txtChequeNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@CBank_Name", this.cmbBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@TBank_Name", this.cmbTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                                cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                                cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@Narration", this.txtCNarration.Text.Trim());
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", this.cmbReceipt.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", this.getposcode);
                                cmd.Parameters.AddWithValue("@Location", this.defloc);
                                cmd.Parameters.AddWithValue("@Session", this.session);
                                cmd.Parameters.AddWithValue("@Firm", this.firm);
                                cmd.Parameters.AddWithValue("@Cust_Code", this.txtCCode.Text.Trim());
								cmd.Parameters.AddWithValue("@Cust_Name",this.txtCName.Text.Trim());
								cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
								cmd.Parameters.AddWithValue("@PAYTM", paytm);
								cmd.Parameters.AddWithValue("@GPAY", gpay);
								cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
								cmd.Parameters.AddWithValue("@UPI", upi);
								cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
								cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
								// Point stores the computed calpoint (for example 10 for 2% of
								// 500), not the raw text of txtPoint.
								cmd.Parameters.AddWithValue("@Point", calpoint);
								cmd.Parameters.AddWithValue("@Point_Type", pointtype);
								// DR carries only the customer-credit amount. For a cash receipt
								// it is "0.00", and for a fallback-mode receipt of 500 it is
								// "500".
								cmd.Parameters.AddWithValue("@DR", this.custcredit.ToString());
								// CR is the sum of the twelve method fields that count as money
								// received. acr, membercredit, mpcredit, staffcredit and
								// custcredit are excluded. For example, multi-settlement cash 300
								// + UPI 200 gives "500". Double.ToString drops trailing zeros, so
								// "500" is stored, not "500.00".
								cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(pbcoupon) + Convert.ToDouble(llcard) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
								// SPReturn takes txtSRA's trimmed text when it is non-empty and
								// "0" otherwise. The Convert.ToInt32 around Length has no effect,
								// because Length is already an int.
								cmd.Parameters.AddWithValue("@SPReturn", Convert.ToInt32(this.txtSRA.Text.Trim().Length) > 0 ? this.txtSRA.Text.Trim() : "0");
								cmd.Parameters.AddWithValue("@CSABANK", this.cmbCRBANK.Text.Trim());
								// Every update sets ReconStatus back to "N", whatever it held
								// before.
								cmd.Parameters.AddWithValue("@ReconStatus", "N");
								cmd.Parameters.AddWithValue("@PInvoiceNo", this.cmbCINVOICE.Text.Trim());
								cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS1.Text.Trim());
								// Each statement opens and closes the connection on its own with
								// no transaction around them. If a later statement throws, the
								// writes before it stay in the database.
								con.Open();
								cmd.ExecuteNonQuery();
								con.Close();
								
								// The day-book row is found by Narration = receipt number, because
								// the insert path stores cmbReceipt there rather than the user
								// narration. Changing what the insert puts in Narration would stop
								// this update from matching.
								string UpdateQuery = @"update APOS_DayBook_Management set Date=@Date,DPOS=@DPOS,Settlement_Mode=@Settlement_Mode,DayBook_Head=@DayBook_Head,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet=@Wallet,Paid_Coupon=@Paid_Coupon, PAYTM=@PAYTM,GPAY=@GPAY,PHONEPE=@PHONEPE,UPI=@UPI,AmazonPay=@AmazonPay,BharatPe=@BharatPe, Tender_Amt=@Tender_Amt,Balance_Amt=@Balance_Amt,Status=@Status,Amount=@Amount,Pay_Amount=@Pay_Amount,Cashier=@Cashier,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,CSBANK=@CSBANK where Narration=@Narration and Location=@Location and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                                cmd = new SqlCommand(UpdateQuery, con);
                                // Here the date is parsed on the client with Convert.ToDateTime
                                // using the current culture, unlike the settlement update above,
                                // which sends text for SQL Server to convert.
                                cmd.Parameters.AddWithValue("@Date",Convert.ToDateTime(dateReceived.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS1.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                cmd.Parameters.AddWithValue("@DayBook_Head", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cash", cash);
                                cmd.Parameters.AddWithValue("@CBCard", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque", cheque);
                                cmd.Parameters.AddWithValue("@Credit", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                                // Wallet, Tender_Amt, Balance_Amt and Pay_Amount are always
                                // written as "0.00" on receipts. Pay_Amount is the column the
                                // supplier tab fills instead.
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                // Amount is the same twelve-field total as CR, added in a
                                // different order, so the day book and the settlement row agree
                                // for a receipt.
                                cmd.Parameters.AddWithValue("@Amount", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(llcard) + Convert.ToDouble(pbcoupon) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                                cmd.Parameters.AddWithValue("@Narration", cmbReceipt.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeBank", cmbBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@CSBANK", cmbCRBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cashier", cashier);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The bank-balance row is matched by RPNO = receipt number
                                // together with Status. The same "Paid" value feeds both the SET
                                // and the WHERE, so only rows already marked "Paid", as inserts
                                // mark them, are rewritten.
                                string IUpdateQuery = @"update AUTO_BANKBALANCE set Date=@Date,PartyCode=@PartyCode,PartyName=@PartyName,SETTMODE=@SETTMODE,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,Narration=@Narration,Status=@Status,DPOS=@DPOS where RPNO=@RPNO and Status=@Status and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                                cmd = new SqlCommand(IUpdateQuery, con);
                                cmd.Parameters.AddWithValue("@RPNO",cmbReceipt.Text.Trim());
								cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateReceived.Text));
							    cmd.Parameters.AddWithValue("@Bank_Name",cmbCRBANK.Text.Trim());
								cmd.Parameters.AddWithValue("@PartyCode",txtCCode.Text.Trim());
								cmd.Parameters.AddWithValue("@PartyName",txtCName.Text.Trim());
								cmd.Parameters.AddWithValue("@SETTMODE",setsettmode);
								// Receipt leaves out llcard and pbcoupon, so bank balance reflects
								// only cash, card, cheque, transfer and the wallet-style fields.
								// For example, loyalty 100 plus cash 50 gives CR 150 but Receipt
								// 50.
								cmd.Parameters.AddWithValue("@Receipt", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
								cmd.Parameters.AddWithValue("@Payment", "0.00");
								cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
								cmd.Parameters.AddWithValue("@ChequeBank",cmbBName.Text.Trim());
								cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
								cmd.Parameters.AddWithValue("@Status", "Paid");
								cmd.Parameters.AddWithValue("@Narration", txtCNarration.Text.Trim());
								cmd.Parameters.AddWithValue("@POS_Code", this.getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS1.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", this.defloc);
                                cmd.Parameters.AddWithValue("@Firm", this.firm);
								cmd.Parameters.AddWithValue("@Session", this.session);
								con.Open();
								cmd.ExecuteNonQuery();
								con.Close();

								// The customer's new Value is label66 minus llcard, with label64
								// added when label60 is non-empty. For example, 200 + 50 − 100 =
								// 150. Which label is tested and which is added differ, and that
								// is how the code stands.
								if(string.IsNullOrEmpty(this.label60.Text.Trim()))
								{
									loyalityvalue=(Convert.ToDouble(this.label66.Text)-Convert.ToDouble(this.llcard)).ToString();
								}
								else
								{
									loyalityvalue=(Convert.ToDouble(this.label64.Text.Trim())+Convert.ToDouble(this.label66.Text)-Convert.ToDouble(this.llcard)).ToString();
								}
							
								// Runs for every receipt, not only loyalty ones. With llcard
								// "0.00" the stored Value becomes label64 + label66 (or label66
								// alone), and Point is replaced with totalpoint.
								string query1 = @"update APOS_Customer set Value=@Value,Point=@Point where Cust_Code=@Cust_Code";
                                cmd = new SqlCommand(query1, con);
                                cmd.Parameters.AddWithValue("@Value", loyalityvalue);
                                cmd.Parameters.AddWithValue("@Point", this.totalpoint);
                                cmd.Parameters.AddWithValue("@Cust_Code", this.txtCCode.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                MessageBox.Show("RECORD UPDATED SUCCESSFULLY");
                                // Runs after the success message, once all four statements have
                                // completed.
                                GETCRECEIPT();
                        }
                        else
                        {
                            // New receipts must first pass SP_CHECKDBCONFIG with Action "AR", the
                            // transaction date and the tn, plantype and df fields. The save goes
                            // ahead only when the procedure's output equals "Allow".
                            cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "AR");
                            cmd.Parameters.AddWithValue("@TN", tn);
                            cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                            cmd.Parameters.AddWithValue("@DF", df);
                            cmd.Parameters.AddWithValue("@TranDate", Convert.ToDateTime(dateReceived.Text));
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // The output is declared as VarChar of 45 characters. Any longer text
                            // from the procedure is cut to that size before it reaches the
                            // comparison below.
                            cmd.Parameters.Add("@TEXTRETURN", System.Data.SqlDbType.VarChar, 45);
                            cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The comparison is ordinal and case-sensitive, so "allow" or a value
                            // with padding does not pass. A null output gives an empty string from
                            // ToString and also falls to the limit message.
                            if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                            {
                                // Both series methods run before the insert reads cmbReceipt and
                                // prefno, so anything they set on the form is in place when the
                                // parameters are built.
                                GETRECEIPTCURRSERIES();
                                GETARRECEIPTCURRSERIES();
                                // Unlike the update, the insert also writes Credit_Amt
                                // (custcredit), Status "Paid" and Type "AR". Type is what the
                                // existence check and the receipt-list reload filter on.
                                string Query = @"insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Cheque_No,CBank_Name,Transfer_Amt,TBank_Name,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe,Loyality_Card,Point,Point_Type,Status,ReconStatus,Type,DR,CR,SPReturn,Narration,CSABANK,POS_Code,DPOS,Location,Session,Firm)values(@AR_ReceiptNo,@PInvoiceNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Cheque_No,@CBank_Name,@Transfer_Amt,@TBank_Name,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@PAYTM,@GPAY,@PHONEPE,@UPI,@AmazonPay,@BharatPe,@Loyality_Card,@Point,@Point_Type,@Status,@ReconStatus,@Type,@DR,@CR,@SPReturn,@Narration,@CSABANK,@POS_Code,@DPOS,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(Query, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                                cmd.Parameters.AddWithValue("@PInvoiceNo", cmbCINVOICE.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                // Received_Date is sent as a DateTime parsed with the current
                                // culture here, while the update path sends text for style 103.
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateReceived.Text));
                                cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Cheque_No", txtChequeNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                cmd.Parameters.AddWithValue("@CBank_Name", cmbBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@TBank_Name", cmbTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                                cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                                cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                cmd.Parameters.AddWithValue("@Point", calpoint);
                                cmd.Parameters.AddWithValue("@Point_Type", pointtype);
                                // The bank-balance and day-book rows are also written with Status
                                // "Paid", which the update path's bank-balance filter relies on.
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                cmd.Parameters.AddWithValue("@Type", "AR");
                                cmd.Parameters.AddWithValue("@Narration", txtCNarration.Text.Trim());
                                cmd.Parameters.AddWithValue("@CSABANK", cmbCRBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS1.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@DR", custcredit.ToString());
                                // Same twelve members as the update's CR, in a different order, so
                                // insert and update give the same total for the same inputs.
                                cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(pbcoupon) + Convert.ToDouble(paytm) + Convert.ToDouble(llcard) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@SPReturn", Convert.ToInt32(txtSRA.Text.Trim().Length) > 0 ? txtSRA.Text.Trim() : "0");
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string query = @"insert into APOS_DayBook_Management(Date,POS_Code,DPOS,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,Paid_Coupon,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe,Wallet,Tender_Amt,Balance_Amt,Status,Amount,Pay_Amount,Narration,ChequeNo,ChequeBank,TransferBank,CSBANK,Cashier,Location,Session,Firm)values(@Date,@POS_Code,@DPOS,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@Paid_Coupon,@PAYTM,@GPAY,@PHONEPE,@UPI,@AmazonPay,@BharatPe,@Wallet,@Tender_Amt,@Balance_Amt,@Status,@Amount,@Pay_Amount,@Narration,@ChequeNo,@ChequeBank,@TransferBank,@CSBANK,@Cashier,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateReceived.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS1.Text.Trim());
                                // Receipts are recorded with DayBook_Type "Receipt" and the total
                                // in Amount. Reference_No takes prefno as it stands when this line
                                // runs.
                                cmd.Parameters.AddWithValue("@DayBook_Type", "Receipt");
                                cmd.Parameters.AddWithValue("@Reference_No", prefno);
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                cmd.Parameters.AddWithValue("@DayBook_Head", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cash", cash);
                                cmd.Parameters.AddWithValue("@CBCard", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque", cheque);
                                cmd.Parameters.AddWithValue("@Credit", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@Amount", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(llcard) + Convert.ToDouble(pbcoupon) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                                // Narration holds the receipt number rather than txtCNarration.
                                // This is the key the day-book update searches on.
                                cmd.Parameters.AddWithValue("@Narration", cmbReceipt.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeBank", cmbBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@CSBANK", cmbCRBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cashier", cashier);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // A new bank-balance row with Type "AR" and ATYPE "Receipt". RPNO
                                // holds the receipt number that the update path matches on.
                                string query2 = @"insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyCode,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,DPOS,Location,Firm,Session)values(@RPNO,@Date,@Bank_Name,@PartyCode,@PartyName,@SETTMODE,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Type,@Status,@Narration,@ATYPE,@POS_Code,@DPOS,@Location,@Firm,@Session)";
                                cmd = new SqlCommand(query2, con);
                                cmd.Parameters.AddWithValue("@RPNO", cmbReceipt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateReceived.Text));
                                cmd.Parameters.AddWithValue("@Bank_Name", cmbCRBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@PartyCode", txtCCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@PartyName", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTMODE", setsettmode);
                                // The same ten-field total as the update's Receipt, without llcard
                                // and pbcoupon.
                                cmd.Parameters.AddWithValue("@Receipt", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@Payment", "0.00");
                                cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeBank", cmbBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", "AR");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@Narration", txtCNarration.Text.Trim());
                                cmd.Parameters.AddWithValue("@ATYPE", "Receipt");
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS1.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Session", session);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Same Value formula as the update path. For example, label60
                                // empty, label66 80 and llcard 30 give "50".
                                if (String.IsNullOrEmpty(this.label60.Text.Trim()))
                                {
                                    loyalityvalue = (Convert.ToDouble(this.label66.Text) - Convert.ToDouble(this.llcard)).ToString();
                                }
                                else
                                {
                                    loyalityvalue = (Convert.ToDouble(this.label64.Text.Trim()) + Convert.ToDouble(this.label66.Text) - Convert.ToDouble(this.llcard)).ToString();
                                }

                                string query1 = @"update APOS_Customer set Value=@Value,Point=@Point where Cust_Code=@Cust_Code";
                                cmd = new SqlCommand(query1, con);
                                cmd.Parameters.AddWithValue("@Value", loyalityvalue);
                                cmd.Parameters.AddWithValue("@Point", this.totalpoint);
                                cmd.Parameters.AddWithValue("@Cust_Code", this.txtCCode.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The receipt combo is reloaded with distinct Type 'AR' numbers in
                                // sorted order so the new receipt can be picked for later edits.
                                // If the query returns no rows, the combo keeps its previous
                                // DataSource.
                                Query1 = @"select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm order by AR_ReceiptNo";
                                da = new SqlDataAdapter(Query1, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_AR_CustSettlement");
                                if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                                {
                                    cmbReceipt.DataSource = ds.Tables["APOS_AR_CustSettlement"];
                                    cmbReceipt.DisplayMember = "AR_ReceiptNo";
                                    // Setting -1 after binding leaves no receipt selected, so the
                                    // next save starts without an existing number in the box.
                                    cmbReceipt.SelectedIndex = -1;
                                }
                                // Called after the list reload and before the fields are cleared.
                                GETARRECEIPTSERIES();
                                MessageBox.Show("RECORD SAVED SUCCESSFULLY");
                                // Clears the entry boxes and combos for the next receipt.
                                // txtPoint, the point radio buttons and the settlement combo are
                                // left as they are.
                                txtCCode.Text = "";
                                txtCName.Text = "";
                                txtCRAmt.Text = "";
                                txtSRA.Text = "";
                                txtChequeNo.Text = "";
                                txtCash.Text = "";
                                txtCCard.Text = "";
                                txtCheque.Text = "";
                                cmbBName.Text = "";
                                cmbCRBANK.Text = "";
                                cmbTBName.Text = "";
                                txtTAmount.Text = "";
                                txtPAYTM.Text = "";
                                txtGPAY.Text = "";
                                txtPHONEPE.Text = "";
                                txtUPI.Text = "";
                                txtAMAZONPAY.Text = "";
                                txtBHARATPE.Text = "";
                                txtCNarration.Text = "";
                                cmbCINVOICE.Text = "";
                                // These summary labels go back to "0.00" rather than empty, which
                                // keeps them as parseable numbers.
                                label23.Text = "0.00";
                                label24.Text = "0.00";
                                label25.Text = "0.00";
                                label49.Text = "0.00";
                                label51.Text = "0.00";
                                label58.Text = "0.00";
                                label91.Text = "0.00";
                                txtCCode.Focus();
                            }
                            else
                            {
                                // Shown when the procedure does not answer "Allow". Nothing is
                                // written in this branch, and the message includes the tn value.
                                MessageBox.Show("You can't create more than " + tn + " Customer Receipt...For further please contact to administrator...https://support.example...");
                            }
                        }
					
					}
					
				}
				// Supplier payment tab. It follows the receipt flow, but amounts go out, so DR and
				// CR are swapped and no points or customer values are touched.
				if (this.tabControl1.SelectedIndex == 1)
				{
					string cashquery = @"select Settlement_Mode from APOS_Settlement_Master where Settlement_Code=@Settlement_Code";
                    da = new SqlDataAdapter(cashquery, con);
                    // The code comes from cmbSSMode, this tab's own settlement combo. An unmatched
                    // code again leaves getsettmode empty and sends single-mode saves to the
                    // custcredit fallback.
                    da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSSMode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        getsettmode = ds.Tables["APOS_Settlement_Master"].Rows[0]["Settlement_Mode"].ToString();
                    }
                    else
                    {
                        getsettmode = "";
                    }

					// Multi-settlement for payments reads the S-prefixed boxes with the same
					// blank-to-"0.00" rule, and it also stores "MS" as the mode.
					if (this.chkSMSMODE.Checked) 
					{
						if (String.IsNullOrEmpty(this.txtSCash.Text.Trim()))
						{
							cash = "0.00";
						}
						else 
						{
							cash = this.txtSCash.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtSCCard.Text.Trim()))
						{
							creditcard = "0.00";
						}
						else 
						{
							creditcard= this.txtSCCard.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtSCheque.Text.Trim()))
						{
							cheque = "0.00";
						}
						else 
						{
							cheque = this.txtSCheque.Text.Trim();
						}
					
						if (String.IsNullOrEmpty(this.txtSTAmt.Text.Trim()))
						{
							tamt = "0.00";
						}
						else 
						{
							tamt = this.txtSTAmt.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtSLLCard.Text.Trim()))
						{
							llcard = "0.00";
						}
						else 
						{
							llcard = this.txtSLLCard.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtSMemCredit.Text.Trim()))
						{
							membercredit = "0.00";
						}
						else 
						{
							membercredit = this.txtSMemCredit.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtSPAYTM.Text.Trim()))
						{
							paytm = "0.00";
						}
						else 
						{
							paytm = this.txtSPAYTM.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtSGPAY.Text.Trim()))
						{
							gpay = "0.00";
						}
						else 
						{
							gpay = this.txtSGPAY.Text.Trim();
						}

						if (String.IsNullOrEmpty(this.txtSPHONEPE.Text.Trim()))
						{
							phonepe = "0.00";
						}
						else 
						{
							phonepe = this.txtSPHONEPE.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtSUPI.Text.Trim()))
						{
							upi = "0.00";
						}
						else 
						{
							upi = this.txtSUPI.Text.Trim();
						}
						
						if (String.IsNullOrEmpty(this.txtSAMAZONPAY.Text.Trim()))
						{
							amazonpay = "0.00";
						}
						else 
						{
							amazonpay = this.txtSAMAZONPAY.Text.Trim();
						}
						if (String.IsNullOrEmpty(this.txtSBHARATPE.Text.Trim()))
						{
							bharatpe = "0.00";
						}
						else 
						{
							bharatpe = this.txtSBHARATPE.Text.Trim();
						}
						
						// As on the receipt tab, these five have no box in the multi panel and are
						// zeroed, so CR (custcredit) is "0.00" for a multi-settlement payment.
						acr = "0.00";
						mpcredit = "0.00";
						staffcredit = "0.00";
						pbcoupon = "0.00";
						custcredit = "0.00";

						setsettmode = "MS";
					}
					else 
					{
						// Required only in single mode. An empty selection returns before any
						// write.
						if (string.IsNullOrEmpty(this.cmbSSMode.Text.Trim()))
						{
							MessageBox.Show("Please Select Settlement Mode");
							cmbSSMode.Focus();
							return;
						}
						
						setsettmode = this.cmbSSMode.Text.Trim();
						
						// Same mode strings and case-insensitive matching as the receipt tab. The
						// amount now comes from txtPAmount.
						if(getsettmode.Equals("C - CASH PAYMENT",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								cash = "0.00";
							}
							else 
							{
								cash = this.txtPAmount.Text.Trim();
							}
							creditcard = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("B - BANKER CHEQUE",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								cheque = "0.00";
							}
							else 
							{
								cheque = this.txtPAmount.Text.Trim();
							}
							cash = "0.00";
							creditcard = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("R - CREDIT CARD",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								creditcard = "0.00";
							}
							else 
							{
								creditcard= this.txtPAmount.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("A - A/C RECEIVABLE",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								acr = "0.00";
							}
							else 
							{
								acr = this.txtPAmount.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							creditcard = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							llcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("L - LOYALITY CARD",StringComparison.InvariantCultureIgnoreCase))
						{
							// Unlike the receipt tab, no balance check comes before a loyalty
							// payment here. An amount over the shown balance is saved as it is.
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								llcard = "0.00";
							}
							else
							{
								llcard = this.txtPAmount.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							tamt = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("B - BANK TRANSFER",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								tamt = "0.00";
							}
							else
							{
								// Transfer amounts go into tamt, and the bank name comes from
								// cmbSTBName.
								tamt = this.txtPAmount.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("P - PAYTM",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								paytm = "0.00";
							}
							else
							{
								// Each wallet-style branch fills its own field and zeroes the
								// rest, the same as on the receipt tab.
								paytm = this.txtPAmount.Text.Trim();
							}
							tamt = "0.00";
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}

						else if(getsettmode.Equals("G - GPAY",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								gpay = "0.00";
							}
							else
							{
								gpay = this.txtPAmount.Text.Trim();
							}
							tamt = "0.00";
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("P - PhonePe",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								phonepe = "0.00";
							}
							else
							{
								phonepe = this.txtPAmount.Text.Trim();
							}
							tamt = "0.00";
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("U - UPI",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								upi = "0.00";
							}
							else
							{
								upi = this.txtPAmount.Text.Trim();
							}
							tamt = "0.00";
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
						else if(getsettmode.Equals("A - AmazonPay",StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								amazonpay = "0.00";
							}
							else
							{
								amazonpay = this.txtPAmount.Text.Trim();
							}
							tamt = "0.00";
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							bharatpe = "0.00";
						}

						else if(getsettmode.Equals("B - BharatPe", StringComparison.InvariantCultureIgnoreCase))
						{
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								bharatpe = "0.00";
							}
							else
							{
								bharatpe = this.txtPAmount.Text.Trim();
							}
							tamt = "0.00";
							cash = "0.00";
							cheque = "0.00";
							custcredit = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
						}
						else 
						{
							// Unrecognised or empty modes book the amount as custcredit, which
							// payments store in CR and day-book Credit.
							if (String.IsNullOrEmpty(this.txtPAmount.Text.Trim()))
							{
								custcredit = "0.00";
							}
							else 
							{
								custcredit = this.txtPAmount.Text.Trim();
							}
							cash = "0.00";
							cheque = "0.00";
							tamt = "0.00";
							llcard = "0.00";
							acr = "0.00";
							membercredit = "0.00";
							mpcredit = "0.00";
							staffcredit = "0.00";
							pbcoupon = "0.00";
							creditcard = "0.00";
							paytm = "0.00";
							gpay = "0.00";
							phonepe = "0.00";
							upi = "0.00";
							amazonpay = "0.00";
							bharatpe = "0.00";
						}
					}

					// Supplier code is required. The tooltip appears, and no write follows because
					// the else is skipped.
					if(String.IsNullOrEmpty(this.txtSCode.Text.Trim()))
					{
						this.tooltip.ToolTipTitle = "Empty";
						this.tooltip.Show("Please Enter Supplier Code", this.txtSCode);
						txtSCode.Focus();
					}
					else
					{	
						con.Open();
						// Existence is checked with Type 'AS', so a receipt number used on the
						// customer tab is not treated as an existing payment.
						string Query1 = @"select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AS' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(Query1, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader drreceive = cmd.ExecuteReader();
                        Boolean hasoutletrows = drreceive.HasRows;
                        con.Close();
                        if (hasoutletrows == true)
                        {
								// The WHERE clause has no Type filter, and the date text is
								// converted by SQL Server with style 103. SPReturnNo and SPReturn
								// are set here instead of Point and Point_Type.
								string sQuery = @"update APOS_AR_CustSettlement set Cust_Code=@Cust_Code, Cust_Name=@Cust_Name,PInvoiceNo=@PInvoiceNo,Settlement_Mode=@Settlement_Mode,Received_Date=Convert(DateTime,@Received_Date,103),Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Cheque_No=@Cheque_No,CBank_Name=@CBank_Name,Transfer_Amt=@Transfer_Amt,TBank_Name=@TBank_Name,ACR=@ACR,Member_Credit=@Member_Credit,MemParty_Credit=@MemParty_Credit,Staff_Credit=@Staff_Credit,Paid_Coupon=@Paid_Coupon,Loyality_Card=@Loyality_Card,PAYTM=@PAYTM,GPAY=@GPAY,PHONEPE=@PHONEPE,UPI=@UPI,AmazonPay=@AmazonPay,BharatPe=@BharatPe,DR=@DR,CR=@CR ,Narration=@Narration,CSABANK=@CSABANK,DPOS=@DPOS,SPReturnNo=@SPReturnNo,SPReturn=@SPReturn where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(sQuery, con);
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                cmd.Parameters.AddWithValue("@Received_Date", this.datePayment.Text);
                                cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Cheque_No", this.txtCCCheque.Text.Trim());
                                cmd.Parameters.AddWithValue("@CBank_Name", this.cmbSCBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@TBank_Name", this.cmbSTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                                cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                                cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@Narration", this.txtSNarration.Text.Trim());
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", this.cmbSRECEIPT.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", this.getposcode);
                                cmd.Parameters.AddWithValue("@Location", this.defloc);
                                cmd.Parameters.AddWithValue("@Session", this.session);
                                cmd.Parameters.AddWithValue("@Firm", this.firm);
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                // The return document number comes from cmbDNNO and its amount
                                // from txtDNAMT. A blank amount is saved as "0".
                                cmd.Parameters.AddWithValue("@SPReturnNo", this.cmbDNNO.Text.Trim());
								cmd.Parameters.AddWithValue("@SPReturn", Convert.ToInt32(this.txtDNAMT.Text.Trim().Length) > 0 ? this.txtDNAMT.Text.Trim() : "0");
								cmd.Parameters.AddWithValue("@Cust_Code",txtSCode.Text.Trim());
								cmd.Parameters.AddWithValue("@Cust_Name",txtSName.Text.Trim());
								// For payments, DR carries the ten-field total (no llcard, no
								// pbcoupon). For example, cheque 1000 gives DR "1000". CR holds
								// custcredit.
								cmd.Parameters.AddWithValue("@DR",(Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) +Convert.ToDouble(phonepe)+Convert.ToDouble(upi)+Convert.ToDouble(amazonpay)+Convert.ToDouble(bharatpe)).ToString());
								cmd.Parameters.AddWithValue("@CR", this.custcredit.ToString());
								cmd.Parameters.AddWithValue("@CSABANK", this.cmbSPBANK.Text.Trim());
								cmd.Parameters.AddWithValue("@ReconStatus", "N");
								cmd.Parameters.AddWithValue("@PInvoiceNo", this.cmbSINVOICE.Text.Trim());
								cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
								con.Open();
								cmd.ExecuteNonQuery();
								con.Close();

								// Day-book update keyed by Narration = payment number, matching
								// what the insert stores. Amount is fixed at "0.00" and Pay_Amount
								// carries the total, the opposite of receipts.
								string iUpdateQuery = @"update APOS_DayBook_Management set Date=@Date,DPOS=@DPOS,Settlement_Mode=@Settlement_Mode,DayBook_Head=@DayBook_Head,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,PAYTM=@PAYTM,GPAY=@GPAY,PHONEPE=@PHONEPE,UPI=@UPI,AmazonPay=@AmazonPay,BharatPe=@BharatPe,Wallet=@Wallet,Tender_Amt=@Tender_Amt,Balance_Amt=@Balance_Amt,Status=@Status,Amount=@Amount,Pay_Amount=@Pay_Amount,Cashier=@Cashier,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,CSBANK=@CSBANK where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(iUpdateQuery, con);
                                cmd.Parameters.AddWithValue("@Date",Convert.ToDateTime(datePayment.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                cmd.Parameters.AddWithValue("@DayBook_Head", txtSName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cash", cash);
                                cmd.Parameters.AddWithValue("@CBCard", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque", cheque);
                                cmd.Parameters.AddWithValue("@Credit", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@Amount", "0.00");
                                // Uses the same ten fields as DR, so the day-book Pay_Amount
                                // equals the settlement DR.
                                cmd.Parameters.AddWithValue("@Pay_Amount", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@Narration", cmbSRECEIPT.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeBank", cmbSCBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@CSBANK", cmbSPBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cashier", cashier);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();


                                // The bank-balance row is matched by RPNO and Status "Paid".
                                // Receipt is zeroed and Payment takes the total.
                                string vQuery = @"update AUTO_BANKBALANCE set PartyCode=@PartyCode,PartyName=@PartyName,Date=@Date,SETTMODE=@SETTMODE,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,Narration=@Narration,Status=@Status,DPOS=@DPOS where RPNO=@RPNO and Status=@Status and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                                cmd = new SqlCommand(vQuery, con);
                                cmd.Parameters.AddWithValue("@RPNO",cmbSRECEIPT.Text.Trim());
								cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(datePayment.Text));
							    cmd.Parameters.AddWithValue("@Bank_Name",cmbSPBANK.Text.Trim());
								cmd.Parameters.AddWithValue("@PartyCode",txtSCode.Text.Trim());
								cmd.Parameters.AddWithValue("@PartyName",txtSName.Text.Trim());
								cmd.Parameters.AddWithValue("@SETTMODE",setsettmode);
								cmd.Parameters.AddWithValue("@Receipt","0.00");
								cmd.Parameters.AddWithValue("@Payment",(Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
								cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
								cmd.Parameters.AddWithValue("@ChequeBank",cmbSCBName.Text.Trim());
								cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
								cmd.Parameters.AddWithValue("@Status", "Paid");
								cmd.Parameters.AddWithValue("@Narration", txtSNarration.Text.Trim());
								cmd.Parameters.AddWithValue("@POS_Code", this.getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", this.cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", this.defloc);
                                cmd.Parameters.AddWithValue("@Firm", this.firm);
								cmd.Parameters.AddWithValue("@Session", this.session);
								con.Open();
								cmd.ExecuteNonQuery();
								con.Close();
								
								MessageBox.Show("RECORD UPDATED SUCCESSFULLY");
								// No customer-value or points update follows on this tab. The
								// refresh runs after the success message.
								GETSRECEIPT();
                        }
                        else
                        {
                            // New payments pass the same procedure with Action "AS", using the
                            // payment date from datePayment.
                            cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "AS");
                            cmd.Parameters.AddWithValue("@TN", tn);
                            cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                            cmd.Parameters.AddWithValue("@DF", df);
                            cmd.Parameters.AddWithValue("@TranDate", Convert.ToDateTime(datePayment.Text));
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.Add("@TEXTRETURN", System.Data.SqlDbType.VarChar, 45);
                            cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The same exact "Allow" test as for receipts. Anything else shows the
                            // limit message and writes nothing.
                            if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                            {
                                // Both series methods run before the insert reads cmbSRECEIPT and
                                // prefno.
                                GETPAYMENTCURRSERIES();
                                GETASRECEIPTCURRSERIES();
                                // Payments insert SPReturnNo and SPReturn and no point columns.
                                // Type "AS" is what later existence checks and the list reload
                                // filter on.
                                string Query = @"insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Cheque_No,CBank_Name,Transfer_Amt,TBank_Name,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe,SPReturnNo,SPReturn,Status,ReconStatus,Type,DR,CR,Narration,CSABANK,POS_Code,DPOS,Location,Session,Firm)values(@AR_ReceiptNo,@PInvoiceNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Cheque_No,@CBank_Name,@Transfer_Amt,@TBank_Name,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@PAYTM,@GPAY,@PHONEPE,@UPI,@AmazonPay,@BharatPe,@SPReturnNo,@SPReturn,@Status,@ReconStatus,@Type,@DR,@CR,@Narration,@CSABANK,@POS_Code,@DPOS,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(Query, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                                cmd.Parameters.AddWithValue("@PInvoiceNo", cmbSINVOICE.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtSName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(datePayment.Text));
                                cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Cheque_No", txtCCCheque.Text.Trim());
                                cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                cmd.Parameters.AddWithValue("@CBank_Name", cmbSCBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@TBank_Name", cmbSTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                                cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                                cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                cmd.Parameters.AddWithValue("@SPReturnNo", cmbDNNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SPReturn", Convert.ToInt32(this.txtDNAMT.Text.Trim().Length) > 0 ? this.txtDNAMT.Text.Trim() : "0");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                cmd.Parameters.AddWithValue("@Type", "AS");
                                // The same ten-field total as the update's DR. For example, cash
                                // 200 + transfer 300 gives "500".
                                cmd.Parameters.AddWithValue("@DR", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@CR", custcredit.ToString());
                                cmd.Parameters.AddWithValue("@Narration", txtSNarration.Text.Trim());
                                cmd.Parameters.AddWithValue("@CSABANK", cmbSPBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The column list has no Paid_Coupon, so a coupon amount on a
                                // payment reaches the settlement row but not the day book.
                                string query = @"insert into APOS_DayBook_Management(Date,POS_Code,DPOS,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe,Wallet,Tender_Amt,Balance_Amt,Status,Amount,Pay_Amount,Narration,ChequeNo,ChequeBank,TransferBank,CSBANK,Cashier,Location,Session,Firm)values(@Date,@POS_Code,@DPOS,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@PAYTM,@GPAY,@PHONEPE,@UPI,@AmazonPay,@BharatPe,@Wallet,@Tender_Amt,@Balance_Amt,@Status,@Amount,@Pay_Amount,@Narration,@ChequeNo,@ChequeBank,@TransferBank,@CSBANK,@Cashier,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(datePayment.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                                // Payments are recorded with DayBook_Type "Payment", and the total
                                // goes in Pay_Amount while Amount is "0.00".
                                cmd.Parameters.AddWithValue("@DayBook_Type", "Payment");
                                cmd.Parameters.AddWithValue("@Reference_No", prefno);
                                cmd.Parameters.AddWithValue("@Settlement_Mode", setsettmode);
                                cmd.Parameters.AddWithValue("@DayBook_Head", txtSName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cash", cash);
                                cmd.Parameters.AddWithValue("@CBCard", creditcard);
                                cmd.Parameters.AddWithValue("@Cheque", cheque);
                                cmd.Parameters.AddWithValue("@Credit", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                                cmd.Parameters.AddWithValue("@GPAY", gpay);
                                cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                                cmd.Parameters.AddWithValue("@UPI", upi);
                                cmd.Parameters.AddWithValue("@AmazonPay", amazonpay);
                                cmd.Parameters.AddWithValue("@BharatPe", bharatpe);
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@Amount", "0.00");
                                cmd.Parameters.AddWithValue("@Pay_Amount", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@Narration", cmbSRECEIPT.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeBank", cmbSCBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@CSBANK", cmbSPBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cashier", cashier);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // A new bank-balance row with Type "AS" and ATYPE "Payment".
                                // Receipt is "0.00" and Payment carries the total.
                                string query2 = @"insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyCode,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,DPOS,Location,Firm,Session)values(@RPNO,@Date,@Bank_Name,@PartyCode,@PartyName,@SETTMODE,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Type,@Status,@Narration,@ATYPE,@POS_Code,@DPOS,@Location,@Firm,@Session)";
                                cmd = new SqlCommand(query2, con);
                                cmd.Parameters.AddWithValue("@RPNO", cmbSRECEIPT.Text.Trim());
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(datePayment.Text));
                                cmd.Parameters.AddWithValue("@Bank_Name", cmbSPBANK.Text.Trim());
                                cmd.Parameters.AddWithValue("@PartyCode", txtSCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@PartyName", txtSName.Text.Trim());
                                cmd.Parameters.AddWithValue("@SETTMODE", setsettmode);
                                cmd.Parameters.AddWithValue("@Receipt", "0.00");
                                cmd.Parameters.AddWithValue("@Payment", (Convert.ToDouble(cash) + Convert.ToDouble(creditcard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt) + Convert.ToDouble(paytm) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe) + Convert.ToDouble(upi) + Convert.ToDouble(amazonpay) + Convert.ToDouble(bharatpe)).ToString());
                                cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                                cmd.Parameters.AddWithValue("@ChequeBank", cmbSCBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", "AS");
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@Narration", txtSNarration.Text.Trim());
                                cmd.Parameters.AddWithValue("@ATYPE", "Payment");
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Session", session);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Reloads the payment numbers for Type 'AS'. This query has no
                                // ORDER BY, so the list order is whatever the server returns.
                                string strQuery = @"select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AS' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(strQuery, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_AR_CustSettlement");
                                if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                                {
                                    cmbSRECEIPT.DataSource = ds.Tables["APOS_AR_CustSettlement"];
                                    cmbSRECEIPT.DisplayMember = "AR_ReceiptNo";
                                    cmbSRECEIPT.SelectedIndex = -1;
                                }
                                // Called after the list reload and before the fields are cleared.
                                GETASRECEIPTSERIES();
                                MessageBox.Show("RECORD SAVED SUCCESSFULLY");

                                // Resets this tab's inputs and summary labels for the next
                                // payment. The settlement combo and the multi-settlement checkbox
                                // keep their state.
                                txtSCode.Text = "";
                                txtSName.Text = "";
                                cmbSINVOICE.Text = "";
                                cmbDNNO.Text = "";
                                txtPAmount.Text = "";
                                txtCCCheque.Text = "";
                                cmbSCBName.Text = "";
                                txtSTAmt.Text = "";
                                txtSPAYTM.Text = "";
                                txtSGPAY.Text = "";
                                txtSPHONEPE.Text = "";
                                txtSUPI.Text = "";
                                txtSAMAZONPAY.Text = "";
                                txtSBHARATPE.Text = "";
                                cmbSTBName.Text = "";
                                cmbSPBANK.Text = "";
                                txtSNarration.Text = "";
                                label43.Text = "0.00";
                                label42.Text = "0.00";
                                label41.Text = "0.00";
                                label54.Text = "0.00";
                                label52.Text = "0.00";
                                label83.Text = "0.00";
                                txtSCode.Focus();
                            }
                            else
                            {   
                                // Reached when the procedure withholds "Allow". No payment rows
                                // are written in this branch.
                                MessageBox.Show("You can't create more than " + tn + " Supplier Payment...For further please contact to administrator...https://support.example...");
                            }
                        }
					
					}
				}
            }
            catch (SqlException ex)
            {
                // Database errors are shown with the same caption as other errors. Writes that
                // finished before the failure are not undone.
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Always runs, including after the early returns. Closing an already closed
                // connection does nothing, so this is harmless when every step closed its own.
                con.Close();
            }
		}
	}
}
