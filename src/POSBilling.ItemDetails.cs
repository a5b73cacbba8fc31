/*
 * Looks up one item code for the billing screen and copies its details into the form's fields and
 * controls. get() runs in a fixed order: the ICLEAVEITEMDET procedure supplies description, tax
 * code, rate and units; ICLEAVEPURITEM supplies stock, MRP, picture, discount type and serial
 * flags for the default location; then APOS_TempRate decides the MRP or opens an MRPLIST window,
 * APOS_OTRATE may replace the rate for the order type, ICLEAVEUOM sets the quantity box's decimal
 * places, and GETDISCOUNT runs last. Inputs come from form state (geticode, getposcode, firm,
 * defloc and some combo boxes), and results go back into form fields that other members read.
 * Every database call opens its connection just around the call, and any exception ends the
 * sequence with a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Later steps read fields set by earlier ones: the unit lookup uses uom from the
        /// item-detail step, and the MRP branch uses ig. If a lookup reports a failure, those
        /// fields keep the previous item's values.
        /// </summary>
        private void get()
        {
            try
            {

                // Output parameters come back on the command itself, so no reader is needed; the
                // caller chooses the tax state through cmbSTTYPE and the item through geticode.
                cmdITEMDET = new SqlCommand("ICLEAVEITEMDET", iconn);
                cmdITEMDET.CommandType = CommandType.StoredProcedure;
                cmdITEMDET.Parameters.AddWithValue("@Action", "PBITEMDET");
                cmdITEMDET.Parameters.AddWithValue("@StateType", cmbSTTYPE.Text.Trim());
                cmdITEMDET.Parameters.AddWithValue("@Item_Code", geticode);
                cmdITEMDET.Parameters.AddWithValue("@POS_Code", getposcode);
                cmdITEMDET.Parameters.AddWithValue("@Firm", firm);
                // Variable-length output parameters are given an explicit size because ADO.NET
                // rejects a string or binary output parameter whose size is zero.
                cmdITEMDET.Parameters.Add("@GETDESCRIPTION", SqlDbType.NVarChar, 150);
                cmdITEMDET.Parameters.Add("@GETSALETAX", SqlDbType.VarChar, 20);
                cmdITEMDET.Parameters.Add("@GETRATE", SqlDbType.VarChar, 20);
                cmdITEMDET.Parameters.Add("@GETUOM", SqlDbType.VarChar, 20);
                cmdITEMDET.Parameters.Add("@GETALTERUOM", SqlDbType.VarChar, 20);
                cmdITEMDET.Parameters.Add("@GETIMACTALTUOM", SqlDbType.Bit);
                cmdITEMDET.Parameters.Add("@GETCONVERSIONUNIT", SqlDbType.Decimal);
                cmdITEMDET.Parameters.Add("@GETOPENRATE", SqlDbType.VarChar, 10);
                cmdITEMDET.Parameters.Add("@GETQTYSUBITEM", SqlDbType.VarChar, 20);
                cmdITEMDET.Parameters.Add("@GETITEMCATEGORY", SqlDbType.NVarChar, 80);
                cmdITEMDET.Parameters.Add("@GETITEMGROUP", SqlDbType.NVarChar, 80);
                cmdITEMDET.Parameters.Add("@GETEXPIRYDATE", SqlDbType.Date);
                cmdITEMDET.Parameters.Add("@GETACTIVE", SqlDbType.VarChar, 10);
                cmdITEMDET.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmdITEMDET.Parameters["@GETDESCRIPTION"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETSALETAX"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETRATE"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETUOM"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETALTERUOM"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETIMACTALTUOM"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETCONVERSIONUNIT"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETCONVERSIONUNIT"].Precision = 18;
                cmdITEMDET.Parameters["@GETCONVERSIONUNIT"].Scale = 2;
                cmdITEMDET.Parameters["@GETOPENRATE"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETQTYSUBITEM"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETITEMCATEGORY"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETITEMGROUP"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETEXPIRYDATE"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@GETACTIVE"].Direction = ParameterDirection.Output;
                cmdITEMDET.Parameters["@result"].Direction = ParameterDirection.Output;
                iconn.Open();
                cmdITEMDET.ExecuteNonQuery();
                iconn.Close();
                // An empty @result means the item was found. DBNull.Value.ToString() is also
                // empty, so a null result counts as success too.
                if (string.IsNullOrEmpty(cmdITEMDET.Parameters["@result"].Value.ToString()))
                {
                    txtDescription.Text = cmdITEMDET.Parameters["@GETDESCRIPTION"].Value.ToString();
                    uom = cmdITEMDET.Parameters["@GETUOM"].Value.ToString();
                    // A bit output reads as "True" or "False". A null reads as an empty string,
                    // and Convert.ToBoolean throws on that, which sends control to the general
                    // catch below.
                    imactaltuom = Convert.ToBoolean(cmdITEMDET.Parameters["@GETIMACTALTUOM"].Value.ToString());
                    conversionunit = Convert.ToDouble(cmdITEMDET.Parameters["@GETCONVERSIONUNIT"].Value.ToString());
                    // An item with no alternate unit gets a locked unit box that shows only the
                    // base unit, and the conversion label is blanked.
                    if (!imactaltuom)
                    {
                        cmbUOM.Enabled = false;
                        cmbUOM.Text = uom;
                        lbluc.Text = "";
                    }
                    else
                    {
                        seconduom = cmdITEMDET.Parameters["@GETALTERUOM"].Value.ToString();
                        cmbUOM.Enabled = true;
                        // cmbUOM is cleared first, so the list holds only this item's unit names.
                        cmbUOM.Items.Clear();
                        cmbUOM.Items.Add(cmdITEMDET.Parameters["@GETUOM"].Value.ToString());
                        cmbUOM.Items.Add(cmdITEMDET.Parameters["@GETALTERUOM"].Value.ToString());
                        cmbUOM.Text = uom;
                        // For example, uom "BOX", conversionunit 12 and alternate unit "PCS"
                        // produce the label "BOX = 12 x PCS".
                        lbluc.Text = uom + " = " + conversionunit + " x " + cmdITEMDET.Parameters["@GETALTERUOM"].Value.ToString();
                    }
                    qsitem = cmdITEMDET.Parameters["@GETQTYSUBITEM"].Value.ToString();
                    ic = cmdITEMDET.Parameters["@GETITEMCATEGORY"].Value.ToString();
                    ig = cmdITEMDET.Parameters["@GETITEMGROUP"].Value.ToString();
                    taxcode = cmdITEMDET.Parameters["@GETSALETAX"].Value.ToString();
                    lblSaleGST.Text = taxcode;
                    active = cmdITEMDET.Parameters["@GETACTIVE"].Value.ToString();
                    txtRate.Text = cmdITEMDET.Parameters["@GETRATE"].Value.ToString();
                    // sellrate receives the item rate only when bcprice holds exactly the text
                    // "True". Any other value stores "0".
                    sellrate = bcprice == "True" ? cmdITEMDET.Parameters["@GETRATE"].Value.ToString() : "0";
                }
                // The second procedure is keyed by location (defloc) instead of POS code, so a
                // found item can still be missing at this location.
                cmdPURITEM = new SqlCommand("ICLEAVEPURITEM", iconn);
                cmdPURITEM.CommandType = CommandType.StoredProcedure;
                cmdPURITEM.Parameters.AddWithValue("@Action", "PBPURITEM");
                cmdPURITEM.Parameters.AddWithValue("@Item_Code", geticode);
                cmdPURITEM.Parameters.AddWithValue("@Location", defloc);
                cmdPURITEM.Parameters.AddWithValue("@Firm", firm);
                cmdPURITEM.Parameters.Add("@GETSHORTCODE", SqlDbType.VarChar, 130);
                cmdPURITEM.Parameters.Add("@GETBOXLOCATION", SqlDbType.VarChar, 40);
                cmdPURITEM.Parameters.Add("@GETBOXCOLUMN", SqlDbType.VarChar, 40);
                cmdPURITEM.Parameters.Add("@GETBOXBOX", SqlDbType.VarChar, 40);
                cmdPURITEM.Parameters.Add("@GETFQOH", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETQOH", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETFREEQTY", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETEXPIRE", SqlDbType.VarChar, 10);
                cmdPURITEM.Parameters.Add("@GETPURCHASECOST", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETITYPE", SqlDbType.VarChar, 10);
                cmdPURITEM.Parameters.Add("@GETPRODUCTIMAGE", SqlDbType.VarBinary, 8000);
                cmdPURITEM.Parameters.Add("@GETCESSPER", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETREORDERLEVEL", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETMRP", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETDISCTYPE", SqlDbType.VarChar, 20);
                cmdPURITEM.Parameters.Add("@GETSERIALNO", SqlDbType.Bit);
                cmdPURITEM.Parameters.Add("@GETSERIALNOGRP", SqlDbType.Bit);
                cmdPURITEM.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmdPURITEM.Parameters["@GETSHORTCODE"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETBOXLOCATION"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETBOXCOLUMN"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETBOXBOX"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETFQOH"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETQOH"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETFREEQTY"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETEXPIRE"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETPURCHASECOST"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETITYPE"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETPRODUCTIMAGE"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETCESSPER"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETREORDERLEVEL"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETMRP"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETDISCTYPE"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETSERIALNO"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@GETSERIALNOGRP"].Direction = ParameterDirection.Output;
                cmdPURITEM.Parameters["@result"].Direction = ParameterDirection.Output;
                iconn.Open();
                cmdPURITEM.ExecuteNonQuery();
                iconn.Close();
                if (string.IsNullOrEmpty(cmdPURITEM.Parameters["@result"].Value.ToString()))
                {
                    lblPartNo.Text = cmdPURITEM.Parameters["@GETSHORTCODE"].Value.ToString();
                    fqoh = Convert.ToDouble(cmdPURITEM.Parameters["@GETFQOH"].Value.ToString());
                    qoh = Convert.ToDouble(cmdPURITEM.Parameters["@GETQOH"].Value.ToString());
                    resultqoh = cmdPURITEM.Parameters["@GETQOH"].Value.ToString();
                    fqty1 = Convert.ToDouble(cmdPURITEM.Parameters["@GETFREEQTY"].Value.ToString());
                    expire = cmdPURITEM.Parameters["@GETEXPIRE"].Value.ToString();
                    purcost = cmdPURITEM.Parameters["@GETPURCHASECOST"].Value.ToString();
                    intype = cmdPURITEM.Parameters["@GETITYPE"].Value.ToString();
                    // Clearing the picture first keeps a previous item's image from staying on
                    // screen when this item has none.
                    PRODUCTPIC.Image = null;
                    if (cmdPURITEM.Parameters["@GETPRODUCTIMAGE"].Value != DBNull.Value)
                    {
                        photo_aray = (byte[])cmdPURITEM.Parameters["@GETPRODUCTIMAGE"].Value;
                        // The stream is left open because an Image created by Image.FromStream
                        // needs its stream for as long as the image is used.
                        MemoryStream VARMS = new MemoryStream(photo_aray);
                        PRODUCTPIC.Image = System.Drawing.Image.FromStream(VARMS);
                    }
                    cessper = Convert.ToDouble(cmdPURITEM.Parameters["@GETCESSPER"].Value.ToString());
                    rolevel = cmdPURITEM.Parameters["@GETREORDERLEVEL"].Value.ToString();
                    idisctype = cmdPURITEM.Parameters["@GETDISCTYPE"].Value.ToString();
                    // Only the exact text "A - Amount" changes the label. For any other type this
                    // branch leaves labelDisc with whatever text it already had.
                    if (idisctype == "A - Amount")
                    {
                        labelDisc.Text = "Disc.(Amt)";
                    }
                    lblFreeQty.Text = cmdPURITEM.Parameters["@GETFREEQTY"].Value.ToString();
                    lblMRP.Text = cmdPURITEM.Parameters["@GETMRP"].Value.ToString();
                    PRODUCTPIC.Image = null;
                    if (cmdPURITEM.Parameters["@GETPRODUCTIMAGE"].Value != DBNull.Value)
                    {
                        photo_aray = (byte[])cmdPURITEM.Parameters["@GETPRODUCTIMAGE"].Value;
                        MemoryStream VARMS = new MemoryStream(photo_aray);
                        PRODUCTPIC.Image = System.Drawing.Image.FromStream(VARMS);
                    }
                    txtMRP.Text = cmdPURITEM.Parameters["@GETMRP"].Value.ToString();
                    serialNo = cmdPURITEM.Parameters["@GETSERIALNO"].Value.ToString();
                    serialnogrp = cmdPURITEM.Parameters["@GETSERIALNOGRP"].Value.ToString();
                }
                else
                {
                    // Not-found resets the stock and MRP displays, returns the discount to
                    // percentage and sets the serial flags to "False". The method does not return
                    // here, so the MRP, order-type rate, unit and discount steps below still run,
                    // now with txtCode empty.
                    MessageBox.Show("Item Not found on POS Location");
                    txtMRP.Text = "";
                    lblMRP.Text = "";
                    lblStock.Text = "0";
                    lblFreeQty.Text = "0";
                    idisctype = "P - Percentage";
                    labelDisc.Text = "Disc.(%)";
                    serialNo = "False";
                    serialnogrp = "False";
                    txtCode.Text = "";
                    txtCode.Focus();
                }

                // Items whose group ig appears in gcmtig skip the multiple-rate check and go
                // straight to the latest-MRP lookup, whatever cmtmrp holds.
                hasig = gcmtig.Contains(ig);
                if (!hasig)
                {
                    // With cmtmrp "Y", only the number of APOS_TempRate rows for this item, POS,
                    // location and firm matters. More than one row can open the MRP choice window.
                    if (cmtmrp == "Y")
                    {
                        string countQuery = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(countQuery, iconn);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        iconn.Open();
                        // COUNT(*) comes back from SQL Server as an int, so the direct cast
                        // matches the scalar's type.
                        int rateCount = (int)cmd.ExecuteScalar();
                        iconn.Close();
                        if (rateCount > 1)
                        {
                            // MRPLIST opens only on the call that moves imrp from 0 to 1. While
                            // imrp stays above 1, later calls add to it and open nothing.
                            imrp++;
                            if (imrp == 1)
                            {
                                MRPLIST mrp_list = new MRPLIST(this);
                                // The delegate hands the item box, POS code, location, firm,
                                // session and ratetext to mrp_list.DATA before the window is
                                // shown. Setting Owner keeps the list above this form and
                                // minimises it along with the form.
                                delPassMRP del = new delPassMRP(mrp_list.DATA);
                                del(txtCode, getposcode, defloc, firm, session, ratetext);
                                mrp_list.Owner = this;
                                mrp_list.Show();
                            }
                        }
                    }
                    else
                    {
                        // The query keeps only the row with the latest ModifyDate for the same
                        // item, MRP, location and firm, across all POS codes, and then filters to
                        // this POS and to the MRP already in txtMRP. A hit therefore returns the
                        // same MRP back; for example, "50" stays "50", and no match writes "0".
                        string getModelrs = "select MRP from APOS_TempRate as TR1 where ModifyDate=(select max(ModifyDate) from APOS_TempRate as TR2 where TR1.Item_Code=TR2.Item_Code and TR1.MRP=TR2.MRP and TR1.Location=TR2.Location and TR1.Firm=TR2.Firm) and  TR1.Item_Code=@Item_Code and TR1.MRP=@MRP and TR1.POS_Code=@POS_Code and TR1.Location=@Location and TR1.Firm=@Firm";
                        da = new SqlDataAdapter(getModelrs, iconn);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                        // AddWithValue with a null value leaves the parameter unsupplied and the
                        // query fails, so a missing POS code or location is sent as an empty
                        // string instead.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsMRP = new DataSet();
                        da.Fill(dsMRP, "APOS_TempRate");
                        if (dsMRP.Tables["APOS_TempRate"].Rows.Count > 0)
                        {
                            txtMRP.Text = dsMRP.Tables["APOS_TempRate"].Rows[0]["MRP"].ToString();
                        }
                        else
                        {
                            txtMRP.Text = "0";
                        }
                    }
                }
                else
                {
                    // This is the same latest-MRP query as in the cmtmrp branch, applied to items
                    // whose group is in gcmtig.
                    string getModelrs = "select MRP from APOS_TempRate as TR1 where ModifyDate=(select max(ModifyDate) from APOS_TempRate as TR2 where TR1.Item_Code=TR2.Item_Code and TR1.MRP=TR2.MRP and TR1.Location=TR2.Location and TR1.Firm=TR2.Firm) and  TR1.Item_Code=@Item_Code and TR1.MRP=@MRP and TR1.POS_Code=@POS_Code  and TR1.Location=@Location and TR1.Firm=@Firm";
                    da = new SqlDataAdapter(getModelrs, iconn);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsMRP = new DataSet();
                    da.Fill(dsMRP, "APOS_TempRate");
                    if (dsMRP.Tables["APOS_TempRate"].Rows.Count > 0)
                    {
                        txtMRP.Text = dsMRP.Tables["APOS_TempRate"].Rows[0]["MRP"].ToString();
                    }
                    else
                    {
                        txtMRP.Text = "0";
                    }

                }
                // With otrate "True", a rate stored for this item, order type (cmbOrderType) and
                // POS code replaces the rate from the item-detail step. With no row, txtRate keeps
                // that earlier rate, and sellrate is not changed in either case.
                if (otrate == "True")
                {
                    string getModelrs = "select OT_Rate from APOS_OTRATE where OT_ICode=@OT_ICode and OT_Type=@OT_Type and OT_POSCode=@OT_POSCode and OT_Firm=@OT_Firm";
                    da = new SqlDataAdapter(getModelrs, iconn);
                    da.SelectCommand.Parameters.AddWithValue("@OT_ICode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@OT_Type", cmbOrderType.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@OT_POSCode", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@OT_Firm", firm);
                    dsOTRATEMASTER = new DataSet();
                    da.Fill(dsOTRATEMASTER, "APOS_OTRATE");
                    if (dsOTRATEMASTER.Tables["APOS_OTRATE"].Rows.Count > 0)
                    {
                        txtRate.Text = dsOTRATEMASTER.Tables["APOS_OTRATE"].Rows[0]["OT_Rate"].ToString();
                    }
                }
                // The unit lookup runs on con, not iconn, and uses uom from the item-detail step.
                // If that step failed, this is the previous item's unit.
                cmdITEMUOM = new SqlCommand("ICLEAVEUOM", con);
                cmdITEMUOM.CommandType = CommandType.StoredProcedure;
                cmdITEMUOM.Parameters.AddWithValue("@Action", "PBUOM");
                cmdITEMUOM.Parameters.AddWithValue("@UOM_Code", uom);
                cmdITEMUOM.Parameters.Add("@GETDECIMALPLACE", SqlDbType.VarChar, 20);
                cmdITEMUOM.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmdITEMUOM.Parameters["@GETDECIMALPLACE"].Direction = ParameterDirection.Output;
                cmdITEMUOM.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmdITEMUOM.ExecuteNonQuery();
                con.Close();
                // When the unit is found, the quantity resets to 1 and its decimal places follow
                // the unit. For example, 2 places are reached by setting 0 and then 2, and 0
                // places by setting 1 and then 0.
                if (string.IsNullOrEmpty(cmdITEMUOM.Parameters["@result"].Value.ToString()))
                {
                    numericUpDown1.Value = 1;
                    // The decimal-place text must parse as an integer. Otherwise Convert.ToInt32
                    // throws and GETDISCOUNT is skipped.
                    int places = Convert.ToInt32(cmdITEMUOM.Parameters["@GETDECIMALPLACE"].Value.ToString());
                    // Mono's NumericUpDown clears its "text changed by code" mark only when the text
                    // changes, and a stale mark swallows the cashier's first keystroke; passing through
                    // other decimal places makes the last rewrite change the text.
                    numericUpDown1.DecimalPlaces = places == 0 ? 1 : 0;
                    numericUpDown1.DecimalPlaces = places;
                }
                else
                {
                    // If the unit is not found, the quantity still resets to 1, but the decimal
                    // places stay as the previous item left them.
                    numericUpDown1.Value = 1;
                }
                // GETDISCOUNT runs only when every step above finished without an exception, after
                // the rate, MRP and quantity fields have been set.
                GETDISCOUNT();

            }

            catch (SqlException f)
            {
                // SqlException is caught before the general Exception because it derives from it.
                // Either way only the message is shown, and any fields set before the failure keep
                // their new values.
                MessageBox.Show(f.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes iconn and con if an exception left them open.
                iconn.Close();
                con.Close();
            }

        }
    }
}
