/*
 * Fills the item master form with one item's stored details, or resets it for a new entry,
 * starting from the text typed in txtICode. GETITEMDETAIL first runs ITEMCODEMASTERSEARCH, which
 * takes that text as item code, barcode, short code and description at once and returns a resolved
 * code or a message. On success it loads the item's purchase data, supplier name, item record for
 * the primary POS, the item record for each POS grid row, and its discount, then calls MRPPUR and
 * SPPUR. On failure or empty input it resets the fields to defaults. The queries share the form's
 * con, cmd, da and ds fields, so each step replaces the adapter and data set the step before it
 * used. EXPIRECHECKED and OPENRATECHECKED set two checkboxes from settings strings, and the item
 * list grid's selection handler copies the selected row into cell1 to cell7.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZXing;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Runs the lookup and load described above; every failure ends in one of the two catch
        /// blocks, which show a message box, and the connection is closed in finally whichever path
        /// is taken.
        /// </summary>
        private void GETITEMDETAIL()
        {
            try
            {
                // Input that is empty or only whitespace skips the database and goes to the reset
                // in the outer else branch.
                if (!string.IsNullOrEmpty(txtICode.Text.Trim()))
                {
                    cmd = new SqlCommand("ITEMCODEMASTERSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The same trimmed text is passed in all four search parameters, so the
                    // procedure can match it against any of them; for example "8901" can match a
                    // barcode as easily as an item code.
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@BarCode", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Short_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Active", "Y");
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // Both output parameters need an explicit size for VarChar output: 20
                    // characters for the resolved code and 35 for the message.
                    cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    // Only this ExecuteNonQuery call opens and closes the connection itself; the
                    // later SqlDataAdapter.Fill calls open a closed connection and close it again
                    // on their own.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty message means the item was found. A DBNull output value also turns
                    // into "" through ToString, so it counts as success too.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        // txtICode is overwritten with the resolved code, so a barcode or short
                        // code typed by the user becomes the item code here, and the discount
                        // query below reads this value.
                        geticode = cmd.Parameters["@ICODE"].Value.ToString();
                        txtICode.Text = geticode;
                        // Clears the rate, tax and active columns of every POS row first, so a POS
                        // with no record for this item shows blanks rather than the previous
                        // item's values.
                        for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                        {
                            dgvPOSACTIVE[1, i].Value = "";
                            dgvPOSACTIVE[2, i].Value = "";
                            dgvPOSACTIVE[3, i].Value = false;
                        }
                        cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "PMSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsPURMASTER = new DataSet();
                        da.Fill(dsPURMASTER);
                        // Loads purchase-side fields from the first row; when no purchase row
                        // exists the else branch applies defaults instead.
                        if (dsPURMASTER.Tables[0].Rows.Count > 0)
                        {
                            prdctprntnm = dsPURMASTER.Tables[0].Rows[0]["Item_PrintName"].ToString();
                            // An empty Disc_Type falls back to "P - Percentage". The discount
                            // block further down reads cmbDiscount.Text, so this must be set
                            // before that block runs.
                            if (string.IsNullOrEmpty(dsPURMASTER.Tables[0].Rows[0]["Disc_Type"].ToString()))
                            {
                                cmbDiscount.Text = "P - Percentage";
                            }
                            else
                            {
                                cmbDiscount.Text = dsPURMASTER.Tables[0].Rows[0]["Disc_Type"].ToString();
                            }
                            if (string.IsNullOrEmpty(dsPURMASTER.Tables[0].Rows[0]["IType"].ToString()))
                            {
                                cmbITYPE.Text = "I";
                            }
                            else
                            {
                                cmbITYPE.Text = dsPURMASTER.Tables[0].Rows[0]["IType"].ToString();
                            }
                            txtPRack.Text = dsPURMASTER.Tables[0].Rows[0]["BoxLocation"].ToString();
                            txtPColumn.Text = dsPURMASTER.Tables[0].Rows[0]["BoxColumn"].ToString();
                            txtPBox.Text = dsPURMASTER.Tables[0].Rows[0]["BoxBox"].ToString();
                            txtCESS.Text = dsPURMASTER.Tables[0].Rows[0]["CessPer"].ToString();
                            // Cleared first so that when PRDIMAGE is DBNull the previous item's
                            // picture is not left on screen.
                            PRODUCTPIC.Image = null;
                            if (dsPURMASTER.Tables[0].Rows[0]["PRDIMAGE"] != DBNull.Value)
                            {
                                photo_aray = (byte[])dsPURMASTER.Tables[0].Rows[0]["PRDIMAGE"];
                                // The stream is not disposed. Image.FromStream needs its stream to
                                // stay open for as long as the image is in use.
                                MemoryStream stream = new MemoryStream(photo_aray);
                                PRODUCTPIC.Image = Image.FromStream(stream);
                            }
                            txtMANUFACT.Text = dsPURMASTER.Tables[0].Rows[0]["Manufacturer"].ToString();
                            txtSUPPCODE.Text = dsPURMASTER.Tables[0].Rows[0]["Supplier_Code"].ToString();
                            // Convert.ToBoolean parses the column's text, so "True" or "False"
                            // works in any letter case. Text such as "1" or an empty string throws
                            // FormatException, which lands in the general catch and leaves the
                            // later fields unloaded.
                            chkSerialNo.Checked = Convert.ToBoolean(dsPURMASTER.Tables[0].Rows[0]["SerialNo"].ToString());
                            chkSerialNoGrp.Checked = Convert.ToBoolean(dsPURMASTER.Tables[0].Rows[0]["SerialNoGrp"].ToString());
                            chkTRACKINVENTORY.Checked = Convert.ToBoolean(dsPURMASTER.Tables[0].Rows[0]["TrackInv"].ToString());
                        }
                        else
                        {
                            prdctprntnm = "";
                            cmbDiscount.Text = "P - Percentage";
                            cmbITYPE.Text = "I";
                            txtPRack.Text = "";
                            txtPColumn.Text = "";
                            txtPBox.Text = "";
                            txtCESS.Text = "";
                            PRODUCTPIC.Image = null;
                            txtMANUFACT.Text = "";
                            // The supplier code is blanked only when clearsupp is "Y". Otherwise
                            // the code already in the box stays, and the supplier name lookup
                            // below uses it.
                            if (clearsupp == "Y")
                            {
                                txtSUPPCODE.Text = "";
                            }
                            chkSerialNo.Checked = false;
                            chkSerialNoGrp.Checked = false;
                            chkTRACKINVENTORY.Checked = false;
                        }
                        MRPBIND();
                        // Looks up the name for whatever code txtSUPPCODE holds at this point,
                        // whether loaded, kept or blank. A code with no matching supplier clears
                        // the name.
                        string CMDText = "select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                        da = new SqlDataAdapter(CMDText, con);
                        da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_Supplier_Master");
                        if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                        {
                            txtSUPPNAME.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Name"].ToString();
                        }
                        else
                        {
                            txtSUPPNAME.Text = "";
                        }
                        // This first ITEMRECORD query uses primarypos, and its row fills the main
                        // item fields on the form.
                        cmd = new SqlCommand("ITEMRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", primarypos);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsITEMMASTER = new DataSet();
                        da.Fill(dsITEMMASTER, "APOS_Item_Master");
                        if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows.Count > 0)
                        {
                            txtAName.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Alias_Name"].ToString();
                            cmbUOM.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();
                            chkAltUnit.Checked = Convert.ToBoolean(dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["IMActAltUOM"].ToString());
                            cmbAlterUOM.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["IMAlterUOM"].ToString();
                            txtConversion.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["IMUnitConversion"].ToString();
                            cmbBrand.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Brand"].ToString();
                            cmbIGroup.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Group"].ToString();
                            cmbICategory.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Category"].ToString();
                            txtMRP.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["MRP"].ToString();
                            txtDescription.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Description"].ToString();
                            txtEANCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["EANCode"].ToString();
                            txtBARCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["BarCode"].ToString();
                            txtOpnBal.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Opening_Balance"].ToString();
                            txtRQty.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["ReOrder_Level"].ToString();
                            txtMinLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Minimum_Level"].ToString();
                            txtMaxLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Maximum_Level"].ToString();
                            // Convert.ToDateTime throws InvalidCastException on a DBNull date
                            // column, which sends the whole load to the general catch.
                            dateMFG.Value = Convert.ToDateTime(dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["MFG_Date"]);
                            dateExpiry.Value = Convert.ToDateTime(dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"]);
                            txtSCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Short_Code"].ToString();
                            txtRate.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                            cmbSTCODE.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                            orate = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Open_Rate"].ToString();
                            qsitem = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Qty_SubItem"].ToString();
                            cmbColor.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Color"].ToString();
                            cmbSize.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Size"].ToString();
                            txtHSN.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["HSN"].ToString();
                            chkexp = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                            // Only the exact string "Y" checks these boxes. Any other stored
                            // value, including "y" or an empty string, leaves them unchecked.
                            chkORate.Checked = orate == "Y";
                            chkExpire.Checked = chkexp == "Y";
                            chkQSItem.Checked = qsitem == "Y";
                            // gcolor1 and gsize1 are copied from gcolor and gsize, with null
                            // turned into "". They do not come from the loaded row.
                            gcolor1 = string.IsNullOrEmpty(gcolor) ? "" : gcolor;
                            gsize1 = string.IsNullOrEmpty(gsize) ? "" : gsize;
                            chkActive.Checked = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString().Equals("Y");
                            // Runs one ITEMRECORD query per grid row, with the POS code taken from
                            // column 0. A null in that cell throws NullReferenceException. Because
                            // dsITEMMASTER is reassigned inside the loop, after the loop it holds
                            // the last grid row's result rather than the primary POS result.
                            for (int j = 0; j < dgvPOSACTIVE.Rows.Count; j++)
                            {
                                cmd = new SqlCommand("ITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                da = new SqlDataAdapter(cmd);
                                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSSELECT");
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[j].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsITEMMASTER = new DataSet();
                                da.Fill(dsITEMMASTER, "APOS_Item_Master");
                                // A POS with no record for this item keeps the blanks written by
                                // the clearing loop near the top.
                                if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    dgvPOSACTIVE[1, j].Value = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                                    dgvPOSACTIVE[2, j].Value = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                                    // Column 3 takes a bool so it can drive a checkbox cell; "Y"
                                    // becomes true and anything else becomes false.
                                    dgvPOSACTIVE[3, j].Value = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString().Equals("Y");
                                }
                            }
                        }
                        else
                        {
                            // No record for the primary POS means the per-POS loop is skipped, so
                            // every grid row stays blank from the earlier clearing.
                            txtAName.Text = "";
                            cmbUOM.Text = "";
                            chkAltUnit.Checked = false;
                            cmbAlterUOM.Text = "";
                            txtConversion.Text = "";
                            cmbBrand.Text = "";
                            cmbIGroup.Text = "";
                            cmbICategory.Text = "";
                            txtMRP.Text = "";
                            txtDescription.Text = "";
                            txtEANCode.Text = "";
                            txtBARCode.Text = "";
                            txtOpnBal.Text = "";
                            txtRQty.Text = "";
                            txtRLevel.Text = "";
                            txtMinLevel.Text = "";
                            txtMaxLevel.Text = "";
                            txtSCode.Text = "";
                            txtRate.Text = "";
                            cmbSTCODE.Text = "";
                            orate = "";
                            qsitem = "";
                            cmbColor.Text = "";
                            cmbSize.Text = "";
                            txtHSN.Text = "";
                            chkexp = "";
                            chkORate.Checked = false;
                            chkExpire.Checked = false;
                            chkQSItem.Checked = false;
                            chkActive.Checked = false;
                        }
                        // Keyed by txtICode.Text, which by now holds the resolved item code rather
                        // than the raw search text.
                        cmd = new SqlCommand("DISCOUNTRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "DISCOUNTSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbDisc.Text = ds.Tables[0].Rows[0]["Discount_Code"].ToString();
                            // With cmbDiscount set to "A - Amount" the DiscAmt column is shown.
                            // With "P - Percentage", or any other text, the Discount column is
                            // shown.
                            txtDisc.Text = cmbDiscount.Text.Trim().Equals("A - Amount") ? ds.Tables[0].Rows[0]["DiscAmt"].ToString() : ds.Tables[0].Rows[0]["Discount"].ToString();
                        }
                        else
                        {
                            cmbDisc.Text = "";
                            txtDisc.Text = "";
                        }
                        // These two run last, after every price and discount field above has been
                        // loaded.
                        MRPPUR();
                        SPPUR();
                    }
                    else
                    {
                        // Search returned a message, so the form is reset to new-item defaults.
                        // txtICode keeps the typed text and the message itself is not used. Active
                        // and track-inventory start checked.
                        txtSCode.Text = "";
                        txtDescription.Text = "";
                        txtAName.Text = "";
                        cmbIGroup.Text = "";
                        cmbICategory.Text = "";
                        txtBARCode.Text = "";
                        cmbUOM.Text = "";
                        cmbAlterUOM.Text = "";
                        cmbBrand.Text = "";
                        txtPCost.Text = "";
                        txtPMRD.Text = "";
                        txtLPCost.Text = "";
                        txtMRP.Text = "";
                        txtMRD.Text = "";
                        cmbPurcTax.Text = "";
                        txtRQty.Text = "";
                        txtRate.Text = "";
                        chkActive.Checked = true;
                        txtHSN.Text = "";
                        txtMANUFACT.Text = "";
                        txtRLevel.Text = "";
                        txtMinLevel.Text = "";
                        txtMaxLevel.Text = "";
                        cmbSize.Text = "";
                        cmbColor.Text = "";
                        PRODUCTPIC.Image = null;
                        chkORate.Checked = false;
                        chkQSItem.Checked = false;
                        chkTRACKINVENTORY.Checked = true;
                        cmbDisc.Text = "";
                        txtDisc.Text = "";
                        txtThirdRate.Text = "";
                        txtSecondRate.Text = "";
                        txtCESS.Text = "";
                        if (clearsupp == "Y")
                        {
                            txtSUPPCODE.Text = "";
                            txtSUPPNAME.Text = "";
                        }
                        // Restores default POS, open-rate, expiry, discount order and margin
                        // settings. The two checkbox helpers read their values from the settings
                        // strings.
                        DEFPOS();
                        OPENRATECHECKED();
                        EXPIRECHECKED();
                        DISCORDER();
                        DEFDISCMARGIN();
                        prdctprntnm = "";
                        // The four margin labels are reset to "0" as text, not cleared.
                        lblMPPER.Text = "0";
                        lblMPAMT.Text = "0";
                        lblSPPER.Text = "0";
                        lblSPAMT.Text = "0";
                        chkPNTNAME.Checked = false;
                        dgvMRP.DataSource = null;
                        chkAltUnit.Checked = false;
                        // Blanks the per-POS columns as in the found-item path, so no rate or tax
                        // from an earlier item stays visible.
                        for (int k = 0; k < dgvPOSACTIVE.Rows.Count; k++)
                        {
                            dgvPOSACTIVE[1, k].Value = "";
                            dgvPOSACTIVE[2, k].Value = "";
                            dgvPOSACTIVE[3, k].Value = false;
                        }
                        // Column 1 is made visible again here, whatever its visibility was before.
                        dgvPOSACTIVE.Columns[1].Visible = true;
                    }
                }
                else
                {
                    // Same reset as the not-found branch above, for empty input. The two blocks
                    // are written out separately, so a change to one has to be repeated in the
                    // other.
                    txtSCode.Text = "";
                    txtDescription.Text = "";
                    txtAName.Text = "";
                    cmbIGroup.Text = "";
                    cmbICategory.Text = "";
                    txtBARCode.Text = "";
                    cmbUOM.Text = "";
                    cmbAlterUOM.Text = "";
                    cmbBrand.Text = "";
                    txtPCost.Text = "";
                    txtPMRD.Text = "";
                    txtLPCost.Text = "";
                    txtMRP.Text = "";
                    txtMRD.Text = "";
                    cmbPurcTax.Text = "";
                    txtRQty.Text = "";
                    txtRate.Text = "";
                    chkActive.Checked = true;
                    txtHSN.Text = "";
                    txtMANUFACT.Text = "";
                    txtRLevel.Text = "";
                    txtMinLevel.Text = "";
                    txtMaxLevel.Text = "";
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    PRODUCTPIC.Image = null;
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    chkTRACKINVENTORY.Checked = true;
                    cmbDisc.Text = "";
                    txtDisc.Text = "";
                    txtThirdRate.Text = "";
                    txtSecondRate.Text = "";
                    txtCESS.Text = "";
                    if (clearsupp == "Y")
                    {
                        txtSUPPCODE.Text = "";
                        txtSUPPNAME.Text = "";
                    }
                    DEFPOS();
                    OPENRATECHECKED();
                    EXPIRECHECKED();
                    DISCORDER();
                    DEFDISCMARGIN();
                    prdctprntnm = "";
                    lblMPPER.Text = "0";
                    lblMPAMT.Text = "0";
                    lblSPPER.Text = "0";
                    lblSPAMT.Text = "0";
                    chkPNTNAME.Checked = false;
                    dgvMRP.DataSource = null;
                    chkAltUnit.Checked = false;
                    for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                    {
                        dgvPOSACTIVE[1, i].Value = "";
                        dgvPOSACTIVE[2, i].Value = "";
                        dgvPOSACTIVE[3, i].Value = false;
                    }
                    dgvPOSACTIVE.Columns[1].Visible = true;
                }
            }
            catch (SqlException ex)
            {
                // Database errors show only their message. All other exceptions show
                // ex.ToString(), which includes the stack trace.
                MessageBox.Show(ex.Message, "Error 2283", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error 2287", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Also covers an exception thrown between the explicit Open and Close. Calling
                // Close on a connection that is already closed does not throw.
                con.Close();
            }
        }

        /// <summary>
        /// Compares the settings string with exactly "True". The comparison is case-sensitive, so
        /// "true" or "Y" leaves the box unchecked.
        /// </summary>
        private void EXPIRECHECKED()
        {
            chkExpire.Checked = sexpire == "True";
        }

        /// <summary>
        /// Same exact "True" comparison as EXPIRECHECKED, applied to the open-rate setting.
        /// </summary>
        private void OPENRATECHECKED()
        {
            chkORate.Checked = setopenrate == "True";
        }

        /// <summary>
        /// Uses the first entry that SelectedCells enumerates, which need not be the current cell.
        /// With no selection, cell1 to cell7 keep their previous values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell selectedCell = null;
            foreach (object item in dgvITEMLIST.SelectedCells)
            {
                selectedCell = (DataGridViewCell)item;
                break;
            }
            if (selectedCell != null)
            {
                DataGridViewRow row = selectedCell.OwningRow;
                // Each named column must exist in dgvITEMLIST, and each cell's Value must not be
                // null. Otherwise the indexer or ToString throws, and nothing in this handler
                // catches it.
                cell1 = row.Cells["Item_Code"].Value.ToString();
                cell2 = row.Cells["Description"].Value.ToString();
                cell3 = row.Cells["Item_Group"].Value.ToString();
                cell4 = row.Cells["Purchase_Tax"].Value.ToString();
                cell5 = row.Cells["Item_Category"].Value.ToString();
                cell6 = row.Cells["Purchase_Cost"].Value.ToString();
                cell7 = row.Cells["MRP"].Value.ToString();
            }
        }
    }
}
