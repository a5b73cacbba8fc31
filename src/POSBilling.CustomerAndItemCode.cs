/*
 * Fills the billing form's customer panel from the database and resolves typed item codes, then
 * shows how much stock is left after the lines already billed in the grid. Changing txtCustomer
 * runs GETCUSTCHANGE, which reads the customer row, its level row, the month's credit bills, the
 * last bill date and the month's settlements, and keeps member type, AD, due days, SMS flag and
 * level values in form fields. Leaving txtCode runs the ITEMCODEBILLINGSEARCH procedure, calls
 * get() on a match, and always ends in COUNTQOH, which subtracts billed grid quantities from the
 * stock in lblStock and txtQOH. Many KeyPress and KeyDown handlers block typing or the Delete key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace POS
{
    public partial class POSBilling : Form
    {
        #region "ClearForm"
        /// <summary>
        /// Resets the customer detail and balance fields. When ccustonsale is "True",
        /// GETDEFAULTCUST is called instead of blanking the code; otherwise blanking txtCustomer
        /// raises TextChanged when the code was not already empty, so GETCUSTCHANGE reruns with an
        /// empty code and its not-found branch also resets the card, level, due-day and SMS values.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            txtCustName.Text = "";
            txtCard.Text = "";
            lblLastBillDate.Text = "";
            lblCreditLimit.Text = "";
            lblBillAmt.Text = "";
            lblReceiptAmt.Text = "";
            lblBalanceAmt.Text = "";
            txtGSTINNO.Text = "";
            txtEMAILID.Text = "";
            rtbShippingAddress.Text = "";
            txtContactNo.Text = "";
            lblCardValue.Text = "";
            lblCardPoint.Text = "";

            if (ccustonsale == "True")
            {
                GETDEFAULTCUST();
            }
            else
            {
                txtCustomer.Text = "";
            }
        }

        /// <summary>
        /// Swallowing every character keeps the credit limit from being typed over. Delete raises
        /// KeyDown but no KeyPress, which is why separate KeyDown handlers further down block it
        /// for other fields.
        /// </summary>
        private void txtCreditLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
		#endregion

        #region "TextBoxAndComboBox-Validations"
        /// <summary>
        /// Any key hides the tooltip on this box. When ochar is "True" every key passes; otherwise
        /// only letters, whitespace and control keys do, so 'A', space and Backspace are accepted
        /// while '5' or '-' is dropped.
        /// </summary>
        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCustName);
			if (ochar == "True")
            {
                e.Handled = false;
            }
            else
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only digits, '/' and control keys get through; the order is not checked, so "9//9" can
        /// be typed.
        /// </summary>
        private void txtLODate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '/'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing cannot change this combo; selection with the mouse or arrow keys does not raise
        /// KeyPress and still works. Delete is blocked separately in cmbPOS_KeyDown.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typing into the customer code is refused while no equals 1 and allowed for any other
        /// value; the tooltip on the box is hidden on every key.
        /// </summary>
        private void txtCustomer_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCustomer);
            if (no == 1)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Every change to the text, typed or set by code, reruns the full customer lookup, so each
        /// keystroke queries the database.
        /// </summary>
        private void txtCustomer_TextChanged(object sender, EventArgs e)
        {
            GETCUSTCHANGE();
        }

        /// <summary>
        /// Loads the customer whose Cust_Code equals the trimmed txtCustomer text and whose status
        /// is not "InActive", then the member level values and the month's credit and receipt
        /// totals. Month, year, session, firm and defloc are passed as "" when null, so
        /// AddWithValue never receives null. Any error is shown in a message box ("Error 9430" for
        /// SQL errors, "Error 9434" otherwise) and stops the filling part way, leaving fields set
        /// before the failure in place.
        /// </summary>
        private void GETCUSTCHANGE()
        {
            try
            {
                string strCASHAMT;

                string strCREDITAMT;

                string strEFTAMT;

                string strTRANSAMT;

                double dCASHTRAN = 0;

                double dtotalcreditamt = 0;

                string custinfoLOAD = "select Title,Cust_Name,Cust_Source,Cust_EmailId,Cust_TINNO,Cust_City,Cust_ShippingAddress,Cust_Credit,Cust_MobileNo," +
                    "Cust_Identifier,AD,Cust_StateType,Cust_SalePerson,DueDays,Member_Type,Value,Point,Cust_SMS from APOS_Customer " +
                    "where Cust_Code=@Cust_Code and Cust_Status<>@Cust_Status";
                da = new SqlDataAdapter(custinfoLOAD, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                dsCUSTINFO = new DataSet();
                da.Fill(dsCUSTINFO, "APOS_Customer");
                // Only the first row is used if several match the code.
                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    cmbTitle.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    txtCustName.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    cmbCustSource.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Source"].ToString();
                    txtEMAILID.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                    txtGSTINNO.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    rtbShippingAddress.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_ShippingAddress"].ToString();
                    txtCard.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    cmbCity.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    lblCreditLimit.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();
                    // An empty Member_Type falls back to "SILVER", and that value is the key then
                    // used to read APOS_CustomerLevel.
                    if (string.IsNullOrEmpty(dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString()) == true)
                    {
                        memtype = "SILVER";
                    }
                    else
                    {
                        memtype = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                    }
                    cardad = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["AD"].ToString();
                    // An empty state type defaults to "INTRA".
                    cmbSTTYPE.Text = string.IsNullOrEmpty(dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString()) == true ? "INTRA" : dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString();
                    txtSalePerson.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_SalePerson"].ToString();
                    // DueDays must hold an integer string; an empty or null value makes
                    // Convert.ToInt32 throw, which lands in the general catch and skips the level,
                    // bill and receipt steps below.
                    bduedays = Convert.ToInt32(dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["DueDays"].ToString());
                    custsms = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_SMS"].ToString();
                    
                    string custlevelLOAD = "select MUPOINT,MDAMT from APOS_CustomerLevel where Member_Type=@Member_Type";
                    da = new SqlDataAdapter(custlevelLOAD, con);
                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", memtype);
                    dsCUSTLEVEL = new DataSet();
                    da.Fill(dsCUSTLEVEL, "APOS_CustomerLevel");
                    // A member type with no level row gives upoint and damt of "0".
                    if (dsCUSTLEVEL.Tables["APOS_CustomerLevel"].Rows.Count > 0)
                    {
                        upoint = dsCUSTLEVEL.Tables["APOS_CustomerLevel"].Rows[0]["MUPOINT"].ToString();
                        damt = dsCUSTLEVEL.Tables["APOS_CustomerLevel"].Rows[0]["MDAMT"].ToString();
                    }
                    else
                    {
                        upoint = "0";
                        damt = "0";
                    }

                    // Sums Cust_Credit over this customer's bills settled as 'ACR' in the month
                    // and year held by month and year, for the current session and firm. An
                    // aggregate without grouping always returns one row and ISNULL turns no bills
                    // into 0, so Rows[0] below always exists.
                    string totalcrbill = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cust_Credit),0)),0) as TotalCustCredit from APOS_BillPrint where Cust_Code=@Cust_Code and " +
                        "Sett_Mode='ACR' and datePart(mm,Date)=@Month and datePart(yyyy,Date)=@Year and " +
                        "Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(totalcrbill, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Month", month ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Year", year ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    dtotalcreditamt = Convert.ToDouble(dt.Rows[0]["TotalCustCredit"].ToString());

                    // Latest bill date at location defloc, not limited to the current month. When
                    // there is none, lblLastBillDate keeps whatever text it had.
                    string LBILLGet = "select top(1) Date from APOS_BillPrint where Cust_Code=@Cust_Code and " +
                        "Location=@Location and Session=@Session and Firm=@Firm order by Date desc";
                    da = new SqlDataAdapter(LBILLGet, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dsCUSTBILL = new DataSet();
                    da.Fill(dsCUSTBILL, "APOS_BillPrint");
                    if (dsCUSTBILL.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        LBILLGet = dsCUSTBILL.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();
                        lblLastBillDate.Text = Convert.ToDateTime(LBILLGet).ToShortDateString();
                    }
                    // Adds up cash, credit card, cheque and transfer amounts from settlements of
                    // type 'AR' or 'ARBILL' received in the same month and year; like the bill
                    // total, it always returns exactly one row.
                    string totalrecamt = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cash_Amt),0)),0) as TotalCashAmt,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CrCard_Amt),0)),0) as TotalCrCardAmt," +
                        "ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cheque_Amt),0)),0) as TotalChequeAmt,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Transfer_Amt),0)),0) as TotalTransferAmt from APOS_AR_CustSettlement where " +
                        "Cust_Code=@Cust_Code and (Type='AR' or Type='ARBILL') and datePart(mm,Received_Date)=@Month and datePart(yyyy,Received_Date)=@Year and " +
                        "Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(totalrecamt, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Month", month ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Year", year ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    strCASHAMT = dt.Rows[0]["TotalCashAmt"].ToString();
                    strCREDITAMT = dt.Rows[0]["TotalCrCardAmt"].ToString();
                    strEFTAMT = dt.Rows[0]["TotalChequeAmt"].ToString();
                    strTRANSAMT = dt.Rows[0]["TotalTransferAmt"].ToString();
                    // Example: cash 400.00, card 250.00, cheque 0.00 and transfer 100.00 give
                    // 750.00 received.
                    dCASHTRAN = Convert.ToDouble(strCREDITAMT) + Convert.ToDouble(strCASHAMT) + Convert.ToDouble(strEFTAMT) + Convert.ToDouble(strTRANSAMT);

                    lblBillAmt.Text = dtotalcreditamt.ToString("0.00");
                    lblReceiptAmt.Text = dCASHTRAN.ToString("0.00");
                    // Balance is receipts minus credit bills, so it is negative when bills exceed
                    // receipts: 750.00 received against 1000.00 billed shows -250.00.
                    lblBalanceAmt.Text = (Convert.ToDouble(dCASHTRAN) - Convert.ToDouble(dtotalcreditamt)).ToString("0.00");
                    rbtnCUSTM.Checked = true;
                    // Focus moves to the item code only when sdb is "False".
                    if (sdb.Equals("False"))
                    {
                        txtCode.Focus();
                    }
                }
                else
                {
                    // No active customer matched: the panel is cleared, card labels show "0",
                    // level values, due days and SMS flag are reset, and rbtnCUSTN is checked
                    // instead of rbtnCUSTM.
                    txtCustName.Text = "";
                    txtGSTINNO.Text = "";
                    txtEMAILID.Text = "";
                    rtbShippingAddress.Text = "";
                    txtCard.Text = "";
                    cmbCity.Text = "";
                    lblBillAmt.Text = "";
                    lblReceiptAmt.Text = "";
                    lblCreditLimit.Text = "";
                    lblLastBillDate.Text = "";
                    lblBalanceAmt.Text = "";
                    lblCardValue.Text = "0";
                    lblCardPoint.Text = "0";
                    bduedays = 0;
                    custsms = "False";
                    upoint = "0";
                    damt = "0";
                    rbtnCUSTN.Checked = true;
                    cmbSTTYPE.Text = "INTRA";
                    txtSalePerson.Text = "";
                    // The code text is kept when ccustonsale is "True"; otherwise clearing it
                    // raises TextChanged and runs this method once more with an empty code, which
                    // comes back to this branch.
                    if (ccustonsale == "False")
                    {
                        txtCustomer.Text = "";
                    }
                }
            }
            catch (SqlException sqlFEX)
            {
                MessageBox.Show(sqlFEX.Message, "Error 9430", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception FX)
            {
                MessageBox.Show(FX.Message, "Error 9434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection on its own; this Close
                // leaves con closed whatever state it had on entry.
                con.Close();
            }
        }

        #endregion

        /// <summary>
        /// When IsFormAlreadyOpen returns null for CustomerARR, the new window is loaded through
        /// CustBill with the POS code, the customer box, session and firm, owned by this form and
        /// shown without blocking it.
        /// </summary>
        private void btnBillHistory_Click(object sender, EventArgs e)
        {
            CustomerARR F3 = new CustomerARR();
            if (IsFormAlreadyOpen(typeof(CustomerARR)) == null)
            {
                F3.CustBill(getposcode, txtCustomer, session, firm);
                F3.Owner = this;
                F3.Show();
            }
            else
            {
                F3.Owner = this;
                F3.BringToFront();
                F3.Focus();
            }
        }

        /// <summary>
        /// Character keys are swallowed, so the tax amount cannot be typed into.
        /// </summary>
        private void txtTaxAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are refused in the sale person combo; Delete is blocked in its KeyDown
        /// handler.
        /// </summary>
        private void cmbSalePerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are refused in cmbSMode.
        /// </summary>
        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtAmountDisc_TextChanged(object sender, EventArgs e)
        {

        }

        #region "TABTRAVERSE/DEL Key Disable"
        /// <summary>
        /// Delete produces KeyDown but no KeyPress, so it is blocked here to complete the KeyPress
        /// filter on the same combo.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Like cmbPOS, cmbOType refuses typed characters here and Delete in its KeyDown handler.
        /// </summary>
        private void cmbOType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbOType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is blocked whatever the value of no, so the customer code can be shortened only
        /// with Backspace when typing is allowed.
        /// </summary>
        private void txtCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same Delete block applies to the bill number and to the total, discount and tax
        /// fields below; Backspace is not affected by these KeyDown handlers.
        /// </summary>
        private void txtBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTaxAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtVAT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtOtherTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtNAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTitle_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// An emptied discount box is set back to "0", and a non-empty one is trimmed. Setting Text
        /// inside TextChanged raises the event again, which then finds a non-empty value.
        /// Exceptions are swallowed without a message.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                {
                    txtDisc.Text = "0";
                }
                else
                {
                    txtDisc.Text = txtDisc.Text.Trim();
                }
            }
            catch (Exception FX)
            {
                FX.ToString();
            }
        }

        private void txtSNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is blocked, and Up or Down hides the tooltip on txtSalePerson.
        /// </summary>
        private void cmbSalePerson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }

            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                tooltip.Hide(txtSalePerson);
            }
        }

        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Delete works in the rate box only when crate is "Y"; any other value, null included,
        /// blocks it.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (crate == "Y")
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        #region "GetCode/CountQOH"
        private void txtCode_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    cmd = new SqlCommand("ITEMCODEBILLINGSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@EANCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Active", "Y");
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // The output sizes cap @ICODE at 20 and @TEXTRETURN at 35 characters.
                    cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    // ExecuteNonQuery, unlike Fill, needs an open connection, so con is opened
                    // here; if the call throws, the finally block closes it.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // A DBNull output also converts to an empty string and is treated as a match.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        txtCode.Text = cmd.Parameters["@ICODE"].Value.ToString();
                        get();
                    }
                    else
                    {
                        // When getpartformat is empty a message box reports the miss; otherwise
                        // the miss is appended to excelrowpos with countpos, and nothing is added
                        // while countpos is 0. Example: an empty excelrowpos and countpos 3 give
                        // "Part No. not found at Position = 3"; a later miss at 7 adds "\nPart No.
                        // not found at Position = 7".
                        if (string.IsNullOrEmpty(getpartformat))
                        {
                            MessageBox.Show("Item Code neither Found nor Active");
                        }
                        else
                        {
                            excelrowpos = excelrowpos + (string.IsNullOrEmpty(excelrowpos) ? (countpos == 0 ? "" : "Part No. not found at Position = " + countpos.ToString()) : (countpos == 0 ? "" : "\nPart No. not found at Position = " + countpos.ToString()));
                        }
                        // Resets the entry line after a miss: rate and discount "0", quantity 1
                        // with no decimals, picture cleared, focus back on the code.
                        txtCode.Text = "";
                        txtDescription.Text = "";
                        txtCode.Text = "";
                        txtRate.Text = "0";
                        txtQOH.Text = "";
                        txtMRP.Text = "";
                        numericUpDown1.Value = 1;
                        numericUpDown1.DecimalPlaces = 0;
                        PRODUCTPIC.Image = null;
                        txtDisc.Text = "0";
                        txtCode.Focus();
                    }
                }
            }
            catch (SqlException sqlFEX)
            {
                sqlFEX.ToString();
            }
            catch (Exception FX)
            {
                FX.ToString();
            }
            finally
            {
                COUNTQOH();
                con.Close();
            }
        }

        /// <summary>
        /// Works out how much of the item in txtCode is still available after the grid's billed
        /// lines. A row counts when column 1 equals the code and column 25 reads "Billed"; column 8
        /// is its quantity, column 4 is matched against txtMRP and, when imactaltuom is set, column
        /// 49 against uom or alteruom. lblCurrQOH shows the item figure and lblCurrQOHMRP the
        /// figure at the current MRP. Errors, such as a non-numeric quantity cell, are swallowed
        /// silently.
        /// </summary>
        private void COUNTQOH()
        {
            try
            {
                searchvalue = txtCode.Text.Trim();
                // rowcnt stays -1 only when no billed row matched any filter, which selects the
                // branch that shows stock unchanged.
                int rowcnt = -1;
                double dcurent_qnty = 0;
                double currentqntyLOTMRP = 0;
                double billedqntyLOTMRP = 0;
                double currentqntyLOTMRPUOMOTHER = 0;
                double dcurent_qntyLOT = 0;
                double dcurent_qntyLOTOTHER = 0;
                double currentqntyLOTLOT = 0;
                double currentqntyLOTMRPLOT = 0;
                double currentqntyLOTMRPUOMLOT = 0;
                // cquan is a field, so it is reset before the scan; otherwise totals from a
                // previous item would carry over.
                cquan = 0;
                if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    if (imactaltuom)
                    {
                        #region "IF ALTERUOM IS TURNONN"
                        foreach (DataGridViewRow row in dgvBILL.Rows)
                        {
                            // uom rows add their quantity to dcurent_qntyLOT and, multiplied by
                            // column 51, to dcurent_qntyLOTOTHER; alteruom rows add to
                            // currentqntyLOTLOT. The two checks below do the same for rows at the
                            // current MRP, with column 50 as the multiplier.
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[49].FormattedValue.ToString().Equals(uom)))
                            {
                                rowcnt = row.Index;
                                dcurent_qntyLOT += Convert.ToDouble(dgvBILL[8, rowcnt].FormattedValue.ToString());
                                dcurent_qntyLOTOTHER += Convert.ToDouble(dgvBILL[8, rowcnt].FormattedValue.ToString()) * Convert.ToDouble(dgvBILL[51, rowcnt].FormattedValue);
                            }
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[49].FormattedValue.ToString().Equals(alteruom)))
                            {
                                rowcnt = row.Index;
                                currentqntyLOTLOT += Convert.ToDouble(dgvBILL[8, rowcnt].FormattedValue.ToString());
                            }
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && (row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim())) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[49].FormattedValue.ToString().Equals(uom)))
                            {
                                rowcnt = row.Index;
                                currentqntyLOTMRPLOT += Convert.ToDouble(dgvBILL[8, rowcnt].FormattedValue.ToString());
                                currentqntyLOTMRPUOMLOT += Convert.ToDouble(dgvBILL[8, rowcnt].FormattedValue.ToString()) * Convert.ToDouble(dgvBILL[50, rowcnt].FormattedValue);
                            }
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && (row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim())) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[49].FormattedValue.ToString().Equals(alteruom)))
                            {
                                rowcnt = row.Index;
                                currentqntyLOTMRPUOMOTHER += Convert.ToDouble(dgvBILL[8, rowcnt].FormattedValue.ToString());
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region "IF ALTERUOM IS NOT TURNED ON"
                        foreach (DataGridViewRow row in dgvBILL.Rows)
                        {
                            // cquan totals every billed quantity of the code, and billedqntyLOTMRP
                            // only those at the current MRP.
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")))
                            {
                                rowcnt = row.Index;
                                cquan += Convert.ToDouble(dgvBILL[8, rowcnt].Value.ToString());
                            }
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && (row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim())) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")))
                            {
                                rowcnt = row.Index;
                                billedqntyLOTMRP += Convert.ToDouble(dgvBILL[8, rowcnt].Value.ToString());
                            }
                        }
                        #endregion
                    }
                    // An empty lblStock gives zero stock in the plain path. With imactaltuom and a
                    // non-empty lblStock, mcuom, mcalteruom, mrpcuom and mrpcalteruom start from
                    // muom, malteruom, mrpuom and mrpalteruom.
                    if (string.IsNullOrEmpty(lblStock.Text.Trim()))
                    {
                        dcurent_qnty = 0;
                        currentqntyLOTMRP = 0;
                    }
                    else if(imactaltuom)
                    {
                        mcuom = muom;
                        mcalteruom = malteruom;
                        mrpcuom = mrpuom;
                        mrpcalteruom = mrpalteruom;
                    }
                    else
                    {
                        dcurent_qnty = Convert.ToDouble(lblStock.Text.Trim());
                        currentqntyLOTMRP = Convert.ToDouble(txtQOH.Text.Trim());
                    }
                    if (rowcnt == -1)
                    {
                        if (imactaltuom)
                        {
                            // With nothing billed, the stock is shown as it stands in both units:
                            // muom 10 and malteruom 120 read as 10 followed by uom, a slash, then
                            // 120 followed by alteruom.
                            lblCurrQOH.Text = muom + " " + uom + " / " + malteruom + " " + alteruom;

                            lblCurrQOHMRP.Text = mrpuom + " " + uom + " / " + mrpalteruom + " " + alteruom;
                        }
                        else
                        {
                            lblCurrQOH.Text = dcurent_qnty.ToString("0.00");

                            lblCurrQOHMRP.Text = currentqntyLOTMRP.ToString("0.00");
                        }
                    }
                    else
                    {
                        if (imactaltuom)
                        {
                            #region "IF ALTERUOM TURNED ON"
                            // Example with conversionunit 12, muom 10, malteruom 120, one billed
                            // uom line of 2 whose column 51 is 12 and one alteruom line of 5:
                            // mcuom = floor((120 - 24 - 5) / 12) = 7 and mcalteruom = 120 - 5 - 24
                            // = 91.
                            mcuom = System.Math.Floor((muom * conversionunit - dcurent_qntyLOT * conversionunit - currentqntyLOTLOT) / conversionunit);
                            mcalteruom = malteruom - currentqntyLOTLOT - dcurent_qntyLOTOTHER;
                            #region "IF REMAINING ALTERQTY CAN BE DIVIDED INTO WHOLE NO. THEN NO MONETORY CHANGES FOR MAIN UQTY AFTER CONVERSION"
                            // In the example 91 % 12 is 7, so the else branch sets mcuom to 91 /
                            // 12 in integer arithmetic, 7; Convert.ToInt32 first rounds any
                            // fraction to the nearest integer. With no alteruom line, mcalteruom
                            // is 96, a multiple of 12, and mcuom becomes floor((120 - 24) / 12) =
                            // 8.
                            if ((mcalteruom % conversionunit == 0) || (mcalteruom % conversionunit == 0.0))
                            {
                                mcuom = System.Math.Floor(((muom * conversionunit - dcurent_qntyLOT * conversionunit)) / conversionunit);
                            }
                            else
                            {
                                mcuom = Convert.ToDouble(Convert.ToInt32(mcalteruom) / Convert.ToInt32(conversionunit));
                            }
                            #endregion
                            lblCurrQOH.Text = mcuom + " " + uom + " / " + mcalteruom + " " + alteruom;

                            // The MRP figures repeat the same steps with mrpuom, mrpalteruom and
                            // the rows at the current MRP, using the column 50 totals.
                            mrpcuom = System.Math.Floor((mrpuom * conversionunit - currentqntyLOTMRPLOT * conversionunit - currentqntyLOTMRPUOMOTHER) / conversionunit);
                            mrpcalteruom = mrpalteruom - currentqntyLOTMRPUOMOTHER - currentqntyLOTMRPUOMLOT;
                            #region "IF REMAINING ALTERQTY CAN BE DIVIDED INTO WHOLE NO. THEN NO MONETORY CHANGES FOR MAIN UQTY AFTER CONVERSION"
                            if ((mrpcalteruom % conversionunit == 0) || (mrpcalteruom % conversionunit == 0.0))
                            {
                                mrpcuom = System.Math.Floor(((mrpuom * conversionunit - currentqntyLOTMRPLOT * conversionunit)) / conversionunit);
                            }
                            else
                            {
                                mrpcuom = Convert.ToDouble(Convert.ToInt32(mrpcalteruom) / Convert.ToInt32(conversionunit));
                            }
                            #endregion
                            lblCurrQOHMRP.Text = mrpcuom + " " + uom + " / " + mrpcalteruom + " " + alteruom;
                            #endregion
                        }
                        else
                        {
                            // Example: lblStock 50 and txtQOH 20, with billed lines totalling 3 of
                            // which 2 are at the current MRP, show 47.00 and 18.00.
                            lblCurrQOH.Text = (dcurent_qnty - Convert.ToDouble(cquan)).ToString("0.00");
                            lblCurrQOHMRP.Text = (currentqntyLOTMRP - Convert.ToDouble(billedqntyLOTMRP)).ToString("0.00");
                        }
                    }

                }
            }
            catch ( Exception FX)
            {
                FX.ToString();
            }
        }
        #endregion
    }
}
