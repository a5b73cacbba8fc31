/*
 * Recomputes discounts, tax, cess and commission for every row of the billing grid dgvBILL whose
 * cell 25 reads "Billed", and writes the results back into fixed cell positions of that row. The
 * three methods run the same per-row calculation and differ only in where the percentages come
 * from. addDISC takes the bill discount from txtAllDiscount and re-reads point and coupon
 * percentages from each row. addPNTDISC applies the current getpntdisc field to every row, and
 * addCOUDISC applies the current getcoudisc field; both use the bill discount only when cod is
 * "True". Intermediate results pass through form fields rather than locals, so each row clears
 * them before branching, calls GetVAT between reading the row and the tax branches, and every
 * method ends with RECALCULATE, an optional customer display reload, and closing con.
 */
using System;
using System.CodeDom.Compiler;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Applies the bill-wide discount typed in txtAllDiscount to every billed row, keeping each
        /// row's own point and coupon percentages from cells 38 and 40, then rebuilds the row's tax
        /// split and totals. It is the only one of the three methods that moves focus to txtCOUCODE
        /// when it finishes.
        /// </summary>
        private void addDISC()
        {
            try
            {
                this.discount1 = string.IsNullOrEmpty(this.txtAllDiscount.Text.Trim()) ? 0 : Convert.ToDouble(txtAllDiscount.Text.Trim());
                // Rows are walked by index so that the dgvBILL[column, row] writes further down
                // address the same row as the Rows[i].Cells reads.
                for (int i = 0; i < dgvBILL.Rows.Count; ++i)
                {
                    // Only rows whose cell 25 holds exactly "Billed" are recalculated, and other
                    // rows keep their values. Because the whole loop sits in one try block, an
                    // exception in any row ends the pass there. Rows already rewritten keep their
                    // new values, while RECALCULATE and the display reload are skipped.
                    if (dgvBILL.Rows[i].Cells[25].Value.ToString().Equals("Billed"))
                    {
                        dgvBILL.Rows[i].Cells[1].Value.ToString();
                        // Cell 16 is the item's own discount percentage, applied first, to the
                        // gross line total.
                        double itemdisc = Convert.ToDouble(dgvBILL.Rows[i].Cells[16].Value.ToString());
                        rate = Convert.ToDouble(dgvBILL.Rows[i].Cells[5].Value.ToString());
                        // For rows marked "AU" in cell 52, the rate from cell 5 is divided by the
                        // factor in cell 51 before the total is worked out. For example, a rate of
                        // 120 with 12 in cell 51 gives 10 per unit, so 3 units total 30.
                        if (dgvBILL.Rows[i].Cells[52].Value.ToString().Equals("AU"))
                        {
                            rate = rate / Convert.ToDouble(dgvBILL[51, i].FormattedValue);
                        }
                        double qtty = Convert.ToDouble(dgvBILL.Rows[i].Cells[8].Value.ToString());
                        // taxcode, cessper and spcomm are fields, not locals; they are set here
                        // for the current row before GetVAT and the branches below run.
                        taxcode = dgvBILL.Rows[i].Cells[20].Value.ToString();
                        cessper = Convert.ToDouble(dgvBILL.Rows[i].Cells[34].Value);
                        spcomm = Convert.ToDouble(dgvBILL[43, i].FormattedValue);
                        // Point and coupon percentages come from the row's own cells 38 and 40,
                        // with an empty cell meaning 0. They are written back to the same cells,
                        // as numbers, near the end of the row.
                        getpntdisc = string.IsNullOrEmpty(dgvBILL[38, i].FormattedValue.ToString()) ? 0 : Convert.ToDouble(dgvBILL[38, i].FormattedValue.ToString());
                        getcoudisc = string.IsNullOrEmpty(dgvBILL[40, i].FormattedValue.ToString()) ? 0 : Convert.ToDouble(dgvBILL[40, i].FormattedValue.ToString());
                        // Every discount is a percentage of the price left after the item
                        // discount; none is compounded on another. Example: rate 100 and quantity
                        // 2 give a total of 200. An item discount of 10 takes 20, leaving 180.
                        // Bill, point and coupon discounts of 5, 2 and 0 then take 9, 3.6 and 0,
                        // so disamt is 32.6.
                        total = rate * qtty;
                        double discamt = (total * itemdisc) / 100;
                        double discamt1 = (total - discamt);
                        double getdiscamt = ((discamt1 * discount1)) / 100;
                        double getpntdisc1 = ((discamt1 * getpntdisc)) / 100;
                        double getcoudisc1 = ((discamt1 * getcoudisc)) / 100;
                        double disamt = (getdiscamt + discamt + getpntdisc1 + getcoudisc1);
                        // GetVAT runs once per row, after taxcode has been taken from cell 20 and
                        // before the branches below read vat, vat1, vat2, cumtype, taxon, taxon1
                        // and stax.
                        GetVAT();
                        // These fields carry over from the previous row, so they are cleared
                        // first. Without this, a row that matches no branch would report the
                        // previous row's tax figures.
                        gettt = 0;
                        calTaxAmt = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        nontax = 0;
                        cessamt = 0;
                        // Tax is worked only when cumtype is "Percentage"; otherwise every tax
                        // figure stays 0. taxon picks the base: the undiscounted total, the
                        // discounted total, or a split into two amounts at vat1 and vat2 whose
                        // base taxon1 then picks.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // With Extra pricing on value, tax and cess are charged on the
                                    // full total before any discount, while the line value below
                                    // still starts from the discounted total. For total 200, vat
                                    // 18 and disamt 32.6, the VAT is 36 and the line value is
                                    // 167.4 + 36 = 203.4.
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // With Inclusive pricing the total already contains tax and
                                    // cess, so the taxable part is backed out by dividing by 100
                                    // plus both rates. Example: a total of 118 with vat 18 and no
                                    // cess gives 100 taxable and 18 VAT. With 1 percent cess, a
                                    // total of 119 gives 100, 18 and 1.
                                    calTaxAmt = ((total / (100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Here the base is the discounted total, so the discount also
                                    // lowers the tax and the cess.
                                    calTaxAmt = (total - disamt);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    // gettt holds the discounted, tax-inclusive amount that the
                                    // taxable part is backed out of.
                                    gettt = (total - disamt);
                                    calTaxAmt = ((gettt / (100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            // On Tax splits the tax into two amounts at vat1 and vat2. Each is
                            // rounded to two places with banker's rounding before they are added,
                            // so calVAT equals the sum of the two stored amounts. For example,
                            // 2.125 rounds to 2.12, not 2.13.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The taxable part is backed out with vat and cessper, the
                                        // same divisor as the single-rate case, and is then split
                                        // at vat1 and vat2.
                                        calTaxAmt = ((total / (100 + vat + cessper)) * 100);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total - disamt);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - disamt);
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // The taxable amount is recomputed as the rounded gettt
                                        // less the three rounded tax amounts, so taxable plus
                                        // taxes adds up to gettt to the cent. Example: gettt 100,
                                        // vat 18 split 9 and 9, no cess. The back-out gives
                                        // 84.7458, and each half is 7.6271, rounded to 7.63. So
                                        // calTaxAmt becomes 100 - 15.26 = 84.74.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }
                            }
                        }
                        // For inclusive prices the line value is rebuilt from its taxable, tax and
                        // cess parts, less the discounts when the tax was worked on the undiscounted
                        // value. For extra prices the tax and cess are added to the discounted total.
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            // In the inclusive cases whose tax was worked on the undiscounted
                            // total, value first comes to the gross total, and disamt is taken off
                            // here. Example: total 118, vat 18 and disamt 10 give 100 + 18 = 118,
                            // then 108. The On Discounted Value inclusive case reaches the same
                            // 108 directly from gettt.
                            if (cumtype == "Percentage" && (taxon == "On Value" || (taxon == "On Tax" && taxon1 == "On Value")))
                            {
                                value = value - disamt;
                            }
                            // The "0.00" format rounds to two places, and the parse below reads
                            // that string back, so subvalue is the rounded line value. Both steps
                            // use the current culture, so the round trip agrees.
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // When no tax branch was taken, calVAT and cessamt are 0 and the value
                            // is simply the discounted total.
                            value = (total - disamt) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");

                        }
                        subvalue = Convert.ToDouble(subvalue1);
                        // Structaxtype is a form field, the same for every row in this pass.
                        // "N-NonTaxable" moves the taxable amount into nontax and zeroes
                        // calTaxAmt. The sum calTaxAmt + nontax therefore stays the same, and the
                        // line value already computed is unchanged; only cells 19 and 27 show the
                        // split differently.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // commpercal "A" bases the commission on the rounded line value including
                        // tax; any other value bases it on calTaxAmt + nontax. Example: subvalue
                        // 203.4 and spcomm 2 give 4.068, stored in cell 44 as "4.07".
                        if (commpercal == "A")
                        {
                            spcommamt = (subvalue * spcomm) / 100;
                        }
                        else
                        {
                            spcommamt = ((calTaxAmt + nontax) * spcomm) / 100;
                        }
                        dgvBILL[6, i].Value = vat.ToString();
                        if (stax == "Inclusive")
                        {
                            // For Inclusive pricing the unit rate shown is the pre-tax amount per
                            // unit, rounded to a whole number by Math.Round with no digits, which
                            // uses banker's rounding. For example, 84.74 over 2 units is 42.37,
                            // shown as 42. Extra pricing shows the rate, already divided for AU
                            // rows, in the "N" format with dirbrate as its precision, which also
                            // adds group separators.
                            dgvBILL[7, i].Value = Math.Round(((calTaxAmt + nontax) / Convert.ToDouble(qtty)));
                        }
                        else
                        {
                            dgvBILL[7, i].Value = (rate).ToString("N" + dirbrate);
                        }
                        if (stax == "Inclusive")
                        {
                            // Cell 9 is the pre-tax amount. For Inclusive pricing it is the
                            // backed-out base including any non-taxable part, and for Extra
                            // pricing it is the undiscounted total, rounded half-to-even like the
                            // other cells.
                            dgvBILL[9, i].Value = Math.Round((calTaxAmt + nontax), 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[9, i].Value = Math.Round(total, 2);
                        }
                        dgvBILL[13, i].Value = subvalue.ToString("0.00");
                       dgvBILL[18, i].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[19, i].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[27, i].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // getroundValue is not worked out per row; the same field value goes into
                        // every billed row.
                        dgvBILL[28, i].Value = getroundValue;
                        // The split rates and amounts are filled only for On Tax rows. Every other
                        // row gets the strings "NT" and "0.00", so these cells can hold either
                        // strings or numbers.
                        if (taxon == "On Tax")
                        {
                            dgvBILL[29, i].Value = vat1.ToString();
                            dgvBILL[30, i].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvBILL[31, i].Value = vat2.ToString();
                            dgvBILL[32, i].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[29, i].Value = "NT";
                            dgvBILL[30, i].Value = "0.00";
                            dgvBILL[31, i].Value = "NT";
                            dgvBILL[32, i].Value = "0.00";
                        }
                        dgvBILL[35, i].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Cell 36 receives the trimmed text box contents rather than the parsed
                        // discount1. The amounts in cells 37, 39, 41 and 44 are stored as
                        // two-place strings, while cells 18, 19, 27 and 35 hold rounded numbers.
                        dgvBILL[36, i].Value = txtAllDiscount.Text.Trim();
                        dgvBILL[37, i].Value = getdiscamt.ToString("0.00");
                        dgvBILL[38, i].Value = getpntdisc;
                        dgvBILL[39, i].Value = getpntdisc1.ToString("0.00");
                        dgvBILL[40, i].Value = getcoudisc;
                        dgvBILL[41, i].Value = getcoudisc1.ToString("0.00");
                        dgvBILL[44, i].Value = spcommamt.ToString("0.00");
                    }

                }
                // RECALCULATE runs once, after every billed row has been rewritten, and only when
                // no row threw.
                RECALCULATE();
                // Both settings must equal the exact string "True"; the item list is loaded before
                // the values.
                if (cdactivate.Equals("True") && posscreendisplay.Equals("True"))
                {
                    saleCustomerDisplay.LOADITEMLISTVALUE();
                    saleCustomerDisplay.LOADVALUE();
                }
                // Focus moves to the coupon code box only after a pass that finished without an
                // exception.
                txtCOUCODE.Focus();
            }
            catch (SqlException ex)
            {
                // An SQL error ends the pass with whatever rows were already updated and shows its
                // message.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other error is handled the same way: the message is shown and earlier rows
                // keep their new values.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // con is closed on every exit, success or caught error; nothing in this method
                // opens it.
                con.Close();
            }
        }
        /// <summary>
        /// Reworks every billed row after a point discount change. The bill discount applies only
        /// when cod is "True". The current getpntdisc field value, rather than each row's cell 38,
        /// is used for every row and written into cell 38, while coupon percentages are still
        /// re-read from cell 40.
        /// </summary>
        private void addPNTDISC()
        {
            try
            {
                // When cod is anything but "True", discount1 becomes 0, which makes every row's
                // bill discount amount in cell 37 "0.00". Because discount1 is a field, that 0
                // remains after the method returns.
                if (cod == "True")
                {
                    this.discount1 = string.IsNullOrEmpty(this.txtAllDiscount.Text.Trim()) ? 0 : Convert.ToDouble(txtAllDiscount.Text.Trim());
                }
                else
                {
                    this.discount1 = 0;
                }
                // Each billed row goes through the same steps as in addDISC, and an exception in
                // any row ends the pass.
                for (int i = 0; i < dgvBILL.Rows.Count; ++i)
                {
                    if (dgvBILL.Rows[i].Cells[25].Value.ToString().Equals("Billed"))
                    {
                        dgvBILL.Rows[i].Cells[1].Value.ToString();
                        double itemdisc = Convert.ToDouble(dgvBILL.Rows[i].Cells[16].Value.ToString());
                        rate = Convert.ToDouble(dgvBILL.Rows[i].Cells[5].Value.ToString());
                        if (dgvBILL.Rows[i].Cells[52].Value.ToString().Equals("AU"))
                        {
                            rate = rate / Convert.ToDouble(dgvBILL[51, i].FormattedValue);
                        }
                        double qtty = Convert.ToDouble(dgvBILL.Rows[i].Cells[8].Value.ToString());
                        taxcode = dgvBILL.Rows[i].Cells[20].Value.ToString();
                        cessper = Convert.ToDouble(dgvBILL.Rows[i].Cells[34].Value);
                        spcomm = Convert.ToDouble(dgvBILL[43, i].FormattedValue);
                        // Only the coupon percentage is read from the row here, with an empty cell
                        // 40 counting as 0; getpntdisc keeps its current field value for every
                        // row.
                        getcoudisc = string.IsNullOrEmpty(dgvBILL[40, i].FormattedValue.ToString()) ? 0 : Convert.ToDouble(dgvBILL[40, i].FormattedValue);

                        // This is the same discount chain as in addDISC: each discount is a
                        // percentage of the price after the item discount, and disamt is their
                        // sum.
                        total = rate * qtty;
                        double discamt = (total * itemdisc) / 100;
                        double discamt1 = (total - discamt);
                        double getdiscamt = ((discamt1 * discount1)) / 100;
                        double getpntdisc1 = ((discamt1 * getpntdisc)) / 100;
                        double getcoudisc1 = ((discamt1 * getcoudisc)) / 100;
                        double disamt = (getdiscamt + discamt + getpntdisc1 + getcoudisc1);
                        // GetVAT is called after taxcode and cessper are set for this row and
                        // before the tax settings are branched on.
                        GetVAT();
                        // These shared fields are cleared so that a row matching no branch does
                        // not inherit the previous row's figures.
                        gettt = 0;
                        calTaxAmt = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        nontax = 0;
                        cessamt = 0;
                        // These tax branches match addDISC line for line. A change to one copy has
                        // to be made in all three methods, or rows will differ depending on which
                        // discount was applied last.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = ((total / (100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = (total - disamt);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = (total - disamt);
                                    calTaxAmt = ((gettt / (100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                         calTaxAmt = ((total / (100 + vat + cessper)) * 100);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total - disamt);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - disamt);
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // As in addDISC, the taxable amount is reset so that it
                                        // and the three rounded taxes add up to the rounded gettt
                                        // to the cent.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }
                            }
                        }
                        // Inclusive rows rebuild their value from its parts, subtracting disamt
                        // only where tax was worked on the undiscounted total. Extra rows add tax
                        // and cess to the discounted total.
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            if (cumtype == "Percentage" && (taxon == "On Value" || (taxon == "On Tax" && taxon1 == "On Value")))
                            {
                                value = value - disamt;
                            }
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = (total - disamt) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");

                        }
                        subvalue = Convert.ToDouble(this.subvalue1);
                        // For non-taxable items the taxable base moves into nontax, which changes
                        // cells 19 and 27 but not the line value.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // The commission base is the line value when commpercal is "A", otherwise
                        // the pre-tax amount.
                        if (commpercal == "A")
                        {
                            spcommamt = (subvalue * spcomm) / 100;
                        }
                        else
                        {
                            spcommamt = ((calTaxAmt + nontax) * spcomm) / 100;
                        }

                        // The cell writes from here down use the same positions and formats as in
                        // addDISC.
                        dgvBILL[6, i].Value = vat.ToString();
                        if (stax == "Inclusive")
                        {
                            dgvBILL[7, i].Value = Math.Round(((calTaxAmt + nontax) / Convert.ToDouble(qtty)));
                        }
                        else
                        {
                            dgvBILL[7, i].Value = (rate).ToString("N" + dirbrate); ;
                        }
                        if (stax == "Inclusive")
                        {
                            dgvBILL[9, i].Value = Math.Round((calTaxAmt + nontax), 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[9, i].Value = Math.Round(total, 2);
                        }
                        dgvBILL[13, i].Value = subvalue.ToString("0.00");
                        dgvBILL[18, i].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[19, i].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[27, i].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvBILL[28, i].Value = getroundValue;
                        if (taxon == "On Tax")
                        {
                            dgvBILL[29, i].Value = vat1.ToString();
                            dgvBILL[30, i].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvBILL[31, i].Value = vat2.ToString();
                            dgvBILL[32, i].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[29, i].Value = "NT";
                            dgvBILL[30, i].Value = "0.00";
                            dgvBILL[31, i].Value = "NT";
                            dgvBILL[32, i].Value = "0.00";
                        }
                        dgvBILL[35, i].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvBILL[36, i].Value = txtAllDiscount.Text.Trim();
                        dgvBILL[37, i].Value = getdiscamt.ToString("0.00");
                        // Cell 38 receives the field value, so every billed row ends this pass
                        // with the same point percentage.
                        dgvBILL[38, i].Value = getpntdisc;
                        dgvBILL[39, i].Value = getpntdisc1.ToString("0.00");
                        dgvBILL[40, i].Value = getcoudisc;
                        dgvBILL[41, i].Value = getcoudisc1.ToString("0.00");
                        dgvBILL[44, i].Value = spcommamt.ToString("0.00");

                    }
                }
                // Row totals are recalculated once, after the loop, and only if every billed row
                // was processed.
                RECALCULATE();
                // The customer display is reloaded only when both settings are the string "True".
                if (cdactivate.Equals("True") && posscreendisplay.Equals("True"))
                {
                    saleCustomerDisplay.LOADITEMLISTVALUE();
                    saleCustomerDisplay.LOADVALUE();
                }
            }
            catch (SqlException ex)
            {
                // SQL errors show their message, and rows already updated keep their values.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Other errors are reported the same way.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // con is closed whether the pass finished or failed.
                con.Close();
            }
        }
        /// <summary>
        /// Reworks every billed row after a coupon discount change. The bill discount applies only
        /// when cod is "True". The current getcoudisc field value is used for every row and written
        /// into cell 40, while point percentages are re-read from cell 38. Unlike addDISC, it
        /// leaves focus where it is.
        /// </summary>
        private void addCOUDISC()
        {
            try
            {
                // Any cod value other than "True" leaves discount1 at 0 for this pass and
                // afterwards, so cell 37 gets "0.00" on every billed row.
                if (cod == "True")
                {
                    this.discount1 = string.IsNullOrEmpty(this.txtAllDiscount.Text.Trim()) ? 0 : Convert.ToDouble(txtAllDiscount.Text.Trim());
                }
                else
                {
                    this.discount1 = 0;
                }
                // Each billed row is processed as in addDISC; rows whose cell 25 is not "Billed"
                // are left alone.
                for (int i = 0; i < dgvBILL.Rows.Count; ++i)
                {
                    if (dgvBILL.Rows[i].Cells[25].Value.ToString().Equals("Billed"))
                    {
                        dgvBILL.Rows[i].Cells[1].Value.ToString();
                        double itemdisc = Convert.ToDouble(dgvBILL.Rows[i].Cells[16].Value.ToString());
                        rate = Convert.ToDouble(dgvBILL.Rows[i].Cells[5].Value.ToString());
                        if (dgvBILL.Rows[i].Cells[52].Value.ToString().Equals("AU"))
                        {
                            rate = rate / Convert.ToDouble(dgvBILL[51, i].FormattedValue);
                        }
                        double qtty = Convert.ToDouble(dgvBILL.Rows[i].Cells[8].Value.ToString());
                        taxcode = dgvBILL.Rows[i].Cells[20].Value.ToString();
                        cessper = Convert.ToDouble(dgvBILL.Rows[i].Cells[34].Value);
                        spcomm = Convert.ToDouble(dgvBILL[43, i].FormattedValue);
                        // Only the point percentage is read from the row, with an empty cell 38
                        // counting as 0; getcoudisc keeps its current field value for every row.
                        getpntdisc = string.IsNullOrEmpty(dgvBILL[38, i].FormattedValue.ToString()) ? 0 : Convert.ToDouble(dgvBILL[38, i].FormattedValue.ToString());
                        // The discount chain is the same as in addDISC: item discount first, then
                        // bill, point and coupon percentages, each taken on the price after the
                        // item discount.
                        total = rate * qtty;
                        double discamt = (total * itemdisc) / 100;
                        double discamt1 = (total - discamt);
                        double getdiscamt = ((discamt1 * discount1)) / 100;
                        double getpntdisc1 = ((discamt1 * getpntdisc)) / 100;
                        double getcoudisc1 = ((discamt1 * getcoudisc)) / 100;
                        double disamt = (getdiscamt + discamt + getpntdisc1 + getcoudisc1);
                        // GetVAT is called per row, after taxcode is read and before the tax
                        // branches.
                        GetVAT();
                        // The shared tax fields are cleared so that an unmatched row cannot carry
                        // over the previous row's amounts.
                        gettt = 0;
                        calTaxAmt = 0;
                        calVAT = 0;
                        nontax = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        cessamt = 0;
                        // These tax branches are the same as in the other two methods and have to
                        // be kept identical to them.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = (total * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = ((total / (100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = (total - disamt);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = (total - disamt);
                                    calTaxAmt = ((gettt / (100 + vat + cessper)) * 100);
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = ((total / (100 + vat + cessper)) * 100);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total - disamt);
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - disamt);
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // The taxable amount is re-derived from the rounded parts
                                        // so that taxable plus both taxes plus cess equals the
                                        // rounded gettt.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }
                            }
                        }
                        // The line value is rebuilt exactly as in addDISC, then rounded to two
                        // places through the "0.00" string.
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            if (cumtype == "Percentage" && (taxon == "On Value" || (taxon == "On Tax" && taxon1 == "On Value")))
                            {
                                value = value - disamt;
                            }
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = (total - disamt) + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");

                        }
                        subvalue = Convert.ToDouble(subvalue1);
                        // Non-taxable items shift the taxable base into nontax without changing
                        // the line value.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }
                        // The commission is worked on the line value or on the pre-tax amount,
                        // depending on commpercal.
                        if (commpercal == "A")
                        {
                            spcommamt = (subvalue * spcomm) / 100;
                        }
                        else
                        {
                            spcommamt = ((calTaxAmt + nontax) * spcomm) / 100;
                        }

                        // These cell writes mirror addDISC: the rate, unit rate, pre-tax amount,
                        // value, taxes, cess, discounts and commission.
                        dgvBILL[6, i].Value = vat.ToString();
                        if (stax == "Inclusive")
                        {
                            dgvBILL[7, i].Value = Math.Round(((calTaxAmt + nontax) / Convert.ToDouble(qtty)));
                        }
                        else
                        {
                            dgvBILL[7, i].Value = (rate).ToString("N" + dirbrate);
                        }
                        if (stax == "Inclusive")
                        {
                            dgvBILL[9, i].Value = Math.Round((calTaxAmt + nontax), 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[9, i].Value = Math.Round(total, 2);
                        }
                        dgvBILL[13, i].Value = subvalue.ToString("0.00");
                        dgvBILL[18, i].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[19, i].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[27, i].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvBILL[28, i].Value = getroundValue;
                        if (taxon == "On Tax")
                        {
                            dgvBILL[29, i].Value = vat1.ToString();
                            dgvBILL[30, i].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvBILL[31, i].Value = vat2.ToString();
                            dgvBILL[32, i].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[29, i].Value = "NT";
                            dgvBILL[30, i].Value = "0.00";
                            dgvBILL[31, i].Value = "NT";
                            dgvBILL[32, i].Value = "0.00";
                        }
                        dgvBILL[35, i].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvBILL[36, i].Value = txtAllDiscount.Text.Trim();
                        dgvBILL[37, i].Value = getdiscamt.ToString("0.00");
                        dgvBILL[38, i].Value = getpntdisc;
                        dgvBILL[39, i].Value = getpntdisc1.ToString("0.00");
                        // Cell 40 receives the field value, so every billed row ends with the same
                        // coupon percentage.
                        dgvBILL[40, i].Value = getcoudisc;
                        dgvBILL[41, i].Value = getcoudisc1.ToString("0.00");
                        dgvBILL[44, i].Value = spcommamt.ToString("0.00");

                    }
                }
                // RECALCULATE runs once, after all billed rows are updated.
                RECALCULATE();
                // The customer display is reloaded only when both settings are "True".
                if (cdactivate.Equals("True") && posscreendisplay.Equals("True"))
                {
                    saleCustomerDisplay.LOADITEMLISTVALUE();
                    saleCustomerDisplay.LOADVALUE();
                }
            }
            catch (SqlException ex)
            {
                // SQL errors end the pass with earlier rows already changed, and the message is
                // shown.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // con is closed on both success and failure.
                con.Close();
            }
        }
    }
}
