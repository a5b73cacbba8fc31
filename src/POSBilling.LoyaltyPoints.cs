/*
 * Handles the loyalty-card, point-redemption, discount and settlement-mode events of the billing
 * form. A card number typed into txtCard loads the customer's details and the redemption rates
 * upoint and damt. RDPOINT and txtDPoint_TextChanged then use those rates to turn redeemed points
 * into an amount that is taken off the summed bill grid. The same cash-rounding rule, driven by
 * valuetype and roundvalue, is repeated wherever a net amount is rebuilt, and it leaves the
 * adjustment in getroundValue. Discounts can be entered as an amount or as a percent, and each
 * entry fills in the other field. All the handlers share the form's fields, the adapter da and the
 * connection con.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Management;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Runs on every change to the card box and only acts for the "Member Card" scheme. It
        /// fills the customer panel from the matching customer row or clears it for a new customer,
        /// then picks the point rates that later redemption math reads.
        /// </summary>
        private void txtCard_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // For any other scmc value the handler skips all of its work except closing the
                // connection in the finally block.
                if (scmc == "Member Card")
                {
                    this.rbtnCUSTN.Checked = true;
                    string qr;
                    // With no card number and no preselected customer code in set, it only calls
                    // GETCUSTSERIES and skips the customer lookup. The rate lookup below still
                    // runs, using an empty card number.
                    if (string.IsNullOrEmpty(this.txtCard.Text.Trim()) && this.rbtnCUSTN.Checked && string.IsNullOrEmpty(this.set))
                    {
                        GETCUSTSERIES();
                    }
                    else
                    {
                        // Without a preselected code the card identifier alone picks the customer.
                        // With one, the card must also belong to the code held in set. InActive
                        // customers are excluded in both queries, and only the first returned row
                        // is read.
                        if (string.IsNullOrEmpty(this.set))
                        {
                            qr = "select Cust_Code,Title,Cust_Name,Cust_Source,Cust_EmailId,Cust_TINNO,Cust_City,Cust_Credit,Cust_MobileNo,Value,Point,Member_Type,AD,Cust_StateType,Cust_SalePerson from APOS_Customer where Cust_Identifier=@Cust_Identifier and Cust_Status<>@Cust_Status";
                            da = new SqlDataAdapter(qr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", this.txtCard.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            this.dsCUSTCARD = new DataSet();
                            da.Fill(dsCUSTCARD, "APOS_Customer");
                        }
                        else
                        {
                            qr = "select Cust_Code,Title,Cust_Name,Cust_Source,Cust_EmailId,Cust_TINNO,Cust_City,Cust_Credit,Cust_MobileNo,Value,Point,Member_Type,AD,Cust_StateType,Cust_SalePerson from APOS_Customer where Cust_Code=@Cust_Code and Cust_Identifier=@Cust_Identifier and Cust_Status<>@Cust_Status";
                            da = new SqlDataAdapter(qr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", this.set);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", this.txtCard.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            this.dsCUSTCARD = new DataSet();
                            da.Fill(dsCUSTCARD, "APOS_Customer");
                        }
                        // On a match every customer field is copied into the form, so edits made
                        // earlier in these boxes are overwritten.
                        if (this.dsCUSTCARD.Tables["APOS_Customer"].Rows.Count > 0)
                        {
                            this.cmbTitle.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                            this.txtCustomer.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_Code"].ToString();
                            this.txtCustName.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                            this.cmbCustSource.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_Source"].ToString();
                            this.txtEMAILID.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                            this.txtGSTINNO.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                            this.cmbCity.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                            this.lblCreditLimit.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();
                            this.lblCardValue.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                            this.lblCardPoint.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                            // A blank member type is shown as SILVER. The level lookup below is
                            // keyed on this label, so a blank type still finds the SILVER rates.
                            if (string.IsNullOrEmpty(this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString()))
                            {
                                this.lblMemType.Text = "SILVER";
                            }
                            else
                            {
                                this.lblMemType.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                            }
                            // A blank state type falls back to INTRA, the same default the
                            // no-match branch uses.
                            this.cmbSTTYPE.Text = string.IsNullOrEmpty(this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString()) ? "INTRA" : this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString();
                            this.txtSalePerson.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_SalePerson"].ToString();
                            this.txtContactNo.Text = this.dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                            // Marks the customer as existing only after all fields are filled.
                            // rbtnCUSTN was checked at the start of the handler.
                            this.rbtnCUSTM.Checked = true;
                        }
                        else
                        {
                            // No customer matched, so the title list is reloaded. SelectedIndex -1
                            // leaves the bound list with nothing selected.
                            string qany = "select Title from APOS_Title";
                            da = new SqlDataAdapter(qany, con);
                            this.dsTITLE = new DataSet();
                            da.Fill(dsTITLE, "APOS_Title");
                            if (this.dsTITLE.Tables["APOS_Title"].Rows.Count > 0)
                            {
                                this.cmbTitle.DataSource = this.dsTITLE.Tables["APOS_Title"];
                                this.cmbTitle.ValueMember = "Title";
                                this.cmbTitle.SelectedIndex = -1;
                            }
                            string qTitle = "select Default_Title from APOS_DefaultTitle";
                            da = new SqlDataAdapter(qTitle, con);
                            this.dsDEFTITLE = new DataSet();
                            da.Fill(dsDEFTITLE, "APOS_DefaultTitle");
                            // The configured default title is written only when the defaults table
                            // has a row. Otherwise the title text is left as it was.
                            if (this.dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                            {
                                this.cmbTitle.Text = this.dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                            }
                            // After GETCUSTSERIES runs, the panel is reset for a new customer:
                            // amounts go to zero or blank, member type goes to SILVER and state
                            // type to INTRA. cardad "1" is the flag rbtnpercent_CheckedChanged
                            // checks before it puts the slab percentage into txtPoint.
                            GETCUSTSERIES();
                            this.set = "";
                            this.cmbTitle.Text = "";
                            this.txtCustName.Text = "";
                            this.txtGSTINNO.Text = "";
                            this.txtContactNo.Text = "";
                            this.txtEMAILID.Text = "";
                            this.lblCardValue.Text = "0";
                            this.lblCardPoint.Text = "0";
                            this.lblCreditLimit.Text = "";
                            this.lblBillAmt.Text = "";
                            this.lblReceiptAmt.Text = "";
                            this.lblBalanceAmt.Text = "";
                            this.lblLastBillDate.Text = "";
                            this.lblMemType.Text = "SILVER";
                            this.cardad = "1";
                            this.cmbSTTYPE.Text = "INTRA";
                            this.txtSalePerson.Text = "";
                            this.rbtnCUSTN.Checked = true;
                        }
                    }
                    // Rates are chosen in order: a row for this card number in APOS_USEDPoint,
                    // then the rates for the member level, then 0.00 for both. The first matching
                    // row wins at each step.
                    string q1 = "select UPoint,DAmt from APOS_USEDPoint where Card_No=@Card_No";
                    da = new SqlDataAdapter(q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Card_No", this.txtCard.Text.Trim());
                    this.dsPNTCARD = new DataSet();
                    da.Fill(dsPNTCARD, "APOS_USEDPoint");
                    if (this.dsPNTCARD.Tables["APOS_USEDPoint"].Rows.Count > 0)
                    {
                        this.upoint = this.dsPNTCARD.Tables["APOS_USEDPoint"].Rows[0]["UPoint"].ToString();
                        this.damt = this.dsPNTCARD.Tables["APOS_USEDPoint"].Rows[0]["DAmt"].ToString();
                    }
                    else
                    {
                        // This runs after lblMemType has been set on both the match and the
                        // no-match paths, so it reads the label for the current card.
                        string q2 = "select MUPOINT,MDAMT from APOS_CustomerLevel where Member_Type=@Member_Type";
                        da = new SqlDataAdapter(q2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Member_Type", this.lblMemType.Text);
                        this.dsPNTMEM = new DataSet();
                        da.Fill(dsPNTMEM, "APOS_CustomerLevel");
                        if (this.dsPNTMEM.Tables["APOS_CustomerLevel"].Rows.Count > 0)
                        {
                            this.upoint = this.dsPNTMEM.Tables["APOS_CustomerLevel"].Rows[0]["MUPOINT"].ToString();
                            this.damt = this.dsPNTMEM.Tables["APOS_CustomerLevel"].Rows[0]["MDAMT"].ToString();
                        }
                        else
                        {
                            // With no card row and no level row, both rates are "0.00". RDPOINT
                            // and txtDPoint_TextChanged then compute no point amount, because damt
                            // matches their zero check.
                            this.upoint = "0.00";
                            this.damt = "0.00";
                        }
                    }
                    // fdamt is the value rbtnFixed_CheckedChanged and POINTLEAVE put into
                    // txtPoint, so a new card starts both at 0.00.
                    this.fdamt = "0.00";
                    this.perpoint = "0.00";
                }
            }
            catch (SqlException y1)
            {
                MessageBox.Show(y1.Message, "ERROR 16281", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception v1)
            {
                MessageBox.Show(v1.Message, "ERROR 16285", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // SqlDataAdapter.Fill opens a closed connection and closes it again afterwards.
                // This close covers the case where con was already open, including after an error.
                con.Close();
            }
        }
        /// <summary>
        /// Fills a blank point field and can update the DISPLAY output with the amount due. It then
        /// works out the change owed: tendered txtTAmt minus txtGAMT.
        /// </summary>
        private void txtPoint_Leave(object sender, EventArgs e)
        {
            try
            {
                this.POINTLEAVE();
                this.pdatext1 = "AMOUNT : " + this.txtGAMT.Text.Trim();
                // The display is updated only when pdactivate reads exactly "True". pdatext2 is
                // passed through unchanged from whatever set it earlier.
                if (this.pdactivate.Equals("True"))
                {
                    this.CLEAR();
                    this.DISPLAY(this.pdatext1, this.pdatext2);
                }
                // An empty amount due zeroes both tendered and balance. An empty or non-positive
                // tendered amount gives a balance of 0. Otherwise, for example, tendered 500 minus
                // due 432.5 gives "67.50". A due amount larger than the tendered one gives a
                // negative balance.
                if (string.IsNullOrEmpty(this.txtGAMT.Text.Trim()))
                {
                    this.txtTAmt.Text = "0";
                    this.txtBalAmt.Text = "0";
                }
                else if (string.IsNullOrEmpty(this.txtTAmt.Text.Trim()))
                {
                    this.txtBalAmt.Text = "0";
                }
                else if (Convert.ToDouble(this.txtTAmt.Text.Trim()) <= 0)
                {
                    this.txtBalAmt.Text = "0";
                }
                else
                {
                    this.txtBalAmt.Text = (Convert.ToDouble(this.txtTAmt.Text.Trim()) - Convert.ToDouble(this.txtGAMT.Text.Trim())).ToString("0.00");
                }
                // Focus moves to the tendered box after the point field, which overrides the focus
                // POINTLEAVE gave back to txtPoint when it was blank.
                this.ActiveControl = this.txtTAmt;
            }
            catch (Exception b2)
            {
                // Any value in txtTAmt or txtGAMT that is not a number ends up here. Tendered is
                // cleared so it can be typed again, whichever field caused the error.
                b2.ToString();
                MessageBox.Show("Net Amount Should Not Empty");
                this.txtTAmt.Text = "";
            }
        }
        /// <summary>
        /// Replaces a blank point entry with fdamt, then gives focus back to the box with all of
        /// its text selected, ready to be typed over.
        /// </summary>
        private void POINTLEAVE()
        {
            if (string.IsNullOrEmpty(this.txtPoint.Text.Trim()))
            {
                this.txtPoint.Text = this.fdamt;
                this.txtPoint.Focus();
                this.txtPoint.Select(0, this.txtPoint.Text.Trim().Length);
            }
        }
        /// <summary>
        /// When rdmpointmv is non-zero, redeemed points must be a whole multiple of it. With
        /// rdmpointmv 50, 150 is kept but 120 (120 % 50 = 20) or "12.5", which is not an integer,
        /// is reset to "0". Zero passes unchanged.
        /// </summary>
        private void txtDPoint_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.rdmpointmv != 0)
                {
                    int result;
                    if(int.TryParse(this.txtDPoint.Text.Trim(),out result))
                    {
                        if (result != 0 && result % this.rdmpointmv != 0)
                        {
                            txtDPoint.Text = "0";
                        }
                    }
                    else
                    {
                        txtDPoint.Text = "0";
                    }
                }
                // Called after the check whether or not the entry was reset, so a rejected entry
                // is recalculated as zero points.
                DPOINTLEAVE();
            }
            catch (Exception d2)
            {
                MessageBox.Show(d2.Message.ToString());
            }
        }
        /// <summary>
        /// Applies the redemption. RDPOINT fixes calpointamt and the net amounts first, and
        /// BILLCALCULATE runs before the share of the bill that the points cover is worked out from
        /// tbillamt.
        /// </summary>
        private void DPOINTLEAVE()
        {
            try
            {
                this.RDPOINT();
                this.BILLCALCULATE();
                // Reached only when RDPOINT left the box blank, which happens when txtNAmount is
                // empty and RDPOINT did nothing. calpointamt then still holds its previous value.
                if (string.IsNullOrEmpty(this.txtDPoint.Text.Trim()))
                {
                    this.txtDPoint.Text = "0";
                    double b, rdpd, getdamt;
                    // getpntdisc works out to calpointamt / tbillamt × 100. For example, a bill of
                    // 500 with 50 from points gives rdpd 450, getdamt 90 and a point discount of
                    // 10.
                    b = Convert.ToDouble(this.calpointamt);
                    if (this.tbillamt >= b)
                    {
                        rdpd = this.tbillamt - b;
                        getdamt = (rdpd / this.tbillamt) * 100;
                        this.getpntdisc = 100 - getdamt;
                        // Points worth exactly the whole bill leave rdpd at 0, so the discount is
                        // zeroed. A zero bill with zero points gives NaN, which fails the > 100
                        // test and is then caught by the rdpd == 0 test.
                        if (this.getpntdisc > 100)
                        {
                            this.getpntdisc = 0.00;
                        }
                        else if (rdpd == 0.00 || rdpd == 0)
                        {
                            this.getpntdisc = 0.00;
                        }
                        else
                        {
                            // Rounds the percent to dir decimal places through the N format. The
                            // result is at most 100, so no group separators appear.
                            this.getpntdisc = Convert.ToDouble(this.getpntdisc.ToString("N" + this.dir));
                        }
                    }
                    else
                    {
                        this.getpntdisc = 0.00;
                    }
                    this.addPNTDISC();
                }
                else
                {
                    // Same calculation as the blank branch, except that a rejected case also sets
                    // the entered points back to "0". That happens when the points cover the whole
                    // bill or are worth more than it.
                    double b, rdpd, getdamt;
                    b = Convert.ToDouble(this.calpointamt);
                    if (this.tbillamt >= b)
                    {
                        rdpd = this.tbillamt - b;
                        getdamt = (rdpd / this.tbillamt) * 100;
                        this.getpntdisc = 100 - getdamt;
                        if (this.getpntdisc > 100)
                        {
                            this.getpntdisc = 0.00;
                            this.txtDPoint.Text = "0";
                        }
                        else if (rdpd == 0.00 || rdpd == 0)
                        {
                            this.getpntdisc = 0.00;
                            this.txtDPoint.Text = "0";
                        }
                        else
                        {
                            this.getpntdisc = Convert.ToDouble(this.getpntdisc.ToString("N" + this.dir));
                        }
                    }
                    else
                    {
                        this.getpntdisc = 0.00;
                        this.txtDPoint.Text = "0";
                    }
                    this.addPNTDISC();
                }
                // The fixed option is checked first and the percent option last. With the handlers
                // below attached, txtPoint ends up with the slab percentage rather than fdamt.
                this.rbtnFixed.Checked = true;
                this.rbtnpercent.Checked = true;
            }
            catch (Exception y1)
            {
                MessageBox.Show(y1.Message.ToString());
            }
        }
        /// <summary>
        /// Turns the entered points into calpointamt, subtracts it from the grid total, applies
        /// cash rounding and writes txtNAmount and txtGAMT. It then calls CALBALAMOUNT. Nothing
        /// happens while txtNAmount is empty.
        /// </summary>
        private void RDPOINT()
        {
            try
            {
                double gtttdv = 0.00, getTnetamt = 0.00;
                if (!string.IsNullOrEmpty(this.txtNAmount.Text.Trim()))
                {
                    // A blank point balance or a blank entry counts as zero points, and neither
                    // case updates the net amounts.
                    if (string.IsNullOrEmpty(this.lblCardPoint.Text.Trim()))
                    {
                        this.txtDPoint.Text = "0";
                        this.calpointamt = 0.00;
                    }
                    else if (string.IsNullOrEmpty(this.txtDPoint.Text.Trim()))
                    {
                        this.txtDPoint.Text = "0";
                        this.calpointamt = 0.00;
                    }
                    else if (Convert.ToDouble(this.txtDPoint.Text.Trim()) > Convert.ToDouble(this.lblCardPoint.Text.Trim()))
                    {
                        // Asking for more points than the card holds resets the entry to 0 and
                        // rebuilds the net amount from the grid total with nothing deducted.
                        this.txtDPoint.Text = "0";
                        this.calpointamt = 0.00;
                        double gtmrp = 0.00;
                        // Column index 13 of each bill row holds the value that is summed. A null
                        // cell converts to 0, and a non-numeric cell throws and is reported by the
                        // catch.
                        for (int i = 0; i < this.dgvBILL.Rows.Count; i++)
                        {
                            gtmrp += Convert.ToDouble(this.dgvBILL.Rows[i].Cells[13].Value);
                        }
                        // values is the two-digit paise part taken from the "0.00" text. This
                        // relies on '.' being the decimal separator. For 152.37 the split gives
                        // "37", so values is 37.
                        string[] s = gtmrp.ToString("0.00").Split('.');
                        this.values = Convert.ToDouble(s[1]);
                        
                        if (this.values == 0)
                        {
                            gtttdv = Convert.ToDouble(s[0]);
                            this.getroundValue = 0.00;
                        }
                        else if (this.valuetype == "Low")
                        {
                            // "Low" only rounds down. With roundvalue 50, 152.37 becomes 152 with
                            // getroundValue -0.37, while 152.68 stays unrounded with 0.
                            if (this.values < this.roundvalue)
                            {
                                gtttdv = Math.Floor(gtmrp);
                                this.getroundValue = -(this.values / 100);
                            }
                            else
                            {
                                gtttdv = gtmrp;
                                this.getroundValue = 0.00;
                            }
                        }
                        else if (this.valuetype == "Both")
                        {
                            // "Both" rounds to the nearer rupee around roundvalue. With roundvalue
                            // 50, 152.37 becomes 152 (-0.37) and 152.68 becomes 153 (+0.32).
                            if (this.values < this.roundvalue)
                            {
                                gtttdv = Math.Floor(gtmrp);
                                this.getroundValue = -(this.values / 100);
                            }
                            else
                            {
                                gtttdv = Math.Ceiling(gtmrp);
                                this.getroundValue = (100 - this.values) / 100;
                            }
                        }
                        else if (this.valuetype == "High")
                        {
                            // "High" only rounds up, at or above roundvalue. With roundvalue 50,
                            // 152.68 becomes 153 (+0.32) and 152.37 is left as it is.
                            if (this.values >= this.roundvalue)
                            {
                                gtttdv = Math.Ceiling(gtmrp);
                                this.getroundValue = (100 - this.values) / 100;
                            }
                            else
                            {
                                gtttdv = gtmrp;
                                this.getroundValue = 0.00;
                            }
                        }
                        else
                        {
                            gtttdv = gtmrp;
                            this.getroundValue = 0.00;
                        }
                        this.txtNAmount.Text = gtttdv.ToString("0.00");
                        // The amount due is the rounded net less txtCNAMT and txtAdvAmt. Both must
                        // hold numbers, or the catch shows the conversion error.
                        this.txtGAMT.Text = (gtttdv - Convert.ToDouble(this.txtCNAMT.Text.Trim()) - Convert.ToDouble(this.txtAdvAmt.Text.Trim())).ToString("0.00");
                    }
                    else
                    {
                        // Only these exact strings skip the product. Any other spelling of zero,
                        // such as "0.000", still gives 0 through the multiplication.
                        if (this.damt == "0.00" || this.damt == "0" || this.damt == "00" || this.damt == "0.00")
                        {
                            this.calpointamt = 0.00;
                        }
                        else
                        {
                            // The point value here is upoint × points × damt / 100, the same
                            // product txtDPoint_TextChanged uses. The amount deducted on leaving
                            // the field therefore matches the amount previewed while typing.
                            this.calpointamt = Convert.ToDouble(this.upoint) * Convert.ToDouble(this.txtDPoint.Text.Trim()) * Convert.ToDouble(this.damt) / 100;
                        }
                        double gtmrp = 0.00;
                        for (int i = 0; i < this.dgvBILL.Rows.Count; i++)
                        {
                            gtmrp += Convert.ToDouble(this.dgvBILL.Rows[i].Cells[13].Value);
                        }
                        // The point amount is taken off before rounding, so the rounding rule
                        // applies to the reduced total.
                        gtmrp = gtmrp - calpointamt;
                        string[] s = gtmrp.ToString("0.00").Split('.');
                        this.values = Convert.ToDouble(s[1]);
                        if (this.values == 0)
                        {
                            getTnetamt = Convert.ToDouble(s[0]);
                            this.getroundValue = 0.00;
                        }
                        else if (this.valuetype == "Low")
                        {
                            if (this.values < this.roundvalue)
                            {
                                getTnetamt = Math.Floor(gtmrp);
                                this.getroundValue = -(this.values / 100);
                            }
                            else
                            {
                                getTnetamt = gtmrp;
                                this.getroundValue = 0.00;
                            }
                        }
                        else if (this.valuetype == "Both")
                        {
                            if (this.values < this.roundvalue)
                            {
                                getTnetamt = Math.Floor(gtmrp);
                                this.getroundValue = -(this.values / 100);
                            }
                            else
                            {
                                getTnetamt = Math.Ceiling(gtmrp);
                                this.getroundValue = (100 - this.values) / 100;
                            }
                        }
                        else if (this.valuetype == "High")
                        {
                            if (this.values >= this.roundvalue)
                            {
                                getTnetamt = Math.Ceiling(gtmrp);
                                this.getroundValue = (100 - this.values) / 100;
                            }
                            else
                            {
                                getTnetamt = gtmrp;
                                this.getroundValue = 0.00;
                            }
                        }
                        else
                        {
                            getTnetamt = gtmrp;
                            this.getroundValue = 0.00;
                        }
                        // Example: grid total 1000, upoint 1, 200 points and damt 10 give 1000 −
                        // 20 = 980, so txtNAmount is "980.00". With 0 in txtCNAMT and 100 in
                        // advance, txtGAMT becomes "880.00".
                        this.txtNAmount.Text = getTnetamt.ToString("0.00");
                        this.txtGAMT.Text = (getTnetamt - Convert.ToDouble(this.txtCNAMT.Text.Trim()) - Convert.ToDouble(this.txtAdvAmt.Text.Trim())).ToString("0.00");
                    }
                    // Runs after both branches that rebuild the net amount. The blank-entry cases
                    // above also reach it, because they sit inside the txtNAmount guard.
                    this.CALBALAMOUNT();
                }
            }
            catch (Exception y1)
            {
                MessageBox.Show(y1.Message);
            }
        }
        /// <summary>
        /// When the percent option is checked, puts into txtPoint the earning percentage for the
        /// slab that contains the bill. Only customers flagged by cardad or refpad get it.
        /// </summary>
        private void rbtnpercent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtnpercent.Checked)
                {
                    // With no card and no refpmemcard, the percentage is 0 and no slab is looked
                    // up.
                    if (string.IsNullOrEmpty(this.txtCard.Text.Trim()) && string.IsNullOrEmpty(this.refpmemcard))
                    {
                        this.txtPoint.Text = "0";
                    }
                    else
                    {
                        // txtPoint is set to 0.00 first, so it shows zero if the slab lookup fails
                        // or finds nothing.
                        this.perpoint = "0.00";
                        this.txtPoint.Text = this.perpoint;
                        string q3 = "select Minimum_Value,Maximum_Value from APOS_PointCalculation";
                        da = new SqlDataAdapter(q3, con);
                        this.dt = new DataTable();
                        da.Fill(dt);
                        // Every slab is checked and nothing stops the loop, so if ranges overlap
                        // the last matching slab sets perpoint. minvalue and maxvalue hold the
                        // last slab read, matched or not.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            this.minvalue = dr["Minimum_Value"].ToString();
                            this.maxvalue = dr["Maximum_Value"].ToString();
                            // Both bounds are inclusive and are tested against due plus advance.
                            // For example, due 1200 plus advance 300 gives 1500, which matches a
                            // 1000–4999 slab but not one of 0–999.
                            if (Convert.ToDouble(this.txtGAMT.Text.Trim()) + Convert.ToDouble(this.txtAdvAmt.Text.Trim()) >= Convert.ToDouble(this.minvalue) 
                                && Convert.ToDouble(this.txtGAMT.Text.Trim()) + Convert.ToDouble(this.txtAdvAmt.Text.Trim()) <= Convert.ToDouble(this.maxvalue))
                            {
                                // The percentage is read again through a second query keyed on the
                                // matched slab's bounds, and the first returned row is used.
                                string minmaxfetch = "select Percentage from APOS_PointCalculation where Minimum_Value=@Minimum_Value and Maximum_Value=@Maximum_Value";
                                da = new SqlDataAdapter(minmaxfetch, con);
                                da.SelectCommand.Parameters.AddWithValue("@Minimum_Value", dr["Minimum_Value"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Maximum_Value", dr["Maximum_Value"].ToString());
                                this.ds = new DataSet();
                                da.Fill(ds);
                                if (this.ds.Tables[0].Rows.Count > 0)
                                {
                                    this.perpoint = this.ds.Tables[0].Rows[0]["Percentage"].ToString();
                                }
                                else
                                {
                                    this.perpoint = "0.00";
                                }
                            }
                        }
                        // cardad is set to "1" by txtCard_TextChanged when no customer matched.
                        // refpad is checked next, and without either flag the percentage is 0.
                        if (this.cardad == "1")
                        {
                            this.txtPoint.Text = this.perpoint;
                        }
                        else if (this.refpad == "1")
                        {
                            this.txtPoint.Text = this.perpoint;
                        }
                        else
                        {
                            this.txtPoint.Text = "0";
                        }
                    }
                }
            }
            catch (SqlException q3)
            {
                // Database and conversion errors are dropped without a message. txtPoint keeps the
                // last value written before the failure.
                q3.ToString();
            }
            catch (Exception h3)
            {
                h3.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// The fixed option shows fdamt, which txtCard_TextChanged resets to 0.00 for each card.
        /// </summary>
        private void rbtnFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnFixed.Checked)
            {
                this.txtPoint.Text = this.fdamt;
            }
        }
        private void toolStripHold_Click(object sender, EventArgs e)
        {
            // Opens the hold window without blocking and with this form as its owner. The POS
            // code, session and firm are passed through DATA before it is shown.
            HOLDBILL onwid = new HOLDBILL(this);
            onwid.DATA(this.getposcode, this.session, this.firm);
            onwid.Owner = this;
            onwid.Show();
        }
        /// <summary>
        /// Live preview while points are typed. It uses the same rules as RDPOINT but updates only
        /// txtNAmount, leaving txtGAMT and the balance to the leave handler. Unlike RDPOINT, it
        /// does not wait for txtNAmount to be filled.
        /// </summary>
        private void txtDPoint_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double gtttdv = 0.00, getTnetamt = 0.00;
                if (string.IsNullOrEmpty(this.lblCardPoint.Text.Trim()))
                {
                    // Writing "0" raises TextChanged again only if the text actually changes. The
                    // re-entry sees "0" and settles, so there is no endless loop.
                    this.txtDPoint.Text = "0";
                }
                else if (string.IsNullOrEmpty(this.txtDPoint.Text.Trim()))
                {
                    this.txtDPoint.Text = "0";
                }
                else if (Convert.ToDouble(this.txtDPoint.Text.Trim()) > Convert.ToDouble(this.lblCardPoint.Text.Trim()))
                {
                    // Points above the card balance are reset to 0, and the preview shows the
                    // rounded grid total with no deduction.
                    this.txtDPoint.Text = "0";
                    this.calpointamt = 0.00;
                    double gtmrp = 0.00;
                    for (int i = 0; i < this.dgvBILL.Rows.Count; i++)
                    {
                        gtmrp += Convert.ToDouble(this.dgvBILL.Rows[i].Cells[13].Value);
                    }
                    string[] s = gtmrp.ToString("0.00").Split('.');
                    this.values = Convert.ToDouble(s[1]);
                    // Applies the same paise-based rounding as RDPOINT. For example, 980.00 has
                    // values 0 and is shown as 980.
                    if (this.values == 0)
                    {
                        gtttdv = Convert.ToDouble(s[0]);
                        this.getroundValue = 0.00;
                    }
                    else if (this.valuetype == "Low")
                    {
                        if (this.values < this.roundvalue)
                        {
                            gtttdv = Math.Floor(gtmrp);
                            this.getroundValue = -(this.values / 100);
                        }
                        else
                        {
                            gtttdv = gtmrp;
                            this.getroundValue = 0.00;
                        }
                    }
                    else if (this.valuetype == "Both")
                    {
                        if (this.values < this.roundvalue)
                        {
                            gtttdv = Math.Floor(gtmrp);
                            this.getroundValue = -(this.values / 100);
                        }
                        else
                        {
                            gtttdv = Math.Ceiling(gtmrp);
                            this.getroundValue = (100 - this.values) / 100;
                        }
                    }
                    else if (this.valuetype == "High")
                    {
                        if (this.values >= this.roundvalue)
                        {
                            gtttdv = Math.Ceiling(gtmrp);
                            this.getroundValue = (100 - this.values) / 100;
                        }
                        else
                        {
                            gtttdv = gtmrp;
                            this.getroundValue = 0.00;
                        }
                    }
                    else
                    {
                        gtttdv = gtmrp;
                        this.getroundValue = 0.00;
                    }
                    this.txtNAmount.Text = gtttdv.ToString("0.00");
                }
                else
                {
                    if (this.damt == "0.00" || this.damt == "0" || this.damt == "00" || this.damt == "0.00")
                    {
                        this.calpointamt = 0.00;
                    }
                    else
                    {
                        this.calpointamt = Convert.ToDouble(this.upoint) * Convert.ToDouble(this.txtDPoint.Text.Trim()) * Convert.ToDouble(this.damt) / 100;
                    }
                    double gtmrp = 0.00;
                    for (int i = 0; i < this.dgvBILL.Rows.Count; i++)
                    {
                        gtmrp += Convert.ToDouble(this.dgvBILL.Rows[i].Cells[13].Value);
                    }
                    gtmrp = gtmrp - calpointamt;
                    string[] s = gtmrp.ToString("0.00").Split('.');
                    this.values = Convert.ToDouble(s[1]);
                    if (this.values == 0)
                    {
                        getTnetamt = Convert.ToDouble(s[0]);
                        this.getroundValue = 0.00;
                    }
                    else if (this.valuetype == "Low")
                    {
                        if (this.values < this.roundvalue)
                        {
                            getTnetamt = Math.Floor(gtmrp);
                            this.getroundValue = -(this.values / 100);
                        }
                        else
                        {
                            getTnetamt = gtmrp;
                            this.getroundValue = 0.00;
                        }
                    }
                    else if (this.valuetype == "Both")
                    {
                        if (this.values < this.roundvalue)
                        {
                            getTnetamt = Math.Floor(gtmrp);
                            this.getroundValue = -(this.values / 100);
                        }
                        else
                        {
                            getTnetamt = Math.Ceiling(gtmrp);
                            this.getroundValue = (100 - this.values) / 100;
                        }
                    }
                    else if (this.valuetype == "High")
                    {
                        if (this.values >= this.roundvalue)
                        {
                            getTnetamt = Math.Ceiling(gtmrp);
                            this.getroundValue = (100 - this.values) / 100;
                        }
                        else
                        {
                            getTnetamt = gtmrp;
                            this.getroundValue = 0.00;
                        }
                    }
                    else
                    {
                        getTnetamt = gtmrp;
                        this.getroundValue = 0.00;
                    }
                    // Shows the rounded net after the point amount is taken off. The amount due
                    // and the balance are not recomputed until the field is left.
                    this.txtNAmount.Text = getTnetamt.ToString("0.00");
                }
            }
            catch (Exception y3)
            {
                // Non-numeric entries throw in the conversions above and are dropped here without
                // a message. txtNAmount keeps its last value.
                y3.ToString();
            }
        }
        /// <summary>
        /// Enables the payment QR checkbox according to the chosen settlement mode. An empty mode
        /// leaves the checkbox exactly as it was.
        /// </summary>
        private void cmbSMode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.cmbSMode.Text.Trim()))
                {
                    string q = "select Active_PQR from APOS_Settlement_Master where Settlement_Code=@Settlement_Code";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", this.cmbSMode.Text.Trim());
                    this.dsSETTINFO = new DataSet();
                    da.Fill(dsSETTINFO, "APOS_Settlement_Master");
                    if (this.dsSETTINFO.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        // A bit column's ToString gives "True" or "False". Only "True" enables the
                        // checkbox, so a null column disables it.
                        if (this.dsSETTINFO.Tables["APOS_Settlement_Master"].Rows[0]["Active_PQR"].ToString().Equals("True"))
                        {
                            this.chkPaymentQR.Enabled = true;
                        }
                        else
                        {
                            this.chkPaymentQR.Enabled = false;
                        }
                    }
                    else
                    {
                        // A settlement code with no master row also disables QR payment.
                        this.chkPaymentQR.Enabled = false;
                    }
                }
            }
            catch (SqlException p3)
            {
                p3.ToString();
            }
            catch (Exception u3)
            {
                u3.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Handles leaving the discount-amount box when discount by amount (rbtnA) is chosen. It
        /// turns the amount into a percent in txtAllDiscount and rebuilds the net amount.
        /// </summary>
        private void txtAmountDisc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtnA.Checked)
                {
                    // These fields are zeroed so that a value left over from an earlier bill or
                    // entry cannot carry into this calculation.
                    this.amtdisc = 0.00;
                    this.amttotal = 0.00;
                    this.totdisc = 0.00;
                    this.totamt = 0.00;
                    this.tnetamt = 0.00;
                    // A blank amount becomes "0", so the empty-amount branch below is not taken
                    // after this line.
                    this.txtAmountDisc.Text = string.IsNullOrEmpty(this.txtAmountDisc.Text.Trim()) ? "0" : this.txtAmountDisc.Text.Trim();
                    if (string.IsNullOrEmpty(this.txtSTotal.Text.Trim()))
                    {
                        this.txtAllDiscount.Text = "0";
                        // With no subtotal, the discount is dropped and the net is the bill plus
                        // the commper percentage. For example, a bill of 1000 at 5 gives
                        // "1050.00".
                        this.txtNAmount.Text = (this.tbillamt + (this.tbillamt * Convert.ToDouble(this.commper) / 100)).ToString("0.00");
                        this.txtAmountDisc.Text = "0";
                    }
                    else if (string.IsNullOrEmpty(this.txtAmountDisc.Text.Trim()))
                    {
                        this.txtAllDiscount.Text = "0";
                        this.txtNAmount.Text = (this.tbillamt + (this.tbillamt * Convert.ToDouble(this.commper) / 100)).ToString("0.00");
                        this.txtAmountDisc.Text = "0";
                    }
                    else
                    {
                        // totdisc works out to discount / bill × 100. For example, 150 off 1000
                        // gives amttotal 850, amtdisc 85 and totdisc 15.
                        this.totamt = Convert.ToDouble(this.txtAmountDisc.Text.Trim());
                        if (this.tbillamt > this.totamt)
                        {
                            this.amttotal = this.tbillamt - this.totamt;
                        }
                        else
                        {
                            // A discount larger than the bill leaves a negative gap, so the
                            // percent comes out above 100. The next check then clears the
                            // discount.
                            this.amttotal = this.tbillamt - this.totamt;
                        }
                        this.amtdisc = (this.amttotal / this.tbillamt) * 100;
                        this.totdisc = 100 - this.amtdisc;
                        // An amount larger than the bill gives more than 100 percent, so both
                        // discount fields and totamt are zeroed and the net is the full bill.
                        if (this.totdisc > 100)
                        {
                            this.totamt = 0.00;
                            this.txtAmountDisc.Text = "0";
                            this.txtAllDiscount.Text = "0";
                        }
                        else if (this.amttotal == 0.00 || this.amttotal == 00)
                        {
                            // An amount equal to the bill leaves amttotal at 0, and the percent
                            // box shows 0.
                            this.txtAllDiscount.Text = "0";
                        }
                        else
                        {
                            // dird sets the decimal places of the shown percent, for example
                            // "15.00" when it is 2.
                            this.txtAllDiscount.Text = this.totdisc.ToString("N" + this.dird);
                        }
                        this.tnetamt = this.tbillamt - this.totamt;
                        // When cod reads "True", the net is left to addDISC. Otherwise the
                        // commission is added and the rounding rule is applied here.
                        if (this.cod == "True")
                        {
                            this.addDISC();
                        }
                        else
                        {
                            // Commission is charged on the discounted amount. For example, 850 at
                            // 2 percent gives 867.00, which is then rounded by valuetype.
                            this.txtNAmount.Text = (this.tnetamt + (this.tnetamt * Convert.ToDouble(this.commper) / 100)).ToString("0.00");
                            double chkvals = 0.00, getTnetamt = 0.00;
                            chkvals = Convert.ToDouble(this.txtNAmount.Text.Trim());
                            string[] s = chkvals.ToString("0.00").Split('.');
                            this.values = Convert.ToDouble(s[1]);
                            if (this.values == 0)
                            {
                                getTnetamt = Convert.ToDouble(s[0]);
                                this.getroundValue = 0.00;
                            }
                            else if (this.valuetype == "Low")
                            {
                                if (this.values < this.roundvalue)
                                {
                                    getTnetamt = Math.Floor(chkvals);
                                    this.getroundValue = -(this.values / 100);
                                }
                                else
                                {
                                    getTnetamt = chkvals;
                                    this.getroundValue = 0.00;
                                }
                            }
                            else if (this.valuetype == "Both")
                            {
                                if (this.values < this.roundvalue)
                                {
                                    getTnetamt = Math.Floor(chkvals);
                                    this.getroundValue = -(this.values / 100);
                                }
                                else
                                {
                                    getTnetamt = Math.Ceiling(chkvals);
                                    this.getroundValue = (100 - this.values) / 100;
                                }
                            }
                            else if (this.valuetype == "High")
                            {
                                if (this.values >= this.roundvalue)
                                {
                                    getTnetamt = Math.Ceiling(chkvals);
                                    this.getroundValue = (100 - this.values) / 100;
                                }
                                else
                                {
                                    getTnetamt = chkvals;
                                    this.getroundValue = 0.00;
                                }
                            }
                            else
                            {
                                getTnetamt = chkvals;
                                this.getroundValue = 0.00;
                            }
                            this.txtNAmount.Text = getTnetamt.ToString("0.00");
                            // The amount due is the rounded net less credit note and advance, and
                            // the balance is then updated.
                            this.txtGAMT.Text = (getTnetamt - Convert.ToDouble(this.txtCNAMT.Text.Trim()) - Convert.ToDouble(this.txtAdvAmt.Text.Trim())).ToString("0.00");
                            this.CALBALAMOUNT();
                        }
                    }
                }
                // Focus moves to btnDBill whichever discount mode is active, including when an
                // error was raised.
                this.btnDBill.Focus();
            }
            catch (Exception t2)
            {
                // Conversion errors, such as a non-numeric amount or commper, are dropped without
                // a message. Fields keep what was written before the failure.
                t2.ToString();
            }
        }
        /// <summary>
        /// Shows the items whose reorder level is above FQOH, when reorder alerts are turned on.
        /// </summary>
        private void toolStripAlert_Click(object sender, EventArgs e)
        {
            if (this.reorder == "True")
            {
                // timer2 and timer3 are stopped before the query and are not started again in this
                // method.
                this.timer2.Stop();
                this.timer3.Stop();
                string gtpom = "select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH";
                da = new SqlDataAdapter(gtpom, con);
                this.dt = new DataTable();
                da.Fill(dt);
                System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
                // Each row adds one line per column, formatted as column name, tab, value, so
                // every item shows as two lines: code and description.
                foreach(DataRow r in this.dt.Rows)
                {
                    foreach (DataColumn c in this.dt.Columns)
                    {
                        sBuilder.Append("\n"+c.ColumnName.ToString() + "\t" + r[c].ToString());
                    }
                }
                // The box appears only when at least one item is found. There is no error
                // handling, so a query failure propagates to the caller.
                if(sBuilder.ToString()!="")
                {
                    MessageBox.Show(sBuilder.ToString(), "Reorder Level Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Handles leaving the percent-discount box when discount by percent (rbtnP) is chosen. It
        /// works out the discount amount from the percent.
        /// </summary>
        private void txtAllDiscount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtnP.Checked)
                {
                    this.tnetamt = 0.00;
                    // A blank percent becomes "0", so the empty-percent branch below is not taken
                    // after this line.
                    this.txtAllDiscount.Text = string.IsNullOrEmpty(this.txtAllDiscount.Text.Trim()) ? "0" : this.txtAllDiscount.Text.Trim();
                    if (string.IsNullOrEmpty(this.txtAllDiscount.Text.Trim()))
                    {
                        this.txtAllDiscount.Text = "0";
                        this.txtNAmount.Text = (this.tbillamt + (this.tbillamt * Convert.ToDouble(this.commper) / 100)).ToString("0.00");
                        this.txtAmountDisc.Text = "0";
                    }
                    else if (Convert.ToDouble(this.txtAllDiscount.Text.Trim()) >= 100)
                    {
                        // A percent of 100 or more is rejected. Both discount fields go to 0 and
                        // the net becomes the bill plus commission.
                        this.txtAllDiscount.Text = "0";
                        this.txtNAmount.Text = (this.tbillamt + (this.tbillamt * Convert.ToDouble(this.commper) / 100)).ToString("0.00");
                        this.txtAmountDisc.Text = "0";
                    }
                    else if (this.txtAllDiscount.Text.Trim() == "0.00" || this.txtAllDiscount.Text.Trim() == "0")
                    {
                        // Only the exact texts "0" and "0.00" are treated as no discount. Other
                        // zero spellings, such as "0.0", fall through and give an amount of 0.00.
                        this.txtAllDiscount.Text = "0";
                        this.txtNAmount.Text = (this.tbillamt + (this.tbillamt * Convert.ToDouble(this.commper) / 100)).ToString("0.00");
                        this.txtAmountDisc.Text = "0";
                    }
                    else
                    {
                        this.txtAllDiscount.Text = this.txtAllDiscount.Text.Trim();
                        // For example, a bill of 1000 at 12.5 percent gives a discount amount of
                        // "125.00".
                        this.tnetamt = this.tbillamt * Convert.ToDouble(this.txtAllDiscount.Text.Trim()) / 100;
                        this.txtAmountDisc.Text = this.tnetamt.ToString("0.00");
                        // The net amount is recalculated only through addDISC when cod is "True".
                        // Otherwise txtNAmount is left unchanged here.
                        if (this.cod == "True")
                        {
                            this.addDISC();
                        }
                    }
                }
            }
            catch (Exception y4)
            {
                // A non-numeric percent or commper throws and is dropped without a message. The
                // discount fields keep their partly updated values.
                y4.ToString();
            }
        }
    }
}
