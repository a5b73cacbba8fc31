/*
 * Validates an item entered on the billing form and, once every check passes, adds it to the bill
 * grid. SEADD runs the input, expiry, price, credit-limit, stock and discount checks in a fixed
 * order and then calls addItemGrid. addItemGrid takes a bill number from a stored procedure when
 * txtBillNo is still empty, then calls GetVAT and GetCalculate in that order. GetVAT loads tax
 * rates into form fields. GetCalculate looks for a matching bill row, runs the calculation, and
 * resets the entry controls for the next item. All of these methods share the form's connection
 * con and many form fields, and each closes con in its finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Drawing.Drawing2D;

namespace POS
{
    public partial class POSBilling : Form
    {
        private void SEADD()
        {
            try
            {
                // sellqoh holds the typed sale rate only when bcprice is "True". Otherwise it is
                // "0". It is read only by the purchase-cost check below, and that check also
                // requires bcprice to be "True", so the "0" value never reaches a comparison.
                if (bcprice == "True")
                {
                    sellqoh = txtRate.Text.Trim();
                }

                else
                {
                    sellqoh = "0";
                }

                Regex regex1 = new Regex("^[0-9]*$");

                // The empty-field checks come first, so the numeric conversions further down never
                // see the serial number, code, MRP, rate or description blank.
                if (string.IsNullOrEmpty(txtSNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Serial No.", txtSNo);
                    txtSNo.Focus();
                }

                else if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Item Code Should not blank", txtCode);
                    txtCode.Focus();
                }


                else if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("MRP Shouldn't Empty", txtMRP);
                    txtMRP.Focus();
                }

                else if (string.IsNullOrEmpty(txtRate.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Item Rate Shouldn't Empty", txtRate);
                    txtRate.Focus();
                }

                else if (string.IsNullOrEmpty(numericUpDown1.Value.ToString()))
                {
                    MessageBox.Show("Please Enter Quantity");
                    numericUpDown1.Focus();
                }

                else if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Item Name Should not blank", txtDescription);
                    txtDescription.Focus();
                }

                else if (DateTime.Parse(System.DateTime.Now.ToShortDateString()) > DateTime.Parse(itemexpiry))
                {
                    // Reached when today's date is strictly later than itemexpiry. The round trip
                    // through ToShortDateString drops the time of day, so an item whose expiry is
                    // today can still be sold. The code box is cleared so that the item must be
                    // entered again.
                    MessageBox.Show("You can't sale item because item has been expired");
                    txtCode.Text = "";
                    txtCode.Focus();
                }


                else if (bcprice == "True" && Convert.ToDouble(sellqoh) < Convert.ToDouble(lblLPurCost.Text.Trim()))
                {
                    // Runs only when bcprice is "True". The rate may equal the purchase cost from
                    // lblLPurCost. For example, a rate of 95 against a cost of 100 is refused, and
                    // a rate of 100 is accepted.
                    MessageBox.Show("Item Rate should not be less than purchase cost", "Rate Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtRate.Focus();
                    txtRate.Select(0, txtRate.Text.Trim().Length);
                }

                else if (amrpprice == "True" && Convert.ToDouble(txtRate.Text.Trim()) > Convert.ToDouble(txtMRP.Text.Trim()))
                {
                    // Runs only when amrpprice is "True". A rate equal to the MRP passes, and only
                    // a rate strictly above it is refused.
                    MessageBox.Show("Item Rate should not be above than MRP", "Rate Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtRate.Focus();
                    txtRate.Select(0, txtRate.Text.Trim().Length);
                }

                else if ((chknamt + tprice) > Convert.ToDouble(custlimit))
                {
                    // The limit is breached when the sum of chknamt and tprice is strictly greater
                    // than custlimit. For example, 900 plus 150 against a limit of 1000 gives
                    // 1050, which is blocked. A sum of exactly 1000 passes. This branch shows a
                    // message but moves no focus.
                    MessageBox.Show("Purchase Amount has been Reached equal to credit limit");
                }

                else if (Convert.ToDouble(txtMRP.Text.Trim()) <= 0)
                {
                    // Checked after the rate-versus-MRP test, so a zero or negative MRP is caught
                    // here even when that earlier test passed.
                    MessageBox.Show("MRP SHOULD BE GREATER THAN 0");
                    txtMRP.Focus();
                    txtMRP.Select(0, txtMRP.Text.Trim().Length);
                }

                else
                {
                    // Stock limits apply only when cqoh is "True". Each of the four blocks below
                    // covers one combination of imactaltuom and whether index is -1. samemrp then
                    // decides which stock figure the quantity is compared with.
                    if (cqoh == "True")
                    {
                        // No alternate unit and index equal to -1. When samemrp is "True" the
                        // quantity is compared with lblCurrQOH, and otherwise with lblCurrQOHMRP.
                        // For example, a quantity of 5 against lblCurrQOH showing 3 is refused.
                        if (imactaltuom == false && index == -1)
                        {
                            if ((samemrp == "True" && Convert.ToDouble(numericUpDown1.Value) > Convert.ToDouble(lblCurrQOH.Text.Trim())) || (samemrp == "False" && Convert.ToDouble(numericUpDown1.Value) > Convert.ToDouble(lblCurrQOHMRP.Text.Trim())))
                            {
                                MessageBox.Show("Quantity should be less than or equal to Curr. QOH");
                                // On refusal the quantity goes back to 1 and the method returns.
                                // This skips the discount checks and addItemGrid, but the finally
                                // block still closes con.
                                numericUpDown1.Value = 1;
                                numericUpDown1.Focus();
                                numericUpDown1.Select(0, numericUpDown1.ToString().Length);
                                return;
                            }
                        }

                        // No alternate unit and index set to a row. Here the limit comes from
                        // lblStock when samemrp is "True", or from txtQOH otherwise.
                        if (imactaltuom == false && index != -1)
                        {
                            if ((samemrp == "True" && Convert.ToDouble(numericUpDown1.Value) > Convert.ToDouble(lblStock.Text.Trim())) || (samemrp == "False" && Convert.ToDouble(numericUpDown1.Value) > Convert.ToDouble(txtQOH.Text.Trim())))
                            {
                                MessageBox.Show("Quantity should be less than or equal to Curr. QOH");
                                numericUpDown1.Value = 1;
                                numericUpDown1.Focus();
                                numericUpDown1.Select(0, numericUpDown1.ToString().Length);
                                return;
                            }
                        }

                        // With an alternate unit, the limit depends on which unit is chosen in
                        // cmbUOM. The base unit uom uses mcuom or mrpcuom, and alteruom uses
                        // mcalteruom or mrpcalteruom, each picked by samemrp. If cmbUOM matches
                        // neither unit name, none of the four terms holds and no stock limit is
                        // applied.
                        if (imactaltuom == true && index == -1)
                        {
                            if ((samemrp == "True") && cmbUOM.Text.Equals(uom) && (Convert.ToDouble(numericUpDown1.Value) > mcuom)
                                     || (samemrp == "False") && cmbUOM.Text.Equals(uom) && (Convert.ToDouble(numericUpDown1.Value) > mrpcuom)
                                      || (samemrp == "True" && cmbUOM.Text.Equals(alteruom)) && (Convert.ToDouble(numericUpDown1.Value) > mcalteruom)
                                       || (samemrp == "False" && cmbUOM.Text.Equals(alteruom)) && (Convert.ToDouble(numericUpDown1.Value) > mrpcalteruom))
                            {
                                MessageBox.Show("Quantity should be less than or equal to Curr. QOH");
                                numericUpDown1.Value = 1;
                                numericUpDown1.Focus();
                                numericUpDown1.Select(0, numericUpDown1.ToString().Length);
                                return;
                            }
                        }

                        // Same unit-based selection as the block above, but against muom, mrpuom,
                        // malteruom and mrpalteruom, because index is not -1.
                        if (imactaltuom == true && index != -1)
                        {
                            if ((samemrp == "True") && cmbUOM.Text.Equals(uom) && (Convert.ToDouble(numericUpDown1.Value) > muom)
                                     || (samemrp == "False") && cmbUOM.Text.Equals(uom) && (Convert.ToDouble(numericUpDown1.Value) > mrpuom)
                                      || (samemrp == "True" && cmbUOM.Text.Equals(alteruom)) && (Convert.ToDouble(numericUpDown1.Value) > malteruom)
                                       || (samemrp == "False" && cmbUOM.Text.Equals(alteruom)) && (Convert.ToDouble(numericUpDown1.Value) > mrpalteruom))
                            {
                                MessageBox.Show("Quantity should be less than or equal to Curr. QOH");
                                numericUpDown1.Value = 1;
                                numericUpDown1.Focus();
                                numericUpDown1.Select(0, numericUpDown1.ToString().Length);
                                return;
                            }
                        }

                        // Discount limits are checked only when disctype is "Open". The exact
                        // idisctype text picks the rule, and any other value adds the item with no
                        // discount check.
                        if (disctype == "Open")
                        {
                            if (idisctype == "P - Percentage")
                            {
                                // Percentage discounts must lie inside the range from discrangefrm
                                // to discrangeto, both ends included. With a range of 0 to 10, a
                                // discount of 10 passes and 12 is refused.
                                if (Convert.ToDouble(txtDisc.Text.Trim()) > Convert.ToDouble(discrangeto) || Convert.ToDouble(txtDisc.Text.Trim()) < Convert.ToDouble(discrangefrm))
                                {
                                    MessageBox.Show("Discount should be in range from '" + discrangefrm + "' to '" + discrangeto + "'");
                                    txtDisc.Focus();
                                    txtDisc.Select(0, txtDisc.Text.Trim().Length);
                                }

                                else
                                {
                                    // itemrateget records the rate that is being billed before
                                    // addItemGrid runs.
                                    itemrateget = txtRate.Text.Trim();
                                    addItemGrid();
                                }
                            }

                            else if (idisctype == "A - Amount")
                            {
                                // An amount discount may equal the sale rate but not exceed it.
                                // With a rate of 50, a discount of 50 passes and 60 is refused.
                                if (Convert.ToDouble(txtDisc.Text.Trim()) > Convert.ToDouble(txtRate.Text.Trim()))
                                {
                                    MessageBox.Show("Discount should be less than Sale Rate");
                                    txtDisc.Focus();
                                    txtDisc.Select(0, txtDisc.Text.Trim().Length);
                                }
                                else
                                {
                                    itemrateget = txtRate.Text.Trim();
                                    addItemGrid();
                                }
                            }

                            else
                            {
                                // An open discount with an unrecognised idisctype skips every
                                // discount check.
                                itemrateget = txtRate.Text.Trim();
                                addItemGrid();
                            }
                        }

                        else
                        {
                            // When disctype is not "Open", the discount box is not validated at
                            // all.
                            itemrateget = txtRate.Text.Trim();
                            addItemGrid();
                        }
                    }

                    else
                    {
                        // With cqoh not "True", the stock limits are skipped entirely, and only
                        // the same discount rules as above decide whether addItemGrid runs.
                        if (disctype == "Open")
                        {
                            if (idisctype == "P - Percentage")
                            {
                                if (Convert.ToDouble(txtDisc.Text.Trim()) > Convert.ToDouble(discrangeto) || Convert.ToDouble(txtDisc.Text.Trim()) < Convert.ToDouble(discrangefrm))
                                {
                                    MessageBox.Show("Discount should be in range from '" + discrangefrm + "' and '" + discrangeto + "'");
                                    txtDisc.Focus();
                                    txtDisc.Select(0, txtDisc.Text.Trim().Length);
                                }

                                else
                                {
                                    itemrateget = txtRate.Text.Trim();
                                    addItemGrid();
                                }
                            }

                            else if (idisctype == "A - Amount")
                            {
                                if (Convert.ToDouble(txtDisc.Text.Trim()) > Convert.ToDouble(txtRate.Text.Trim()))
                                {
                                    MessageBox.Show("Discount should be less than Sale Rate");
                                    txtDisc.Focus();
                                    txtDisc.Select(0, txtDisc.Text.Trim().Length);
                                }

                                else
                                {
                                    itemrateget = txtRate.Text.Trim();
                                    addItemGrid();
                                }
                            }

                            else
                            {
                                itemrateget = txtRate.Text.Trim();
                                addItemGrid();
                            }
                        }

                        else
                        {
                            itemrateget = txtRate.Text.Trim();
                            addItemGrid();
                        }
                    }
                }

               
            }
            
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler, so database errors and other
                // errors carry different titles. Both end the method with no item added.
                MessageBox.Show(ex.Message, "Error 7228", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 7232", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                // Runs on every path, including the early returns from the stock checks.
                con.Close();
            }
        }

        /// <summary>
        /// Returns true only when a series row exists for getposcode, type, session and firm and
        /// its Manual value is exactly "Y". No row, any other value, or any exception gives false.
        /// As side effects it replaces da and dsSERIES and stores the flag in manual.
        /// </summary>
        public bool CheckManual()
        {
            try
            {
                // The values are bound as parameters, so they are never spliced into the SQL text.
                string query = "select Manual from APOS_Series_Master " +
                   "where POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(query, con);

                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@OrderBill", type);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dsSERIES = new DataSet();
                // The data adapter opens con itself if it is closed and returns it to that state
                // afterwards, which is why there is no explicit Open here.
                da.Fill(dsSERIES, "APOS_Series_Master");

                if (dsSERIES.Tables["APOS_Series_Master"].Rows.Count > 0)
                {
                    // Only the first matching row is read, so if more than one row matches, the
                    // rest are ignored.
                    manual = dsSERIES.Tables["APOS_Series_Master"].Rows[0]["Manual"].ToString();
                    if (manual == "Y")
                        return true;
                    else
                        return false;
                }

                else
                    return false;
            }

            catch
            {
                // Every failure, including a database error, is reported to the caller as "not
                // manual" with no message shown.
                return false;
            }
        }

        /// <summary>
        /// Makes sure the bill has a number, then runs GetVAT followed by GetCalculate. GetVAT must
        /// run first because it fills the vat, vat1, vat2 and related tax fields, and the rest of
        /// the add works from those. Errors that GetVAT passes on are caught here. In that case
        /// GetCalculate does not run and the item is not added.
        /// </summary>
        private void addItemGrid()
        {
            try
            {
                // asbsap selects the stored procedure: GETAPSERIES when it is "Y", otherwise
                // GETSERIES. sbs then selects the parameter pair sent with it, either SBS "Y" with
                // Type "1" or SBS "N" with Type "0".
                if (asbsap == "Y")
                {
                    if (sbs == "Y")
                    {
                        // A bill number already in txtBillNo is reused, so only the first item of
                        // a bill asks the database for a number.
                        if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                        {

                            GetVAT();
                            GetCalculate();
                        }

                        else
                        {
                            // GETAPSERIES takes no POS code, unlike GETSERIES further down.
                            cmd = new SqlCommand("GETAPSERIES", con);
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.AddWithValue("@OrderBill", type);
                            cmd.Parameters.AddWithValue("@SBS", "Y");
                            cmd.Parameters.AddWithValue("@Type", "1");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            // The output parameter needs an explicit type and a size of 30
                            // characters so that the procedure can return the series text.
                            cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                            cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;

                            // The procedure runs on con, so con must be opened for this call. It
                            // is closed straight after so that the later data-adapter calls find
                            // it in the state they expect.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Output values can be read only after ExecuteNonQuery. If the
                            // procedure returns NULL, DBNull's ToString gives an empty string,
                            // txtBillNo stays empty, and GetCalculate then falls back to
                            // CheckManual.
                            txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();

                            // The tax fields must be loaded before GetCalculate builds the line.
                            GetVAT();
                            GetCalculate();
                        }
                    }

                    else
                    {
                        if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                        {
                            GetVAT();
                            GetCalculate();
                        }

                        else
                        {
                            cmd = new SqlCommand("GETAPSERIES", con);
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.AddWithValue("@OrderBill", type);
                            cmd.Parameters.AddWithValue("@SBS", "N");
                            cmd.Parameters.AddWithValue("@Type", "0");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                            cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();

                            GetVAT();
                            GetCalculate();
                        }
                    }
                }

                else
                {
                    if (sbs == "Y")
                    {
                        if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                        {

                            GetVAT();
                            GetCalculate();
                        }

                        else
                        {
                            // GETSERIES also receives getposcode and declares a @Manual output
                            // parameter. Only @CurrSeries is read back here.
                            cmd = new SqlCommand("GETSERIES", con);
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.AddWithValue("@OrderBill", type);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@SBS", "Y");
                            cmd.Parameters.AddWithValue("@Type", "1");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                            cmd.Parameters.Add("@Manual", SqlDbType.VarChar, 10);
                            cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                            cmd.Parameters["@Manual"].Direction = ParameterDirection.Output;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();

                            GetVAT();
                            GetCalculate();
                        }
                    }

                    else
                    {
                        if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                        {

                            GetVAT();
                            GetCalculate();
                        }

                        else
                        {
                            cmd = new SqlCommand("GETSERIES", con);
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.AddWithValue("@OrderBill", type);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@SBS", "N");
                            cmd.Parameters.AddWithValue("@Type", "0");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                            cmd.Parameters.Add("@Manual", SqlDbType.VarChar, 10);
                            cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                            cmd.Parameters["@Manual"].Direction = ParameterDirection.Output;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();

                            GetVAT();
                            GetCalculate();
                        }
                    }


                }
            }

            catch (SqlException ex)
            {
                // Also receives the SqlException that GetVAT rethrows, so a tax lookup failure is
                // reported under this title.
                MessageBox.Show(ex.Message, "Error 7154", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 7158", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                // Closes con even when GetVAT or the procedure call threw partway through.
                con.Close();
            }
        }

        /// <summary>
        /// Loads the tax rates for taxcode into vat, vat1 and vat2. A null taxcode is sent as an
        /// empty string, so the lookup finds nothing and the item is treated as non-taxable. When
        /// taxenbl is "True", every rate stays 0 even if the structure has factors. Errors are
        /// passed on to the caller, so no line is calculated with rates left from an earlier item.
        /// </summary>
        private void GetVAT()
        {
            try
            {
                // The first lookup reads only TaxOn. Its value decides whether the rate is built
                // from two rows or taken from the structure's own factor.
                string query = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");

                dsTXN = new DataSet();
                da.Fill(dsTXN, "APOS_Tax_Structure");

                if (dsTXN.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                    // With "On Tax", the structure points through Tax_Serial_No to another row.
                    // That row's factor becomes vat1, and the structure's own factor becomes vat2.
                    if (taxon == "On Tax")
                    {
                        string query2 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(query2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");

                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "APOS_Tax_Structure");
                        // This reads row 0 without a row-count check. It relies on the first
                        // lookup, which uses the same filter, having found a row.
                        tsn = dsTSN.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Serial_No"].ToString();

                        // A serial of "0" or an empty value means there is no linked row, so all
                        // three rates are set to zero.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            //.........................................................Tax Type 1...........................

                            string query3 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                            da = new SqlDataAdapter(query3, con);
                            // The linked row is found by S_No, not by structure code. Its TaxOn,
                            // STax, Cummulative_Type and Tax_Type go into taxon1, stax, cumtype
                            // and Structaxtype.
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);

                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "APOS_Tax_Structure");

                            if (dsETAX.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                string factor1 = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat1 = 0;
                                }

                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(factor1))
                                    {
                                        vat1 = 0;
                                    }

                                    else
                                    {
                                        vat1 = Convert.ToDouble(factor1);
                                    }
                                }
                            }

                            else
                            {
                                // A serial that points at no row is treated as a non-taxable
                                // linked part. vat2 is still loaded below.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            //...............................................................Tax Type 2...........................................

                            string query4 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            // The structure's own row supplies vat2, and this query also reads
                            // TaxOnDiscount into taxod. It overwrites taxon with the same row's
                            // TaxOn.
                            da = new SqlDataAdapter(query4, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "APOS_Tax_Structure");

                            if (dsFACTOR1.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOnDiscount"].ToString();
                                string factor2 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat2 = 0;
                                }

                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(factor2))
                                    {
                                        vat2 = 0;
                                    }

                                    else
                                    {
                                        vat2 = Convert.ToDouble(factor2);
                                    }
                                }
                            }

                            // The combined rate is the sum of both factors. For example, a linked
                            // factor of 5 and an own factor of 2 give vat1 = 5, vat2 = 2 and vat =
                            // 7.
                            vat = vat1 + vat2;
                        }

                        else
                        {
                            // No linked serial, so the item is billed with no tax on this path.
                            // Structaxtype is not changed here.
                            vat = 0;
                            vat1 = 0;
                            vat2 = 0;
                        }
                    }

                    else
                    {
                        string query4 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        // For any TaxOn other than "On Tax", a single factor goes straight into
                        // vat, and vat1 and vat2 are zeroed. For example, a factor of 12 gives vat
                        // = 12, vat1 = 0 and vat2 = 0.
                        da = new SqlDataAdapter(query4, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "APOS_Tax_Structure");

                        if (dsFACTOR2.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                            string factor = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                            if (taxenbl == "True")
                            {
                                vat = 0;
                                vat1 = 0;
                                vat2 = 0;
                            }
                            if (taxenbl == "False")
                            {
                                if (string.IsNullOrEmpty(factor))
                                {
                                    vat = 0;
                                    vat1 = 0;
                                    vat2 = 0;
                                }

                                else
                                {
                                    vat = Convert.ToDouble(factor);
                                    vat1 = 0;
                                    vat2 = 0;
                                }
                            }
                        }


                        else
                        {
                            vat = 0;
                            vat1 = 0;
                            vat2 = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }

                else
                {
                    // No structure row matched taxcode, so every rate is zero and the type is
                    // marked as non-taxable.
                    vat = 0;
                    vat1 = 0;
                    vat2 = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }

            catch (SqlException ex)
            {
                // The bare throw keeps the original stack trace for addItemGrid's handler.
                throw;
            }

            catch (Exception ex)
            {
                throw;
            }

            finally
            {
                // The adapters open and close con themselves, so this close covers any path that
                // leaves it open.
                con.Close();
            }
        }

        /// <summary>
        /// Looks through the bill grid for a row that matches the entered item, then runs
        /// Calculate, RECALCULATE, and resets the entry controls for the next item. The match
        /// leaves its findings in the form fields rowIndex, code, itemdesc, quan and billtype.
        /// rowIndex stays -1 when no row matches. A thrown exception skips every step after it,
        /// including the resets.
        /// </summary>
        private void GetCalculate()
        {
            try
            {
                // The trimmed item code is compared with column 1 of every row.
                searchvalue = txtCode.Text.Trim();
                rowIndex = -1;

                // The loop does not stop at the first match. When several rows match, the fields
                // end up describing the last one.
                foreach (DataGridViewRow row in dgvBILL.Rows)
                {
                    // The zero-discount test accepts only the exact texts "0" and "0.00". A value
                    // such as "0.0" takes the non-zero branch.
                    if (txtDisc.Text.Trim().Equals("0") || txtDisc.Text.Trim().Equals("0.00"))
                    {
                        if (idisctype == "A - Amount")
                        {
                            // A row matches only if the code, part number, description, MRP,
                            // serial, rate, txtSP and unit all agree and its status in column 25
                            // is "Billed". For amount discounts, column 17 is compared with the
                            // discount formatted to dir decimal places. For example, with dir = 2
                            // a typed "5" becomes "5.00" under the current culture. Column 2 is
                            // compared through its raw Value, so an empty cell there would throw.
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && row.Cells[2].Value.ToString().Equals(lblPartNo.Text) && (row.Cells[3].FormattedValue.ToString().Equals(txtDescription.Text.Trim())) && (row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim())) && (row.Cells[10].FormattedValue.ToString().Equals(getserialno)) && (row.Cells[17].FormattedValue.ToString().Equals((Convert.ToDouble(txtDisc.Text.Trim())).ToString("N" + dir))) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[5].FormattedValue.ToString().Equals(txtRate.Text.Trim())) && (row.Cells[42].FormattedValue.ToString().Equals(txtSP.Text.Trim())) && (row.Cells[49].FormattedValue.ToString().Equals(cmbUOM.Text)))
                            {
                                rowIndex = row.Index;
                                code = dgvBILL[1, rowIndex].FormattedValue.ToString();
                                itemdesc = dgvBILL[3, rowIndex].FormattedValue.ToString();
                                // Column 8 is parsed as a number and taken as the matched row's
                                // quantity. Text that does not parse throws into the catch below.
                                quan = Convert.ToDouble(dgvBILL[8, rowIndex].FormattedValue.ToString());
                                billtype = dgvBILL[25, rowIndex].FormattedValue.ToString();
                            }
                        }

                        else
                        {
                            // For non-amount discounts entered as zero, the row's column 16 must
                            // read "0" or "0.00". A row with any other discount value there is not
                            // merged.
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && row.Cells[2].Value.ToString().Equals(lblPartNo.Text) && (row.Cells[3].FormattedValue.ToString().Equals(txtDescription.Text.Trim())) && (row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim())) && (row.Cells[10].FormattedValue.ToString().Equals(getserialno)) && ((row.Cells[16].FormattedValue.ToString().Equals("0") || row.Cells[16].FormattedValue.ToString().Equals("0.00"))) && ((row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[5].FormattedValue.ToString().Equals(txtRate.Text.Trim())) && (row.Cells[42].FormattedValue.ToString().Equals(txtSP.Text.Trim())) && (row.Cells[49].FormattedValue.ToString().Equals(cmbUOM.Text))))
                            {
                                rowIndex = row.Index;
                                code = dgvBILL[1, rowIndex].FormattedValue.ToString();
                                itemdesc = dgvBILL[3, rowIndex].FormattedValue.ToString();
                                quan = Convert.ToDouble(dgvBILL[8, rowIndex].FormattedValue.ToString());
                                billtype = dgvBILL[25, rowIndex].FormattedValue.ToString();
                            }
                        }
                    }

                    else
                    {
                        // With an amount discount, the match rule is the same as in the
                        // zero-discount branch, comparing column 17 with the formatted discount.
                        if (idisctype == "A - Amount")
                        {
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && row.Cells[2].Value.ToString().Equals(lblPartNo.Text) && (row.Cells[3].FormattedValue.ToString().Equals(txtDescription.Text.Trim())) && (row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim())) && (row.Cells[10].FormattedValue.ToString().Equals(getserialno)) && (row.Cells[17].FormattedValue.ToString().Equals((Convert.ToDouble(txtDisc.Text.Trim())).ToString("N" + dir))) && (row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[5].FormattedValue.ToString().Equals(txtRate.Text.Trim())) && (row.Cells[42].FormattedValue.ToString().Equals(txtSP.Text.Trim())) && (row.Cells[49].FormattedValue.ToString().Equals(cmbUOM.Text)))
                            {
                                rowIndex = row.Index;
                                code = dgvBILL[1, rowIndex].FormattedValue.ToString();
                                itemdesc = dgvBILL[3, rowIndex].FormattedValue.ToString();
                                quan = Convert.ToDouble(dgvBILL[8, rowIndex].FormattedValue.ToString());
                                billtype = dgvBILL[25, rowIndex].FormattedValue.ToString();
                            }
                        }

                        else
                        {
                            // Here column 16 is compared with the raw typed text, without
                            // formatting. A typed "5" therefore does not match a cell showing
                            // "5.00".
                            if ((row.Cells[1].FormattedValue.ToString().Equals(searchvalue)) && row.Cells[2].Value.ToString().Equals(lblPartNo.Text) && (row.Cells[3].FormattedValue.ToString().Equals(txtDescription.Text.Trim())) && (row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim())) && (row.Cells[10].FormattedValue.ToString().Equals(getserialno)) && ((row.Cells[16].FormattedValue.ToString().Equals(txtDisc.Text.Trim()))) && ((row.Cells[25].FormattedValue.ToString().Equals("Billed")) && (row.Cells[5].FormattedValue.ToString().Equals(txtRate.Text.Trim())) && (row.Cells[42].FormattedValue.ToString().Equals(txtSP.Text.Trim())) && (row.Cells[49].FormattedValue.ToString().Equals(cmbUOM.Text))))
                            {
                                rowIndex = row.Index;
                                code = dgvBILL[1, rowIndex].FormattedValue.ToString();
                                itemdesc = dgvBILL[3, rowIndex].FormattedValue.ToString();
                                quan = Convert.ToDouble(dgvBILL[8, rowIndex].FormattedValue.ToString());
                                billtype = dgvBILL[25, rowIndex].FormattedValue.ToString();
                            }
                        }
                    }
                }


                    // A bill without a number is calculated only when the series is marked manual.
                    // Otherwise the user is told that no series is available.
                    if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                    {
                        if (CheckManual())
                        {
                            Calculate();
                        }
                        else
                        {
                            // Calculate is skipped in this case, but RECALCULATE and the resets
                            // below still run.
                            MessageBox.Show("Bill Series not available");
                        }
                    }

                    else
                    {
                        Calculate();
                    }

                // Runs whether or not Calculate ran above.
                RECALCULATE();

                // Clears the entry boxes so that the next scan starts empty. The quantity keeps
                // its value, but its decimal places go back to 0.
                txtCode.Text = "";
                txtDescription.Text = "";
                txtQOH.Text = "";
                txtMRP.Text = "";
                numericUpDown1.DecimalPlaces = 0;
                txtRate.Text = "";
                // Resetting the discount to "0" means the next item starts on the zero-discount
                // matching branch.
                txtDisc.Text = "0";

                // Selects the last row and makes its first cell current, so the newest line is the
                // one highlighted.
                dgvBILL.ClearSelection();

                if (dgvBILL.Rows.Count > 0)
                {
                    int index = dgvBILL.Rows.Count - 1;
                    dgvBILL.Rows[index].Selected = true;
                    dgvBILL.CurrentCell = dgvBILL.Rows[index].Cells[0];

                    if (dgvBILL.Rows.Count > 1)
                    {
                        // When the grid is not scrollable, this can throw. The catch below then
                        // reports the error, and the rest of the resets are skipped.
                        dgvBILL.FirstDisplayedScrollingRowIndex = dgvBILL.FirstDisplayedScrollingRowIndex + 1;
                    }
                }

                // Clears the per-item counters and labels. Setting index back to -1 makes SEADD's
                // next stock check use the branches meant for a new entry.
                cquan = 0;
                cgetquan = 0;
                index = -1;
                lblPurCost.Text = "0.00";
                lblStock.Text = "0";
                lblCurrQOH.Text = "0.00";
                lblFreeQty.Text = "0";
                lblSaleGST.Text = "";
                lblMRP.Text = "";
                lblrackloc.Text = "";
                lblcolumnloc.Text = "";
                lblboxloc.Text = "";
                lblCurrQOH.Text = "0";
                lblPartNo.Text = "";
                txtCode.Focus();
            }
            catch (SqlException ex)
            {
                // Both handlers show the message with the plain title "Error", so grid and
                // calculation failures are not told apart by title here.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                // Closes the shared con whether or not the steps above completed.
                con.Close();
            }
        }
    }
}
