/*
 * Writes the item form's contents to the database through two stored procedures: ITEMRECORD for
 * the item record, called with an insert or an update action, and PURCHASEMASTERRECORD for the
 * purchase master record. Each method reads the form's controls together with form-level fields
 * such as tax, rate, cost, barcode, opening balance, location and firm, so those fields must be
 * set before it is called. All three methods share the form's cmd and con fields. Each replaces
 * cmd with a new command and opens con only around ExecuteNonQuery. Errors are shown in a message
 * box and not rethrown, so the method returns normally and callers cannot tell a failed write from
 * a successful one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace POS

{
    public partial class ItemMaster : Form
    {
        private void ITEMMASTERINSERT()
        {
            try
            {
                // Building a new command gives an empty parameter list on every call, whatever the
                // previous command held.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "ITEMINSERT");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                // Cost, tax, rate and the check values come from form fields set elsewhere, not
                // from controls, so they carry whatever the form last stored in them.
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                // MRP, reorder and level values are passed as trimmed strings. AddWithValue types
                // them as text, so any conversion to a number is left to the procedure.
                cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                // The alternate unit flag, unit name and conversion factor always travel together.
                // The factor is parsed even when the checkbox is off, so txtConversion must hold a
                // number such as 1, or the call ends in the general catch.
                cmd.Parameters.AddWithValue("@IMActAltUOM", chkAltUnit.Checked);
                cmd.Parameters.AddWithValue("@IMAlterUOM", cmbAlterUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@IMUnitConversion", Convert.ToDecimal(txtConversion.Text.Trim()));
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                // The printable barcode is the same value framed by asterisks; for example,
                // barcode 12345 is sent as *12345*.
                cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                // Quantity on hand and opening balance both receive opnbal, so the stock figure
                // sent equals the opening balance.
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                // Both dates are reparsed from the pickers' display text using the current
                // culture, so that text must be in a form Convert.ToDateTime accepts.
                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Rate", grate);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                cmd.Parameters.AddWithValue("@Expire", expire);
                // Free quantity is sent as the literal string 0, while free quantity on hand comes
                // from the FQOH field.
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // The connection is opened only for the execute and closed right after, so it is
                // never left open between calls on the normal path.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException Message)
            {
                // Errors raised by the database while ITEMRECORD runs end up here; the message is
                // shown and the method returns.
                MessageBox.Show(Message.Message.ToString());
            }
            catch (Exception Ex)
            {
                // Parse failures from Convert.ToDecimal or Convert.ToDateTime end up here, before
                // con has been opened.
                MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {
                // Closing an already closed SqlConnection has no effect, so this step is harmless
                // after the normal path and still releases the connection if Execute threw.
                con.Close();
            }
        }
        private void ITEMMASTERUPDATE()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "ITEMUPDATE");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@IMActAltUOM", chkAltUnit.Checked);
                cmd.Parameters.AddWithValue("@IMAlterUOM", cmbAlterUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@IMUnitConversion", Convert.ToDecimal(txtConversion.Text.Trim()));
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                // As in the insert, QOH is sent as opnbal, so an update also passes the opening
                // balance as the quantity on hand.
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(dateMFG.Text));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Rate", grate);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                cmd.Parameters.AddWithValue("@Expire", expire);
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // The same open, execute and close sequence as the insert, with the finally block
                // as the fallback close.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException Message)
            {
                // A failure raised by the procedure for the update action is reported here and
                // goes no further.
                MessageBox.Show(Message.Message.ToString());
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {
                // Makes sure con is closed whether or not the update reached ExecuteNonQuery.
                con.Close();
            }
        }
        
        private void PURCHASEMASTERINSERT()
        {
            try
            {
                // dlcpos is compared with the exact string True, case-sensitive. Any other value,
                // including true, empty or null, takes the per-location branch.
                if (dlcpos == "True")
                {
                    cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "PMINSERT");
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                    // prdctprntnm, mrp, cessper, mrddisc, suid, cashier and date are form fields
                    // set elsewhere. This record takes MRP from mrp, while ITEMRECORD takes it
                    // from txtMRP.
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
                    cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(txtConversion.Text.Trim()));
                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                    cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                    cmd.Parameters.AddWithValue("@BoxLocation", txtPRack.Text.Trim());
                    cmd.Parameters.AddWithValue("@BoxColumn", txtPColumn.Text.Trim());
                    cmd.Parameters.AddWithValue("@BoxBox", txtPBox.Text.Trim());
                    cmd.Parameters.AddWithValue("@Tax", gtax);
                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                    // Last purchase cost is read directly from its textbox as a string, unlike
                    // Purchase_Cost, which comes from pcost.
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
                    // The open rate flag reuses chk3, the same value ITEMRECORD receives as
                    // @Open_Rate.
                    cmd.Parameters.AddWithValue("@OpnRate", chk3);
                    cmd.Parameters.AddWithValue("@CessPer", cessper);
                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                    cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                    cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                    // The date field is parsed here, so a value Convert.ToDateTime cannot read
                    // ends the insert in the general catch.
                    cmd.Parameters.AddWithValue("@Create_Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@CreateId", suid);
                    cmd.Parameters.AddWithValue("@CreateName", cashier);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // conv_photo is called after all parameters are added and before the
                    // connection opens, while cmd holds the command just built.
                    conv_photo();
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // Lists every location stored for this firm. The firm is bound as a parameter
                    // rather than written into the SQL text.
                    string query3 = "select Location from APOS_DefaultLocation where Firm=@Firm";
                    da = new SqlDataAdapter(query3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtTOTLOC = new DataTable();
                    // Fill opens and closes con itself when con is closed, so no Open is needed
                    // before it. With no rows the loop never runs and nothing is inserted, and no
                    // message is shown.
                    da.Fill(dtTOTLOC);
                    foreach (DataRow dr3 in dtTOTLOC.AsEnumerable())
                    {
                        // A new command is built for each location row, so each starts with an
                        // empty parameter list. For example, two rows for the firm give two
                        // PMINSERT calls with the same item code.
                        cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "PMINSERT");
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
                        cmd.Parameters.AddWithValue("@Create_Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@CreateId", suid);
                        cmd.Parameters.AddWithValue("@CreateName", cashier);
                        // In this branch the location comes from the current row rather than from
                        // defloc.
                        cmd.Parameters.AddWithValue("@Location", dr3["Location"].ToString());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // conv_photo is called again for each location, each time on that
                        // iteration's new command.
                        conv_photo();
                        // Each location opens and closes the connection on its own, with no shared
                        // transaction. If a later location fails, the loop stops at the catch and
                        // rows already inserted for earlier locations remain.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (SqlException Message)
            {
                // A database error for any location is reported once here, and the remaining
                // locations are skipped.
                MessageBox.Show(Message.Message.ToString());
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {
                // Closes the connection if an exception left it open after Open, in either branch.
                con.Close();
            }
        }
    }
}
