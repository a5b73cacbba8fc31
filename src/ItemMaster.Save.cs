/*
 * Saves the item entered on the ItemMaster form in several stages that must run in this order.
 * MandatoryAll first turns the form's checkboxes and text boxes into string fields, using "Y"/"N"
 * flags and "0" for blanks, and runs existence checks against APOS_Item_Master. It then decides
 * whether to update or insert the item-master and purchase-master rows through helper methods that
 * take no arguments and read those fields. Each insert is allowed only when SP_CHECKDBCONFIG
 * answers "Allow". Per-location rate rows are then written through TEMPITEMRECORD, and discount
 * rows through DISCOUNTRECORD or a delete. Last, the user is offered a cleared form for the next
 * item. The shared connection con is opened and closed around every single command, and the
 * finally block closes it again on any exit.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Management;
using System.Drawing;
using Newtonsoft.Json;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Runs the whole save for one item and one POS. The order of stages is fixed: flags and
        /// defaults first, then the existence checks and default location, then master rows, rates
        /// and discounts, and the reset prompt last. Later stages read fields set by earlier ones
        /// (grate, opnbal, defloc, poscode and others), so moving a stage earlier would send stale
        /// or empty values. Each command commits on its own, so an exception partway leaves the
        /// earlier writes in place.
        /// </summary>
        public void MandatoryAll()
        {
            // Every exit passes through the finally block. That includes the early returns after a
            // refused item-limit check or a rejected description, and any exception between an
            // Open and its Close. So con always ends closed.
            try
            {
                // Each checkbox becomes a single-letter flag, "Y" when checked and "N" otherwise,
                // kept in the shared fields chk1 to chk5. The insert and update helpers called
                // later take no parameters, so these fields are how the values reach them. They
                // must therefore be set before any of those calls.
                if (chkQSItem.Checked == true)
                {
                    chk1 = "Y";
                }
                else
                {
                    chk1 = "N";
                }

                // Same checkbox-to-flag rule as chk1, stored in chk2 for the POS balance box.
                if (chkPOSBalance.Checked == true)
                {
                    chk2 = "Y";
                }
                else
                {
                    chk2 = "N";
                }

                // chk3 records the open-rate checkbox. The reset at the end unchecks that box for
                // the next item.
                if (chkORate.Checked == true)
                {
                    chk3 = "Y";
                }
                else
                {
                    chk3 = "N";
                }

                // chk4 and chk5 follow the same "Y"/"N" pattern for the chkCItem and chkPItem
                // boxes.
                if (chkCItem.Checked == true)
                {
                    chk4 = "Y";
                }
                else
                {
                    chk4 = "N";
                }

                if (chkPItem.Checked == true)
                {
                    chk5 = "Y";
                }
                else
                {
                    chk5 = "N";
                }

                // Only index 0 maps to "F". Every other index gives "O", including -1 when nothing
                // is selected, so an empty type combo is saved as "O".
                if (cmbType.SelectedIndex == 0)
                {
                    cmb1 = "F";
                }
                else
                {
                    cmb1 = "O";
                }

                // The expiry flag is computed here. The MFG and expiry dates themselves are parsed
                // later, when the rate record is written.
                if (chkExpire.Checked == true)
                {
                    expire = "Y";
                }
                else
                {
                    expire = "N";
                }

                // A blank opening balance becomes "0" in both opnbal and FQOH, so later inserts
                // never send an empty quantity. The typed text is passed on as it is, with only
                // Trim applied and no numeric check here. Because of the Trim, a box holding only
                // spaces also counts as blank.
                if (string.IsNullOrEmpty(txtOpnBal.Text.Trim()))
                {
                    opnbal = "0";
                    FQOH = "0";
                }
                else
                {
                    opnbal = txtOpnBal.Text.Trim();
                    FQOH = txtOpnBal.Text.Trim();
                }

                // Blank MRP becomes "0". The same blank-to-"0" rule is applied below to the second
                // rate, the rate, CESS and purchase cost, so a box left empty never produces an
                // empty string for these values.
                if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
                {
                    mrp = "0";
                }
                else
                {
                    mrp = txtMRP.Text.Trim();
                }

                // secondrate is filled here. rate1 is later derived from the same box by the same
                // rule, so both always agree.
                if (string.IsNullOrEmpty(txtSecondRate.Text.Trim()))
                {
                    secondrate = "0";
                }
                else
                {
                    secondrate = txtSecondRate.Text.Trim();
                }

                // grate is set here and again inside each save path by the identical test. The
                // later assignments therefore give the same value and only matter if txtRate
                // changes in between.
                if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                {
                    grate = txtRate.Text.Trim();
                }
                else
                {
                    grate = "0";
                }

                // cessper falls back to "0" when CESS is blank, the same as the other numeric
                // boxes.
                if (string.IsNullOrEmpty(txtCESS.Text.Trim()))
                {
                    cessper = "0";
                }
                else
                {
                    cessper = txtCESS.Text.Trim();
                }

                // active is recomputed from the same checkbox in each save path, with the same
                // result as here.
                if (chkActive.Checked == true)
                {
                    active = "Y";
                }
                else
                {
                    active = "N";
                }

                // The radio button picks the discount mode for the MRP discount: "P" when rbtnP is
                // checked, otherwise "A".
                if (rbtnP.Checked == true)
                {
                    mrddisc = "P";
                }
                else
                {
                    mrddisc = "A";
                }

                // The short code defaults to the first character of the trimmed description. For
                // example, "Sugar 1kg" gives "S". With an empty description, Substring(0, 1)
                // throws ArgumentOutOfRangeException, the general catch shows it, and nothing is
                // saved.
                string gettheSC = txtDescription.Text.Trim();

                if (string.IsNullOrEmpty(txtSCode.Text.Trim()))
                {
                    scode = gettheSC.Substring(0, 1);
                }
                else
                {
                    scode = txtSCode.Text.Trim();
                }

                // An item saved without a barcode gets its item code as the barcode. This fallback
                // is also the value the ibarcode check below compares, so a new item with no
                // barcode is tested on its code.
                if (string.IsNullOrEmpty(txtBARCode.Text.Trim()))
                {
                    barcode = txtICode.Text.Trim();
                }
                else
                {
                    barcode = txtBARCode.Text.Trim();
                }

                // Blank purchase cost becomes "0". This is the last of the defaults needed before
                // the database checks.
                if (string.IsNullOrEmpty(txtPCost.Text.Trim()))
                {
                    pcost = "0";
                }
                else
                {
                    pcost = txtPCost.Text.Trim();
                }

                // Four existence checks follow, each limited to the POS in cmbPOS and the current
                // firm. Each one opens con, reads only HasRows and closes con again. Closing the
                // connection also closes the reader, which matters because by default a
                // SqlConnection cannot start a new command while a reader is still open on it.
                con.Open();
                string catcode2 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(catcode2, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                // positem answers one question: does this item code already exist for this POS?
                SqlDataReader drpos = null;
                drpos = cmd.ExecuteReader();
                bool positem = drpos != null && drpos.HasRows;
                con.Close();

                con.Open();
                bool idesc = false;
                // idesc is true when any item for this POS already uses this exact description,
                // whatever its code.
                string descode = "select Description from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(descode, con);
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr4 = null;
                dr4 = cmd.ExecuteReader();
                idesc = dr4 != null && dr4.HasRows;
                con.Close();

                con.Open();
                bool icode = false;
                // icode is true only when code and description sit together in one row, meaning
                // the same item is being saved again with its description unchanged.
                string itemdescq = "select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(itemdescq, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader drcode = null;
                drcode = cmd.ExecuteReader();
                icode = drcode != null && drcode.HasRows;
                con.Close();

                con.Open();
                bool ibarcode = false;
                // ibarcode tests the barcode (or the item code standing in for it) together with
                // the description. It only affects the new-code path.
                string barcodeq = "select Description from APOS_Item_Master where BarCode=@BarCode and Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(barcodeq, con);
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr2 = null;
                dr2 = cmd.ExecuteReader();
                ibarcode = dr2 != null && dr2.HasRows;
                con.Close();

                // defloc is the first location assigned to the POS in APOS_LocationAssign, or the
                // form-level assignloc when none is assigned. Fill opens and closes con by itself,
                // so no explicit Open is needed. Every per-location check and write that follows
                // uses defloc.
                poscode = cmbPOS.Text.Trim();
                string locq1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(locq1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");

                // Only row 0 is used. If a POS has several assigned locations, the first row
                // returned becomes defloc.
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // There are three paths. If the code exists and the description is in use, the
                // user confirms and the save is allowed only when code and description match in
                // one row. If the code exists with a new description, the user confirms and the
                // description is treated as an edit. For a new code, the save is refused only on a
                // description-plus-barcode clash, otherwise it goes ahead.
                if (positem == true)
                {
                    if (idesc == true)
                    {
                        // OK continues to the save. Cancel returns at once, before any master,
                        // rate or discount row is written.
                        DialogResult mssg = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (mssg == System.Windows.Forms.DialogResult.OK)
                        {
                            // The save goes ahead only when code and description belong to the
                            // same row. If the description belongs to a different item code, a
                            // message is shown and no master rows are written. The method then
                            // still carries on to the rate and discount steps below.
                            if (icode == true)
                            {
                                if (chkActive.Checked == true)
                                {
                                    active = "Y";
                                }
                                else
                                {
                                    active = "N";
                                }

                                // poscode is refreshed from the combo so that it matches the POS
                                // used in the existence checks above.
                                poscode = cmbPOS.Text.Trim();
                                if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                                {
                                    grate = txtRate.Text.Trim();
                                }
                                else
                                {
                                    grate = "0";
                                }

                                // Size and color are sent empty on this save. The cmbSize and
                                // cmbColor values are not read here.
                                gsize = "";
                                gcolor = "";

                                // With no sales tax code selected, neither the item-master update
                                // nor the insert runs in this path, and no message is shown. The
                                // purchase-master step below still runs.
                                if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                {
                                    gtax = cmbSTCODE.Text.Trim();

                                    // TaxType is looked up by the purchase-tax combo's code and
                                    // only the first matching row is read. It is set to "" when
                                    // that code is not in APOS_Tax_Structure.
                                    string taxt = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(taxt, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                    dsTAXSTRUC = new DataSet();
                                    da.Fill(dsTAXSTRUC, "APOS_Tax_Structure");
                                    if (dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                    {
                                        TaxType = dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                    }
                                    else
                                    {
                                        TaxType = "";
                                    }

                                    // Item-master rows exist per location, so this check narrows
                                    // to defloc. An existing row there is updated; otherwise a new
                                    // row is inserted for that location, which is subject to the
                                    // item-limit check.
                                    con.Open();
                                    string itementry = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(itementry, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    SqlDataReader dr = cmd.ExecuteReader();
                                    bool id = dr != null && dr.HasRows;
                                    con.Close();

                                    // Updating an existing row needs no item-limit check. Only
                                    // creating a row goes through SP_CHECKDBCONFIG.
                                    if (id == true)
                                    {
                                        ITEMMASTERUPDATE();
                                    }
                                    else
                                    {
                                        // SP_CHECKDBCONFIG receives the item limit tn, the plan
                                        // type, df, the session and the firm. It returns its
                                        // verdict in @TEXTRETURN. Only the exact, case-sensitive
                                        // text "Allow" lets the insert run. A NULL output comes
                                        // back as DBNull, whose ToString is empty, so it is
                                        // treated as a refusal.
                                        cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                                        cmd.CommandType = CommandType.StoredProcedure;
                                        cmd.Parameters.AddWithValue("@Action", "Item");
                                        cmd.Parameters.AddWithValue("@TN", tn);
                                        cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                                        cmd.Parameters.AddWithValue("@DF", df);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        // A variable-length output parameter needs a declared
                                        // size. A verdict longer than 45 characters would be cut
                                        // to that size.
                                        cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                                        cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // The output value can only be read after ExecuteNonQuery
                                        // has completed. Reading it after con.Close still works
                                        // because the value stays on the parameter object.
                                        if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                                        {
                                            ITEMMASTERINSERT();
                                        }
                                        else
                                        {
                                            // On refusal the method returns here. The
                                            // purchase-master, rate and discount steps and the
                                            // reset prompt are all skipped, but anything already
                                            // written stays.
                                            MessageBox.Show("You can't create more than " + tn + " Item...For further please contact to administrator...https://software-support.example...");
                                            return;
                                        }
                                    }
                                }

                                // The purchase master is keyed by item, location and firm, not by
                                // POS. So one row at a location is shared by every POS code that
                                // uses that location.
                                con.Open();
                                string itempurchase1 = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(itempurchase1, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader dr5 = cmd.ExecuteReader();
                                bool itempurchase = dr5 != null && dr5.HasRows;
                                con.Close();

                                // An existing purchase row is updated without a limit check. A
                                // missing one is inserted only after SP_CHECKDBCONFIG answers
                                // "Allow".
                                if (itempurchase == true)
                                {
                                    PURCHASEMASTERUPDATE();
                                }
                                else
                                {
                                    cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "Item");
                                    cmd.Parameters.AddWithValue("@TN", tn);
                                    cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                                    cmd.Parameters.AddWithValue("@DF", df);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    // This is the same verdict test as for the item master. A
                                    // refusal here comes after the item-master row may already
                                    // have been written above.
                                    if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                                    {
                                        PURCHASEMASTERINSERT();
                                    }
                                    else
                                    {
                                        MessageBox.Show("You can't create more than " + tn + " Item...For further please contact to administrator...https://software-support.example...");
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // The user confirmed the update, but the description belongs to
                                // another code. Only this message is shown, and the code continues
                                // past the Cancel test because mssg is OK.
                                MessageBox.Show("Item Description already Exist");
                            }
                        }

                        // Only Cancel returns. OK, whether or not anything was saved above, falls
                        // through to the rate and discount stages.
                        if (mssg == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // The code exists for this POS and its description is new, so confirming
                        // treats the new text as an edit of the existing item. The description is
                        // passed on through txtDescription.
                        DialogResult mssg = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (mssg == System.Windows.Forms.DialogResult.OK)
                        {
                            // The flag and rate are recomputed exactly as in the first path, so
                            // both confirm paths hand the same field values to the helpers.
                            if (chkActive.Checked == true)
                            {
                                active = "Y";
                            }
                            else
                            {
                                active = "N";
                            }

                            poscode = cmbPOS.Text.Trim();
                            if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                            {
                                grate = txtRate.Text.Trim();
                            }
                            else
                            {
                                grate = "0";
                            }

                            gsize = "";
                            gcolor = "";

                            // The item-master work is the same as in the first path: tax-type
                            // lookup, per-location check at defloc, then update, or insert after
                            // the limit check.
                            if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                            {
                                gtax = cmbSTCODE.Text.Trim();

                                // The tax-type lookup again uses the purchase-tax combo, with ""
                                // when nothing matches.
                                string taxt = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(taxt, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                dsTAXSTRUC = new DataSet();
                                da.Fill(dsTAXSTRUC, "APOS_Tax_Structure");
                                if (dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                {
                                    TaxType = dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                }
                                else
                                {
                                    TaxType = "";
                                }

                                con.Open();
                                string itementry = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(itementry, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader dr = cmd.ExecuteReader();
                                bool id = dr != null && dr.HasRows;
                                con.Close();

                                // An existing item row at defloc is updated. Otherwise the limit
                                // check decides whether ITEMMASTERINSERT may run.
                                if (id == true)
                                {
                                    ITEMMASTERUPDATE();
                                }
                                else
                                {
                                    cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "Item");
                                    cmd.Parameters.AddWithValue("@TN", tn);
                                    cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                                    cmd.Parameters.AddWithValue("@DF", df);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                                    {
                                        ITEMMASTERINSERT();
                                    }
                                    else
                                    {
                                        MessageBox.Show("You can't create more than " + tn + " Item...For further please contact to administrator...https://software-support.example...");
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Unlike the first path, a missing sales tax code produces a
                                // message here. The method still continues to the purchase-master
                                // step and everything after it.
                                MessageBox.Show("You can't Save Item Without Tax Structure");
                            }

                            // The purchase row is checked whether or not the item-master row was
                            // saved, so a missing tax code still updates or creates purchase data.
                            con.Open();
                            string itempurchase1 = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(itempurchase1, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr5 = cmd.ExecuteReader();
                            bool itempurchase = dr5 != null && dr5.HasRows;
                            con.Close();

                            if (itempurchase == true)
                            {
                                PURCHASEMASTERUPDATE();
                            }
                            else
                            {
                                // A missing purchase row is inserted only after the item-limit
                                // check. On refusal the method returns before the rate stage.
                                cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "Item");
                                cmd.Parameters.AddWithValue("@TN", tn);
                                cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                                cmd.Parameters.AddWithValue("@DF", df);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                                {
                                    PURCHASEMASTERINSERT();
                                }
                                else
                                {
                                    MessageBox.Show("You can't create more than " + tn + " Item...For further please contact to administrator...https://software-support.example...");
                                    return;
                                }
                            }
                        }

                        // As in the first path, only Cancel ends the method here.
                        if (mssg == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // For a new code, the save is refused only when the description and the
                    // barcode both appear together in one row. A reused description with a
                    // different barcode is accepted.
                    if (idesc == true && ibarcode == true)
                    {
                        MessageBox.Show("DESCRIPTION ALREADY EXIST PLEASE ENTER DIFFERENT ONE");
                        return;
                    }
                    else
                    {
                        // From here on the new-code path sets the same fields as the update paths
                        // before deciding what to write.
                        if (chkActive.Checked == true)
                        {
                            active = "Y";
                        }
                        else
                        {
                            active = "N";
                        }

                        poscode = cmbPOS.Text.Trim();
                        if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                        {
                            grate = txtRate.Text.Trim();
                        }
                        else
                        {
                            grate = "0";
                        }

                        gsize = "";
                        gcolor = "";

                        // With no sales tax code, nothing is written to the item or purchase
                        // master in this path and no message is shown. The rate and discount
                        // stages still run afterwards.
                        if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                        {
                            gtax = cmbSTCODE.Text.Trim();

                            string taxt = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new SqlDataAdapter(taxt, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                            dsTAXSTRUC = new DataSet();
                            da.Fill(dsTAXSTRUC, "APOS_Tax_Structure");
                            if (dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                TaxType = dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                            }
                            else
                            {
                                TaxType = "";
                            }

                            // Both the item and purchase rows are checked at defloc before any
                            // write. A code that is new for this POS may still have rows at that
                            // location, for example when the same location serves another POS.
                            con.Open();
                            bool id = false;
                            string itementry = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(itementry, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = cmd.ExecuteReader();
                            id = dr != null && dr.HasRows;
                            con.Close();

                            // apurchase ignores POS_Code, matching the purchase master's item,
                            // location and firm key.
                            con.Open();
                            bool apurchase = false;
                            string apurchase1 = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(apurchase1, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            apurchase = dr1 != null && dr1.HasRows;
                            con.Close();

                            // The outcome depends on what exists at defloc. If both rows are
                            // present, both are updated with no limit check. If only the purchase
                            // row is present, only the item row is inserted. Every other case,
                            // including an item row without a purchase row, runs both inserts
                            // after the check.
                            if (id == true && apurchase == true)
                            {
                                ITEMMASTERUPDATE();
                                PURCHASEMASTERUPDATE();
                            }
                            else if (id == false && apurchase == true)
                            {
                                // This branch inserts the item-master row only, because the
                                // purchase row already exists at this location.
                                cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "Item");
                                cmd.Parameters.AddWithValue("@TN", tn);
                                cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                                cmd.Parameters.AddWithValue("@DF", df);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                                {
                                    ITEMMASTERINSERT();
                                }
                                else
                                {
                                    MessageBox.Show("You can't create more than " + tn + " Item...For further please contact to administrator...https://software-support.example...");
                                    return;
                                }
                            }
                            else
                            {
                                // Both rows are written here. A refusal returns before either
                                // insert.
                                cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "Item");
                                cmd.Parameters.AddWithValue("@TN", tn);
                                cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                                cmd.Parameters.AddWithValue("@DF", df);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                                {
                                    // Codes above 100 call GETITEMCURRSERIES before inserting;
                                    // codes of 100 or less skip it. txtICode must hold an integer.
                                    // Text such as "A12" makes Convert.ToInt32 throw
                                    // FormatException, which is caught below, and nothing is
                                    // inserted.
                                    if (Convert.ToInt32(txtICode.Text.Trim()) > 100)
                                    {
                                        GETITEMCURRSERIES();
                                    }

                                    // The item master is written before the purchase master. If
                                    // the second insert throws, the first row remains.
                                    ITEMMASTERINSERT();
                                    PURCHASEMASTERINSERT();
                                }
                                else
                                {
                                    MessageBox.Show("You can't create more than " + tn + " Item...For further please contact to administrator...https://software-support.example...");
                                    return;
                                }
                            }
                        }
                    }
                }

                // rate1 and rate2 apply the blank-to-"0" rule to the second and third rate boxes.
                // poscode is refreshed again because some paths above do not set it.
                rate1 = string.IsNullOrEmpty(txtSecondRate.Text.Trim()) ? "0" : txtSecondRate.Text.Trim();
                rate2 = string.IsNullOrEmpty(txtThirdRate.Text.Trim()) ? "0" : txtThirdRate.Text.Trim();
                poscode = cmbPOS.Text.Trim();

                // When dlcpos is exactly "True", a rate record is written only for defloc. Any
                // other value, including "true" in lowercase, loops over every location in
                // APOS_DefaultLocation for the firm.
                if (dlcpos == "True")
                {
                    // When savemrp is "True", there is one rate row per item, POS and location,
                    // and its MRP is overwritten. Otherwise rows are also matched on MRP, so each
                    // distinct MRP gets its own row. For example, if a row exists with MRP 50 and
                    // the item is saved with MRP 55, this mode updates that row to 55, while the
                    // other mode inserts a second row.
                    if (savemrp == "True")
                    {
                        con.Open();
                        string reorder = "select MRP from APOS_TempRate where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(reorder, con);
                        cmd.Parameters.AddWithValue("@POS_code", poscode);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool mrprtylc = dr != null && dr.HasRows;
                        con.Close();

                        if (mrprtylc == true)
                        {
                            // The update call passes no Opn_Bal, QOH, Free_Qty or CreateDate. The
                            // insert below passes opnbal for both Opn_Bal and QOH, "0" as free
                            // quantity, and the form date as both create and modify date.
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "TIUPDATE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", mrp);
                            cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                            cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@Rate_F", grate);
                            cmd.Parameters.AddWithValue("@Rate_S", rate1);
                            cmd.Parameters.AddWithValue("@Rate_T", rate2);
                            cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                            // Both dates are parsed from the pickers' Text with Convert.ToDateTime
                            // under the current culture. Unparseable text throws FormatException
                            // while the parameters are still being built, so the command does not
                            // run.
                            cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                            cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                            cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                            cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                            // The modify date comes from the form-level date string, parsed the
                            // same way. An empty or malformed value stops the write in the same
                            // manner.
                            cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // This is the first rate row for this item, POS and location. Stock
                            // starts at the opening balance, e.g. an opening balance of "24" gives
                            // QOH 24 and Free_Qty 0.
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "TIINSERT");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", mrp);
                            cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                            cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@Rate_F", grate);
                            cmd.Parameters.AddWithValue("@Rate_S", rate1);
                            cmd.Parameters.AddWithValue("@Rate_T", rate2);
                            cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Opn_Bal", opnbal);
                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                            cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                            cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                            cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                            cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    else
                    {
                        // This lookup includes MRP, so a row with the same code but a different
                        // MRP does not count as a match and leads to a new row.
                        con.Open();
                        string reorder = "select MRP from APOS_TempRate where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(reorder, con);
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@POS_code", poscode);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool mrprtylc1 = dr != null && dr.HasRows;
                        con.Close();

                        if (mrprtylc1 == true)
                        {
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // The MRP-matched update refreshes the other prices, tax, dates and
                            // costs on the row that already carries this MRP.
                            cmd.Parameters.AddWithValue("@Action", "TIMUPDATE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", mrp);
                            cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                            cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@Rate_F", grate);
                            cmd.Parameters.AddWithValue("@Rate_S", rate1);
                            cmd.Parameters.AddWithValue("@Rate_T", rate2);
                            cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                            cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                            cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                            cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // A new row for an MRP not yet stored at this location, seeded with
                            // the opening balance as QOH like the plain insert.
                            cmd.Parameters.AddWithValue("@Action", "TIMINSERT");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", mrp);
                            cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                            cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                            cmd.Parameters.AddWithValue("@Rate_F", grate);
                            cmd.Parameters.AddWithValue("@Rate_S", rate1);
                            cmd.Parameters.AddWithValue("@Rate_T", rate2);
                            cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Opn_Bal", opnbal);
                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                            cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                            cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                            cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                            cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // In this method, PMQOHCHANGE is called only after a new MRP-specific
                            // row has been inserted. It is not called after an update or in the
                            // savemrp "True" mode.
                            PMQOHCHANGE();
                        }
                    }
                }
                else
                {
                    // The location list is read once. Each row goes through the same
                    // lookup-then-update-or-insert as the single-location branch, with
                    // row["Location"] in place of defloc. When the table has no rows for the firm,
                    // no rate rows are written at all.
                    string locq = "select Location from APOS_DefaultLocation where Firm=@Firm";
                    da = new SqlDataAdapter(locq, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtTOTLOC = new DataTable();
                    da.Fill(dtTOTLOC);

                    foreach (DataRow row in dtTOTLOC.AsEnumerable())
                    {
                        // savemrp is tested inside the loop, but it does not change between
                        // iterations, so every location uses the same mode.
                        if (savemrp == "True")
                        {
                            con.Open();
                            string reorder = "select MRP from APOS_TempRate where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(reorder, con);
                            cmd.Parameters.AddWithValue("@POS_code", poscode);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool mrprtylc = dr != null && dr.HasRows;
                            con.Close();

                            // Existence is judged per location, so one save can update at some
                            // locations and insert at others.
                            if (mrprtylc == true)
                            {
                                cmd = new SqlCommand("TEMPITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TIUPDATE");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                cmd.Parameters.AddWithValue("@MRP", mrp);
                                cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                                cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@Rate_F", grate);
                                cmd.Parameters.AddWithValue("@Rate_S", rate1);
                                cmd.Parameters.AddWithValue("@Rate_T", rate2);
                                cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                                cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                                cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                                cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // Each location that has no row for this item and POS gets one,
                                // seeded with opnbal as both opening balance and QOH.
                                cmd = new SqlCommand("TEMPITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TIINSERT");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                cmd.Parameters.AddWithValue("@MRP", mrp);
                                cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                                cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@Rate_F", grate);
                                cmd.Parameters.AddWithValue("@Rate_S", rate1);
                                cmd.Parameters.AddWithValue("@Rate_T", rate2);
                                cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@Opn_Bal", opnbal);
                                cmd.Parameters.AddWithValue("@QOH", opnbal);
                                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                                cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                                cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                                cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        else
                        {
                            // The MRP-matched lookup is repeated for the current location of the
                            // loop.
                            con.Open();
                            string reorder = "select MRP from APOS_TempRate where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(reorder, con);
                            cmd.Parameters.AddWithValue("@MRP", mrp);
                            cmd.Parameters.AddWithValue("@POS_code", poscode);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool mrprtylc = dr != null && dr.HasRows;
                            con.Close();

                            if (mrprtylc == true)
                            {
                                cmd = new SqlCommand("TEMPITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TIMUPDATE");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                cmd.Parameters.AddWithValue("@MRP", mrp);
                                cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                                cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@Rate_F", grate);
                                cmd.Parameters.AddWithValue("@Rate_S", rate1);
                                cmd.Parameters.AddWithValue("@Rate_T", rate2);
                                cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                                cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                                cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                                cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // Inserting a new MRP row at a location also triggers the quantity
                                // update below for that location.
                                cmd = new SqlCommand("TEMPITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TIMINSERT");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                cmd.Parameters.AddWithValue("@MRP", mrp);
                                cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                                cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                                cmd.Parameters.AddWithValue("@Rate_F", grate);
                                cmd.Parameters.AddWithValue("@Rate_S", rate1);
                                cmd.Parameters.AddWithValue("@Rate_T", rate2);
                                cmd.Parameters.AddWithValue("@Sale_Tax", cmbSTCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@Opn_Bal", opnbal);
                                cmd.Parameters.AddWithValue("@QOH", opnbal);
                                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                                cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                                cmd.Parameters.AddWithValue("@Pur_Tax", cmbPurcTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Pur_CostLP", txtLPCost.Text.Trim());
                                cmd.Parameters.AddWithValue("@TRSupplier_Code", txtSUPPCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // In the loop, PMQOHCHANGE runs once per location that received a
                                // new MRP row. For example, three such locations give three calls.
                                PMQOHCHANGE();
                            }
                        }
                    }
                }

                // A discount code in cmbDisc means discount rows are written or refreshed. An
                // empty combo sends the method to the delete in the else branch.
                if (!string.IsNullOrEmpty(cmbDisc.Text.Trim()))
                {
                    // The percent and amount fields are split by the discount mode. For example,
                    // txtDisc "10" with "A - Amount" gives ddiscamt "10" and ddiscper "0", and any
                    // other mode text gives ddiscper "10". An empty txtDisc gives "0" for both.
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        ddiscper = "0";
                        ddiscamt = "0";
                    }
                    else if (cmbDiscount.Text.Trim().Equals("A - Amount"))
                    {
                        ddiscamt = txtDisc.Text.Trim();
                        ddiscper = "0";
                    }
                    else
                    {
                        ddiscper = txtDisc.Text.Trim();
                        ddiscamt = "0";
                    }

                    // dappon, set outside this method, selects the discount scope. The four tests
                    // are separate ifs, but each compares with a different exact string, so at
                    // most one runs. Any other value writes no discount row.
                    if (dappon == "ItemFixed")
                    {
                        con.Open();
                        // Existing discount rows are found by Code and firm only, not by POS or
                        // discount code.
                        string reorder = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
                        cmd = new SqlCommand(reorder, con);
                        cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool discitemexist = dr != null && dr.HasRows;
                        con.Close();

                        if (discitemexist == true)
                        {
                            // The discount details (dpos, ddesc, dtype, ranges, dates, times,
                            // flag, status and days) come from form fields filled before the save.
                            // Only the code, percent, amount and firm come from this method.
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCITEMFIXEDUPDATE");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // Only the fixed-item insert sends the extra counters, all "0", plus
                            // the item code as free item and txtRate's text as happy rate. That
                            // text is not defaulted to "0" the way grate is, so an empty rate box
                            // sends an empty string.
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCITEMFIXEDINSERT");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Billed", "0");
                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                            cmd.Parameters.AddWithValue("@Free_Item", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Happy_Rate", txtRate.Text.Trim());
                            cmd.Parameters.AddWithValue("@Off_Billed", "0");
                            cmd.Parameters.AddWithValue("@Off_Discount", "0");
                            cmd.Parameters.AddWithValue("@Off_BilledS", "0");
                            cmd.Parameters.AddWithValue("@Off_DiscountS", "0");
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    // The plain item scope uses the same lookup by item code as the fixed scope
                    // but different stored-procedure actions, and sends no extra counters on
                    // insert.
                    if (dappon == "Item")
                    {
                        con.Open();
                        string reorder = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
                        cmd = new SqlCommand(reorder, con);
                        cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool discitemexist1 = dr != null && dr.HasRows;
                        con.Close();

                        if (discitemexist1 == true)
                        {
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCITEMUPDATE");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCITEMINSERT");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    // The category scope checks APOS_Discount_Master for a row whose Code equals
                    // the selected category text, and picks the update or insert action from that
                    // result.
                    if (dappon == "Category")
                    {
                        con.Open();
                        string reorder = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
                        cmd = new SqlCommand(reorder, con);
                        cmd.Parameters.AddWithValue("@Code", cmbICategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool discitemexist11 = dr != null && dr.HasRows;
                        con.Close();

                        if (discitemexist11 == true)
                        {
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCCATEGORYUPDATE");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCCATEGORYINSERT");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    // The group scope follows the category pattern, checking for a row whose Code
                    // equals the selected group text.
                    if (dappon == "Group")
                    {
                        con.Open();
                        string reorder = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
                        cmd = new SqlCommand(reorder, con);
                        cmd.Parameters.AddWithValue("@Code", cmbIGroup.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool discitemexist12 = dr != null && dr.HasRows;
                        con.Close();

                        if (discitemexist12 == true)
                        {
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCGROUPUPDATE");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmd = new SqlCommand("DISCOUNTRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "DISCGROUPINSERT");
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddiscper);
                            cmd.Parameters.AddWithValue("@DiscAmt", ddiscamt);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                else
                {
                    // With no discount code chosen, any discount rows for the firm whose Code is
                    // this item code are deleted. Clearing the combo therefore removes an
                    // item-level discount saved earlier.
                    string del = "delete from APOS_Discount_Master where Code=@Code and Firm=@Firm";
                    cmd = new SqlCommand(del, con);
                    cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }

                // OK clears the form for a new item. Cancel keeps every field, so the same item
                // can be saved for another POS by choosing it in cmbPOS and saving again.
                DialogResult mss = MessageBox.Show("ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL", "SAVE RECORD", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (mss == System.Windows.Forms.DialogResult.OK)
                {
                    // The reset restores new-item defaults. Active and inventory tracking are
                    // switched on, the other option boxes are switched off, and text and combo
                    // entries are emptied.
                    txtDescription.Text = "";
                    txtSCode.Text = "";
                    cmbIGroup.Text = "";
                    cmbUOM.SelectedIndex = -1;
                    txtAName.Text = "";
                    cmbICategory.Text = "";
                    cmbBrand.Text = "";
                    txtBARCode.Text = "";
                    txtEANCode.Text = "";
                    txtOpnBal.Text = "";
                    txtMRP.Text = "";
                    cmbPurcTax.SelectedIndex = -1;
                    txtPCost.Text = "";
                    txtLPCost.Text = "";
                    txtRQty.Text = "";
                    txtRate.Text = "";
                    txtMANUFACT.Text = "";
                    chkActive.Checked = true;
                    txtHSN.Text = "";
                    txtMinLevel.Text = "";
                    txtRLevel.Text = "";
                    txtMaxLevel.Text = "";
                    txtSecondRate.Text = "";
                    txtThirdRate.Text = "";
                    txtCESS.Text = "";
                    // Supplier code and name survive the reset unless clearsupp is exactly "Y".
                    // This lets several items be entered for one supplier in a row.
                    if (clearsupp == "Y")
                    {
                        txtSUPPCODE.Text = "";
                        txtSUPPNAME.Text = "";
                    }

                    txtPRack.Text = "";
                    txtPColumn.Text = "";
                    txtPBox.Text = "";
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    chkPOSBalance.Checked = false;
                    chkSerialNo.Checked = false;
                    chkSerialNoGrp.Checked = false;
                    chkTRACKINVENTORY.Checked = true;
                    // Clearing the picture box means no image is carried over to the next item.
                    PRODUCTPIC.Image = null;
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    // These two are called after the checkbox resets above, so OPENRATECHECKED
                    // sees chkORate unchecked.
                    OPENRATECHECKED();
                    EXPIRECHECKED();

                    // The POS list and default POS are rebound first, and focus moves to the item
                    // code box before the item grid, alias and manufacturer lists are rebound.
                    POSBIND();
                    DEFPOS();
                    txtICode.Focus();
                    DGVITEMBIND();
                    ALIASBIND();
                    MANUFACTBIND();
                    // Every row of dgvPOSACTIVE keeps its column 0, has columns 1 and 2 blanked,
                    // and has column 3 set to false, a bool value.
                    for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                    {
                        dgvPOSACTIVE[1, i].Value = "";
                        dgvPOSACTIVE[2, i].Value = "";
                        dgvPOSACTIVE[3, i].Value = false;
                    }

                    // All three branches call GETITEMSERIES, so the choice only decides what gets
                    // parsed. txtICode is always converted with Convert.ToInt32, and itemcode too
                    // when the code is above 100. A non-numeric value throws FormatException,
                    // which the general catch reports after the save itself has finished.
                    if (Convert.ToInt32(txtICode.Text.Trim()) <= 100)
                    {
                        GETITEMSERIES();
                    }
                    else if (Convert.ToInt32(txtICode.Text.Trim()) < Convert.ToInt32(itemcode))
                    {
                        GETITEMSERIES();
                    }
                    else
                    {
                        GETITEMSERIES();
                    }

                    // This places the caret after the code text so that typing continues at its
                    // end.
                    txtICode.SelectionStart = txtICode.Text.Length;
                }

                if (mss == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel keeps all entries and moves focus to the POS combo, ready for saving
                    // the same item under another POS.
                    cmbPOS.Focus();
                }

                return;
            }
            catch (SqlException ex)
            {
                // Database errors are shown with their own caption. Rows written before the
                // failure stay written, because each command commits on its own.
                MessageBox.Show(ex.Message, "Error 4694", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                // Other exceptions land here: FormatException from Convert.ToInt32 or
                // Convert.ToDateTime, ArgumentOutOfRangeException from the short-code Substring,
                // and a NullReferenceException if an expected output value is missing.
                MessageBox.Show(ex.Message, "Error 4698", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Close on an already closed SqlConnection does nothing, so this line is harmless
                // after the per-command closes. It ensures con is closed after an exception thrown
                // while a command was running.
                con.Close();
            }
        }
    }
}
