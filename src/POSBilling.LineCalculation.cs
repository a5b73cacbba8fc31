/*
 * Prices one bill line from the form's entry controls and writes it into the bill grid dgvBILL,
 * then applies the item's buy-and-get-free offer. The shared fields index and rowIndex pick the
 * path: re-price the row at index, append a row when rowIndex is -1, or merge the entry into the
 * row at rowIndex by adding quan. Each path works out discount, taxable value, split tax, cess,
 * net and commission into form fields. It stores them through the grid's bound DataTable for
 * orders, estimates and held bills, or by cell position otherwise, and renumbers serials so txtSNo
 * holds the next one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Reads txtRate, numericUpDown1 and txtDisc together with the item settings already held
        /// in fields (vat, vat1, vat2, cessper, stax, taxon, taxon1, cumtype, Structaxtype,
        /// idisctype, lid, conversionunit), so those must describe the current item before the
        /// call. The results stay in fields such as total, caldiscount, calTaxAmt, calVAT, cessamt,
        /// nontax, subvalue and spcommamt after it returns. Every exception is caught and shown in
        /// a message box instead of reaching the caller, and con is closed in the finally block
        /// even after one of the early returns.
        /// </summary>
        public void Calculate()
        {
            try
            {
                // Highest serial found in column 0 of the grid; one more than it becomes the next
                // serial shown in txtSNo.
                int maxsn = 0;
                // Grid position of the last row, used as the write target right after
                // dgvBILL.Rows.Add() appends a blank row in the unbound paths.
                int RowCount = 0;
                // round1 is written as the round-off cell (column 28) when an existing row is
                // re-priced by cell, so clearing it here stores 0 there for this call.
                round = 0;
                round1 = 0;
                //************code for current row
                if (index.ToString() != " " && index != -1)
                {
                    // First path: index holds a grid row position. That row's quantity is
                    // replaced, not added to: the value in numericUpDown1 becomes newquan and the
                    // whole line is re-priced from scratch on it.
                    newquan = Convert.ToDouble(numericUpDown1.Value.ToString());
                    // An empty or non-numeric txtRate throws a FormatException here, which the
                    // general catch reports as ERROR 7521 before any row is touched.
                    rate = Convert.ToDouble(txtRate.Text.Trim());
                    if (lblUNITTYPE.Text.Equals("AU"))
                    {
                        // When lblUNITTYPE shows "AU", txtRate is divided by conversionunit before
                        // pricing; a rate of 120 with conversionunit 12 prices each unit at 10.
                        rate = rate / conversionunit;
                    }
                    // Gross line value before discount and tax, for example rate 50 times quantity
                    // 4 gives 200. Every discount and tax figure below is worked from this value.
                    total = rate * newquan;
                    #region Discount Area
                    // With discount type "A - Amount", txtDisc holds money rather than a percent.
                    // Each branch below turns it into the percentage discount1, so the shared
                    // discount formula after this region works the same way for every discount
                    // type.
                    if (idisctype == "A - Amount")
                    {
                        // An empty discount box means no discount; both percentages are set to 0
                        // so values left in these fields by the previous line do not carry over.
                        if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                        {
                            discount1 = 0;
                            discount3 = 0;
                        }
                        else
                        {
                            // When lid is "True" the typed amount is per unit and is multiplied by
                            // the quantity; otherwise it is one amount for the whole line.
                            if (lid == "True")
                            {
                                if (txtDisc.Text.Contains("+"))
                                {
                                    // In the "a+b" form the part before "+" is an amount and the
                                    // part after it is a further percent taken from what remains.
                                    // The amount becomes a percent of total: quantity 4, total 200
                                    // and "5+2" give 4 * 5 = 20, which is 10 percent. Unlike the
                                    // plain path below, this percent is not rounded to dir places.
                                    discount4 = 100 - ((total - (newquan * Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+"))))) / total) * 100;
                                    discount1 = Convert.ToDouble(discount4);
                                    // The text after "+" is read as the second percentage
                                    // discount3; text such as "5+" leaves an empty string, which
                                    // throws a FormatException and ends the method in the general
                                    // catch.
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    // A zero total, from a zero rate or zero quantity, gives a 0
                                    // percent discount instead of dividing by zero.
                                    if (total == 0 || total == 0)
                                    {
                                        discount4 = 0;
                                    }
                                    else
                                    {
                                        // Amount over total as a percent: 100 - ((total - amount)
                                        // / total) * 100. With quantity 3 and 5 off per unit on a
                                        // total of 300 the amount is 15, giving 5 percent.
                                        discount4 = 100 - ((total - (newquan * Convert.ToDouble(txtDisc.Text.Trim()))) / total) * 100;
                                    }
                                    // Formatting with "N" plus dir and parsing back rounds the
                                    // percent to dir decimals. An amount of 25 on a total of 300
                                    // is 8.3333 percent; with dir 2 it becomes 8.33, so the
                                    // discount worked from it below is 24.99 rather than 25.
                                    discount1 = Convert.ToDouble(discount4.ToString("N" + dir));
                                    discount3 = 0;
                                }
                            }
                            else
                            {
                                // Whole-line amount: the text is used without the quantity, so
                                // "20+5" on a total of 400 gives discount1 5 (20 of 400) and
                                // discount3 5.
                                if (txtDisc.Text.Contains("+"))
                                {
                                    discount4 = 100 - ((total - (Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+"))))) / total) * 100;
                                    discount1 = discount4;
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    if (total == 0 || total == 0)
                                    {
                                        discount4 = 0;
                                    }
                                    else
                                    {
                                        // A whole-line amount of 50 on a total of 400 gives 100 -
                                        // (350 / 400) * 100 = 12.5 percent.
                                        discount4 = 100 - ((total - (Convert.ToDouble(txtDisc.Text.Trim()))) / total) * 100;
                                    }
                                    discount1 = Convert.ToDouble(discount4.ToString("N" + dir));
                                    // Without a "+" there is no second step, so the second
                                    // percentage is 0 and only discount1 reduces the line.
                                    discount3 = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other discount type reads txtDisc as percentages directly: "12.5" is
                        // 12.5 percent, and "10+5" is 10 percent followed by 5 percent of what
                        // remains.
                        if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                        {
                            discount1 = 0;
                            discount3 = 0;
                        }
                        else
                        {
                            if (txtDisc.Text.Contains("+"))
                            {
                                // IndexOf finds the first "+", so with two plus signs everything
                                // after the first one lands in the second part, and "5+3" cannot
                                // be parsed as a number there.
                                discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                                discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                if (string.IsNullOrEmpty(discount3.ToString()))
                                {
                                    discount3 = 0;
                                }
                                else
                                {
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                }

                            }
                            else
                            {
                                // A single percentage; non-numeric text throws a FormatException
                                // that the general catch reports.
                                discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                                discount3 = 0;

                            }
                        }
                    }

                    caldiscount = 0;
                    // The two percentages compound: discount1 applies to total, then discount3 to
                    // what is left. For total 1000 with 10 and 5 this gives caldiscount1 100,
                    // caldiscount2 900 and caldiscount 45 + 100 = 145, not 150.
                    caldiscount1 = Convert.ToDouble(total * discount1 / 100);
                    caldiscount2 = Convert.ToDouble(total - caldiscount1);
                    caldiscount = Convert.ToDouble((caldiscount2 * discount3) / 100) + caldiscount1;
                    #endregion

                    // Every tax result is cleared before the branches below, because a setup that
                    // matches no branch, such as a cumtype other than "Percentage", leaves them
                    // untouched and the line is then stored with zero tax.
                    fcaltaxamt = 0;
                    calTaxAmt = 0;
                    cessamt = 0;
                    nontax = 0;
                    calVAT = 0;
                    calVAT1 = 0;
                    calVAT2 = 0;
                    gettt = 0;
                    #region Tax Calculation
                    // Only the "Percentage" tax type computes anything here; taxon picks the base
                    // (gross or discounted total) and whether the rate is split into two parts,
                    // and stax says whether the price already contains the tax.
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            #region SubMethod1
                            // Tax added on top of the undiscounted total, so the discount does not
                            // lower it: total 1000, vat 18 and cessper 1 give calVAT 180 and
                            // cessamt 10 even with a 10 percent discount.
                            if (stax == "Extra")
                            {
                                calTaxAmt = Convert.ToDouble(total);
                                calVAT = Convert.ToDouble(total * vat / 100);

                                // cessamt is reset above with the other tax fields.
                                cessamt = total * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // The price already holds VAT and cess, so the base is found by
                                // dividing by 100 plus both rates: total 118 with vat 18 and
                                // cessper 0 gives calTaxAmt 100 and calVAT 18.
                                calTaxAmt = Convert.ToDouble(total / (100 + vat + cessper) * 100);
                                calVAT = Convert.ToDouble(calTaxAmt * vat / 100);
                                // Cess is worked on the extracted base, so base, VAT and cess add
                                // back up to the price before any discount.
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            #endregion
                        }
                        else if (taxon == "On Discounted Value")
                        {
                            #region Submethod
                            if (stax == "Extra")
                            {
                                // Tax on the value after discount: total 1000 less a 145 discount
                                // leaves calTaxAmt 855, and vat 18 makes calVAT 153.9.
                                calTaxAmt = Convert.ToDouble(total - caldiscount);
                                calVAT = Convert.ToDouble(calTaxAmt * vat / 100);
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // gettt is the discounted gross that still contains the tax; total
                                // 118 with a 10 percent discount gives 106.2, and with vat 18 the
                                // base becomes 90 and calVAT 16.2.
                                gettt = total - caldiscount;
                                calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                calVAT = (calTaxAmt) * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            #endregion
                        }
                        else if (taxon == "On Tax")
                        {

                            // With "On Tax" the rate is split into vat1 and vat2, worked
                            // separately and each rounded to two decimals before being added into
                            // calVAT; taxon1 then picks the base the same way taxon does above.
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = Convert.ToDouble(total);
                                    calVAT1 = Convert.ToDouble(calTaxAmt * vat1 / 100);
                                    calVAT2 = Convert.ToDouble(calTaxAmt * vat2 / 100);
                                    cessamt = calTaxAmt * cessper / 100;
                                    // Rounding each part first keeps calVAT equal to the sum of
                                    // the two stored parts: total 333.33 with vat1 9 and vat2 9
                                    // gives 29.9997 each, rounded to 30.00, so calVAT is 60.00.
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    // The base is stripped with the combined rate vat plus
                                    // cessper, and the result is then split by vat1 and vat2.
                                    calTaxAmt = Convert.ToDouble(total / (100 + vat + cessper) * 100);
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Split tax on the value after discount; total 500 less 50
                                    // gives a base of 450, and vat1 6 with vat2 6 give 27 each.
                                    calTaxAmt = Convert.ToDouble(total - caldiscount);
                                    calVAT1 = Convert.ToDouble(calTaxAmt * vat1 / 100);
                                    calVAT2 = Convert.ToDouble(calTaxAmt * vat2 / 100);
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT1 = Convert.ToDouble(calTaxAmt * vat1 / 100);
                                    calVAT2 = Convert.ToDouble(calTaxAmt * vat2 / 100);
                                    cessamt = calTaxAmt * cessper / 100;
                                    // The base is rebuilt as the rounded gross less the rounded
                                    // taxes and cess, so the stored parts add back exactly to the
                                    // price. With gettt 100, vat 18 split 9 and 9 and no cess, the
                                    // base is 84.7457 and each part 7.6271, rounded to 7.63;
                                    // calTaxAmt becomes 100 - 15.26 = 84.74.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - ((Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven)) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                        }
                    }
                    #endregion
                    // For inclusive prices the net is rebuilt from its parts, less the discount when
                    // the tax was worked on the undiscounted value; for extra prices it is the
                    // discounted total plus tax and cess.
                    if (stax == "Inclusive")
                    {
                        value = calTaxAmt + calVAT + cessamt;
                        if (cumtype == "Percentage" && (taxon == "On Value" || (taxon == "On Tax" && taxon1 == "On Value")))
                        {
                            // Here the tax came out of the undiscounted price, so the discount is
                            // taken off afterwards: total 118 with vat 18 and a 10 percent
                            // discount gives 100 + 18 - 11.8 = 106.2.
                            value = value - caldiscount;
                        }
                        // The string keeps two decimals and is parsed back into subvalue below, so
                        // the stored net and any commission worked from it use the rounded amount;
                        // 106.204 becomes 106.20.
                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        // Extra tax is added to the discounted gross: total 1000, a 145 discount,
                        // calVAT 153.9 and no cess give 1008.90.
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    // subvalue is the two-decimal net that is stored as NetAmount and used for
                    // commission type "A".
                    subvalue = Convert.ToDouble(subvalue1);
                    #region StructTaxType
                    // The item's tax structure decides where the base is reported: for "T-Taxable"
                    // it stays in calTaxAmt, and any value other than the two checked also leaves
                    // nontax at the 0 set above.
                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        // For "N-NonTaxable" the base moves into nontax and calTaxAmt becomes 0.
                        // This runs after the net value is fixed, so subvalue keeps whatever VAT
                        // and cess were worked out above.
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }
                    #endregion
                    // Commission type "A" takes spcomm percent of the net including tax; any other
                    // type uses the pre-tax base, taxable plus non-taxable. With spcomm 2 a net of
                    // 1008.90 gives 20.178, stored as 20.18, while a base of 855 gives 17.1.
                    if (commpercal == "A")
                    {
                        spcommamt = subvalue * spcomm / 100;
                    }
                    else
                    {
                        // Adding nontax back makes this base the same whichever tax structure
                        // moved it out of calTaxAmt.
                        spcommamt = (calTaxAmt + nontax) * spcomm / 100;
                    }
                    // Orders and estimates (compared without regard to case) and held bills keep
                    // their lines in a DataTable bound to dgvBILL, so they are written by column
                    // name; every other bill is written straight into grid cells by position. The
                    // same three-way choice recurs at every write below.
                    if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                    {

                        // The grid's DataSource is read as a DataTable and the row at index is
                        // changed in place; the bound grid then shows the new values.
                        System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;

                        dt1.NewRow();
                        // Code, part number and description are copied from the entry controls,
                        // trimmed, so the row always shows what was on screen when it was priced.
                        dt1.Rows[index]["Item_Code"] = txtCode.Text.Trim();
                        dt1.Rows[index]["PartNo"] = lblPartNo.Text.Trim();
                        dt1.Rows[index]["Item_Description"] = txtDescription.Text.Trim();
                        dt1.Rows[index]["MRP"] = txtMRP.Text.Trim();
                        // itemrateget is stored unchanged alongside the rate actually used for
                        // pricing.
                        dt1.Rows[index]["Item_Rate"] = itemrateget;
                        if (stax == "Inclusive")
                        {
                            // For tax-inclusive prices the stored rate is the pre-tax base per
                            // unit, and Math.Round with no digit count gives a whole number: a
                            // base of 84.74 over quantity 2 is 42.37, stored as 42.
                            dt1.Rows[index]["Rate"] = Math.Round((calTaxAmt + nontax) / newquan);
                        }
                        else
                        {
                            // For extra tax the entered rate, after any unit conversion, is stored
                            // as text with dirbrate decimals.
                            dt1.Rows[index]["Rate"] = rate.ToString("N" + dirbrate);
                        }
                        // The quantity cell takes the spin box value as entered, the same figure
                        // that priced the line in this path.
                        dt1.Rows[index]["Quantity"] = numericUpDown1.Value;
                        if (stax == "Inclusive")
                        {
                            // SubTotal is the pre-tax base for inclusive prices and the gross
                            // before discount for extra tax, so its meaning depends on stax.
                            dt1.Rows[index]["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt1.Rows[index]["SubTotal"] = Math.Round(total, 2);
                        }
                        // getserialno is stored as held in its field; this method does not change
                        // it.
                        dt1.Rows[index]["SerialNo"] = getserialno;
                        // NetAmount is the two-decimal net from subvalue, stored as text.
                        dt1.Rows[index]["NetAmount"] = subvalue.ToString("0.00");
                        // For amount discounts the derived percentage is stored, formatted with
                        // dir decimals; for other types the discount text is stored as typed, for
                        // example "10+5".
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dt1.Rows[index]["Discount_Percentage"] = discount1.ToString("N" + dir);
                            }
                            else
                            {
                                dt1.Rows[index]["Discount_Percentage"] = discount1.ToString("N" + dir) + discount3.ToString("N" + dir);
                            }
                        }
                        else
                        {
                            dt1.Rows[index]["Discount_Percentage"] = txtDisc.Text.Trim();
                        }
                        // Discount holds the money value of both percentages together, as text
                        // with two decimals.
                        dt1.Rows[index]["Discount"] = caldiscount.ToString("0.00");
                        // VAT_Percentage is the combined rate vat even when it is split into vat1
                        // and vat2 below.
                        dt1.Rows[index]["VAT_Percentage"] = vat.ToString();
                        // VAT, taxable and non-taxable amounts are rounded to two decimals with
                        // midpoints going to the even digit.
                        dt1.Rows[index]["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dt1.Rows[index]["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        // taxcode is stored as held; free rows below store "NT" in this column
                        // instead.
                        dt1.Rows[index]["Tax_Code"] = taxcode;
                        dt1.Rows[index]["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // The two split taxes are filled only for "On Tax"; otherwise both rate
                        // cells read "NT" and both value cells "0.00".
                        if (taxon == "On Tax")
                        {
                            dt1.Rows[index]["VT"] = vat1;
                            dt1.Rows[index]["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dt1.Rows[index]["ST"] = vat2;
                            dt1.Rows[index]["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt1.Rows[index]["VT"] = "NT";
                            dt1.Rows[index]["VT_Value"] = "0.00";
                            dt1.Rows[index]["ST"] = "NT";
                            dt1.Rows[index]["ST_Value"] = "0.00";
                        }
                        // intype is stored as held for bought lines, while free rows always carry
                        // "I".
                        dt1.Rows[index]["ITYPE"] = intype;
                        // Cess percent and cess amount are kept on the row so the cess part of the
                        // net can be read back per line.
                        dt1.Rows[index]["CessPer"] = cessper;
                        dt1.Rows[index]["CessAmt"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Salesperson, commission percent and the commission amount worked above
                        // are stored together, the amount with two decimals.
                        dt1.Rows[index]["SalePerson"] = txtSP.Text.Trim();
                        dt1.Rows[index]["SPCommPer"] = spcomm;
                        dt1.Rows[index]["SPCommAmt"] = spcommamt.ToString("0.00");
                        // Purchase cost, supplier code and purchase tax are copied from labels as
                        // displayed text, without being parsed.
                        dt1.Rows[index]["Pur_Cost"] = lblLPurCost.Text;
                        dt1.Rows[index]["APur_Cost"] = lblPurCost.Text;
                        dt1.Rows[index]["IBSuppCode"] = lblsuppcode.Text;
                        dt1.Rows[index]["Pur_GST"] = lblPurGST.Text;
                        // The selling unit comes from cmbUOM, the master unit from uom, and
                        // conversionunit is stored as the factor that divided the rate for "AU"
                        // lines.
                        dt1.Rows[index]["SUOM"] = cmbUOM.Text;
                        dt1.Rows[index]["MUOM"] = uom;
                        dt1.Rows[index]["UC"] = conversionunit;
                        dt1.Rows[index]["UnitType"] = lblUNITTYPE.Text;
                    }
                    else if (getbilltype.Equals("Hold"))
                    {
                        // Held bills take the same column writes as orders and estimates: the row
                        // at index in the bound table is overwritten in place.
                        System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                        dt1.NewRow();
                        dt1.Rows[index]["Item_Code"] = txtCode.Text.Trim();
                        dt1.Rows[index]["PartNo"] = lblPartNo.Text.Trim();
                        dt1.Rows[index]["Item_Description"] = txtDescription.Text.Trim();
                        dt1.Rows[index]["MRP"] = txtMRP.Text.Trim();
                        dt1.Rows[index]["Item_Rate"] = itemrateget;
                        if (stax == "Inclusive")
                        {
                            // Per-unit pre-tax rate for inclusive prices, again rounded to a whole
                            // number.
                            dt1.Rows[index]["Rate"] = Math.Round((calTaxAmt + nontax) / newquan);
                        }
                        else
                        {
                            dt1.Rows[index]["Rate"] = rate.ToString("N" + dirbrate);
                        }
                        dt1.Rows[index]["Quantity"] = numericUpDown1.Value;
                        if (stax == "Inclusive")
                        {
                            dt1.Rows[index]["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt1.Rows[index]["SubTotal"] = Math.Round(total, 2);
                        }
                        dt1.Rows[index]["SerialNo"] = getserialno;
                        dt1.Rows[index]["NetAmount"] = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dt1.Rows[index]["Discount_Percentage"] = discount1.ToString("N" + dir);
                            }
                            else
                            {
                                dt1.Rows[index]["Discount_Percentage"] = discount1.ToString("N" + dir) + discount3.ToString("N" + dir);
                            }
                        }
                        else
                        {
                            dt1.Rows[index]["Discount_Percentage"] = txtDisc.Text.Trim();
                        }
                        dt1.Rows[index]["Discount"] = caldiscount.ToString("0.00");
                        dt1.Rows[index]["VAT_Percentage"] = vat.ToString();
                        dt1.Rows[index]["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dt1.Rows[index]["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dt1.Rows[index]["Tax_Code"] = taxcode;
                        dt1.Rows[index]["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        if (taxon == "On Tax")
                        {
                            dt1.Rows[index]["VT"] = vat1;
                            dt1.Rows[index]["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dt1.Rows[index]["ST"] = vat2;
                            dt1.Rows[index]["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt1.Rows[index]["VT"] = "NT";
                            dt1.Rows[index]["VT_Value"] = "0.00";
                            dt1.Rows[index]["ST"] = "NT";
                            dt1.Rows[index]["ST_Value"] = "0.00";
                        }
                        dt1.Rows[index]["ITYPE"] = intype;
                        dt1.Rows[index]["CessPer"] = cessper;
                        dt1.Rows[index]["CessAmt"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dt1.Rows[index]["SalePerson"] = txtSP.Text.Trim();
                        dt1.Rows[index]["SPCommPer"] = spcomm;
                        dt1.Rows[index]["SPCommAmt"] = spcommamt.ToString("0.00");
                        dt1.Rows[index]["Pur_Cost"] = lblLPurCost.Text;
                        dt1.Rows[index]["APur_Cost"] = lblPurCost.Text;
                        dt1.Rows[index]["IBSuppCode"] = lblsuppcode.Text;
                        dt1.Rows[index]["Pur_GST"] = lblPurGST.Text;
                        dt1.Rows[index]["SUOM"] = cmbUOM.Text;
                        dt1.Rows[index]["MUOM"] = uom;
                        dt1.Rows[index]["UC"] = conversionunit;
                        dt1.Rows[index]["UnitType"] = lblUNITTYPE.Text;
                    }
                    else
                    {
                        // The unbound grid takes the same values by position: 1 code, 2 part
                        // number, 3 description, 4 MRP, 5 item rate, 6 VAT percent, 7 rate, 8
                        // quantity, 9 subtotal, 10 serial, 13 net, 16 discount percent, 17
                        // discount, 18 VAT, 19 taxable, 20 tax code, 27 non-tax, 28 round-off, 29
                        // to 32 the split taxes, 33 item type, 34 and 35 cess, 42 to 44
                        // salesperson and commission, 45 to 52 purchase and unit data.
                        RowCount = dgvBILL.Rows.Count - 1;
                        // Column 0 (serial) and column 25 (type) are left as they are, since an
                        // edited row keeps its number and its "Billed" or "Free" type.
                        dgvBILL[1, index].Value = txtCode.Text.Trim();
                        dgvBILL[2, index].Value = lblPartNo.Text.Trim();
                        dgvBILL[3, index].Value = txtDescription.Text.Trim();
                        dgvBILL[4, index].Value = txtMRP.Text.Trim();
                        dgvBILL[5, index].Value = itemrateget;
                        // Unlike the table branches, the VAT percent goes into column 6 ahead of
                        // the rate.
                        dgvBILL[6, index].Value = vat.ToString();
                        if (stax == "Inclusive")
                        {
                            dgvBILL[7, index].Value = Math.Round((calTaxAmt + nontax) / newquan);
                        }
                        else
                        {
                            dgvBILL[7, index].Value = rate.ToString("N" + dirbrate);
                        }
                        // Column 8 gets the spin box value, replacing the row's earlier quantity.
                        dgvBILL[8, index].Value = numericUpDown1.Value;
                        if (stax == "Inclusive")
                        {
                            dgvBILL[9, index].Value = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            // Gross before discount, rounded to two decimals, for extra-tax lines.
                            dgvBILL[9, index].Value = Math.Round(total, 2);
                        }
                        dgvBILL[10, index].Value = getserialno;
                        dgvBILL[13, index].Value = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                // The unbound grid formats the derived percentage with two fixed
                                // decimals rather than dir places.
                                dgvBILL[16, index].Value = discount1.ToString("0.00");
                            }
                            else
                            {
                                dgvBILL[16, index].Value = discount1.ToString("0.00") + discount3.ToString("0.00");
                            }
                        }
                        else
                        {
                            dgvBILL[16, index].Value = txtDisc.Text.Trim();
                        }
                        dgvBILL[17, index].Value = caldiscount.ToString("0.00");
                        // VAT and taxable amount are rounded the same way as in the bound table,
                        // so both kinds of bill show the same figures.
                        dgvBILL[18, index].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[19, index].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[20, index].Value = taxcode;
                        dgvBILL[27, index].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // round1 was cleared at the start of the method, so a re-priced row's
                        // round-off cell is set to 0.
                        dgvBILL[28, index].Value = round1;
                        if (taxon == "On Tax")
                        {
                            // Split rates and their values go into columns 29 to 32 only for "On
                            // Tax".
                            dgvBILL[29, index].Value = vat1;
                            dgvBILL[30, index].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvBILL[31, index].Value = vat2;
                            dgvBILL[32, index].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[29, index].Value = "NT";
                            dgvBILL[30, index].Value = "0.00";
                            dgvBILL[31, index].Value = "NT";
                            dgvBILL[32, index].Value = "0.00";
                        }
                        dgvBILL[33, index].Value = intype;
                        dgvBILL[34, index].Value = cessper;
                        dgvBILL[35, index].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Salesperson and commission land in columns 42 to 44, away from the price
                        // columns.
                        dgvBILL[42, index].Value = txtSP.Text.Trim();
                        dgvBILL[43, index].Value = spcomm;
                        dgvBILL[44, index].Value = spcommamt.ToString("0.00");
                        dgvBILL[45, index].Value = lblLPurCost.Text;
                        dgvBILL[46, index].Value = lblPurCost.Text;
                        dgvBILL[47, index].Value = lblsuppcode.Text;
                        dgvBILL[48, index].Value = lblPurGST.Text;
                        // Unit data fills the last columns, 49 to 52.
                        dgvBILL[49, index].Value = cmbUOM.Text;
                        dgvBILL[50, index].Value = uom;
                        dgvBILL[51, index].Value = conversionunit;
                        dgvBILL[52, index].Value = lblUNITTYPE.Text;

                    }
                    // Scans the grid for a "Free" row of the offer's free item. If several match,
                    // the last one wins. code and billtype are cleared first so a miss does not
                    // reuse an earlier call's values; rowIndex and quan keep theirs.
                    code = "";
                    billtype = "";
                    // Each row's code cell and type cell are read with ToString, so an empty cell
                    // throws and ends the method through the general catch.
                    foreach (DataGridViewRow row in dgvBILL.Rows)
                    {
                        if (row.Cells[1].Value.ToString().Equals(freeitem) && row.Cells[25].Value.ToString().Equals("Free"))
                        {
                            rowIndex = row.Index;
                            code = dgvBILL[1, rowIndex].Value.ToString();
                            // quan and rowIndex are fields: after this scan they describe the free
                            // row, and the merge path of this method adds quan to the entered
                            // quantity.
                            quan = Convert.ToDouble(dgvBILL[8, rowIndex].Value.ToString());
                            billtype = dgvBILL[25, rowIndex].Value.ToString();
                        }
                    }
                    // The offer applies only when ifqty and iqoh are both non-empty and not "0";
                    // they are compared as text, so "0.00" passes this check.
                    if (!(ifqty == "") && !(ifqty == "0") && !(iqoh == "") && !(iqoh == "0"))
                    {
                        // A free row for this offer is already on the bill: it is re-sized or
                        // removed. Otherwise the else branch further down adds a new one when the
                        // bought quantity earns it.
                        if (code == freeitem && billtype == "Free")
                        {
                            // billed is the quantity that must be bought for one lot and fqty the
                            // quantity given free per lot; both must be non-empty, non-zero text
                            // because billed divides the quantity below.
                            if (!(billed == "0") && !(billed == "") && !(fqty == "0") && !(fqty == ""))
                            {
                                // The free item is looked up by code, POS code and firm through
                                // parameters; only its Expire flag and Expiry_Date are read below.
                                // Fill opens and closes con itself when it is closed.
                                string getFree = "select Item_Code,Description,Rate,Expiry_Date,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(getFree, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_Item_Master");
                                // If the free item is not in the master for this POS code and
                                // firm, the offer is skipped and the free row is left as it is.
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    expire = ds.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                                    if (expire == "Y")
                                    {
                                        // An expiring item uses its stored expiry date, parsed
                                        // from text below.
                                        fexpiry = ds.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"].ToString();
                                    }
                                    else
                                    {
                                        // Items that do not expire get a date one day after the
                                        // bill date, so the date check below always passes for
                                        // them.
                                        fexpiry = Convert.ToDateTime(date).AddDays(1).ToString();
                                    }
                                    // f counts how many full lots were bought: quantity 7 with
                                    // billed 3 gives 2 lots by integer division, so 2 * fqty free
                                    // units. Convert.ToInt32 rounds to the nearest whole number
                                    // first, ties going to the even one.
                                    int f = Convert.ToInt32(numericUpDown1.Value) / Convert.ToInt32(billed);
                                    // The offer lapses once the bill date is after the free item's
                                    // expiry; both strings are read with DateTime.Parse in the
                                    // current culture.
                                    if (!(DateTime.Parse(date) > DateTime.Parse(fexpiry)))
                                    {
                                        // No full lot any more, for example quantity cut from 3 to
                                        // 2 with billed 3: the free row linked to this item is
                                        // removed.
                                        if (f == 0)
                                        {
                                            foreach (DataGridViewRow row in dgvBILL.Rows)
                                            {
                                                // The free row must match on type, free item code
                                                // and FreeWith (column 26), so a free row earned by
                                                // another bought item is left alone.
                                                if ((row.Cells[25].Value.ToString().Equals("Free")) && (row.Cells[1].Value.ToString().Equals(freeitem)) && row.Cells[26].Value.ToString().Equals(txtCode.Text.Trim()))
                                                {
                                                    rowIndex = row.Index;
                                                    freewith = dgvBILL[26, rowIndex].Value.ToString();
                                                }
                                            }
                                            if (txtCode.Text.Trim() == freewith)
                                            {
                                                // rowIndex points at the last matching free row
                                                // found by the loop; RemoveAt drops it from the
                                                // grid.
                                                dgvBILL.Rows.RemoveAt(rowIndex);
                                            }
                                        }
                                        else if (Convert.ToDouble(billed) * f <= Convert.ToDouble(numericUpDown1.Value))
                                        {

                                            // The lot check matters because Convert.ToInt32
                                            // rounds: a quantity of 5.6 rounds to 6, giving f 2
                                            // with billed 3, but 3 * 2 = 6 is more than 5.6, so
                                            // the method returns without touching the free row.
                                            if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                                            {

                                                // The existing free row is overwritten in place with
                                                // the free item at zero price and zero tax.
                                                System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                                                dt1.Rows[rowIndex]["Item_Code"] = freeitem;
                                                dt1.Rows[rowIndex]["PartNo"] = "";
                                                dt1.Rows[rowIndex]["Item_Description"] = fdescription;
                                                dt1.Rows[rowIndex]["Item_Rate"] = "0";
                                                dt1.Rows[rowIndex]["MRP"] = "0.00";
                                                dt1.Rows[rowIndex]["Rate"] = frate;
                                                // Free quantity is fqty per lot: fqty 1 with f 2
                                                // gives "2", so raising the bought quantity across a
                                                // lot boundary grows this row.
                                                dt1.Rows[rowIndex]["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                                dt1.Rows[rowIndex]["SubTotal"] = "0";
                                                dt1.Rows[rowIndex]["SerialNo"] = "";
                                                dt1.Rows[rowIndex]["NetAmount"] = "0";
                                                dt1.Rows[rowIndex]["Discount_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["Discount"] = "0";
                                                dt1.Rows[rowIndex]["VAT_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["VAT"] = "0";
                                                dt1.Rows[rowIndex]["Taxable_Amt"] = "0";
                                                dt1.Rows[rowIndex]["Tax_Code"] = "NT";
                                                // Type "Free" and FreeWith set to the bought item's
                                                // code are what the scans in this method match on,
                                                // so both must be kept on every free row.
                                                dt1.Rows[rowIndex]["Type"] = "Free";
                                                dt1.Rows[rowIndex]["FreeWith"] = txtCode.Text.Trim();
                                                dt1.Rows[rowIndex]["VT"] = "NT";
                                                dt1.Rows[rowIndex]["VT_Value"] = "0.00";
                                                dt1.Rows[rowIndex]["ST"] = "NT";
                                                dt1.Rows[rowIndex]["ST_Value"] = "0.00";
                                                // Free rows carry fixed values: item type "I", no
                                                // cess, no salesperson, no purchase cost and the
                                                // unit fuom in both unit columns.
                                                dt1.Rows[rowIndex]["ITYPE"] = "I";
                                                dt1.Rows[rowIndex]["CessPer"] = "0";
                                                dt1.Rows[rowIndex]["CessAmt"] = "0";
                                                dt1.Rows[rowIndex]["SalePerson"] = "";
                                                dt1.Rows[rowIndex]["SPCommPer"] = "";
                                                dt1.Rows[rowIndex]["SPCommAmt"] = "";
                                                dt1.Rows[rowIndex]["Pur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["APur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["IBSuppCode"] = "";
                                                dt1.Rows[rowIndex]["Pur_GST"] = "NT";
                                                dt1.Rows[rowIndex]["SUOM"] = fuom;
                                                dt1.Rows[rowIndex]["MUOM"] = fuom;
                                                dt1.Rows[rowIndex]["UC"] = "0";
                                                // UC "0" and UnitType "MU" mean the rate on this row
                                                // is never divided by a conversion factor when it is
                                                // priced again.
                                                dt1.Rows[rowIndex]["UnitType"] = "MU";
                                            }
                                            else if (getbilltype.Equals("Hold"))
                                            {
                                                // Held bills rewrite the free row in the bound table
                                                // with the same fixed values as orders and
                                                // estimates.
                                                System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                                                dt1.Rows[rowIndex]["Item_Code"] = freeitem;
                                                dt1.Rows[rowIndex]["PartNo"] = "";
                                                dt1.Rows[rowIndex]["Item_Description"] = fdescription;
                                                dt1.Rows[rowIndex]["Item_Rate"] = "0";
                                                dt1.Rows[rowIndex]["MRP"] = "0.00";
                                                dt1.Rows[rowIndex]["Rate"] = frate;
                                                dt1.Rows[rowIndex]["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                                dt1.Rows[rowIndex]["SubTotal"] = "0";
                                                dt1.Rows[rowIndex]["SerialNo"] = "";
                                                dt1.Rows[rowIndex]["NetAmount"] = "0";
                                                dt1.Rows[rowIndex]["Discount_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["Discount"] = "0";
                                                dt1.Rows[rowIndex]["VAT_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["VAT"] = "0";
                                                dt1.Rows[rowIndex]["Taxable_Amt"] = "0";
                                                dt1.Rows[rowIndex]["Tax_Code"] = "NT";
                                                dt1.Rows[rowIndex]["Type"] = "Free";
                                                dt1.Rows[rowIndex]["FreeWith"] = txtCode.Text.Trim();
                                                dt1.Rows[rowIndex]["VT"] = "NT";
                                                dt1.Rows[rowIndex]["VT_Value"] = "0.00";
                                                dt1.Rows[rowIndex]["ST"] = "NT";
                                                dt1.Rows[rowIndex]["ST_Value"] = "0.00";
                                                dt1.Rows[rowIndex]["ITYPE"] = "I";
                                                dt1.Rows[rowIndex]["CessPer"] = "0";
                                                dt1.Rows[rowIndex]["CessAmt"] = "0";
                                                dt1.Rows[rowIndex]["SalePerson"] = "";
                                                dt1.Rows[rowIndex]["SPCommPer"] = "";
                                                dt1.Rows[rowIndex]["SPCommAmt"] = "";
                                                dt1.Rows[rowIndex]["Pur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["APur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["IBSuppCode"] = "";
                                                dt1.Rows[rowIndex]["Pur_GST"] = "NT";
                                                dt1.Rows[rowIndex]["SUOM"] = fuom;
                                                dt1.Rows[rowIndex]["MUOM"] = fuom;
                                                dt1.Rows[rowIndex]["UC"] = "0";
                                                dt1.Rows[rowIndex]["UnitType"] = "MU";
                                            }
                                            else
                                            {
                                                // Unbound bills write the same zero-priced free row
                                                // by position; column 25 carries the type and 26 the
                                                // bought item's code.
                                                dgvBILL[1, rowIndex].Value = freeitem;
                                                dgvBILL[2, rowIndex].Value = "";
                                                dgvBILL[3, rowIndex].Value = fdescription;
                                                dgvBILL[4, rowIndex].Value = "0.00";
                                                dgvBILL[5, rowIndex].Value = "0.00";
                                                dgvBILL[6, rowIndex].Value = "0";
                                                dgvBILL[7, rowIndex].Value = frate;
                                                // Free quantity again fqty times f, stored as text
                                                // in column 8.
                                                dgvBILL[8, rowIndex].Value = (Convert.ToDouble(fqty) * f).ToString();
                                                dgvBILL[9, rowIndex].Value = "0";
                                                dgvBILL[10, rowIndex].Value = "";
                                                dgvBILL[13, rowIndex].Value = "0";
                                                dgvBILL[16, rowIndex].Value = "0";
                                                dgvBILL[17, rowIndex].Value = "0";
                                                dgvBILL[18, rowIndex].Value = "0";
                                                dgvBILL[19, rowIndex].Value = "0";
                                                dgvBILL[20, rowIndex].Value = "NT";
                                                dgvBILL[25, rowIndex].Value = "Free";
                                                dgvBILL[26, rowIndex].Value = txtCode.Text.Trim();
                                                dgvBILL[27, rowIndex].Value = "0";
                                                dgvBILL[28, rowIndex].Value = "0";
                                                dgvBILL[29, rowIndex].Value = "NT";
                                                dgvBILL[30, rowIndex].Value = "0.00";
                                                dgvBILL[31, rowIndex].Value = "NT";
                                                dgvBILL[32, rowIndex].Value = "0";
                                                dgvBILL[33, rowIndex].Value = "I";
                                                dgvBILL[42, rowIndex].Value = "";
                                                dgvBILL[43, rowIndex].Value = "";
                                                dgvBILL[44, rowIndex].Value = "";
                                                dgvBILL[45, rowIndex].Value = "0.00";
                                                dgvBILL[46, rowIndex].Value = "0.00";
                                                dgvBILL[47, rowIndex].Value = "";
                                                dgvBILL[48, rowIndex].Value = "NT";
                                                dgvBILL[49, rowIndex].Value = fuom;
                                                dgvBILL[50, rowIndex].Value = fuom;
                                                dgvBILL[51, rowIndex].Value = "0";
                                                dgvBILL[52, rowIndex].Value = "MU";
                                            }
                                        }
                                        else
                                        {
                                            // Returning here skips the renumbering below; the
                                            // finally block still closes con.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else if (!(billed == "0") && !(billed == "") && !(fqty == "") && !(fqty == "0"))
                        {
                            // No free row exists yet: one is appended when at least one full lot
                            // was bought and the free item has not expired.
                            string getFree = "select Item_Code,Description,Rate,Expiry_Date,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(getFree, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Item_Master");
                            // A free item missing from the master means no free row is added.
                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                            {
                                expire = ds.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                                if (expire == "Y")
                                {
                                    fexpiry = ds.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"].ToString();
                                }
                                else
                                {
                                    // Non-expiring free items again get the day after the bill
                                    // date so the check passes.
                                    fexpiry = Convert.ToDateTime(date).AddDays(1).ToString();
                                }
                                int f = Convert.ToInt32(numericUpDown1.Value) / Convert.ToInt32(billed);
                                // f != 0 is checked here because, with no free row on the bill, an
                                // unearned offer needs no removal.
                                if (!(DateTime.Parse(date) > DateTime.Parse(fexpiry)) && f != 0)
                                {
                                    // The same rounding check as above; failing it returns before
                                    // renumbering.
                                    if (Convert.ToDouble(billed) * f <= Convert.ToDouble(numericUpDown1.Value))
                                    {

                                        if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                                        {

                                            System.Data.DataTable dt = dgvBILL.DataSource as System.Data.DataTable;
                                            // NewRow gives a detached row with the table's
                                            // columns; it joins the table only at dt.Rows.Add
                                            // below.
                                            DataRow dr = dt.NewRow();
                                            // The free row takes txtSNo as its serial; the
                                            // renumbering loop after this block sets every serial
                                            // again in grid order.
                                            dr["S_No"] = txtSNo.Text.Trim();
                                            dr["Item_Code"] = freeitem;
                                            dr["PartNo"] = "";
                                            dr["Item_Description"] = fdescription;
                                            dr["Item_Rate"] = "0.00";
                                            dr["MRP"] = "0.00";
                                            dr["Rate"] = frate;
                                            // fqty per lot times the lots bought, so fqty 2 and f
                                            // 3 give "6".
                                            dr["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                            dr["SubTotal"] = "0";
                                            dr["SerialNo"] = "";
                                            dr["NetAmount"] = "0";
                                            dr["Discount"] = "0";
                                            dr["Discount_Percentage"] = "0";
                                            dr["VAT_Percentage"] = "0";
                                            dr["VAT"] = "0";
                                            dr["Taxable_Amt"] = "0";
                                            dr["Tax_Code"] = "NT";
                                            dr["Type"] = "Free";
                                            dr["FreeWith"] = txtCode.Text.Trim();
                                            dr["NonTax_Amt"] = "0.00";
                                            // New free rows set RoundOff to "0.00" so the column
                                            // is never empty on them.
                                            dr["RoundOff"] = "0.00";
                                            dr["VT"] = "NT";
                                            dr["VT_Value"] = "0.00";
                                            dr["ST"] = "NT";
                                            dr["ST_Value"] = "0.00";
                                            dr["ITYPE"] = "I";
                                            dr["CessPer"] = "0";
                                            dr["CessAmt"] = "0";
                                            dr["SalePerson"] = "";
                                            dr["SPCommPer"] = "";
                                            dr["SPCommAmt"] = "";
                                            dr["Pur_Cost"] = "0.00";
                                            dr["APur_Cost"] = "0.00";
                                            dr["IBSuppCode"] = "";
                                            dr["Pur_GST"] = "NT";
                                            dr["SUOM"] = fuom;
                                            dr["MUOM"] = fuom;
                                            dr["UC"] = "0";
                                            dr["UnitType"] = "MU";
                                            // Adding to the bound table makes the free row appear
                                            // at the end of the grid.
                                            dt.Rows.Add(dr);

                                        }
                                        else if (getbilltype == "Hold")
                                        {
                                            // Held bills append the free row to the same bound
                                            // table in the same way.
                                            System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                                            DataRow dr = dt1.NewRow();
                                            dr["S_No"] = txtSNo.Text.Trim();
                                            dr["Item_Code"] = freeitem;
                                            dr["PartNo"] = "";
                                            dr["Item_Description"] = fdescription;
                                            dr["Item_Rate"] = "0.00";
                                            dr["MRP"] = "0.00";
                                            dr["Rate"] = frate;
                                            dr["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                            dr["SubTotal"] = "0";
                                            dr["SerialNo"] = "";
                                            dr["NetAmount"] = "0";
                                            dr["Discount"] = "0";
                                            dr["Discount_Percentage"] = "0";
                                            dr["VAT_Percentage"] = "0";
                                            dr["VAT"] = "0";
                                            dr["Taxable_Amt"] = "0";
                                            dr["Tax_Code"] = "NT";
                                            dr["Type"] = "Free";
                                            dr["FreeWith"] = txtCode.Text.Trim();
                                            dr["NonTax_Amt"] = "0.00";
                                            dr["RoundOff"] = "0.00";
                                            dr["VT"] = "NT";
                                            dr["VT_Value"] = "0.00";
                                            dr["ST"] = "NT";
                                            dr["ST_Value"] = "0.00";
                                            dr["ITYPE"] = "I";
                                            dr["CessPer"] = "0";
                                            dr["CessAmt"] = "0";
                                            dr["SalePerson"] = "";
                                            dr["SPCommPer"] = "";
                                            dr["SPCommAmt"] = "";
                                            dr["Pur_Cost"] = "0.00";
                                            dr["APur_Cost"] = "0.00";
                                            dr["IBSuppCode"] = "";
                                            dr["Pur_GST"] = "NT";
                                            dr["SUOM"] = fuom;
                                            dr["MUOM"] = fuom;
                                            dr["UC"] = "0";
                                            dr["UnitType"] = "MU";
                                            dt1.Rows.Add(dr);
                                        }
                                        else
                                        {
                                            // Unbound grid: a blank row is added and filled by
                                            // position, with RowCount pointing at it.
                                            dgvBILL.Rows.Add();

                                            RowCount = dgvBILL.Rows.Count - 1;
                                            // The serial comes from txtSNo here too and is
                                            // corrected by the renumbering loop below.
                                            dgvBILL[0, RowCount].Value = txtSNo.Text.Trim();
                                            dgvBILL[1, RowCount].Value = freeitem;
                                            dgvBILL[2, RowCount].Value = "";
                                            dgvBILL[3, RowCount].Value = fdescription;
                                            dgvBILL[4, RowCount].Value = "0.00";
                                            dgvBILL[5, RowCount].Value = "0.00";
                                            dgvBILL[6, RowCount].Value = "0";
                                            dgvBILL[7, RowCount].Value = frate;
                                            // Free quantity in column 8 as text, fqty times f.
                                            dgvBILL[8, RowCount].Value = (Convert.ToDouble(fqty) * f).ToString();
                                            dgvBILL[9, RowCount].Value = "0";
                                            dgvBILL[10, RowCount].Value = "";
                                            dgvBILL[13, RowCount].Value = "0";
                                            dgvBILL[16, RowCount].Value = "0";
                                            dgvBILL[17, RowCount].Value = "0";
                                            dgvBILL[18, RowCount].Value = "0";
                                            dgvBILL[19, RowCount].Value = "0";
                                            dgvBILL[20, RowCount].Value = "NT";
                                            // Column 25 "Free" and column 26 the bought item's
                                            // code link this row to its line for later scans.
                                            dgvBILL[25, RowCount].Value = "Free";
                                            dgvBILL[26, RowCount].Value = txtCode.Text.Trim();
                                            dgvBILL[27, RowCount].Value = "0";
                                            dgvBILL[28, RowCount].Value = "0";
                                            dgvBILL[29, RowCount].Value = "NT";
                                            dgvBILL[30, RowCount].Value = "0.00";
                                            dgvBILL[31, RowCount].Value = "NT";
                                            dgvBILL[32, RowCount].Value = "0";
                                            dgvBILL[33, RowCount].Value = "I";
                                            dgvBILL[42, RowCount].Value = "";
                                            dgvBILL[43, RowCount].Value = "";
                                            dgvBILL[44, RowCount].Value = "";
                                            dgvBILL[45, RowCount].Value = "0.00";
                                            dgvBILL[46, RowCount].Value = "0.00";
                                            dgvBILL[47, RowCount].Value = "";
                                            dgvBILL[48, RowCount].Value = "NT";
                                            dgvBILL[49, RowCount].Value = fuom;
                                            dgvBILL[50, RowCount].Value = fuom;
                                            dgvBILL[51, RowCount].Value = "0";
                                            dgvBILL[52, RowCount].Value = "MU";
                                        }
                                    }
                                    else
                                    {
                                        // As above, a rounded quantity that overstates the lots
                                        // returns without a free row and without renumbering.
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // Serials in column 0 are rewritten 1, 2, 3 and so on in grid order, so
                    // removed and added rows leave no gaps; with three rows txtSNo ends at "4".
                    count = 1;
                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {
                        dgvBILL.Rows[i].Cells[0].Value = count.ToString();
                        count++;
                        txtSNo.Text = count.ToString();
                    }

                    // The next serial is the highest value in column 0 plus one. Max needs at
                    // least one row; on an empty grid it throws and the general catch reports it.
                    maxsn = (from DataGridViewRow r in dgvBILL.Rows select Convert.ToInt32(r.Cells[0].Value)).Max();
                    maxsn++;
                    txtSNo.Text = maxsn.ToString();
                }
                else if (rowIndex == -1)
                {
                    // Second path: rowIndex is -1, so the entry becomes a new line appended to the
                    // bill, priced on the spin box value held in quantity.
                    quantity = Convert.ToDouble(numericUpDown1.Value);
                    rate = Convert.ToDouble(txtRate.Text.Trim());
                    if (lblUNITTYPE.Text.Equals("AU"))
                    {
                        rate = rate / conversionunit;
                    }
                    // Same pricing as the first path but on quantity rather than newquan: rate 25
                    // and quantity 8 give total 200.
                    total = Convert.ToDouble(rate * quantity);
                    #region Discount Area
                    // The discount rules below match the first path's; an amount type with lid
                    // "True" and "2.5" on quantity 8 and total 200 gives 20, which is 10 percent.
                    if (idisctype == "A - Amount")
                    {
                        if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                        {
                            discount1 = 0;
                            discount3 = 0;
                        }
                        else
                        {
                            if (lid == "True")
                            {
                                if (txtDisc.Text.Contains("+"))
                                {
                                    discount4 = 100 - ((total - (quantity * Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+"))))) / total) * 100;
                                    // Per-unit amount in the "a+b" form, kept unrounded: "2+3" on
                                    // quantity 8 and total 200 gives 16, which is 8 percent, then
                                    // 3 percent of the 184 left.
                                    discount1 = discount4;
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    // A zero total gives a 0 percent discount, so nothing is
                                    // divided by zero.
                                    if (total == 0 || total == 0)
                                    {
                                        discount4 = 0;
                                    }
                                    else
                                    {
                                        discount4 = 100 - ((total - (quantity * Convert.ToDouble(txtDisc.Text.Trim()))) / total) * 100;
                                    }
                                    // Rounded to dir decimals before it is used as a percentage,
                                    // as in the first path.
                                    discount1 = Convert.ToDouble(discount4.ToString("N" + dir));
                                    discount3 = 0;
                                }
                            }
                            else
                            {
                                if (txtDisc.Text.Contains("+"))
                                {
                                    // Whole-line amount before "+": "30+2" on total 300 gives 10
                                    // percent, then 2 percent of 270.
                                    discount4 = 100 - ((total - (Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+"))))) / total) * 100;
                                    discount1 = discount4;
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    if (total == 0 || total == 0)
                                    {
                                        discount4 = 0;
                                    }
                                    else
                                    {
                                        // A whole-line amount of 15 on total 200 gives 7.5
                                        // percent.
                                        discount4 = 100 - ((total - (Convert.ToDouble(txtDisc.Text.Trim()))) / total) * 100;
                                    }
                                    discount1 = Convert.ToDouble(discount4.ToString("N" + dir));
                                    discount3 = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                        {
                            discount1 = 0;
                            discount3 = 0;
                        }
                        else
                        {
                            if (txtDisc.Text.Contains("+"))
                            {
                                // Percent type in "a+b" form: "10+5" gives discount1 10 and
                                // discount3 5.
                                discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                                discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                if (string.IsNullOrEmpty(discount3.ToString()))
                                {
                                    discount3 = 0;
                                }
                                else
                                {
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                }
                            }
                            else
                            {
                                // Plain percentage: "7.5" on total 200 gives a caldiscount of 15.
                                discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                                discount3 = 0;
                            }
                        }
                    }

                    caldiscount = 0;
                    caldiscount1 = Convert.ToDouble(total * discount1 / 100);
                    caldiscount2 = Convert.ToDouble(total - caldiscount1);
                    // Compound discount: total 200 with 10 and 5 gives 20, then 5 percent of 180
                    // is 9, so caldiscount is 29.
                    caldiscount = Convert.ToDouble((caldiscount2 * discount3) / 100) + caldiscount1;
                    #endregion

                    // Tax results are cleared so a setup matching no branch stores zero tax on the
                    // new row.
                    calTaxAmt = 0;
                    fcaltaxamt = 0;
                    cessamt = 0;
                    calVAT = 0;
                    calVAT1 = 0;
                    calVAT2 = 0;
                    nontax = 0;
                    gettt = 0;
                    #region Tax Calculation
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            if (stax == "Extra")
                            {
                                // Tax on the undiscounted total for extra pricing: total 200 with
                                // vat 12 gives calVAT 24.
                                calTaxAmt = total;
                                calVAT = total * vat / 100;
                                cessamt = total * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // Inclusive on value: total 212 with vat 5 and cessper 1 gives a
                                // base of 200, calVAT 10 and cessamt 2.
                                calTaxAmt = total / (100 + vat + cessper) * 100;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                        }
                        else if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // Discounted base for extra pricing: total 200 less 29 leaves 171
                                // to be taxed.
                                calTaxAmt = total - caldiscount;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // The discounted gross still holds the tax, so the base is
                                // extracted from it: 171 with vat 14 gives 150.
                                gettt = total - caldiscount;
                                calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                        }
                        else if (taxon == "On Tax")
                        {
                            // Split tax: vat1 and vat2 are worked on the base and rounded
                            // separately before being added.
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    // calVAT is the sum of the two rounded parts, so it always
                                    // matches what is stored in the two value cells.
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    // The base is the remainder after rounded taxes and cess, so
                                    // base, VAT and cess add up to the rounded discounted price.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - ((Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven)) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                        }
                    }
                    #endregion
                    if (stax == "Inclusive")
                    {
                        value = calTaxAmt + calVAT + cessamt;
                        if (cumtype == "Percentage" && (taxon == "On Value" || (taxon == "On Tax" && taxon1 == "On Value")))
                        {
                            // The discount comes off after tax for the undiscounted-value setups:
                            // 200 + 10 + 2 - 21.2 for a 10 percent discount on 212 gives 190.8.
                            value = value - caldiscount;
                        }
                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        // Extra pricing: discounted gross plus VAT and cess, 200 - 29 + 20.52 for
                        // vat 12 on 171 gives 191.52.
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    // subvalue is the net rounded to two decimals through its string form.
                    subvalue = Convert.ToDouble(subvalue1);
                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        // Non-taxable structure: the base is reported as nontax and calTaxAmt as
                        // 0, after the net is already fixed.
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }
                    if (commpercal == "A")
                    {
                        // Commission on the net: spcomm 1.5 on 191.52 gives 2.8728, stored as
                        // 2.87.
                        spcommamt = subvalue * spcomm / 100;
                    }
                    else
                    {
                        // Commission on the pre-tax base: spcomm 1.5 on 171 gives 2.565.
                        spcommamt = (calTaxAmt + nontax) * spcomm / 100;
                    }
                    // A new line for an order or estimate goes into the bound table; held bills
                    // follow next, and other bills get a grid row.
                    if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                    {
                        System.Data.DataTable dt = dgvBILL.DataSource as System.Data.DataTable;
                        // NewRow only builds a row with the table's columns; it becomes part of
                        // the table at dt.Rows.Add at the end of this block.
                        DataRow dr = dt.NewRow();
                        // S_No takes the next serial already left in txtSNo.
                        dr["S_No"] = txtSNo.Text.Trim();
                        dr["Item_Code"] = txtCode.Text.Trim();
                        dr["PartNo"] = lblPartNo.Text.Trim();
                        dr["Item_Description"] = txtDescription.Text.Trim();
                        dr["Item_Rate"] = itemrateget;
                        dr["MRP"] = txtMRP.Text.Trim();
                        if (stax == "Inclusive")
                        {
                            // Per-unit pre-tax rate for inclusive prices, rounded to a whole
                            // number; quantity is the entered amount.
                            dr["Rate"] = Math.Round((calTaxAmt + nontax) / quantity);
                        }
                        else
                        {
                            dr["Rate"] = rate.ToString("N" + dirbrate);
                        }
                        // The new row's quantity is the spin box value as entered.
                        dr["Quantity"] = numericUpDown1.Value;
                        if (stax == "Inclusive")
                        {
                            dr["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            // Gross before discount, two decimals, for extra pricing.
                            dr["SubTotal"] = Math.Round(total, 2);
                        }
                        dr["SerialNo"] = getserialno;
                        dr["NetAmount"] = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                // Derived amount-discount percentage, with dir decimals.
                                dr["Discount_Percentage"] = discount1.ToString("N" + dir);
                            }
                            else
                            {
                                dr["Discount_Percentage"] = discount1.ToString("N" + dir) + discount3.ToString("N" + dir);
                            }
                        }
                        else
                        {
                            // Percent types keep the discount text as typed.
                            dr["Discount_Percentage"] = txtDisc.Text.Trim();
                        }
                        dr["Discount"] = caldiscount.ToString("0.00");
                        dr["VAT_Percentage"] = vat.ToString();
                        // VAT rounded to two decimals with midpoints to even, matching the
                        // edited-row paths.
                        dr["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dr["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dr["Tax_Code"] = taxcode;
                        // New bought lines are marked "Billed"; the free-row scans look only for
                        // "Free", so this row is never taken for a free row.
                        dr["Type"] = "Billed";
                        // Non-taxable amount, nonzero only for "N-NonTaxable" items.
                        dr["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        if (taxon == "On Tax")
                        {
                            dr["VT"] = vat1;
                            dr["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dr["ST"] = vat2;
                            dr["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dr["VT"] = "NT";
                            dr["VT_Value"] = "0.00";
                            dr["ST"] = "NT";
                            dr["ST_Value"] = "0.00";
                        }
                        // Item type, cess, salesperson, purchase and unit data follow the same
                        // order as in the edit paths.
                        dr["ITYPE"] = intype;
                        dr["CessPer"] = cessper;
                        dr["CessAmt"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dr["SalePerson"] = txtSP.Text.Trim();
                        dr["SPCommPer"] = spcomm;
                        dr["SPCommAmt"] = spcommamt.ToString("0.00");
                        dr["Pur_Cost"] = lblLPurCost.Text;
                        dr["APur_Cost"] = lblPurCost.Text;
                        dr["IBSuppCode"] = lblsuppcode.Text;
                        dr["Pur_GST"] = lblPurGST.Text;
                        dr["SUOM"] = cmbUOM.Text;
                        dr["MUOM"] = uom;
                        dr["UC"] = conversionunit;
                        dr["UnitType"] = lblUNITTYPE.Text;
                        // Adding the row to the bound table shows it as the last grid line.
                        dt.Rows.Add(dr);
                    }
                    else if (getbilltype.Equals("Hold"))
                    {
                        // Held bills build their new row the same way in the same bound table.
                        System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                        // Detached until dt1.Rows.Add at the end of this block.
                        DataRow dr = dt1.NewRow();
                        dr["S_No"] = txtSNo.Text.Trim();
                        dr["Item_Code"] = txtCode.Text.Trim();
                        dr["PartNo"] = lblPartNo.Text.Trim();
                        dr["Item_Description"] = txtDescription.Text.Trim();
                        dr["Item_Rate"] = itemrateget;
                        dr["MRP"] = txtMRP.Text.Trim();
                        if (stax == "Inclusive")
                        {
                            dr["Rate"] = Math.Round((calTaxAmt + nontax) / quantity);
                        }
                        else
                        {
                            dr["Rate"] = rate.ToString("N" + dirbrate);
                        }
                        dr["Quantity"] = numericUpDown1.Value;
                        if (stax == "Inclusive")
                        {
                            dr["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dr["SubTotal"] = Math.Round(total, 2);
                        }
                        dr["SerialNo"] = getserialno;
                        dr["NetAmount"] = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dr["Discount_Percentage"] = discount1.ToString("N" + dir);
                            }
                            else
                            {
                                dr["Discount_Percentage"] = discount1.ToString("N" + dir) + discount3.ToString("N" + dir);
                            }
                        }
                        else
                        {
                            dr["Discount_Percentage"] = txtDisc.Text.Trim();
                        }
                        dr["Discount"] = caldiscount.ToString("0.00");
                        dr["VAT_Percentage"] = vat.ToString();
                        dr["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dr["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dr["Tax_Code"] = taxcode;
                        dr["Type"] = "Billed";
                        dr["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        if (taxon == "On Tax")
                        {
                            dr["VT"] = vat1;
                            dr["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dr["ST"] = vat2;
                            dr["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dr["VT"] = "NT";
                            dr["VT_Value"] = "0.00";
                            dr["ST"] = "NT";
                            dr["ST_Value"] = "0.00";
                        }
                        dr["ITYPE"] = intype;
                        dr["CessPer"] = cessper;
                        dr["CessAmt"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dr["SalePerson"] = txtSP.Text.Trim();
                        dr["SPCommPer"] = spcomm;
                        dr["SPCommAmt"] = spcommamt.ToString("0.00");
                        dr["Pur_Cost"] = lblLPurCost.Text;
                        dr["APur_Cost"] = lblPurCost.Text;
                        dr["IBSuppCode"] = lblsuppcode.Text;
                        dr["Pur_GST"] = lblPurGST.Text;
                        dr["SUOM"] = cmbUOM.Text;
                        dr["MUOM"] = uom;
                        dr["UC"] = conversionunit;
                        dr["UnitType"] = lblUNITTYPE.Text;
                        dt1.Rows.Add(dr);
                    }
                    else
                    {
                        // Unbound bills: Rows.Add appends an empty row and RowCount is its
                        // position, so the writes below fill the new last row.
                        dgvBILL.Rows.Add();
                        RowCount = dgvBILL.Rows.Count - 1;
                        // The serial in column 0 comes from txtSNo, the next free number.
                        dgvBILL[0, RowCount].Value = txtSNo.Text.Trim();
                        dgvBILL[1, RowCount].Value = txtCode.Text.Trim();
                        dgvBILL[2, RowCount].Value = lblPartNo.Text.Trim();
                        dgvBILL[3, RowCount].Value = txtDescription.Text.Trim();
                        dgvBILL[4, RowCount].Value = txtMRP.Text.Trim();
                        dgvBILL[5, RowCount].Value = itemrateget;
                        dgvBILL[6, RowCount].Value = vat.ToString();
                        if (stax == "Inclusive")
                        {
                            // Whole-number per-unit base for inclusive prices.
                            dgvBILL[7, RowCount].Value = Math.Round((calTaxAmt + nontax) / quantity);
                        }
                        else
                        {
                            dgvBILL[7, RowCount].Value = rate.ToString("N" + dirbrate);
                        }
                        dgvBILL[8, RowCount].Value = numericUpDown1.Value;
                        if (stax == "Inclusive")
                        {
                            dgvBILL[9, RowCount].Value = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[9, RowCount].Value = Math.Round(total, 2);
                        }
                        dgvBILL[10, RowCount].Value = getserialno;
                        dgvBILL[13, RowCount].Value = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                // Two fixed decimals for the derived percentage in the unbound
                                // grid.
                                dgvBILL[16, RowCount].Value = discount1.ToString("0.00");
                            }
                            else
                            {
                                dgvBILL[16, RowCount].Value = discount1.ToString("0.00") + discount3.ToString("0.00");
                            }
                        }
                        else
                        {
                            dgvBILL[16, RowCount].Value = txtDisc.Text.Trim();
                        }
                        dgvBILL[17, RowCount].Value = caldiscount.ToString("0.00");
                        dgvBILL[18, RowCount].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[19, RowCount].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[20, RowCount].Value = taxcode;
                        // Column 25 holds the line type: "Billed" here, "Free" on offer rows.
                        dgvBILL[25, RowCount].Value = "Billed";
                        dgvBILL[27, RowCount].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // New unbound rows take getroundValue as round-off, while re-priced rows
                        // take round1.
                        dgvBILL[28, RowCount].Value = getroundValue;
                        if (taxon == "On Tax")
                        {
                            // The split rates are stored as text in the unbound grid.
                            dgvBILL[29, RowCount].Value = vat1.ToString();
                            dgvBILL[30, RowCount].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvBILL[31, RowCount].Value = vat2.ToString();
                            dgvBILL[32, RowCount].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[29, RowCount].Value = "NT";
                            dgvBILL[30, RowCount].Value = "0.00";
                            dgvBILL[31, RowCount].Value = "NT";
                            dgvBILL[32, RowCount].Value = "0.00";
                        }
                        dgvBILL[33, RowCount].Value = intype;
                        dgvBILL[34, RowCount].Value = cessper;
                        dgvBILL[35, RowCount].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvBILL[42, RowCount].Value = txtSP.Text.Trim();
                        dgvBILL[43, RowCount].Value = spcomm;
                        dgvBILL[44, RowCount].Value = spcommamt.ToString("0.00");
                        dgvBILL[45, RowCount].Value = lblLPurCost.Text;
                        dgvBILL[46, RowCount].Value = lblPurCost.Text;
                        dgvBILL[47, RowCount].Value = lblsuppcode.Text;
                        dgvBILL[48, RowCount].Value = lblPurGST.Text;
                        dgvBILL[49, RowCount].Value = cmbUOM.Text;
                        dgvBILL[50, RowCount].Value = uom;
                        dgvBILL[51, RowCount].Value = conversionunit;
                        dgvBILL[52, RowCount].Value = lblUNITTYPE.Text;
                    }
                    // The next serial is set before the offer check so a free row added below
                    // takes the number right after this line.
                    maxsn = (from DataGridViewRow r in dgvBILL.Rows select Convert.ToInt32(r.Cells[0].Value)).Max();
                    maxsn++;
                    txtSNo.Text = maxsn.ToString();
                    // A new line has no free row of its own yet, so all offer fields are checked
                    // in one condition and a free row is added when earned; nothing needs
                    // removing.
                    if (!(ifqty == "") && !(ifqty == "0") && !(iqoh == "") && !(iqoh == "0") && !(billed == "0") && !(billed == "") && !(fqty == "0") && !(fqty == ""))
                    {
                        // Same parameterized lookup of the free item by code, POS code and firm.
                        string getFree = "select Item_Code,Description,Rate,Expiry_Date,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(getFree, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_Item_Master");
                        // No master row means no free row for this line.
                        if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                        {
                            expire = ds.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                            if (expire == "Y")
                            {
                                fexpiry = ds.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"].ToString();
                            }
                            else
                            {
                                fexpiry = Convert.ToDateTime(date).AddDays(1).ToString();
                            }
                            // Lots bought with the entered quantity: 10 with billed 4 gives f 2.
                            int f = Convert.ToInt32(numericUpDown1.Value) / Convert.ToInt32(billed);
                            // The free row is added only before expiry and only when at least one
                            // lot was bought.
                            if (!(DateTime.Parse(date) > DateTime.Parse(fexpiry)) && f != 0)
                            {
                                // Fractional quantities rounded up by Convert.ToInt32 fail this
                                // check and end the method early, skipping the serial update after
                                // the block.
                                if (Convert.ToDouble(billed) * f <= Convert.ToDouble(numericUpDown1.Value))
                                {
                                    // Orders and estimates get the free row through the bound
                                    // table.
                                    if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        System.Data.DataTable dt = dgvBILL.DataSource as System.Data.DataTable;
                                        DataRow dr = dt.NewRow();
                                        // The free row's serial is the one set just above, one
                                        // after the bought line.
                                        dr["S_No"] = txtSNo.Text.Trim();
                                        dr["Item_Code"] = freeitem;
                                        dr["PartNo"] = "";
                                        dr["Item_Description"] = fdescription;
                                        dr["Item_Rate"] = "0.00";
                                        dr["MRP"] = "0.00";
                                        dr["Rate"] = frate;
                                        // Free quantity is fqty per lot: fqty 1 and f 2 give "2".
                                        dr["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                        dr["SubTotal"] = "0";
                                        dr["NetAmount"] = "0";
                                        dr["Discount_Percentage"] = "0";
                                        dr["Discount"] = "0";
                                        dr["VAT_Percentage"] = "0";
                                        dr["VAT"] = "0";
                                        dr["Taxable_Amt"] = "0";
                                        dr["Tax_Code"] = "NT";
                                        // "Free" type and the bought line's code in FreeWith let
                                        // later edits of that line find this row.
                                        dr["Type"] = "Free";
                                        dr["FreeWith"] = txtCode.Text.Trim();
                                        dr["NonTax_Amt"] = "0.00";
                                        dr["VT"] = "NT";
                                        dr["VT_Value"] = "0.00";
                                        dr["ST"] = "NT";
                                        dr["ST_Value"] = "0.00";
                                        dr["ITYPE"] = "I";
                                        dr["CessPer"] = "0";
                                        dr["CessAmt"] = "0";
                                        dr["SalePerson"] = "";
                                        dr["SPCommPer"] = "";
                                        dr["SPCommAmt"] = "";
                                        dr["Pur_Cost"] = "0.00";
                                        dr["APur_Cost"] = "0.00";
                                        dr["IBSuppCode"] = "";
                                        dr["Pur_GST"] = "NT";
                                        dr["SUOM"] = fuom;
                                        dr["MUOM"] = fuom;
                                        dr["UC"] = "0";
                                        dr["UnitType"] = "MU";
                                        dt.Rows.Add(dr);
                                    }
                                    else if (getbilltype.Equals("Hold"))
                                    {
                                        // Held bills append the free row to the bound table.
                                        System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                                        DataRow dr = dt1.NewRow();
                                        dr["S_No"] = txtSNo.Text.Trim();
                                        dr["Item_Code"] = freeitem;
                                        dr["PartNo"] = "";
                                        dr["Item_Description"] = fdescription;
                                        dr["MRP"] = "0.00";
                                        dr["Item_Rate"] = "0.00";
                                        dr["Rate"] = frate;
                                        dr["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                        dr["SubTotal"] = "0";
                                        dr["NetAmount"] = "0";
                                        dr["Discount_Percentage"] = "0";
                                        dr["Discount"] = "0";
                                        dr["VAT_Percentage"] = "0";
                                        dr["VAT"] = "0";
                                        dr["Taxable_Amt"] = "0";
                                        dr["Tax_Code"] = "NT";
                                        dr["Type"] = "Free";
                                        dr["FreeWith"] = txtCode.Text.Trim();
                                        dr["NonTax_Amt"] = "0.00";
                                        dr["VT"] = "NT";
                                        dr["VT_Value"] = "0.00";
                                        dr["ST"] = "NT";
                                        dr["ST_Value"] = "0.00";
                                        dr["ITYPE"] = "I";
                                        dr["CessPer"] = "0";
                                        dr["CessAmt"] = "0";
                                        dr["SalePerson"] = "";
                                        dr["SPCommPer"] = "";
                                        dr["SPCommAmt"] = "";
                                        dr["Pur_Cost"] = "0.00";
                                        dr["APur_Cost"] = "0.00";
                                        dr["IBSuppCode"] = "";
                                        dr["Pur_GST"] = "NT";
                                        dr["SUOM"] = fuom;
                                        dr["MUOM"] = fuom;
                                        dr["UC"] = "0";
                                        dr["UnitType"] = "MU";
                                        dt1.Rows.Add(dr);
                                    }
                                    else
                                    {
                                        // Unbound grid: the free row is appended and filled by
                                        // position like the bought line above.
                                        dgvBILL.Rows.Add();
                                        RowCount = dgvBILL.Rows.Count - 1;
                                        // Takes the serial set after the bought line.
                                        dgvBILL[0, RowCount].Value = txtSNo.Text.Trim();
                                        dgvBILL[1, RowCount].Value = freeitem;
                                        dgvBILL[2, RowCount].Value = "";
                                        dgvBILL[3, RowCount].Value = fdescription;
                                        dgvBILL[4, RowCount].Value = "0.00";
                                        dgvBILL[5, RowCount].Value = "0.00";
                                        dgvBILL[6, RowCount].Value = "0";
                                        dgvBILL[7, RowCount].Value = frate;
                                        // Free quantity as text, fqty times f.
                                        dgvBILL[8, RowCount].Value = (Convert.ToDouble(fqty) * f).ToString();
                                        dgvBILL[9, RowCount].Value = "0";
                                        dgvBILL[13, RowCount].Value = "0";
                                        dgvBILL[16, RowCount].Value = "0";
                                        dgvBILL[17, RowCount].Value = "0";
                                        dgvBILL[18, RowCount].Value = "0";
                                        dgvBILL[19, RowCount].Value = "0";
                                        dgvBILL[20, RowCount].Value = "NT";
                                        // Type and FreeWith link the free row to its bought line.
                                        dgvBILL[25, RowCount].Value = "Free";
                                        dgvBILL[26, RowCount].Value = txtCode.Text.Trim();
                                        dgvBILL[27, RowCount].Value = "0";
                                        dgvBILL[29, RowCount].Value = "NT";
                                        dgvBILL[30, RowCount].Value = "0.00";
                                        dgvBILL[31, RowCount].Value = "NT";
                                        dgvBILL[32, RowCount].Value = "0.00";
                                        dgvBILL[33, RowCount].Value = "I";
                                        dgvBILL[34, RowCount].Value = "0";
                                        dgvBILL[35, RowCount].Value = "0";
                                        dgvBILL[42, RowCount].Value = "";
                                        dgvBILL[43, RowCount].Value = "";
                                        dgvBILL[44, RowCount].Value = "";
                                        dgvBILL[45, RowCount].Value = "0.00";
                                        dgvBILL[46, RowCount].Value = "0.00";
                                        dgvBILL[47, RowCount].Value = "";
                                        dgvBILL[48, RowCount].Value = "NT";
                                        dgvBILL[49, RowCount].Value = fuom;
                                        dgvBILL[50, RowCount].Value = fuom;
                                        dgvBILL[51, RowCount].Value = "0";
                                        dgvBILL[52, RowCount].Value = "MU";
                                    }
                                }
                                else
                                {
                                    // Returns before the serial update below, so txtSNo keeps the
                                    // value set after the bought line.
                                    return;
                                }
                            }
                        }
                    }
                    // After a free row is added, the next serial moves one past it; without one it
                    // stays the same.
                    maxsn = (from DataGridViewRow r in dgvBILL.Rows select Convert.ToInt32(r.Cells[0].Value)).Max();
                    maxsn++;
                    txtSNo.Text = maxsn.ToString();
                }
                else
                {
                    // Third path: rowIndex points at an existing row and the entry is merged into
                    // it. The new quantity is the entered amount plus quan, so quan 2 and 3
                    // entered give 5, and the whole line is re-priced on that total.
                    newquan = Convert.ToDouble(numericUpDown1.Value.ToString()) + quan;
                    // A bad rate fails here before the row is changed.
                    rate = Convert.ToDouble(txtRate.Text.Trim());
                    if (lblUNITTYPE.Text.Equals("AU"))
                    {
                        rate = rate / conversionunit;
                    }
                    // Total is worked on the merged quantity: rate 40 and newquan 5 give 200.
                    total = rate * newquan;
                    #region Discount Area
                    // Discount text is read again against the merged total, so a fixed whole-line
                    // amount becomes a smaller share as the row grows.
                    if (idisctype == "A - Amount")
                    {
                        if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                        {
                            discount1 = 0;
                            discount3 = 0;
                        }
                        else
                        {
                            if (lid == "True")
                            {
                                if (txtDisc.Text.Contains("+"))
                                {
                                    // Per-unit amounts are multiplied by the merged quantity, so
                                    // the discount grows with the row.
                                    discount4 = 100 - ((total - (newquan * Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+"))))) / total) * 100;
                                    discount1 = discount4;
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    if (total == 0 || total == 0)
                                    {
                                        discount4 = 0;
                                    }
                                    else
                                    {
                                        // Per-unit amount without "+": 5 off each of 5 units on a
                                        // total of 200 is 25, which is 12.5 percent.
                                        discount4 = 100 - ((total - (newquan * Convert.ToDouble(txtDisc.Text.Trim()))) / total) * 100;
                                    }
                                    discount1 = Convert.ToDouble(discount4.ToString("N" + dir));
                                    discount3 = 0;
                                }
                            }
                            else
                            {
                                if (txtDisc.Text.Contains("+"))
                                {
                                    // Whole-line amount before "+", as a percent of the merged
                                    // total.
                                    discount4 = 100 - ((total - (Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+"))))) / total) * 100;
                                    discount1 = discount4;
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    if (total == 0 || total == 0)
                                    {
                                        discount4 = 0;
                                    }
                                    else
                                    {
                                        discount4 = 100 - ((total - (Convert.ToDouble(txtDisc.Text.Trim()))) / total) * 100;
                                    }
                                    // Rounded to dir decimals before use.
                                    discount1 = Convert.ToDouble(discount4.ToString("N" + dir));
                                    discount3 = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                        {
                            discount1 = 0;
                            discount3 = 0;
                        }
                        else
                        {
                            if (txtDisc.Text.Contains("+"))
                            {
                                // Percent type in "a+b" form.
                                discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                                discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                if (string.IsNullOrEmpty(discount3.ToString()))
                                {
                                    discount3 = 0;
                                }
                                else
                                {
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                }
                            }
                            else
                            {
                                // Plain percent type.
                                discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                                discount3 = 0;
                            }
                        }
                    }

                    caldiscount = 0;
                    caldiscount1 = Convert.ToDouble(total * discount1 / 100);
                    caldiscount2 = Convert.ToDouble(total - caldiscount1);
                    // Compound discount on the merged total: 500 with 20 and 10 gives 100, then 10
                    // percent of 400, so caldiscount is 140.
                    caldiscount = Convert.ToDouble((caldiscount2 * discount3) / 100) + caldiscount1;
                    #endregion

                    // All tax results are cleared before the merged line is taxed.
                    gettt = 0;
                    calTaxAmt = 0;
                    fcaltaxamt = 0;
                    cessamt = 0;
                    nontax = 0;
                    calVAT = 0;
                    calVAT1 = 0;
                    calVAT2 = 0;
                    #region Tax Calculation
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            if (stax == "Extra")
                            {
                                // Extra tax on the undiscounted merged total.
                                calTaxAmt = total;
                                calVAT = total * vat / 100;
                                cessamt = total * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // Inclusive base on the merged total: 236 with vat 18 gives 200
                                // and calVAT 36.
                                calTaxAmt = total / (100 + vat + cessper) * 100;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                        }
                        else if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // Extra tax on the discounted merged total.
                                calTaxAmt = total - caldiscount;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                gettt = total - caldiscount;
                                // Inclusive base taken from the discounted merged gross.
                                calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                        }
                        else if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    // Split tax summed from its two rounded parts.
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    // Base stripped with the combined rate, then split.
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    // Discounted base with the two rounded parts summed.
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    // The remainder base keeps base plus taxes equal to the
                                    // rounded discounted price.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - ((Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven)) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                        }
                    }
                    #endregion
                    if (stax == "Inclusive")
                    {
                        // Inclusive net rebuilt from its parts.
                        value = calTaxAmt + calVAT + cessamt;
                        if (cumtype == "Percentage" && (taxon == "On Value" || (taxon == "On Tax" && taxon1 == "On Value")))
                        {
                            // Discount taken off after tax for the undiscounted-value setups: 236
                            // with vat 18 and 10 percent gives 200 + 36 - 23.6 = 212.4.
                            value = value - caldiscount;
                        }
                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        // Extra pricing: discounted merged gross plus VAT and cess.
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    // Net rounded to two decimals through its string form.
                    subvalue = Convert.ToDouble(subvalue1);
                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    // Non-taxable items report the base as nontax, after the net is fixed.
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }
                    // Commission on net or on pre-tax base, as in the other paths.
                    if (commpercal == "A")
                    {
                        spcommamt = subvalue * spcomm / 100;
                    }
                    else
                    {
                        spcommamt = (calTaxAmt + nontax) * spcomm / 100;
                    }
                    // The merged values overwrite the row at rowIndex in the bound table or in the
                    // grid.
                    if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The row at rowIndex in the bound table is updated in place.
                        System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                        // AcceptChanges commits all pending changes in the table, so the writes
                        // below are the only changes left pending.
                        dt1.AcceptChanges();
                        dt1.Rows[rowIndex]["Item_Code"] = txtCode.Text.Trim();
                        dt1.Rows[rowIndex]["PartNo"] = lblPartNo.Text.Trim();
                        dt1.Rows[rowIndex]["Item_Description"] = txtDescription.Text.Trim();
                        dt1.Rows[rowIndex]["Item_Rate"] = itemrateget;
                        dt1.Rows[rowIndex]["MRP"] = txtMRP.Text.Trim();
                        if (stax == "Inclusive")
                        {
                            // Whole-number per-unit base on the merged quantity.
                            dt1.Rows[rowIndex]["Rate"] = Math.Round((calTaxAmt + nontax) / newquan);
                        }
                        else
                        {
                            dt1.Rows[rowIndex]["Rate"] = rate.ToString("N" + dirbrate);
                        }
                        // Quantity is set to the merged newquan, not the entered amount.
                        dt1.Rows[rowIndex]["Quantity"] = newquan;
                        if (stax == "Inclusive")
                        {
                            dt1.Rows[rowIndex]["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            // Gross before discount on the merged quantity.
                            dt1.Rows[rowIndex]["SubTotal"] = Math.Round(total, 2);
                        }
                        dt1.Rows[rowIndex]["SerialNo"] = getserialno;
                        dt1.Rows[rowIndex]["NetAmount"] = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                // Derived percentage with dir decimals.
                                dt1.Rows[rowIndex]["Discount_Percentage"] = discount1.ToString("N" + dir);
                            }
                            else
                            {
                                dt1.Rows[rowIndex]["Discount_Percentage"] = discount1.ToString("N" + dir) + discount3.ToString("N" + dir);
                            }
                        }
                        else
                        {
                            // Percent text as typed.
                            dt1.Rows[rowIndex]["Discount_Percentage"] = txtDisc.Text.Trim();
                        }
                        dt1.Rows[rowIndex]["Discount"] = caldiscount.ToString("0.00");
                        dt1.Rows[rowIndex]["VAT_Percentage"] = vat.ToString();
                        dt1.Rows[rowIndex]["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dt1.Rows[rowIndex]["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dt1.Rows[rowIndex]["Tax_Code"] = taxcode;
                        dt1.Rows[rowIndex]["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        if (taxon == "On Tax")
                        {
                            dt1.Rows[rowIndex]["VT"] = vat1;
                            dt1.Rows[rowIndex]["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dt1.Rows[rowIndex]["ST"] = vat2;
                            dt1.Rows[rowIndex]["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt1.Rows[rowIndex]["VT"] = "NT";
                            dt1.Rows[rowIndex]["VT_Value"] = "0.00";
                            dt1.Rows[rowIndex]["ST"] = "NT";
                            dt1.Rows[rowIndex]["ST_Value"] = "0.00";
                        }
                        dt1.Rows[rowIndex]["ITYPE"] = intype;
                        dt1.Rows[rowIndex]["CessPer"] = cessper;
                        dt1.Rows[rowIndex]["CessAmt"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dt1.Rows[rowIndex]["SalePerson"] = txtSP.Text.Trim();
                        dt1.Rows[rowIndex]["SPCommPer"] = spcomm;
                        dt1.Rows[rowIndex]["SPCommAmt"] = spcommamt.ToString("0.00");
                        dt1.Rows[rowIndex]["Pur_Cost"] = lblLPurCost.Text;
                        dt1.Rows[rowIndex]["APur_Cost"] = lblPurCost.Text;
                        dt1.Rows[rowIndex]["IBSuppCode"] = lblsuppcode.Text;
                        dt1.Rows[rowIndex]["Pur_GST"] = lblPurGST.Text;
                        dt1.Rows[rowIndex]["SUOM"] = cmbUOM.Text;
                        dt1.Rows[rowIndex]["MUOM"] = uom;
                        dt1.Rows[rowIndex]["UC"] = conversionunit;
                        dt1.Rows[rowIndex]["UnitType"] = lblUNITTYPE.Text;
                    }
                    else if (getbilltype.Equals("Hold"))
                    {
                        // Held bills update the row at rowIndex in the bound table.
                        System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                        // Held bills commit the table the same way before the row is overwritten.
                        dt1.AcceptChanges();
                        dt1.Rows[rowIndex]["Item_Code"] = txtCode.Text.Trim();
                        dt1.Rows[rowIndex]["PartNo"] = lblPartNo.Text.Trim();
                        dt1.Rows[rowIndex]["Item_Description"] = txtDescription.Text.Trim();
                        dt1.Rows[rowIndex]["MRP"] = txtMRP.Text.Trim();
                        dt1.Rows[rowIndex]["Item_Rate"] = itemrateget;
                        if (stax == "Inclusive")
                        {
                            dt1.Rows[rowIndex]["Rate"] = Math.Round((calTaxAmt + nontax) / newquan);
                        }
                        else
                        {
                            dt1.Rows[rowIndex]["Rate"] = rate.ToString("N" + dirbrate);
                        }
                        // Merged quantity for held bills.
                        dt1.Rows[rowIndex]["Quantity"] = newquan;
                        if (stax == "Inclusive")
                        {
                            dt1.Rows[rowIndex]["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt1.Rows[rowIndex]["SubTotal"] = Math.Round(total, 2);
                        }
                        dt1.Rows[rowIndex]["SerialNo"] = getserialno;
                        dt1.Rows[rowIndex]["NetAmount"] = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dt1.Rows[rowIndex]["Discount_Percentage"] = discount1.ToString("N" + dir);
                            }
                            else
                            {
                                dt1.Rows[rowIndex]["Discount_Percentage"] = discount1.ToString("N" + dir) + discount3.ToString("N" + dir);
                            }
                        }
                        else
                        {
                            dt1.Rows[rowIndex]["Discount_Percentage"] = txtDisc.Text.Trim();
                        }
                        dt1.Rows[rowIndex]["Discount"] = caldiscount.ToString("0.00");
                        dt1.Rows[rowIndex]["VAT_Percentage"] = vat.ToString();
                        dt1.Rows[rowIndex]["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dt1.Rows[rowIndex]["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dt1.Rows[rowIndex]["Tax_Code"] = taxcode;
                        dt1.Rows[rowIndex]["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        if (taxon == "On Tax")
                        {
                            dt1.Rows[rowIndex]["VT"] = vat1;
                            dt1.Rows[rowIndex]["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dt1.Rows[rowIndex]["ST"] = vat2;
                            dt1.Rows[rowIndex]["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt1.Rows[rowIndex]["VT"] = "NT";
                            dt1.Rows[rowIndex]["VT_Value"] = "0.00";
                            dt1.Rows[rowIndex]["ST"] = "NT";
                            dt1.Rows[rowIndex]["ST_Value"] = "0.00";
                        }
                        dt1.Rows[rowIndex]["ITYPE"] = intype;
                        dt1.Rows[rowIndex]["CessPer"] = cessper;
                        dt1.Rows[rowIndex]["CessAmt"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dt1.Rows[rowIndex]["SalePerson"] = txtSP.Text.Trim();
                        dt1.Rows[rowIndex]["SPCommPer"] = spcomm;
                        dt1.Rows[rowIndex]["SPCommAmt"] = spcommamt.ToString("0.00");
                        dt1.Rows[rowIndex]["Pur_Cost"] = lblLPurCost.Text;
                        dt1.Rows[rowIndex]["APur_Cost"] = lblPurCost.Text;
                        dt1.Rows[rowIndex]["IBSuppCode"] = lblsuppcode.Text;
                        dt1.Rows[rowIndex]["Pur_GST"] = lblPurGST.Text;
                        dt1.Rows[rowIndex]["SUOM"] = cmbUOM.Text;
                        dt1.Rows[rowIndex]["MUOM"] = uom;
                        dt1.Rows[rowIndex]["UC"] = conversionunit;
                        dt1.Rows[rowIndex]["UnitType"] = lblUNITTYPE.Text;
                    }
                    else
                    {
                        // Unbound bills: the row at rowIndex is rewritten by position with the
                        // merged values.
                        RowCount = dgvBILL.Rows.Count - 1;
                        // The serial in column 0 and the type in column 25 are kept.
                        dgvBILL[1, rowIndex].Value = txtCode.Text.Trim();
                        dgvBILL[2, rowIndex].Value = lblPartNo.Text;
                        dgvBILL[3, rowIndex].Value = txtDescription.Text.Trim();
                        dgvBILL[4, rowIndex].Value = txtMRP.Text.Trim();
                        dgvBILL[5, rowIndex].Value = itemrateget;
                        dgvBILL[6, rowIndex].Value = vat.ToString();
                        if (stax == "Inclusive")
                        {
                            // Whole-number per-unit base for inclusive prices.
                            dgvBILL[7, rowIndex].Value = Math.Round((calTaxAmt + nontax) / newquan);
                        }
                        else
                        {
                            dgvBILL[7, rowIndex].Value = rate.ToString("N" + dirbrate);
                        }
                        // Merged quantity goes into column 8.
                        dgvBILL[8, rowIndex].Value = newquan;
                        if (stax == "Inclusive")
                        {
                            dgvBILL[9, rowIndex].Value = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            // Gross before discount on the merged quantity.
                            dgvBILL[9, rowIndex].Value = Math.Round(total, 2);
                        }
                        dgvBILL[10, rowIndex].Value = getserialno;
                        dgvBILL[13, rowIndex].Value = subvalue.ToString("0.00");
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dgvBILL[16, rowIndex].Value = discount1.ToString("0.00");
                            }
                            else
                            {
                                // Two fixed decimals for the derived percentages.
                                dgvBILL[16, rowIndex].Value = discount1.ToString("0.00") + discount3.ToString("0.00");
                            }
                        }
                        else
                        {
                            dgvBILL[16, rowIndex].Value = txtDisc.Text.Trim();
                        }
                        dgvBILL[17, rowIndex].Value = caldiscount.ToString("0.00");
                        dgvBILL[18, rowIndex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvBILL[19, rowIndex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvBILL[20, rowIndex].Value = taxcode;
                        dgvBILL[27, rowIndex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Re-priced rows take round1, which was set to 0 at the start.
                        dgvBILL[28, rowIndex].Value = round1;
                        if (taxon == "On Tax")
                        {
                            dgvBILL[29, rowIndex].Value = vat1;
                            dgvBILL[30, rowIndex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvBILL[31, rowIndex].Value = vat2;
                            dgvBILL[32, rowIndex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvBILL[29, rowIndex].Value = "NT";
                            dgvBILL[30, rowIndex].Value = "0.00";
                            dgvBILL[31, rowIndex].Value = "NT";
                            dgvBILL[32, rowIndex].Value = "0.00";
                        }
                        dgvBILL[33, rowIndex].Value = intype;
                        dgvBILL[34, rowIndex].Value = cessper;
                        dgvBILL[35, rowIndex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvBILL[42, rowIndex].Value = txtSP.Text.Trim();
                        dgvBILL[43, rowIndex].Value = spcomm;
                        dgvBILL[44, rowIndex].Value = spcommamt.ToString("0.00");
                        dgvBILL[45, rowIndex].Value = lblLPurCost.Text;
                        dgvBILL[46, rowIndex].Value = lblPurCost.Text;
                        dgvBILL[47, rowIndex].Value = lblsuppcode.Text;
                        dgvBILL[48, rowIndex].Value = lblPurGST.Text;
                        dgvBILL[49, rowIndex].Value = cmbUOM.Text;
                        dgvBILL[50, rowIndex].Value = uom;
                        dgvBILL[51, rowIndex].Value = conversionunit;
                        dgvBILL[52, rowIndex].Value = lblUNITTYPE.Text;
                    }
                    code = "";
                    // code and billtype are cleared before the scan, so a miss leaves them empty
                    // and the offer code below takes its add branch.
                    billtype = "";
                    // The scan reassigns rowIndex and quan to the free row, so after this loop
                    // rowIndex no longer points at the row just merged.
                    foreach (DataGridViewRow row in dgvBILL.Rows)
                    {
                        if (row.Cells[1].Value.ToString().Equals(freeitem) && row.Cells[25].Value.ToString().Equals("Free"))
                        {
                            // If several free rows match, the last one in grid order wins.
                            rowIndex = row.Index;
                            code = dgvBILL[1, rowIndex].Value.ToString();
                            // The free row's quantity goes into quan, replacing the value the
                            // merge used.
                            quan = Convert.ToDouble(dgvBILL[8, rowIndex].Value.ToString());
                            billtype = dgvBILL[25, rowIndex].Value.ToString();
                        }
                    }
                    // Offer handling for the merged line follows the first path's rules, with f
                    // worked from newquan.
                    if (!(ifqty == "") && !(ifqty == "0") && !(iqoh == "") && !(iqoh == "0"))
                    {
                        // An existing free row is re-sized or removed; otherwise a new one may be
                        // added below.
                        if (code == freeitem && billtype == "Free")
                        {
                            // Lot size and free quantity must both be set and non-zero.
                            if (!(billed == "0") && !(billed == "") && !(fqty == "0") && !(fqty == ""))
                            {
                                // Parameterized lookup of the free item's expiry.
                                string getFree = "select Item_Code,Description,Rate,Expiry_Date,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(getFree, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_Item_Master");
                                // No master row means the free row is left unchanged.
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    expire = ds.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                                    if (expire == "Y")
                                    {
                                        fexpiry = ds.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"].ToString();
                                    }
                                    else
                                    {
                                        // Non-expiring items get the day after the bill date.
                                        fexpiry = Convert.ToDateTime(date).AddDays(1).ToString();
                                    }
                                    // Lots are counted on the merged quantity: newquan 7 with
                                    // billed 3 gives f 2.
                                    int f = Convert.ToInt32(newquan) / Convert.ToInt32(billed);
                                    // No change to the free row once the free item has expired.
                                    if (!(DateTime.Parse(date) > DateTime.Parse(fexpiry)))
                                    {
                                        // No full lot after the merge: the free row tied to this
                                        // item is removed.
                                        if (f == 0)
                                        {
                                            foreach (DataGridViewRow row in dgvBILL.Rows)
                                            {
                                                // Only the free row whose FreeWith is this item's
                                                // code matches.
                                                if ((row.Cells[25].Value.ToString().Equals("Free")) && (row.Cells[1].Value.ToString().Equals(freeitem)) && row.Cells[26].Value.ToString().Equals(txtCode.Text.Trim()))
                                                {
                                                    rowIndex = row.Index;
                                                    freewith = dgvBILL[26, rowIndex].Value.ToString();
                                                }
                                            }
                                            // Removal happens only when the last matching FreeWith
                                            // equals the code on screen.
                                            if (txtCode.Text.Trim() == freewith)
                                            {
                                                // Drops the free row whose FreeWith matched this
                                                // item's code.
                                                dgvBILL.Rows.RemoveAt(rowIndex);
                                            }
                                        }
                                        else if (Convert.ToDouble(billed) * f <= Convert.ToDouble(newquan))
                                        {
                                            // The existing free row is rewritten in place for
                                            // orders and estimates.
                                            if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                                                dt1.Rows[rowIndex]["Item_Code"] = freeitem;
                                                dt1.Rows[rowIndex]["PartNo"] = "";
                                                dt1.Rows[rowIndex]["Item_Description"] = fdescription;
                                                dt1.Rows[rowIndex]["MRP"] = "0.00";
                                                dt1.Rows[rowIndex]["Item_Rate"] = "0.00";
                                                dt1.Rows[rowIndex]["Rate"] = frate;
                                                // fqty times f, so a merge that crosses a lot
                                                // boundary grows the free quantity, for example from
                                                // 1 to 2.
                                                dt1.Rows[rowIndex]["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                                dt1.Rows[rowIndex]["SubTotal"] = "0";
                                                dt1.Rows[rowIndex]["NetAmount"] = "0";
                                                dt1.Rows[rowIndex]["Discount_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["Discount"] = "0";
                                                dt1.Rows[rowIndex]["VAT_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["VAT"] = "0";
                                                dt1.Rows[rowIndex]["Taxable_Amt"] = "0";
                                                dt1.Rows[rowIndex]["Tax_Code"] = "NT";
                                                // Type "Free" keeps the row findable by later scans.
                                                dt1.Rows[rowIndex]["Type"] = "Free";
                                                // FreeWith ties the free row to the item on screen.
                                                dt1.Rows[rowIndex]["FreeWith"] = txtCode.Text.Trim();
                                                dt1.Rows[rowIndex]["VT"] = "NT";
                                                dt1.Rows[rowIndex]["VT_Value"] = "0.00";
                                                dt1.Rows[rowIndex]["ST"] = "NT";
                                                dt1.Rows[rowIndex]["ST_Value"] = "0.00";
                                                dt1.Rows[rowIndex]["ITYPE"] = "I";
                                                dt1.Rows[rowIndex]["CessPer"] = "0";
                                                dt1.Rows[rowIndex]["CessAmt"] = "0";
                                                dt1.Rows[rowIndex]["SalePerson"] = "";
                                                dt1.Rows[rowIndex]["SPCommPer"] = "";
                                                dt1.Rows[rowIndex]["SPCommAmt"] = "";
                                                dt1.Rows[rowIndex]["Pur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["APur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["IBSuppCode"] = "";
                                                dt1.Rows[rowIndex]["Pur_GST"] = "NT";
                                                dt1.Rows[rowIndex]["SUOM"] = fuom;
                                                dt1.Rows[rowIndex]["MUOM"] = fuom;
                                                dt1.Rows[rowIndex]["UC"] = "0";
                                                dt1.Rows[rowIndex]["UnitType"] = "MU";
                                            }
                                            else if (getbilltype == "Hold")
                                            {
                                                // Held bills rewrite the free row in the bound
                                                // table.
                                                System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                                                dt1.Rows[rowIndex]["Item_Code"] = freeitem;
                                                dt1.Rows[rowIndex]["PartNo"] = "";
                                                dt1.Rows[rowIndex]["Item_Description"] = fdescription;
                                                dt1.Rows[rowIndex]["MRP"] = "0.00";
                                                dt1.Rows[rowIndex]["Item_Rate"] = "0.00";
                                                dt1.Rows[rowIndex]["Rate"] = frate;
                                                dt1.Rows[rowIndex]["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                                dt1.Rows[rowIndex]["SubTotal"] = "0";
                                                dt1.Rows[rowIndex]["NetAmount"] = "0";
                                                dt1.Rows[rowIndex]["Discount_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["Discount"] = "0";
                                                dt1.Rows[rowIndex]["VAT_Percentage"] = "0";
                                                dt1.Rows[rowIndex]["VAT"] = "0";
                                                dt1.Rows[rowIndex]["Taxable_Amt"] = "0";
                                                dt1.Rows[rowIndex]["Tax_Code"] = "NT";
                                                dt1.Rows[rowIndex]["Type"] = "Free";
                                                dt1.Rows[rowIndex]["FreeWith"] = txtCode.Text.Trim();
                                                dt1.Rows[rowIndex]["VT"] = "NT";
                                                dt1.Rows[rowIndex]["VT_Value"] = "0.00";
                                                dt1.Rows[rowIndex]["ST"] = "NT";
                                                dt1.Rows[rowIndex]["ST_Value"] = "0.00";
                                                dt1.Rows[rowIndex]["ITYPE"] = "I";
                                                dt1.Rows[rowIndex]["CessPer"] = "0";
                                                dt1.Rows[rowIndex]["CessAmt"] = "0";
                                                dt1.Rows[rowIndex]["SalePerson"] = "";
                                                dt1.Rows[rowIndex]["SPCommPer"] = "";
                                                dt1.Rows[rowIndex]["SPCommAmt"] = "";
                                                dt1.Rows[rowIndex]["Pur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["APur_Cost"] = "0.00";
                                                dt1.Rows[rowIndex]["IBSuppCode"] = "";
                                                dt1.Rows[rowIndex]["Pur_GST"] = "NT";
                                                dt1.Rows[rowIndex]["SUOM"] = fuom;
                                                dt1.Rows[rowIndex]["MUOM"] = fuom;
                                                dt1.Rows[rowIndex]["UC"] = "0";
                                                dt1.Rows[rowIndex]["UnitType"] = "MU";
                                            }
                                            else
                                            {
                                                // Unbound bills rewrite the free row by position.
                                                dgvBILL[1, rowIndex].Value = freeitem;
                                                dgvBILL[2, rowIndex].Value = "";
                                                dgvBILL[3, rowIndex].Value = fdescription;
                                                dgvBILL[4, rowIndex].Value = "0.00";
                                                dgvBILL[5, rowIndex].Value = "0.00";
                                                dgvBILL[6, rowIndex].Value = "0";
                                                dgvBILL[7, rowIndex].Value = frate;
                                                // Free quantity for the merged line, fqty times f.
                                                dgvBILL[8, rowIndex].Value = (Convert.ToDouble(fqty) * f).ToString();
                                                dgvBILL[9, rowIndex].Value = "0";
                                                dgvBILL[13, rowIndex].Value = "0";
                                                dgvBILL[16, rowIndex].Value = "0";
                                                dgvBILL[17, rowIndex].Value = "0";
                                                dgvBILL[18, rowIndex].Value = "0";
                                                dgvBILL[19, rowIndex].Value = "0";
                                                dgvBILL[20, rowIndex].Value = "NT";
                                                // Type and FreeWith columns keep the link to the
                                                // bought item.
                                                dgvBILL[25, rowIndex].Value = "Free";
                                                dgvBILL[26, rowIndex].Value = txtCode.Text.Trim();
                                                dgvBILL[27, rowIndex].Value = "0";
                                                dgvBILL[29, rowIndex].Value = "NT";
                                                dgvBILL[30, rowIndex].Value = "0.00";
                                                dgvBILL[31, rowIndex].Value = "NT";
                                                dgvBILL[32, rowIndex].Value = "0.00";
                                                dgvBILL[33, rowIndex].Value = "I";
                                                dgvBILL[34, rowIndex].Value = "0";
                                                dgvBILL[35, rowIndex].Value = "0";
                                                dgvBILL[42, rowIndex].Value = "";
                                                dgvBILL[43, rowIndex].Value = "";
                                                dgvBILL[44, rowIndex].Value = "";
                                                dgvBILL[45, rowIndex].Value = "0.00";
                                                dgvBILL[46, rowIndex].Value = "0.00";
                                                dgvBILL[47, rowIndex].Value = "";
                                                dgvBILL[48, rowIndex].Value = "NT";
                                                dgvBILL[49, rowIndex].Value = fuom;
                                                dgvBILL[50, rowIndex].Value = fuom;
                                                dgvBILL[51, rowIndex].Value = "0";
                                                dgvBILL[52, rowIndex].Value = "MU";
                                            }
                                        }
                                        else
                                        {
                                            // Returns before renumbering when a rounded quantity
                                            // overstates the lots.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else if (!(billed == "0") && !(billed == "") && !(fqty == "") && !(fqty == "0"))
                        {
                            // No free row yet for the merged line: one is added once at least one
                            // lot is bought and the item is not past expiry.
                            string getFree = "select Item_Code,Description,Rate,Expiry_Date,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(getFree, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Item_Master");
                            // No master row means no free row is added.
                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                            {
                                expire = ds.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                                if (expire == "Y")
                                {
                                    fexpiry = ds.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"].ToString();
                                }
                                else
                                {
                                    // Non-expiring items get the day after the bill date.
                                    fexpiry = Convert.ToDateTime(date).AddDays(1).ToString();
                                }
                                // f from the merged quantity: 4 already held plus 2 entered with
                                // billed 3 gives 2.
                                int f = Convert.ToInt32(newquan) / Convert.ToInt32(billed);
                                // Added only before expiry and when a lot was bought.
                                if (!(DateTime.Parse(date) > DateTime.Parse(fexpiry)) && f != 0)
                                {
                                    // The rounding check; failing it returns early.
                                    if (Convert.ToDouble(billed) * f <= Convert.ToDouble(newquan))
                                    {
                                        if (cmbOType.Text.Trim().Equals("O-Order", StringComparison.InvariantCultureIgnoreCase) || cmbOType.Text.Trim().Equals("E-Estimate", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            System.Data.DataTable dt = dgvBILL.DataSource as System.Data.DataTable;
                                            // The new free row takes txtSNo as its serial; the
                                            // renumbering below puts it in order.
                                            DataRow dr = dt.NewRow();
                                            dr["S_No"] = txtSNo.Text.Trim();
                                            dr["Item_Code"] = freeitem;
                                            dr["PartNo"] = "";
                                            dr["Item_Description"] = fdescription;
                                            dr["MRP"] = "0.00";
                                            dr["Item_Rate"] = "0.00";
                                            dr["Rate"] = frate;
                                            // Free quantity fqty times f.
                                            dr["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                            dr["SubTotal"] = "0";
                                            dr["NetAmount"] = "0";
                                            dr["Discount_Percentage"] = "0";
                                            dr["Discount"] = "0";
                                            dr["VAT_Percentage"] = "0";
                                            dr["VAT"] = "0";
                                            dr["Taxable_Amt"] = "0";
                                            dr["Tax_Code"] = "NT";
                                            dr["Type"] = "Free";
                                            dr["FreeWith"] = txtCode.Text.Trim();
                                            dr["NonTax_Amt"] = "0.00";
                                            dr["VT"] = "NT";
                                            dr["VT_Value"] = "0.00";
                                            dr["ST"] = "NT";
                                            dr["ST_Value"] = "0.00";
                                            dr["ITYPE"] = "I";
                                            dr["CessPer"] = "0";
                                            dr["CessAmt"] = "0";
                                            dr["SalePerson"] = "";
                                            dr["SPCommPer"] = "";
                                            dr["SPCommAmt"] = "";
                                            dr["Pur_Cost"] = "0.00";
                                            dr["APur_Cost"] = "0.00";
                                            dr["IBSuppCode"] = "";
                                            dr["Pur_GST"] = "NT";
                                            dr["SUOM"] = fuom;
                                            dr["MUOM"] = fuom;
                                            dr["UC"] = "0";
                                            dr["UnitType"] = "MU";
                                            // Adding to the bound table shows the free row at the
                                            // end of the grid.
                                            dt.Rows.Add(dr);
                                        }
                                        else if (getbilltype.Equals("Hold"))
                                        {
                                            // Held bills append the free row to the bound table.
                                            System.Data.DataTable dt1 = dgvBILL.DataSource as System.Data.DataTable;
                                            DataRow dr = dt1.NewRow();
                                            dr["S_No"] = txtSNo.Text.Trim();
                                            dr["Item_Code"] = freeitem;
                                            dr["PartNo"] = "";
                                            dr["Item_Description"] = fdescription;
                                            dr["MRP"] = "0.00";
                                            dr["Item_Rate"] = "0.00";
                                            dr["Rate"] = frate;
                                            dr["Quantity"] = (Convert.ToDouble(fqty) * f).ToString();
                                            dr["SubTotal"] = "0";
                                            dr["NetAmount"] = "0";
                                            dr["Discount_Percentage"] = "0";
                                            dr["Discount"] = "0";
                                            dr["VAT_Percentage"] = "0";
                                            dr["VAT"] = "0";
                                            dr["Taxable_Amt"] = "0";
                                            dr["Tax_Code"] = "NT";
                                            dr["Type"] = "Free";
                                            dr["FreeWith"] = txtCode.Text.Trim();
                                            dr["NonTax_Amt"] = "0.00";
                                            dr["VT"] = "NT";
                                            dr["VT_Value"] = "0.00";
                                            dr["ST"] = "NT";
                                            dr["ST_Value"] = "0.00";
                                            dr["ITYPE"] = "I";
                                            dr["CessPer"] = "0";
                                            dr["CessAmt"] = "0";
                                            dr["SalePerson"] = "";
                                            dr["SPCommPer"] = "";
                                            dr["SPCommAmt"] = "";
                                            dr["Pur_Cost"] = "0.00";
                                            dr["APur_Cost"] = "0.00";
                                            dr["IBSuppCode"] = "";
                                            dr["Pur_GST"] = "NT";
                                            dr["SUOM"] = fuom;
                                            dr["MUOM"] = fuom;
                                            dr["UC"] = "0";
                                            dr["UnitType"] = "MU";
                                            dt1.Rows.Add(dr);
                                        }
                                        else
                                        {
                                            // Unbound bills append the free row to the grid and
                                            // fill it by position.
                                            dgvBILL.Rows.Add();
                                            // Position of the appended row.
                                            RowCount = dgvBILL.Rows.Count - 1;
                                            // Serial from txtSNo, corrected by the loop below.
                                            dgvBILL[0, RowCount].Value = txtSNo.Text.Trim();
                                            dgvBILL[1, RowCount].Value = freeitem;
                                            dgvBILL[2, RowCount].Value = "";
                                            dgvBILL[3, RowCount].Value = fdescription;
                                            dgvBILL[4, RowCount].Value = "0.00";
                                            dgvBILL[5, RowCount].Value = "0.00";
                                            dgvBILL[6, RowCount].Value = "0";
                                            dgvBILL[7, RowCount].Value = frate;
                                            // Free quantity in column 8 as text.
                                            dgvBILL[8, RowCount].Value = (Convert.ToDouble(fqty) * f).ToString();
                                            dgvBILL[9, RowCount].Value = "0";
                                            dgvBILL[13, RowCount].Value = "0";
                                            dgvBILL[16, RowCount].Value = "0";
                                            dgvBILL[17, RowCount].Value = "0";
                                            dgvBILL[18, RowCount].Value = "0";
                                            dgvBILL[19, RowCount].Value = "0";
                                            dgvBILL[20, RowCount].Value = "NT";
                                            dgvBILL[25, RowCount].Value = "Free";
                                            dgvBILL[26, RowCount].Value = txtCode.Text.Trim();
                                            dgvBILL[27, RowCount].Value = "0";
                                            dgvBILL[29, RowCount].Value = "NT";
                                            dgvBILL[30, RowCount].Value = "0.00";
                                            dgvBILL[31, RowCount].Value = "NT";
                                            dgvBILL[32, RowCount].Value = "0.00";
                                            dgvBILL[33, RowCount].Value = "I";
                                            dgvBILL[34, RowCount].Value = "0";
                                            dgvBILL[35, RowCount].Value = "0";
                                            dgvBILL[42, RowCount].Value = "";
                                            dgvBILL[43, RowCount].Value = "";
                                            dgvBILL[44, RowCount].Value = "";
                                            dgvBILL[45, RowCount].Value = "0.00";
                                            dgvBILL[46, RowCount].Value = "0.00";
                                            dgvBILL[47, RowCount].Value = "";
                                            dgvBILL[48, RowCount].Value = "NT";
                                            dgvBILL[49, RowCount].Value = fuom;
                                            dgvBILL[50, RowCount].Value = fuom;
                                            dgvBILL[51, RowCount].Value = "0";
                                            dgvBILL[52, RowCount].Value = "MU";
                                        }
                                    }
                                    else
                                    {
                                        // Early return skips renumbering; con is still closed by
                                        // finally.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Serials are rewritten in grid order after the merge and any free-row change,
                    // so a removed free row leaves no gap.
                    count = 1;
                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {
                        // Column 0 gets 1, 2, 3 and so on as text.
                        dgvBILL.Rows[i].Cells[0].Value = count.ToString();
                        count++;
                        // Ends at one more than the row count, for example "6" for five rows.
                        txtSNo.Text = count.ToString();
                    }
                    // txtSNo ends as one past the highest serial, ready for the next line.
                    maxsn = (from DataGridViewRow r in dgvBILL.Rows select Convert.ToInt32(r.Cells[0].Value)).Max();
                    maxsn++;
                    txtSNo.Text = maxsn.ToString();
                }
            }
            catch (SqlException ex)
            {
                // Database errors, such as those from Fill, are shown with the title "ERROR 7517";
                // the grid keeps whatever was written before the failure.
                MessageBox.Show(ex.Message, "ERROR 7517", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a parse error in rate or discount text or an empty
                // grid cell, is shown under "ERROR 7521"; the grid keeps whatever was written
                // before it.
                MessageBox.Show(ex.Message, "ERROR 7521", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every exit, including the early returns; closing a connection that Fill
                // has already closed does nothing.
                con.Close();
            }
        }
    }
}
