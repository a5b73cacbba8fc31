/*
 * Saves, deletes and looks up items for the item master form. Most methods run SQL through the
 * shared connection `con`, build a fresh command in the shared `cmd` field and open the connection
 * only around each execution. PURCHASEMASTERUPDATE sends the form's fields to the
 * PURCHASEMASTERRECORD procedure with action PMUPDATE, either once for `defloc` or once per
 * default location of the firm. PMQOHCHANGE pushes `opnbal` to two stock procedures. The delete
 * handler refuses items found in APOS_Billing and otherwise removes sub-item, purchase-master,
 * temp-item and item records in that order. The remaining handlers filter keystrokes, open related
 * forms and help files, refill the item grid as the description is typed, and load discount
 * settings into form fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        #region Datatable

        /// <summary>
        /// Writes the form's current item data to PURCHASEMASTERRECORD with action PMUPDATE. Values
        /// come partly from controls (trimmed text and check states) and partly from form fields
        /// such as `barcode`, `gtax`, `pcost`, `opnbal`, `mrp`, `cessper` and `firm`, which must
        /// already hold the intended values when this runs. Exceptions are shown in a message box
        /// and not rethrown, so the method returns normally whether or not anything was written.
        /// </summary>
        void PURCHASEMASTERUPDATE()
        {
            try
            {
                // `dlcpos` is compared with the exact string "True". Only that text selects the
                // single-location branch; any other value, including an empty string or "true" in
                // lower case, takes the per-location loop below.
                if (dlcpos == "True")
                {
                    // A new command object is built here, so parameters left on `cmd` by an
                    // earlier call don't carry over into this one.
                    cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "PMUPDATE");
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                    cmd.Parameters.AddWithValue("@ActAltUOM", chkAltUnit.Checked);
                    cmd.Parameters.AddWithValue("@AlterUOM", cmbAlterUOM.Text.Trim());
                    // Convert.ToDecimal throws FormatException on empty or non-numeric text such
                    // as "" or "1x". That exception reaches the general catch below before
                    // ExecuteNonQuery, so no update is sent.
                    cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(txtConversion.Text.Trim()));
                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                    // The print copy wraps the barcode in asterisks, e.g. a barcode of 123 is sent
                    // as "*123*", while @BarCode keeps the bare value.
                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                    cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                    cmd.Parameters.AddWithValue("@BoxLocation", txtPRack.Text.Trim());
                    cmd.Parameters.AddWithValue("@BoxColumn", txtPColumn.Text.Trim());
                    cmd.Parameters.AddWithValue("@BoxBox", txtPBox.Text.Trim());
                    cmd.Parameters.AddWithValue("@Tax", gtax);
                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                    cmd.Parameters.AddWithValue("@Purchase_CostLP", txtLPCost.Text.Trim());
                    // The same `opnbal` value goes to both @Opening_Balance and @QOH, and
                    // @Free_Qty is always the string "0".
                    cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                    cmd.Parameters.AddWithValue("@Expire", expire);
                    cmd.Parameters.AddWithValue("@SerialNo", chkSerialNo.Checked);
                    cmd.Parameters.AddWithValue("@SerialNoGrp", chkSerialNoGrp.Checked);
                    cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                    // Both dates are parsed from the pickers' displayed text with the current
                    // culture. Text that can't be parsed throws at this point, before anything is
                    // executed.
                    cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@MRP", mrp);
                    cmd.Parameters.AddWithValue("@Active", active);
                    cmd.Parameters.AddWithValue("@OpnRate", chk3);
                    cmd.Parameters.AddWithValue("@CessPer", cessper);
                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                    cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                    cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                    // `date` goes through Convert.ToDateTime as well, so a value that can't be
                    // converted stops the update in the same way.
                    cmd.Parameters.AddWithValue("@Modify_Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@ModifyId", suid);
                    cmd.Parameters.AddWithValue("@ModifyName", cashier);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // conv_photo is called after every parameter has been added and before the
                    // connection opens, on each execution of the procedure.
                    conv_photo();
                    // The connection is opened only around the one ExecuteNonQuery and closed
                    // right after, so `con` is left closed for the next method that uses it. If
                    // the execute throws, the finally block does the closing.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // Otherwise every location stored for the firm in APOS_DefaultLocation gets
                    // its own update. If the firm has no rows there, the loop runs zero times and
                    // nothing is written, and no message is shown.
                    string qry = "select Location from APOS_DefaultLocation where Firm=@Firm";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtTOTLOC = new DataTable();
                    // SqlDataAdapter.Fill opens `con` itself when it is closed and closes it again
                    // afterwards, which is why no Open call precedes it.
                    da.Fill(dtTOTLOC);

                    // Each row gets a fresh command whose parameters are the same as the
                    // single-location branch except @Location. For example, rows for locations A
                    // and B produce two PMUPDATE calls that differ only in that value.
                    foreach (DataRow row in dtTOTLOC.AsEnumerable())
                    {
                        cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "PMUPDATE");
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                        cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                        cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@ActAltUOM", chkAltUnit.Checked);
                        cmd.Parameters.AddWithValue("@AlterUOM", cmbAlterUOM.Text.Trim());
                        // A bad conversion value throws on the first row, before any execute, so
                        // no location is updated.
                        cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(txtConversion.Text.Trim()));
                        cmd.Parameters.AddWithValue("@BarCode", barcode);
                        cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                        cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@BoxLocation", txtPRack.Text.Trim());
                        cmd.Parameters.AddWithValue("@BoxColumn", txtPColumn.Text.Trim());
                        cmd.Parameters.AddWithValue("@BoxBox", txtPBox.Text.Trim());
                        cmd.Parameters.AddWithValue("@Tax", gtax);
                        cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                        cmd.Parameters.AddWithValue("@Purchase_CostLP", txtLPCost.Text.Trim());
                        cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                        cmd.Parameters.AddWithValue("@QOH", opnbal);
                        cmd.Parameters.AddWithValue("@Free_Qty", "0");
                        cmd.Parameters.AddWithValue("@FQOH", FQOH);
                        cmd.Parameters.AddWithValue("@Expire", expire);
                        cmd.Parameters.AddWithValue("@SerialNo", chkSerialNo.Checked);
                        cmd.Parameters.AddWithValue("@SerialNoGrp", chkSerialNoGrp.Checked);
                        cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                        cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                        cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                        cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@Active", active);
                        cmd.Parameters.AddWithValue("@OpnRate", chk3);
                        cmd.Parameters.AddWithValue("@CessPer", cessper);
                        cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                        cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                        cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Modify_Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@ModifyId", suid);
                        cmd.Parameters.AddWithValue("@ModifyName", cashier);
                        // The location comes from the current row instead of `defloc`, so every
                        // default location of the firm gets the item's data.
                        cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        conv_photo();
                        con.Open();
                        // Each location's update runs as its own ExecuteNonQuery with no
                        // transaction around the loop. A SqlException on one row leaves the
                        // earlier rows written, skips the rest, and shows the message.
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
            }
            finally
            {
                // Closes `con` when an exception left it open between Open and Close; closing an
                // already closed SqlConnection has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Sends the opening balance to two stock procedures in order: SP_MANAGEPHYSTOCKQOH with
        /// action "2", then SP_MANAGEFPHYSTOCKQOH with action "1". Both use item type "Billed",
        /// `defloc` and `firm`. The first call completes on its own before the second starts, so if
        /// the second fails the first change stays and only a message box reports the error.
        /// </summary>
        void PMQOHCHANGE()
        {
            try
            {
                cmd = new SqlCommand("SP_MANAGEPHYSTOCKQOH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "2");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                // `opnbal` fills all three quantity parameters, @imfqoh, @imqoh and @imfreeqty, in
                // both calls.
                cmd.Parameters.AddWithValue("@imfqoh", opnbal);
                cmd.Parameters.AddWithValue("@imqoh", opnbal);
                cmd.Parameters.AddWithValue("@imfreeqty", opnbal);
                cmd.Parameters.AddWithValue("@ItemType", "Billed");
                cmd.Parameters.AddWithValue("@MRP", mrp);
                // `savemrp` is passed as @SameMRP here and is also the value the delete handler
                // compares with "True".
                cmd.Parameters.AddWithValue("@SameMRP", savemrp);
                cmd.Parameters.AddWithValue("@MachName", mname);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                cmd = new SqlCommand("SP_MANAGEFPHYSTOCKQOH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@imfqoh", opnbal);
                cmd.Parameters.AddWithValue("@imqoh", opnbal);
                cmd.Parameters.AddWithValue("@imfreeqty", opnbal);
                cmd.Parameters.AddWithValue("@ItemType", "Billed");
                cmd.Parameters.AddWithValue("@MRP", mrp);
                cmd.Parameters.AddWithValue("@SameMRP", savemrp);
                cmd.Parameters.AddWithValue("@MachName", mname);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        #endregion

        #region Do Events

        /// <summary>
        /// Clearing is delegated entirely to GETRESET, the same call that ends a delete and a
        /// blocked delete.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Deletes the item in txtICode for the current firm after two guards: the code must not be
        /// empty, and the code must have no row in APOS_Billing. After the user confirms, it
        /// removes sub-items if any exist, then the purchase-master record if one exists, then
        /// temp-item rows, then the item record, and resets the form. Each step runs on its own, so
        /// a failure partway through leaves the earlier deletions in place and shows an error box.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // The text is trimmed first, so a code made only of spaces counts as empty.
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Item Code Should not Empty");
            }
            else
            {
                try
                {
                    // The connection is opened by hand because ExecuteReader, unlike an adapter's
                    // Fill, needs an open connection.
                    con.Open();
                    string qry = "select Item_Code from APOS_Billing where Item_Code=@Item_Code and Firm=@Firm";
                    cmd = new SqlCommand(qry, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sdr = null;
                    sdr = cmd.ExecuteReader();
                    // Only the presence of a row matters here, and HasRows answers that without
                    // reading any row.
                    bool chkId = (sdr != null && sdr.HasRows);
                    con.Close();

                    // Any billing row for the code blocks deletion, and the form is reset so the
                    // item is no longer loaded.
                    if (chkId == true)
                    {
                        DialogResult dr = MessageBox.Show("You can't delete this Item beacuse it has been sale", "Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GETRESET();
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Do you want to delete ?", "Delete Record",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                        // Choosing Cancel or closing the box returns something other than OK, so
                        // nothing is deleted.
                        if (dr == DialogResult.OK)
                        {
                            con.Open();
                            string qry1 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(qry1, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sdr1 = cmd.ExecuteReader();
                            bool chkId1 = (sdr1 != null && sdr1.HasRows);
                            con.Close();

                            // The sub-item delete is issued only when the lookup above found rows
                            // for this code and firm.
                            if (chkId1 == true)
                            {
                                string qry2 = "delete from APOS_SubItem where Item_Code=@Item_Code " +
                                    "and Firm=@Firm";
                                cmd = new SqlCommand(qry2, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            con.Open();
                            string qry12 = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(qry12, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sdr12 = cmd.ExecuteReader();
                            bool chkId12 = (sdr12 != null && sdr12.HasRows);
                            con.Close();
                            // PMDELETE is called only when a purchase-master row exists for the
                            // code and firm; the procedure receives just the action, the code and
                            // the firm.
                            if (chkId12 == true)
                            {
                                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "PMDELETE");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // When `savemrp` is exactly "True", TIDELETE is sent with the code and
                            // firm only. Any other value sends TIMDELETE and also passes the
                            // trimmed txtMRP text as @MRP.
                            if (savemrp == "True")
                            {
                                cmd = new SqlCommand("TEMPITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TIDELETE");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                cmd = new SqlCommand("TEMPITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TIMDELETE");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // The item record is deleted last. The success message and reset
                            // appear only if every command before it ran without an exception.
                            cmd = new SqlCommand("ITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "ITEMDELETE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("ITEM DELETED SUCCESSFULLY");
                            GETRESET();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    // SQL errors and other errors get different captions, "Error 6985" and "Error
                    // 6989", so the caption a user reports shows which catch ran.
                    MessageBox.Show(ex.Message.ToString(), "Error 6985", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message.ToString(), "Error 6989", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// The form closes only when the user answers OK; Cancel or dismissing the box keeps it
        /// open.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dr == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Both help items open a document at a fixed absolute path through Help.ShowHelp, whatever
        /// folder the program runs from.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Software House\Retail Suite\English Help\Item Master English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Software House\Retail Suite\Hindi Help\Item Master.docx");
        }

        /// <summary>
        /// Every keypress is marked handled, so typed characters never reach cmbType's text.
        /// </summary>
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Lets digits and control keys such as Backspace through and discards every other
        /// character.
        /// </summary>
        private void txtNDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys and at most one '.'. For example, with "12.5" already in
        /// the box, the first check rejects another '.', while "12" still accepts one.
        /// </summary>
        private void txtSecondRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '.') && (txtSecondRate.Text.Contains(".")))
                e.Handled = true;

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An item code has to be present first. The SubItem form receives this form in its
        /// constructor and as its Owner, and Show opens it without blocking this form.
        /// </summary>
        private void btnSubItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Please Choose an Item Code");
            }
            else
            {
                SubItem subitem = new SubItem(this);
                subitem.Owner = this;
                subitem.Show();
            }
        }

        /// <summary>
        /// Acts only when `searchcustid` is "True". It sets dateExpiry to two months after the MFG
        /// date; AddMonths keeps the day but clamps it to the target month's length, so a day 31
        /// can land on day 30 or earlier.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (searchcustid == "True")
            {
                dateExpiry.Value = DateTime.Parse(dateMFG.Value.ToString()).AddMonths(2);
            }
        }

        /// <summary>
        /// Refills dgvITEMLIST on every text change with the firm's items whose description starts
        /// with the typed text, ordered by description. An empty box makes the pattern just "%",
        /// which lists every item of the firm.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string qry = "select Distinct Item_Code,Description,Item_Group,Item_Category,Purchase_Tax,Purchase_Cost,Tax_Type,MRP from " +
                    "APOS_Item_Master where Description like @Description and Firm=@Firm order by Description";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@Description", txtDescription.Text.Trim() + "%");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                dgvITEMLIST.DataSource = dt;
                // Clears any highlighted row after each refill of the grid.
                dgvITEMLIST.ClearSelection();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// When the chosen discount code exists for the firm, copies its settings into the
        /// d-prefixed fields and lblDAPPON, then fills txtDisc with this item's discount. It uses
        /// the DiscAmt column when cmbDiscount reads "A - Amount", the Discount column otherwise,
        /// or "0" when the code has no row for this item. An unknown code sets all those fields to
        /// empty strings and leaves txtDisc unchanged.
        /// </summary>
        private void cmbDisc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This first query only tests whether the code exists for the firm; the reader is
                // never read.
                con.Open();
                string qry = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                cmd = new SqlCommand(qry, con);
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader sdr = cmd.ExecuteReader();
                bool chkId = (sdr.HasRows && sdr != null);
                con.Close();

                if (chkId == true)
                {
                    string qry1 = "select * from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qry1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Discount_Master");
                    // Only the first matching row is read, so if several rows share the code and
                    // firm, the others are ignored.
                    if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                    {
                        dpos = ds.Tables["APOS_Discount_Master"].Rows[0]["POS_Code"].ToString();
                        ddesc = ds.Tables["APOS_Discount_Master"].Rows[0]["Description"].ToString();
                        dtype = ds.Tables["APOS_Discount_Master"].Rows[0]["Type"].ToString();
                        ddisctype = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                        drangefrm = ds.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                        dtofrm = ds.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                        dfrmdate = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Date"].ToString();
                        dtodate = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Date"].ToString();
                        dfrmtime = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Time"].ToString();
                        dtotime = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Time"].ToString();
                        ddiscflag = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Flag"].ToString();
                        dstatus = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Status"].ToString();
                        ddays = ds.Tables["APOS_Discount_Master"].Rows[0]["Days"].ToString();
                        dappon = ds.Tables["APOS_Discount_Master"].Rows[0]["Applicable_On"].ToString();
                        lblDAPPON.Text = dappon;
                    }

                    // This lookup adds Code = the item code, so it finds the discount row for this
                    // particular item, unlike the lookup above, which is not filtered by item.
                    string qry2 = "select Discount,DiscAmt from APOS_Discount_Master where Discount_Code=@Discount_Code and Code=@Code and Firm=@Firm";
                    da = new SqlDataAdapter(qry2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Discount_Master");
                    if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                    {
                        // String.Equals here is an ordinal, case-sensitive comparison of the
                        // trimmed text, so only the exact text "A - Amount" selects the amount
                        // column.
                        if (cmbDiscount.Text.Trim().Equals("A - Amount"))
                        {
                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                        }
                        else
                        {
                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                        }
                    }
                    else
                    {
                        txtDisc.Text = "0";
                    }
                }
                else
                {
                    // An unknown code blanks every discount field and the label, so no values from
                    // a previously selected code remain.
                    dpos = "";
                    ddesc = "";
                    dtype = "";
                    ddisctype = "";
                    drangefrm = "";
                    dtofrm = "";
                    dfrmdate = "";
                    dtodate = "";
                    dfrmtime = "";
                    dtotime = "";
                    ddiscflag = "";
                    dstatus = "";
                    ddays = "";
                    dappon = "";
                    lblDAPPON.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 5147", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, "Error 5151", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Accepts digits, control keys, '.' and a single '+'. A '+' is refused once the text
        /// already contains one, e.g. "5+" rejects a second '+', while '.' is let through each time
        /// it is typed.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+')
            {
                if (txtDisc.Text.Contains("+"))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '+'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Creates the category-wise item form, binds a delItemList delegate to its DATAFM method
        /// and invokes it with `firm` and `session`, then shows the form; the delegate call happens
        /// before Show.
        /// </summary>
        private void categoryWisePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CategoryWiseItem catwiseitm = new CategoryWiseItem();
            delItemList dl = new delItemList(catwiseitm.DATAFM);
            dl(firm, session);
            catwiseitm.Show();
        }
        /// <summary>
        /// Follows the same rule as the second-rate box: digits, control keys and one '.'. A '.' is
        /// refused only when the text already holds one.
        /// </summary>
        private void txtThirdRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtThirdRate.Text.Contains("."))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        #endregion
    }
}
