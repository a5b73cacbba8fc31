/*
 * Part of the POS billing form: it looks up an item as its code is typed, manages the
 * group-discount and overall-discount panels, recalculates bill lines, and computes the tendered
 * balance. Typing in txtCode runs three stored procedures in a fixed order: item search, item tax,
 * then purchase and stock data. Each later call needs values from the earlier ones. The
 * group-discount flow runs in order: btnCDisc_Click loads one grid row per item group and sums the
 * bill amounts into it, the user enters a percentage per group, dataGridView1_CellValidated
 * derives that group's discount, and btnDBill_Click applies the percentages to every bill line and
 * recomputes the totals. Button captions serve as mode flags, and the handlers share form fields
 * such as the connections, adapters and tax values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Runs on every change to txtCode. When an item matches, it fills the tax, cost, stock,
        /// location and image labels. Otherwise it clears the item-entry fields. All three stored
        /// procedures use the shared iconn connection, which is opened and closed around each call.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that is empty or only whitespace goes straight to the full reset in the
                // final else branch, so no database call is made.
                if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    cmd = new SqlCommand("ITEMCODEBILLINGSEARCH", iconn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The same trimmed text goes to all five lookup parameters, so a single entry
                    // can match by item code, barcode, short code, description or EAN code.
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@EANCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Active", "Y");
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // Both output parameters need explicit sizes. The procedure's results are
                    // truncated to 20 and 35 characters.
                    cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    // Open and Close surround each call. If ExecuteNonQuery throws, Close is
                    // skipped here and the finally block closes the connection instead.
                    iconn.Open();
                    cmd.ExecuteNonQuery();
                    iconn.Close();
                    // An empty @TEXTRETURN means the search matched, and @ICODE then holds the
                    // resolved item code. Any text in @TEXTRETURN takes the no-match reset branch.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        geticode = cmd.Parameters["@ICODE"].Value.ToString();
                        // Second call: it fetches the sale and purchase tax, both units of
                        // measure, the alternate-unit flag and the conversion factor for the
                        // resolved item.
                        cmdITEMTAX = new SqlCommand("ICCHANGEDITEMTAX", iconn);
                        cmdITEMTAX.CommandType = CommandType.StoredProcedure;
                        cmdITEMTAX.Parameters.AddWithValue("@Action", "PBITEMTAX");
                        // The tax returned depends on the state type currently selected in
                        // cmbSTTYPE, so changing that selection affects the next lookup.
                        cmdITEMTAX.Parameters.AddWithValue("@StateType", cmbSTTYPE.Text.Trim());
                        cmdITEMTAX.Parameters.AddWithValue("@Item_Code", geticode);
                        cmdITEMTAX.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmdITEMTAX.Parameters.AddWithValue("@Firm", firm);
                        cmdITEMTAX.Parameters.Add("@GETSALETAX", SqlDbType.VarChar, 20);
                        cmdITEMTAX.Parameters.Add("@GETPURCHASETAX", SqlDbType.VarChar, 20);
                        cmdITEMTAX.Parameters.Add("@GETUOM", SqlDbType.VarChar, 20);
                        cmdITEMTAX.Parameters.Add("@GETALTERUOM", SqlDbType.VarChar, 20);
                        cmdITEMTAX.Parameters.Add("@GETIMACTALTUOM", SqlDbType.Bit);
                        cmdITEMTAX.Parameters.Add("@GETCONVERSIONUNIT", SqlDbType.Decimal);
                        cmdITEMTAX.Parameters["@GETSALETAX"].Direction = ParameterDirection.Output;
                        cmdITEMTAX.Parameters["@GETPURCHASETAX"].Direction = ParameterDirection.Output;
                        cmdITEMTAX.Parameters["@GETUOM"].Direction = ParameterDirection.Output;
                        cmdITEMTAX.Parameters["@GETALTERUOM"].Direction = ParameterDirection.Output;
                        cmdITEMTAX.Parameters["@GETIMACTALTUOM"].Direction = ParameterDirection.Output;
                        cmdITEMTAX.Parameters["@GETCONVERSIONUNIT"].Direction = ParameterDirection.Output;
                        // Precision 18 and scale 2 let the decimal output return a conversion
                        // factor with two decimal places.
                        cmdITEMTAX.Parameters["@GETCONVERSIONUNIT"].Precision = 18;
                        cmdITEMTAX.Parameters["@GETCONVERSIONUNIT"].Scale = 2;
                        iconn.Open();
                        cmdITEMTAX.ExecuteNonQuery();
                        iconn.Close();
                        lblSaleGST.Text = cmdITEMTAX.Parameters["@GETSALETAX"].Value.ToString();
                        lblPurGST.Text = cmdITEMTAX.Parameters["@GETPURCHASETAX"].Value.ToString();
                        uom = cmdITEMTAX.Parameters["@GETUOM"].Value.ToString();
                        alteruom = cmdITEMTAX.Parameters["@GETALTERUOM"].Value.ToString();
                        // The bit output is read through its string form. If the procedure leaves
                        // it null, the string is empty and Convert.ToBoolean throws, so the
                        // generic catch shows its message and the later labels are not filled.
                        imactaltuom = Convert.ToBoolean(cmdITEMTAX.Parameters["@GETIMACTALTUOM"].Value.ToString());
                        conversionunit = Convert.ToDouble(cmdITEMTAX.Parameters["@GETCONVERSIONUNIT"].Value.ToString());

                        // Third call: it returns cost, stock, free quantity, discount type, MRP,
                        // storage location, supplier, opening rate and picture for the item at
                        // location defloc.
                        cmdPUROPN = new SqlCommand("ICCHANGEDPUROPN", iconn);
                        cmdPUROPN.CommandType = CommandType.StoredProcedure;
                        cmdPUROPN.Parameters.AddWithValue("@Action", "PBPUROPN");
                        cmdPUROPN.Parameters.AddWithValue("@GETLPCOST", getlpcost);
                        // The purchase tax passed here comes from lblPurGST, which the tax call
                        // above has just filled, so this call must run after that one.
                        cmdPUROPN.Parameters.AddWithValue("@PURCHASETAX", this.lblPurGST.Text);
                        cmdPUROPN.Parameters.AddWithValue("@Item_Code", geticode);
                        cmdPUROPN.Parameters.AddWithValue("@Location", defloc);
                        cmdPUROPN.Parameters.AddWithValue("@Firm", firm);
                        cmdPUROPN.Parameters.Add("@GETPURCHASECOST", SqlDbType.VarChar, 20);
                        cmdPUROPN.Parameters.Add("@GETPURCHASECOSTLP", SqlDbType.VarChar, 20);
                        cmdPUROPN.Parameters.Add("@GETQOH", SqlDbType.VarChar, 20);
                        cmdPUROPN.Parameters.Add("@GETFREEQTY", SqlDbType.VarChar, 20);
                        cmdPUROPN.Parameters.Add("@GETDISCTYPE", SqlDbType.VarChar, 20);
                        cmdPUROPN.Parameters.Add("@GETMRP", SqlDbType.VarChar, 20);
                        cmdPUROPN.Parameters.Add("@GETBOXLOCATION", SqlDbType.VarChar, 40);
                        cmdPUROPN.Parameters.Add("@GETBOXCOLUMN", SqlDbType.VarChar, 40);
                        cmdPUROPN.Parameters.Add("@GETBOXBOX", SqlDbType.VarChar, 40);
                        cmdPUROPN.Parameters.Add("@GETSUPPCODE", SqlDbType.VarChar, 22);
                        cmdPUROPN.Parameters.Add("@GETOPENRATE", SqlDbType.VarChar, 22);
                        // The picture comes back as a VarBinary output capped at 8000 bytes.
                        cmdPUROPN.Parameters.Add("@GETPRODUCTIMAGE", SqlDbType.VarBinary, 8000);
                        cmdPUROPN.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmdPUROPN.Parameters["@GETPURCHASECOST"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETPURCHASECOSTLP"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETQOH"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETFREEQTY"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETDISCTYPE"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETMRP"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETBOXLOCATION"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETBOXCOLUMN"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETBOXBOX"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETSUPPCODE"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETOPENRATE"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@GETPRODUCTIMAGE"].Direction = ParameterDirection.Output;
                        cmdPUROPN.Parameters["@result"].Direction = ParameterDirection.Output;
                        iconn.Open();
                        cmdPUROPN.ExecuteNonQuery();
                        iconn.Close();
                        // An empty @result means the stock data is usable. Any text there takes
                        // the else branch, which blanks the cost, stock and tax labels instead.
                        if (string.IsNullOrEmpty(cmdPUROPN.Parameters["@result"].Value.ToString()))
                        {
                            lblPurCost.Text = cmdPUROPN.Parameters["@GETPURCHASECOST"].Value.ToString();
                            lblLPurCost.Text = cmdPUROPN.Parameters["@GETPURCHASECOSTLP"].Value.ToString();
                            lblStock.Text = cmdPUROPN.Parameters["@GETQOH"].Value.ToString();
                            // When the alternate-unit flag is set, stock is shown in both units.
                            // For example, stock 2.5 with conversion 12 gives Floor(2.5) = 2 in
                            // the main unit and Round(30) = 30 in the alternate unit.
                            if (imactaltuom == true)
                            {
                                muom = Math.Floor(Convert.ToDouble(lblStock.Text));
                                // Math.Round with no mode rounds a value ending in exactly .5 to
                                // the nearest even number, so 2.5 becomes 2 and 3.5 becomes 4.
                                malteruom = Math.Round(Convert.ToDouble(lblStock.Text) * conversionunit);
                                lblStock.Text = muom + " " + uom + " / " + malteruom + " " + alteruom;
                            }
                            lblFreeQty.Text = cmdPUROPN.Parameters["@GETFREEQTY"].Value.ToString();
                            idisctype = cmdPUROPN.Parameters["@GETDISCTYPE"].Value.ToString();
                            lblMRP.Text = cmdPUROPN.Parameters["@GETMRP"].Value.ToString();
                            lblrackloc.Text = cmdPUROPN.Parameters["@GETBOXLOCATION"].Value.ToString();
                            lblcolumnloc.Text = cmdPUROPN.Parameters["@GETBOXCOLUMN"].Value.ToString();
                            lblboxloc.Text = cmdPUROPN.Parameters["@GETBOXBOX"].Value.ToString();
                            lblsuppcode.Text = cmdPUROPN.Parameters["@GETSUPPCODE"].Value.ToString();
                            crate = cmdPUROPN.Parameters["@GETOPENRATE"].Value.ToString();
                            // The picture is cleared first, so an item with a null image never
                            // shows the previous item's picture.
                            PRODUCTPIC.Image = null;
                            if (cmdPUROPN.Parameters["@GETPRODUCTIMAGE"].Value != DBNull.Value)
                            {
                                photo_aray = (Byte[])cmdPUROPN.Parameters["@GETPRODUCTIMAGE"].Value;
                                // The MemoryStream is not disposed. Image.FromStream needs its
                                // source stream to stay open for as long as the image is used.
                                MemoryStream ms = new MemoryStream(photo_aray);
                                PRODUCTPIC.Image = Image.FromStream(ms);
                            }
                        }
                        else
                        {
                            // Stock data was not available. Sale and purchase tax are cleared here
                            // too, even though the tax call above has already set them.
                            txtQOH.Text = "0";
                            lblLPurCost.Text = "";
                            lblPurCost.Text = "";
                            lblStock.Text = "";
                            lblFreeQty.Text = "";
                            lblMRP.Text = "";
                            lblCurrQOH.Text = "";
                            lblCurrQOHMRP.Text = "";
                            lblSaleGST.Text = "";
                            lblPurGST.Text = "";
                            lblrackloc.Text = "";
                            lblcolumnloc.Text = "";
                            lblboxloc.Text = "";
                            lblsuppcode.Text = "";
                            labelDisc.Text = "Disc.(%)";
                            PRODUCTPIC.Image = null;
                        }
                    }
                    else
                    {
                        // No item matched. Every item-entry field and per-item variable is reset
                        // to its starting value, the same as the reset for empty text below.
                        txtDescription.Text = "";
                        txtRate.Text = "";
                        txtQOH.Text = "";
                        txtMRP.Text = "";
                        numericUpDown1.Value = 1;
                        cmbUOM.Text = "";
                        cmbUOM.Enabled = false;
                        lbluc.Text = "";
                        txtDisc.Text = "0";
                        txtSP.Text = "";
                        spcomm = 0;
                        lblLPurCost.Text = "0.00";
                        lblPurCost.Text = "0.00";
                        lblStock.Text = "0";
                        lblFreeQty.Text = "0";
                        lblMRP.Text = "0";
                        lblCurrQOH.Text = "0.00";
                        lblCurrQOHMRP.Text = "0.00";
                        lblSaleGST.Text = "";
                        lblPurGST.Text = "";
                        lblrackloc.Text = "";
                        lblcolumnloc.Text = "";
                        lblboxloc.Text = "";
                        lblsuppcode.Text = "";
                        lblUNITTYPE.Text = "MU";
                        labelDisc.Text = "Disc.(%)";
                        cmbUOM.Items.Clear();
                        getserialno = "";
                        freeitem = "";
                        cquan = 0;
                        // Besides the text fields, the quantity is reset to 1, the unit list is
                        // emptied and disabled, and index is set to -1.
                        index = -1;
                        imrp = 0;
                        PRODUCTPIC.Image = null;
                    }
                }
                else
                {
                    // Same reset as the no-match branch, applied when txtCode is empty or only
                    // whitespace.
                    txtDescription.Text = "";
                    txtRate.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                    numericUpDown1.Value = 1;
                    cmbUOM.Text = "";
                    cmbUOM.Enabled = false;
                    lbluc.Text = "";
                    txtDisc.Text = "0";
                    txtSP.Text = "";
                    spcomm = 0;
                    lblLPurCost.Text = "0.00";
                    lblPurCost.Text = "0.00";
                    lblStock.Text = "0";
                    lblFreeQty.Text = "0";
                    lblMRP.Text = "0";
                    lblCurrQOH.Text = "0.00";
                    lblCurrQOHMRP.Text = "0.00";
                    lblSaleGST.Text = "";
                    lblPurGST.Text = "";
                    lblrackloc.Text = "";
                    lblcolumnloc.Text = "";
                    lblboxloc.Text = "";
                    lblsuppcode.Text = "";
                    lblUNITTYPE.Text = "MU";
                    labelDisc.Text = "Disc.(%)";
                    cmbUOM.Items.Clear();
                    getserialno = "";
                    freeitem = "";
                    cquan = 0;
                    index = -1;
                    imrp = 0;
                    PRODUCTPIC.Image = null;
                }
            }
            catch (SqlException e1)
            {
                MessageBox.Show(e1.Message.ToString(), "Error - 12317", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString(), "Error - 12321", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes iconn whenever an exception skipped a Close call inside the try. Closing
                // an already closed SqlConnection does not throw.
                iconn.Close();
            }
        }

        /// <summary>
        /// Hides the tooltip attached to txtBillNo when the pointer hovers over that box.
        /// </summary>
        private void txtBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(txtBillNo);
        }

        /// <summary>
        /// Closes the overall-discount panel. If the group-discount grid is showing, it recomputes
        /// every bill line from its group's percentage and tax structure, then sums the lines into
        /// discount, taxable, tax and net totals.
        /// </summary>
        private void btnDBill_Click(object sender, EventArgs e)
        {

            try
            {
                // Both branches do the same thing: they hide the overall-discount panel and
                // restore its button caption to the mode-flag text that btnODisc_Click checks.
                if (groupBox1.Visible == true)
                {
                    if (txtAllDiscount.Text.Trim() == " ")
                    {

                        groupBox1.Visible = false;
                        btnODisc.Text = "OVERALL DISCOUNT";
                    }
                    else
                    {
                        groupBox1.Visible = false;
                        btnODisc.Text = "OVERALL DISCOUNT";
                    }
                }


                // The recalculation runs only while dataGridView1 (the group grid) is visible. If
                // the grid is hidden, the handler only moves focus.
                if (dataGridView1.Visible == true)
                {
                    double gtax;
                    double tamt = 0;
                    double tax = 0;
                    double DISC = 0;
                    double tdisc = 0;
                    double discamt = 0, ttaxamt = 0;
                    double tvatamt = 0;
                    double gross_amt = 0;
                    double qty = 0;

                    // Reads this machine's "Enable Tax Free Sale" setting. If it is "True", every
                    // line is taxed at zero.
                    string getsttax = "select Active from APOS_Attributes where Attributes='Enable Tax Free Sale' and Machine_Name=@Machine_Name";
                    da = new SqlDataAdapter(getsttax, con);
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Attributes");
                    con.Close();
                    if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                    {
                        getsttax = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    }
                    else
                    {
                        // A machine with no such attribute row is treated as "False", so tax rates
                        // are taken from the tax structure.
                        getsttax = "False";
                    }
                    // Each bill row is matched to its item group. Column 1 holds the item code, 2
                    // the description, 4 the value multiplied by the item rate, and 5 the amount
                    // used as the line value.
                    for (int u = 0; u < dgvBILL.Rows.Count; u++)
                    {
                        string q = "select Item_Group from APOS_Item_Master where Item_Code=@Item_Code";
                        da = new SqlDataAdapter(q, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[u].Cells[1].Value.ToString());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();
                        // Rows[0] is read without a count check. An item code missing from the
                        // item master throws here, and the generic catch shows its message.
                        string gp = ds.Tables["APOS_Item_Master"].Rows[0]["Item_Group"].ToString();
                        // Only a group row whose code in column 0 equals the item's group changes
                        // the line. The user-entered percentage is in column 3.
                        foreach (DataGridViewRow g in dataGridView1.Rows)
                        {
                            if (g.Cells[0].Value.ToString().Equals(gp))
                            {
                                // Column 12 of the bill row keeps a copy of the group percentage
                                // that was applied.
                                dgvBILL.Rows[u].Cells[12].Value = g.Cells[3].Value.ToString();
                                gtax = Convert.ToDouble(g.Cells[3].Value.ToString());
                                // qty reads column 5 and gross_amt reads column 4. Only gross_amt
                                // is multiplied by the item rate.
                                qty = Convert.ToDouble(dgvBILL.Rows[u].Cells[5].Value.ToString());
                                gross_amt = Convert.ToDouble(dgvBILL.Rows[u].Cells[4].Value.ToString());
                                string E = "select Rate from APOS_Item_Master where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code";
                                da = new SqlDataAdapter(E, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[u].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Description", dgvBILL.Rows[u].Cells[2].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                DataRow r = ds.Tables["APOS_Item_Master"].Rows[0];
                                rate = Convert.ToDouble(r["Rate"].ToString());
                                total = rate * gross_amt;
                                // Group discount on the rate-based total. For example, rate 50 ×
                                // gross_amt 2 = 100, and at gtax 10 DISC is 10.
                                DISC = total * gtax / 100;
                                // The item's tax code selects its tax structure. E is reused as
                                // the query text and then, when a structure exists, holds the STax
                                // mode ("Extra" or "Inclusive").
                                E = "select Tax from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                                da = new SqlDataAdapter(E, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[u].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                DataRow r1 = ds.Tables["APOS_Item_Master"].Rows[0];
                                taxcode = r1["Tax"].ToString();
                                E = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(E, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();
                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                {
                                    DataRow R = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    taxon = R["TaxOn"].ToString();
                                    E = R["STax"].ToString();
                                    cumtype = R["Cummulative_Type"].ToString();
                                    Structaxtype = R["Tax_Type"].ToString();
                                    string Fact = R["Factor"].ToString();
                                    // vat is set only when getsttax is exactly "True" or "False".
                                    // Any other stored value leaves vat at whatever it held
                                    // before.
                                    if (getsttax == "True")
                                    {
                                        vat = 0;
                                    }
                                    if (getsttax == "False")
                                    {
                                        if (Fact == "")
                                        {
                                            vat = 0;
                                        }
                                        else
                                        {
                                            vat = Convert.ToDouble(Fact);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a tax structure the line has no tax, and cumtype is
                                    // blank, so neither calculation block below runs. taxon and E
                                    // keep their previous contents.
                                    vat = 0;
                                    Structaxtype = "N-NonTaxable";
                                    cumtype = "";
                                }
                                // Default values: the discounted amount is the taxable base and
                                // there is no tax. These stand when cumtype or taxon matches none
                                // of the cases below.
                                tax = qty - DISC;
                                discamt = 0;
                                // Percentage tax. "On Value" taxes the undiscounted amount in
                                // column 5. "Extra" adds vat% on top of the discounted amount.
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        tax = qty;
                                        discamt = qty * vat / 100;
                                    }
                                    if (taxon == "On Discounted Value")
                                    {
                                        if (E == "Extra")
                                        {
                                            tax = qty - DISC;
                                            discamt = tax * vat / 100;
                                        }
                                        if (E == "Inclusive")
                                        {
                                            if (gtax == 0)
                                            {
                                                total = Convert.ToDouble(rate * gross_amt);
                                                // Inclusive mode removes the tax that is already
                                                // inside the price. For example, 100 at vat 18 gives
                                                // tax base 100/118×100 = 84.75 and tax 15.25. With
                                                // gtax 10, DISC is 10 and 90/118×100 = 76.27 with
                                                // tax 13.73.
                                                tax = Convert.ToDouble(rate * gross_amt) / (100 + vat) * 100;
                                                discamt = tax * vat / 100;
                                            }
                                            else
                                            {
                                                DISC = Convert.ToDouble((rate * gross_amt) * gtax / 100);
                                                tax = Convert.ToDouble(Convert.ToDouble(rate * gross_amt) - DISC) / (100 + vat) * 100;
                                                discamt = tax * vat / 100;
                                            }
                                        }
                                    }

                                }
                                // Amount tax: vat is a flat sum per line rather than a rate, and
                                // it becomes the line's tax amount in every branch.
                                if (cumtype == "Amount")
                                {
                                    if (taxon == "On Value")
                                    {
                                        tax = qty;
                                        discamt = vat;
                                    }
                                    if (taxon == "On Discounted Value")
                                    {
                                        if (E == "Extra")
                                        {
                                            tax = qty - DISC;
                                            discamt = vat;
                                        }
                                        if (E == "Inclusive")
                                        {
                                            // This branch tests gtax, this row's group
                                            // percentage.
                                            if (gtax == 0)
                                            {
                                                total = Convert.ToDouble(rate * gross_amt);
                                                // Inclusive flat tax with no group discount. For
                                                // example, 100 with vat 5 gives a tax base of 95.
                                                tax = Convert.ToDouble(rate * gross_amt) - vat;
                                                discamt = vat;
                                            }
                                            else
                                            {
                                                // With a group discount, the flat tax comes off
                                                // first and the discount applies to the rest. For
                                                // example, 100, vat 5 and gtax 10 give total 95,
                                                // DISC 9.5 and tax base 85.5, so the line total is
                                                // 90.5.
                                                total = Convert.ToDouble(rate * gross_amt) - vat;
                                                DISC = Convert.ToDouble(total * gtax / 100);
                                                tax = total - DISC;
                                                discamt = vat;
                                            }

                                        }
                                    }

                                }
                                // The line total is the taxable base plus the tax. In inclusive
                                // percentage mode this equals the discounted price, for example
                                // 76.27 + 13.73 = 90.
                                Double gsttotal = tax + discamt;

                                // Results are written to the bill row as text with two decimals:
                                // column 14 the group discount, 15 the tax amount, 16 the taxable
                                // base, and 9 the line total.
                                dgvBILL.Rows[u].Cells[14].Value = DISC.ToString("0.00");
                                dgvBILL.Rows[u].Cells[15].Value = discamt.ToString("0.00");
                                if (E == "Inclusive")
                                {
                                    // For inclusive items with zero vat, the taxable-base column
                                    // shows 0.00 even when tax holds a non-zero base. Both gtax
                                    // branches below write the same value.
                                    if (vat == 0 || vat == 0.00 || vat == 0.0000)
                                    {
                                        dgvBILL.Rows[u].Cells[16].Value = "0.00";
                                    }
                                    else if (gtax == 0)
                                    {
                                        dgvBILL.Rows[u].Cells[16].Value = tax.ToString("0.00");

                                    }
                                    else
                                    {
                                        dgvBILL.Rows[u].Cells[16].Value = tax.ToString("0.00");

                                    }
                                }
                                else
                                {
                                    dgvBILL.Rows[u].Cells[16].Value = tax.ToString("0.00");

                                }
                                dgvBILL.Rows[u].Cells[9].Value = gsttotal.ToString("0.00");
                            }
                        }
                        // Totals are added for every bill row, matched or not. An unmatched row
                        // contributes whatever its columns 14, 16, 15 and 9 already hold, and an
                        // empty cell throws into the generic catch.
                        tdisc = tdisc + Convert.ToDouble(dgvBILL.Rows[u].Cells[14].Value.ToString());
                        ttaxamt = ttaxamt + Convert.ToDouble(dgvBILL.Rows[u].Cells[16].Value.ToString());
                        tvatamt = tvatamt + Convert.ToDouble(dgvBILL.Rows[u].Cells[15].Value.ToString());
                        tamt = tamt + Convert.ToDouble(dgvBILL.Rows[u].Cells[9].Value.ToString());
                    }
                    // The custom format puts a literal minus in front of the discount total, so
                    // 12.5 displays as "-12.50".
                    txtDiscount.Text = tdisc.ToString("-0.00");
                    txtTaxAmt.Text = ttaxamt.ToString("0.00");
                    txtVAT.Text = tvatamt.ToString("0.00");
                    // Splitting the two-decimal text on '.' takes the paise part as a whole number
                    // (123.45 gives 45). This requires the current culture to use '.' as its
                    // decimal separator. Otherwise stax has one element and stax[1] throws.
                    string[] stax = tamt.ToString("0.00").Split(new char[] { '.' });
                    values = Convert.ToDouble(stax[1]);
                    // Rounding of the net total depends on valuetype, with the two-digit fraction
                    // compared against roundvalue. With roundvalue 50: "Low" turns 123.45 into 123
                    // but keeps 123.60. "Both" gives 123 and 124. "High" keeps 123.45 and gives
                    // 124. Any other mode leaves the total unrounded.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            tax = Math.Floor(tamt);
                        }
                        else
                        {
                            tax = tamt;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        if (values < roundvalue)
                        {
                            tax = Math.Floor(tamt);
                        }
                        else
                        {
                            tax = Math.Ceiling(tamt);
                        }
                    }
                    else if (valuetype == "High")
                    {
                        if (values >= roundvalue)
                        {
                            tax = Math.Ceiling(tamt);
                        }
                        else
                        {
                            tax = tamt;
                        }
                    }
                    else
                    {
                        tax = tamt;
                    }
                    // tax is reused here to hold the rounded net amount shown in txtNAmount.
                    txtNAmount.Text = tax.ToString("0.00");
                }

                txtCOUCODE.Focus();
                
            }
            catch (SqlException exc)
            {
                MessageBox.Show(exc.Message, "Error 10513", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 10516", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Ensures con is closed after any failure between an Open and its Close in the
                // loop above.
                con.Close();

            }
        }
        /// <summary>
        /// Sets tbillamt to the sum over bill rows of column 8 × column 5, less that product times
        /// column 16 / 100. It reads FormattedValue, so the displayed text is what gets converted.
        /// </summary>
        private void BILLCALCULATE()
        {
            try
            {
                tbillamt = 0;
                for (int i = 0; i < dgvBILL.Rows.Count; i++)
                {
                    // For example, column 8 = 2, column 5 = 50 and column 16 = 10 give 100 −
                    // 100×10/100 = 90 for that row.
                    tbillamt = tbillamt + Convert.ToDouble(dgvBILL.Rows[i].Cells[8].FormattedValue) * Convert.ToDouble(dgvBILL.Rows[i].Cells[5].FormattedValue) - Convert.ToDouble(dgvBILL.Rows[i].Cells[8].FormattedValue) * Convert.ToDouble(dgvBILL.Rows[i].Cells[5].FormattedValue) * Convert.ToDouble(dgvBILL.Rows[i].Cells[16].FormattedValue) / 100;
                }
            }
            catch (Exception ex)
            {
                // After a conversion failure, tbillamt keeps the partial sum of the rows processed
                // before the bad one.
                MessageBox.Show(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// Toggles the overall-discount panel using btnODisc's caption as the state, and refreshes
        /// tbillamt through BILLCALCULATE before each toggle.
        /// </summary>
        private void btnODisc_Click(object sender, EventArgs e)
        {

            try
            {
                BILLCALCULATE();
                txtAllDiscount.Focus();
                txtAllDiscount.Select();
                // The caption "OVERALL DISCOUNT" means the panel is closed. Opening it changes the
                // caption to "Done", hides the group grid and resets the group button's caption,
                // so the two modes never show together.
                if (btnODisc.Text == "OVERALL DISCOUNT")
                {

                    groupBox1.Visible = true;
                    btnODisc.Text = "Done";
                    dataGridView1.Visible = false;
                    btnCDisc.Text = "GROUP DISCOUNT";
                    txtAllDiscount.Select();
                    txtAllDiscount.Focus();
                }
                else
                {
                    groupBox1.Visible = false;
                    btnODisc.Text = "OVERALL DISCOUNT";
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught and dropped without a message, leaving the panel and
                // captions in whatever state they reached.
                ex.ToString();
            }
        }

        /// <summary>
        /// Toggles the group-discount grid using btnCDisc's caption. On opening, it lists the
        /// groups for this POS and totals each group's bill amounts and existing discounts into the
        /// grid.
        /// </summary>
        private void btnCDisc_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnCDisc.Text == "GROUP DISCOUNT")
                {
                    groupBox1.Visible = false;
                    dataGridView1.Visible = true;
                    btnODisc.Text = "OVERALL DISCOUNT";

                    // Group codes are filtered by the POS code, so only this POS's groups appear.
                    string query = "select GroupCode from APOS_Group_Master where POS=@POS ";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS", getposcode);
                    dt = new DataTable();
                    // da.Fill opens con itself when it is closed and closes it again afterwards,
                    // so no explicit Open is needed here.
                    da.Fill(dt);
                    // With AutoGenerateColumns off, only column 0 is bound to GroupCode. Columns
                    // 1–4 stay unbound and are filled in code and by the user.
                    dataGridView1.AutoGenerateColumns = false;
                    dataGridView1.Columns[0].Name = "GroupCode";
                    dataGridView1.Columns[0].DataPropertyName = "GroupCode";
                    dataGridView1.DataSource = dt;
                    // Column 1 (amount) and column 2 (discount) start at "0.00", and column 3
                    // (percentage) starts at "0" for every group.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        dataGridView1.Rows[i].Cells[1].Value = "0.00";
                        dataGridView1.Rows[i].Cells[2].Value = "0.00";
                        dataGridView1.Rows[i].Cells[3].Value = "0";
                    }
                    for (int k = 0; k < dgvBILL.Rows.Count; k++)
                    {
                        string q = "select Item_Group from APOS_Item_Master where Item_Code=@Item_Code";
                        da = new SqlDataAdapter(q, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[k].Cells[1].Value.ToString());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();
                        // If the item is not found, group keeps its value from the previous bill
                        // row, so that row's amounts are added to the previous row's group.
                        if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                        {
                            DataRow itemrow = ds.Tables["APOS_Item_Master"].Rows[0];
                            group = itemrow["Item_Group"].ToString();
                        }
                        foreach (DataGridViewRow R in dataGridView1.Rows)
                        {
                            if (R.Cells[0].Value.ToString().Equals(group))
                            {

                                amount1 = Convert.ToDouble(dgvBILL.Rows[k].Cells[5].Value.ToString());

                                discount1 = Convert.ToDouble(dgvBILL.Rows[k].Cells[14].Value.ToString());
                                // The cells start as "0.00", never "0", so the adding branch runs
                                // from the first item onward. For example, items of 40 and 60 in
                                // one group give "100.00".
                                if (R.Cells[1].Value.ToString().Equals("0"))
                                {

                                    R.Cells[1].Value = amount1.ToString("0.00");
                                }
                                else
                                {
                                    amount2 = Convert.ToDouble(R.Cells[1].Value.ToString());
                                    amount2 = amount2 + ((amount1));
                                    R.Cells[1].Value = amount2.ToString("0.00"); ;
                                }

                                // Column 2 sums the bill rows' column 14, which holds the group
                                // discount written by the last btnDBill_Click run.
                                if (R.Cells[2].Value.ToString().Equals("0"))
                                {
                                    R.Cells[2].Value = discount1.ToString("0.00");
                                }
                                else
                                {
                                    discount2 = Convert.ToDouble(R.Cells[2].Value.ToString());
                                    discount2 = discount2 + Convert.ToDouble(dgvBILL.Rows[k].Cells[14].Value.ToString());
                                    R.Cells[2].Value = discount2.ToString("0.00"); ;
                                }
                            }
                        }
                    }

                    // The caption "GROUP DONE" marks the grid as open, so the next click hides it.
                    // Focus moves to btnDBill, which applies the entered percentages.
                    btnCDisc.Text = "GROUP DONE";
                    btnDBill.Focus();
                }
                else
                {
                    // Closing the grid only hides it. btnDBill_Click checks this visibility before
                    // applying group discounts.
                    dataGridView1.Visible = false;
                    btnCDisc.Text = "GROUP DISCOUNT";
                }

            }
            catch (SqlException exc)
            {
                // Errors are dropped without a message. The finally block still closes con.
                exc.ToString();
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return;
            }
            finally
            {
                con.Close();
            }
        }



        /// <summary>
        /// Computes the balance as tendered (txtTAmt) minus the amount in txtGAMT. It shows "0"
        /// when either box is empty or the tendered amount is zero or negative.
        /// </summary>
        private void txtTAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With no amount in txtGAMT, both boxes are forced to "0". Changing txtTAmt.Text
                // here raises this handler again.
                if (string.IsNullOrEmpty(txtGAMT.Text.Trim()))
                {
                    txtTAmt.Text = "0";
                    txtBalAmt.Text = "0";
                }
                else
                {
                    if (string.IsNullOrEmpty(txtTAmt.Text.Trim()))
                    {

                        txtBalAmt.Text = "0";
                    }
                    else
                    {
                        if (Convert.ToDouble(txtTAmt.Text.Trim()) <= 0)
                        {
                            txtBalAmt.Text = "0";
                        }
                        else
                        {
                            // For example, 500 tendered against 432.50 gives 67.50. Tendering less
                            // than the amount gives a negative balance, such as 400 − 432.50 =
                            // −32.50.
                            txtBalAmt.Text = (Convert.ToDouble(txtTAmt.Text.Trim()) - Convert.ToDouble(txtGAMT.Text.Trim())).ToString("0.00");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Text that does not parse lands here. Clearing txtTAmt re-runs this handler,
                // which then sets the balance to "0" through the empty-text branch.
                ex.ToString();
                MessageBox.Show("Net Amount Should Not Empty");
                txtTAmt.Text = "";
            }
        }

        /// <summary>
        /// Lets only digits, control keys and a single '.' into txtAllDiscount. For example, "12.5"
        /// is accepted, and a second '.' is rejected while one is already present.
        /// </summary>
        private void txtAllDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAllDiscount.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same keystroke filter for txtAmountDisc: digits, control keys and at most one '.'.
        /// </summary>
        private void txtAmountDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAmountDisc.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same keystroke filter for txtTAmt. Ctrl+V arrives as a control character and is allowed,
        /// so pasted text is checked only by the parsing in txtTAmt_TextChanged.
        /// </summary>
        private void txtTAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTAmt.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Disabling the box as soon as it gets focus keeps the computed balance from being typed
        /// over.
        /// </summary>
        private void txtBalAmt_Enter(object sender, EventArgs e)
        {
            txtBalAmt.Enabled = false;
        }

        /// <summary>
        /// After a group row's cell is validated, column 4 is set to that group's discount amount:
        /// the summed amount in column 1 times the percentage in column 3, divided by 100.
        /// </summary>
        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {

                DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
                string s1 = Convert.ToString(row.Cells[1].Value);
                string s3 = Convert.ToString(row.Cells[3].Value);
                double v1 = string.IsNullOrWhiteSpace(s1) ? 0 : Convert.ToDouble(s1);
                double v2 = string.IsNullOrWhiteSpace(s3) ? 0 : Convert.ToDouble(s3);
                // For example, a group total of 100.00 with 10 percent gives 10 in column 4.
                row.Cells[4].Value = ((v1 * v2) / 100);
            }
        }

    }
}
