using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Loads a held bill from AUTO_SAVEITEM into dgvBILL, takes a fresh number from GETSERIES
        /// and recomputes the footer totals and rounding. strbill must contain a comma, and the key
        /// is everything before the last one ("H12,x" gives "H12"). Without a comma, Substring gets
        /// length -1 and throws, which is shown as ERROR 1387.
        /// </summary>
        public void GetBillNo(String strbill)
        {
            try
            {
                // Set before any query, so it stays "Hold" even when loading fails.
                getbilltype = "Hold";
                // S_No sorts as text, so ordering by length first gives numeric order: "2" comes
                // before "10".
                string Query = "select S_No,Item_Code,PartNo,Item_Description,Rate,Quantity,SubTotal,SerialNo,NetAmount,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,Tax_Code,Free_With,Type,NonTax_Amt,Round_Value,Item_Rate,ST,ST_Value,VT,VT_Value,MRP,ITYPE,CessPer,CessAmt,SalePerson,SPCommPer,SPCommAmt,Pur_Cost,APur_Cost,IBSuppCode,Pur_GST,SUOM,MUOM,UC,UnitType"
                    + " from AUTO_SAVEITEM where POS_Code=@POS_Code and Bill_No=@Bill_No  and Location=@Location and Session=@Session and Firm=@Firm order by len(S_No),S_No ";
                da = new System.Data.SqlClient.SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", strbill.Substring(0, strbill.LastIndexOf(",")));
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                // Columns are bound by fixed index, so dgvBILL needs at least 53 columns. Indexes
                // not listed here are left as they are.
                dgvBILL.AutoGenerateColumns = false;
                dgvBILL.Columns[0].Name = "S_No";
                dgvBILL.Columns[0].DataPropertyName = "S_No";
                dgvBILL.Columns[1].Name = "Item_Code";
                dgvBILL.Columns[1].DataPropertyName = "Item_Code";
                dgvBILL.Columns[2].Name = "PartNo";
                dgvBILL.Columns[2].DataPropertyName = "PartNo";
                dgvBILL.Columns[3].Name = "Item_Description";
                dgvBILL.Columns[3].DataPropertyName = "Item_Description";
                dgvBILL.Columns[4].Name = "MRP";
                dgvBILL.Columns[4].DataPropertyName = "MRP";
                dgvBILL.Columns[5].Name = "Item_Rate";
                dgvBILL.Columns[5].DataPropertyName = "Item_Rate";
                dgvBILL.Columns[6].Name = "VAT_Percentage";
                dgvBILL.Columns[6].DataPropertyName = "VAT_Percentage";
                dgvBILL.Columns[7].Name = "Rate";
                dgvBILL.Columns[7].DataPropertyName = "Rate";
                dgvBILL.Columns[8].Name = "Quantity";
                dgvBILL.Columns[8].DataPropertyName = "Quantity";
                dgvBILL.Columns[9].Name = "SubTotal";
                dgvBILL.Columns[9].DataPropertyName = "SubTotal";
                dgvBILL.Columns[10].Name = "SerialNo";
                dgvBILL.Columns[10].DataPropertyName = "SerialNo";
                dgvBILL.Columns[13].Name = "NetAmount";
                dgvBILL.Columns[13].DataPropertyName = "NetAmount";
                dgvBILL.Columns[16].Name = "Discount_Percentage";
                dgvBILL.Columns[16].DataPropertyName = "Discount_Percentage";
                dgvBILL.Columns[17].Name = "Discount";
                dgvBILL.Columns[17].DataPropertyName = "Discount";
                dgvBILL.Columns[18].Name = "VAT";
                dgvBILL.Columns[18].DataPropertyName = "VAT";
                dgvBILL.Columns[19].Name = "Taxable_Amt";
                dgvBILL.Columns[19].DataPropertyName = "Taxable_Amt";
                dgvBILL.Columns[20].Name = "Tax_Code";
                dgvBILL.Columns[20].DataPropertyName = "Tax_Code";
                dgvBILL.Columns[25].Name = "Type";
                dgvBILL.Columns[25].DataPropertyName = "Type";
                // AUTO_SAVEITEM names this column Free_With, while APOS_OrderBooking names it
                // FreeWith. The grid column is called FreeWith in both cases.
                dgvBILL.Columns[26].Name = "FreeWith";
                dgvBILL.Columns[26].DataPropertyName = "Free_With";
                dgvBILL.Columns[27].Name = "NonTax_Amt";
                dgvBILL.Columns[27].DataPropertyName = "NonTax_Amt";
                dgvBILL.Columns[28].Name = "Round_Value";
                dgvBILL.Columns[28].DataPropertyName = "Round_Value";
                // Here 29–32 hold ST, ST_Value, VT and VT_Value. GetOrderNo binds them as VT,
                // VT_Value, ST and ST_Value. The totals below read cells 30 and 32 by index.
                dgvBILL.Columns[29].Name = "ST";
                dgvBILL.Columns[29].DataPropertyName = "ST";
                dgvBILL.Columns[30].Name = "ST_Value";
                dgvBILL.Columns[30].DataPropertyName = "ST_Value";
                dgvBILL.Columns[31].Name = "VT";
                dgvBILL.Columns[31].DataPropertyName = "VT";
                dgvBILL.Columns[32].Name = "VT_Value";
                dgvBILL.Columns[32].DataPropertyName = "VT_Value";
                dgvBILL.Columns[33].Name = "ITYPE";
                dgvBILL.Columns[33].DataPropertyName = "ITYPE";
                dgvBILL.Columns[34].Name = "CessPer";
                dgvBILL.Columns[34].DataPropertyName = "CessPer";
                dgvBILL.Columns[35].Name = "CessAmt";
                dgvBILL.Columns[35].DataPropertyName = "CessAmt";
                dgvBILL.Columns[42].Name = "SalePerson";
                dgvBILL.Columns[42].DataPropertyName = "SalePerson";
                dgvBILL.Columns[43].Name = "SPCommPer";
                dgvBILL.Columns[43].DataPropertyName = "SPCommPer";
                dgvBILL.Columns[44].Name = "SPCommAmt";
                dgvBILL.Columns[44].DataPropertyName = "SPCommAmt";
                dgvBILL.Columns[45].Name = "Pur_Cost";
                dgvBILL.Columns[45].DataPropertyName = "Pur_Cost";
                dgvBILL.Columns[46].Name = "APur_Cost";
                dgvBILL.Columns[46].DataPropertyName = "APur_Cost";
                dgvBILL.Columns[47].Name = "IBSuppCode";
                dgvBILL.Columns[47].DataPropertyName = "IBSuppCode";
                dgvBILL.Columns[48].Name = "Pur_GST";
                dgvBILL.Columns[48].DataPropertyName = "Pur_GST";
                dgvBILL.Columns[49].Name = "SUOM";
                dgvBILL.Columns[49].DataPropertyName = "SUOM";
                dgvBILL.Columns[50].Name = "MUOM";
                dgvBILL.Columns[50].DataPropertyName = "MUOM";
                dgvBILL.Columns[51].Name = "UC";
                dgvBILL.Columns[51].DataPropertyName = "UC";
                dgvBILL.Columns[52].Name = "UnitType";
                dgvBILL.Columns[52].DataPropertyName = "UnitType";
                dgvBILL.DataSource = dt;
                if (dgvBILL.Rows.Count > 0)
                {
                    int RowIndex = dgvBILL.Rows.Count - 1;
                    dgvBILL.Rows[RowIndex].Selected = true;
                    dgvBILL.CurrentCell = dgvBILL.Rows[RowIndex].Cells[0];
                    if (dgvBILL.Rows.Count > 1)
                    {
                        dgvBILL.FirstDisplayedScrollingRowIndex = dgvBILL.FirstDisplayedScrollingRowIndex + 1;
                    }

                    // The next serial is one past the highest S_No: 1, 2, 5 gives 6. Every S_No
                    // must parse as int, or the whole load stops in the catch.
                    int maxI = dgvBILL.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    maxI++;
                    txtSNo.Text = maxI.ToString();
                }
                else
                {
                    // An empty hold leaves the grid bound to the empty table and skips numbering
                    // and totals. holdno keeps its earlier value.
                    return;
                }
                holdno = strbill.Substring(0, strbill.LastIndexOf(","));
                if (sbs == "Y")
                {
                    // SBS series use Type "1" and non-SBS series use Type "0", matching the series
                    // filters in addAutoItemGrid. @CurrSeries holds at most 30 characters.
                    cmd = new System.Data.SqlClient.SqlCommand("GETSERIES", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@OrderBill", type);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@SBS", "Y");
                    cmd.Parameters.AddWithValue("@Type", "1");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@Manual", System.Data.SqlDbType.VarChar, 10);
                    cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@Manual"].Direction = System.Data.ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                }
                else
                {
                    cmd = new System.Data.SqlClient.SqlCommand("GETSERIES", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@OrderBill", type);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@SBS", "N");
                    cmd.Parameters.AddWithValue("@Type", "0");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@Manual", System.Data.SqlDbType.VarChar, 10);
                    cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@Manual"].Direction = System.Data.ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                }
                // These accumulators are fields, so they are zeroed first, or the previous bill's
                // totals would carry into this one.
                subtotal = 0;
                totalNonTax = 0;
                totalTax = 0;
                calVAT = 0;
                caldiscount = 0;
                totalquan = 0;
                subtotal1 = 0;
                subtotal2 = 0;
                totalCess = 0;
                cgst = 0;
                sgst = 0;
                igst = 0;
                for (int t = 0; t < dgvBILL.Rows.Count; t++)
                {
                    subtotal = subtotal + Convert.ToDouble(dgvBILL.Rows[t].Cells[19].FormattedValue) + Convert.ToDouble(dgvBILL.Rows[t].Cells[27].FormattedValue);
                    subtotal1 = subtotal1 + Convert.ToDouble(dgvBILL.Rows[t].Cells[13].FormattedValue);
                    totalquan = totalquan + Convert.ToDouble(dgvBILL.Rows[t].Cells[8].FormattedValue);
                    caldiscount = caldiscount + Convert.ToDouble(dgvBILL.Rows[t].Cells[17].FormattedValue);
                    calVAT = calVAT + Convert.ToDouble(dgvBILL.Rows[t].Cells[18].FormattedValue);
                    totalTax = totalTax + Convert.ToDouble(dgvBILL.Rows[t].Cells[19].FormattedValue);
                    totalNonTax = totalNonTax + Convert.ToDouble(dgvBILL.Rows[t].Cells[27].FormattedValue);
                    totalCess = totalCess + Convert.ToDouble(dgvBILL.Rows[t].Cells[35].FormattedValue);
                    // SGST and CGST take cells 30 and 32 for every row, whatever its tax code.
                    sgst = sgst + Convert.ToDouble(dgvBILL.Rows[t].Cells[30].FormattedValue);
                    cgst = cgst + Convert.ToDouble(dgvBILL.Rows[t].Cells[32].FormattedValue);
                    // Only the exact codes IGST5, IGST12, IGST18 and IGST28 add the row's VAT
                    // (cell 18) to IGST. Any other code adds nothing.
                    if (dgvBILL.Rows[t].Cells[20].FormattedValue.ToString().Equals("IGST5") || dgvBILL.Rows[t].Cells[20].FormattedValue.ToString().Equals("IGST12") || dgvBILL.Rows[t].Cells[20].FormattedValue.ToString().Equals("IGST18") || dgvBILL.Rows[t].Cells[20].FormattedValue.ToString().Equals("IGST28"))
                    {
                        igst = igst + Convert.ToDouble(dgvBILL.Rows[t].Cells[18].FormattedValue);
                    }
                }
                txtSTotal.Text = subtotal.ToString("0.00");
                // The fraction is read as two digits from the "0.00" text, so 245.37 gives values
                // = 37. The split needs '.' as the current culture's separator, or balamt[1] does
                // not exist.
                string[] balamt = subtotal1.ToString("0.00").Split('.');
                values = Convert.ToDouble(balamt[1]);
                // A whole amount needs no rounding.
                if (values == 0.00)
                {
                    subtotal2 = Convert.ToDouble(balamt[0]);
                    getroundValue = Convert.ToDouble(0.00);
                }
                else if (valuetype == "Low")
                {
                    // Low only rounds down. With roundvalue 50, 245.37 becomes 245.00 with
                    // getroundValue -0.37, while 245.70 stays as it is.
                    if (values < roundvalue)
                    {
                        subtotal2 = Math.Floor(subtotal1);
                        getroundValue = -(values / 100);
                    }
                    else
                    {
                        subtotal2 = (subtotal1);
                        getroundValue = Convert.ToDouble(0.00);
                    }
                }
                else if (valuetype == "Both")
                {
                    // Both rounds down below roundvalue as Low does, otherwise up: 245.70 becomes
                    // 246.00 with getroundValue 0.30.
                    if (values < roundvalue)
                    {
                        subtotal2 = Math.Floor(subtotal1);
                        getroundValue = -(values / 100);
                    }
                    else
                    {
                        subtotal2 = Math.Ceiling(subtotal1);
                        getroundValue = ((100 - values) / 100);
                    }
                }
                else if (valuetype == "High")
                {
                    // High only rounds up, and only at or above roundvalue. With roundvalue 50,
                    // 245.37 stays as it is.
                    if (values >= roundvalue)
                    {
                        subtotal2 = Math.Ceiling(subtotal1);
                        getroundValue = ((100 - values) / 100);
                    }
                    else
                    {
                        subtotal2 = (subtotal1);
                        getroundValue = Convert.ToDouble(0.00);
                    }
                }
                else
                {
                    // Any other valuetype leaves the amount unrounded.
                    subtotal2 = subtotal1;
                    getroundValue = 0;
                }
                txtNAmount.Text = subtotal2.ToString("0.00");
                // The rounded net minus txtCNAMT and txtAdvAmt. Both boxes must hold numbers,
                // since blank text throws.
                txtGAMT.Text = (subtotal2 - Convert.ToDouble(txtCNAMT.Text.Trim()) - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                CALBALAMOUNT();
                txtTQuantity.Text = totalquan.ToString();
                // The discount always shows a leading minus. 12.5 becomes "-12.50" through the
                // literal sign in the format, and zero shows as "-0.00". An already negative value
                // keeps its own sign.
                if (caldiscount.ToString().Contains("-"))
                {
                    txtDiscount.Text = caldiscount.ToString("0.00");
                }
                else
                {
                    txtDiscount.Text = (caldiscount.ToString("-0.00"));
                }
                txtVAT.Text = calVAT.ToString("0.00");
                nontaxamt = totalNonTax.ToString("0.00");
                txtTaxAmt.Text = (totalTax.ToString("0.00"));
                txtCess.Text = (totalCess.ToString("0.00"));
                txtSGST.Text = (sgst.ToString("0.00"));
                txtCGST.Text = (cgst.ToString("0.00"));
                txtIGST.Text = (igst.ToString("0.00"));
            }
            catch (SqlException ex)
            {
                MessageBox.Show((ex.Message.ToString()), "ERROR 1383", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.Message.ToString()), "ERROR 1387", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads the pending lines (Order_Status 'P') of an order into dgvBILL and numbers the bill
        /// from the "B-Bill" series. It then fills the advance, balance, state type and customer
        /// from APOS_OrderPrint.
        /// </summary>
        public void GetOrderNo(String str)
        {
            // These controls and type change before the query, so they stay changed even when the
            // order has no pending lines.
            label52.Visible = true;
            label53.Visible = true;
            txtAdvAmt.Visible = true;
            txtBalAmount.Visible = true;
            orderno = str;
            this.ActiveControl = txtCode;
            // GETSERIES below takes its @OrderBill from this value.
            type = "B-Bill";
            try
            {
                // There is no ORDER BY, so the row order, and which row ends up selected last, is
                // whatever the server returns.
                string Query = "select S_No,Item_Code,PartNo,Item_Description,Rate,Quantity,Item_Rate,SubTotal,SerialNo,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Type,FreeWith,Tax_Code,VT,VT_Value,ST,ST_Value,MRP,ITYPE,CessPer,CessAmt,SalePerson,SPCommPer,SPCommAmt,Pur_Cost,APur_Cost,IBSuppCode,Pur_GST,SUOM,MUOM,UC,UnitType"
                    + " from APOS_OrderBooking where POS_Code=@POS_Code and Order_No=@Order_No and Order_Status=@Order_Status and Location=@Location and Session=@Session and Firm=@Firm";
                da = new System.Data.SqlClient.SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                da.SelectCommand.Parameters.AddWithValue("@Order_Status", "P");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvBILL.AutoGenerateColumns = false;
                    dgvBILL.Columns[0].Name = "S_No";
                    dgvBILL.Columns[0].DataPropertyName = "S_No";
                    dgvBILL.Columns[1].Name = "Item_Code";
                    dgvBILL.Columns[1].DataPropertyName = "Item_Code";
                    dgvBILL.Columns[2].Name = "PartNo";
                    dgvBILL.Columns[2].DataPropertyName = "PartNo";
                    dgvBILL.Columns[3].Name = "Item_Description";
                    dgvBILL.Columns[3].DataPropertyName = "Item_Description";
                    dgvBILL.Columns[4].Name = "MRP";
                    dgvBILL.Columns[4].DataPropertyName = "MRP";
                    dgvBILL.Columns[5].Name = "Item_Rate";
                    dgvBILL.Columns[5].DataPropertyName = "Item_Rate";
                    dgvBILL.Columns[6].Name = "VAT_Percentage";
                    dgvBILL.Columns[6].DataPropertyName = "VAT_Percentage";
                    dgvBILL.Columns[7].Name = "Rate";
                    dgvBILL.Columns[7].DataPropertyName = "Rate";
                    dgvBILL.Columns[8].Name = "Quantity";
                    dgvBILL.Columns[8].DataPropertyName = "Quantity";
                    dgvBILL.Columns[9].Name = "SubTotal";
                    dgvBILL.Columns[9].DataPropertyName = "SubTotal";
                    dgvBILL.Columns[10].Name = "SerialNo";
                    dgvBILL.Columns[10].DataPropertyName = "SerialNo";
                    dgvBILL.Columns[13].Name = "NetAmount";
                    dgvBILL.Columns[13].DataPropertyName = "NetAmount";
                    dgvBILL.Columns[16].Name = "Discount_Percentage";
                    dgvBILL.Columns[16].DataPropertyName = "Discount_Percentage";
                    dgvBILL.Columns[17].Name = "Discount";
                    dgvBILL.Columns[17].DataPropertyName = "Discount";
                    dgvBILL.Columns[18].Name = "VAT";
                    dgvBILL.Columns[18].DataPropertyName = "VAT";
                    dgvBILL.Columns[19].Name = "Taxable_Amt";
                    dgvBILL.Columns[19].DataPropertyName = "Taxable_Amt";
                    dgvBILL.Columns[20].Name = "Tax_Code";
                    dgvBILL.Columns[20].DataPropertyName = "Tax_Code";
                    dgvBILL.Columns[25].Name = "Type";
                    dgvBILL.Columns[25].DataPropertyName = "Type";
                    dgvBILL.Columns[26].Name = "FreeWith";
                    dgvBILL.Columns[26].DataPropertyName = "FreeWith";
                    dgvBILL.Columns[27].Name = "NonTax_Amt";
                    dgvBILL.Columns[27].DataPropertyName = "NonTax_Amt";
                    // On this path 29–32 are bound as VT, VT_Value, ST and ST_Value.
                    dgvBILL.Columns[29].Name = "VT";
                    dgvBILL.Columns[29].DataPropertyName = "VT";
                    dgvBILL.Columns[30].Name = "VT_Value";
                    dgvBILL.Columns[30].DataPropertyName = "VT_Value";
                    dgvBILL.Columns[31].Name = "ST";
                    dgvBILL.Columns[31].DataPropertyName = "ST";
                    dgvBILL.Columns[32].Name = "ST_Value";
                    dgvBILL.Columns[32].DataPropertyName = "ST_Value";
                    dgvBILL.Columns[33].Name = "ITYPE";
                    dgvBILL.Columns[33].DataPropertyName = "ITYPE";
                    dgvBILL.Columns[34].Name = "CessPer";
                    dgvBILL.Columns[34].DataPropertyName = "CessPer";
                    dgvBILL.Columns[35].Name = "CessAmt";
                    dgvBILL.Columns[35].DataPropertyName = "CessAmt";
                    dgvBILL.Columns[42].Name = "SalePerson";
                    dgvBILL.Columns[42].DataPropertyName = "SalePerson";
                    dgvBILL.Columns[43].Name = "SPCommPer";
                    dgvBILL.Columns[43].DataPropertyName = "SPCommPer";
                    dgvBILL.Columns[44].Name = "SPCommAmt";
                    dgvBILL.Columns[44].DataPropertyName = "SPCommAmt";
                    dgvBILL.Columns[45].Name = "Pur_Cost";
                    dgvBILL.Columns[45].DataPropertyName = "Pur_Cost";
                    dgvBILL.Columns[46].Name = "APur_Cost";
                    dgvBILL.Columns[46].DataPropertyName = "APur_Cost";
                    dgvBILL.Columns[47].Name = "IBSuppCode";
                    dgvBILL.Columns[47].DataPropertyName = "IBSuppCode";
                    dgvBILL.Columns[48].Name = "Pur_GST";
                    dgvBILL.Columns[48].DataPropertyName = "Pur_GST";
                    dgvBILL.Columns[49].Name = "SUOM";
                    dgvBILL.Columns[49].DataPropertyName = "SUOM";
                    dgvBILL.Columns[50].Name = "MUOM";
                    dgvBILL.Columns[50].DataPropertyName = "MUOM";
                    dgvBILL.Columns[51].Name = "UC";
                    dgvBILL.Columns[51].DataPropertyName = "UC";
                    dgvBILL.Columns[52].Name = "UnitType";
                    dgvBILL.Columns[52].DataPropertyName = "UnitType";
                    dgvBILL.DataSource = dt;
                    if (dgvBILL.Rows.Count > 0)
                    {
                        int RowIndex = dgvBILL.Rows.Count - 1;
                        dgvBILL.Rows[RowIndex].Selected = true;
                        dgvBILL.CurrentCell = dgvBILL.Rows[RowIndex].Cells[0];
                        if (dgvBILL.Rows.Count > 1)
                        {
                            dgvBILL.FirstDisplayedScrollingRowIndex = dgvBILL.FirstDisplayedScrollingRowIndex + 1;
                        }

                        int maxI = dgvBILL.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        maxI++;
                        txtSNo.Text = maxI.ToString();
                    }
                    else
                    {
                        return;
                    }
                    if (sbs == "Y")
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "Y");
                        cmd.Parameters.AddWithValue("@Type", "1");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Manual", System.Data.SqlDbType.VarChar, 10);
                        cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Manual"].Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                    }
                    else
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "N");
                        cmd.Parameters.AddWithValue("@Type", "0");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Manual", System.Data.SqlDbType.VarChar, 10);
                        cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Manual"].Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                    }
                    // The balance below reads txtNAmount, so this call stays ahead of it.
                    RECALCULATE();
                    string Query1 = "select SubTotal,Amount,Discount,VAT,Taxable_Amt,NonTax_Amt,Advance_Amt,Cust_Code,Service_ChargeAmt,Service_ChargePer,StateType from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(Query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                    // The header is looked up by the cmbPOS text, not getposcode. Both must name
                    // the same POS for the header to be found.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsODR = new System.Data.DataSet();
                    da.Fill(dsODR, "APOS_OrderPrint");
                    if (dsODR.Tables["APOS_OrderPrint"].Rows.Count > 0)
                    {
                        // A NULL or empty Advance_Amt shows as "0.00". A non-numeric value throws.
                        odvamtget = dsODR.Tables["APOS_OrderPrint"].Rows[0]["Advance_Amt"].ToString();
                        if (string.IsNullOrEmpty(odvamtget.ToString()))
                        {
                            txtAdvAmt.Text = "0.00";
                        }
                        else
                        {
                            oadvamt = Convert.ToDouble(odvamtget);
                            txtAdvAmt.Text = (oadvamt.ToString("0.00"));
                        }
                        cmbSTTYPE.Text = dsODR.Tables["APOS_OrderPrint"].Rows[0]["StateType"].ToString();
                        // Balance = net minus advance, e.g. 1250.00 - 500.00 = 750.00.
                        txtBalAmount.Text = (Convert.ToDouble(txtNAmount.Text.Trim()) - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                        txtCustomer.Text = dsODR.Tables["APOS_OrderPrint"].Rows[0]["Cust_Code"].ToString();
                        // Copied as stored, without "0.00" formatting.
                        txtInsurance.Text = dsODR.Tables["APOS_OrderPrint"].Rows[0]["Service_ChargeAmt"].ToString();
                        set = txtCustomer.Text.Trim();
                        GETPASSVALUECUST(txtCustomer);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show((ex.Message), "Error 1599", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.Message), "Error 1603", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        #region PREVENT SYSTEM MENUBOX

        //Prevent the user from moving the form using the System Menu Box
        protected override void WndProc(ref Message message)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            if (message.Msg == WM_SYSCOMMAND)
            {
                // The system uses the low four bits of wParam, so they are masked off before
                // comparing. This also catches the title-bar drag, which arrives as SC_MOVE with
                // low bits set, so the form cannot be moved from the menu or by dragging.
                int command = message.WParam.ToInt32() & 0xfff0;
                if (command == SC_MOVE)
                {
                    // Returning without calling base swallows the message.
                    return;
                }
            }
            base.WndProc(ref message);
        }
        #endregion
        /// <summary>
        /// A null or empty name makes the cashier "Admin". sname keeps the raw value.
        /// </summary>
        public void SNMDATA(String snm)
        {
            sname = snm;
            if (String.IsNullOrEmpty(sname))
            {

                cashier = "Admin";

            }
            else
            {

                cashier = sname;

            }
        }
        /// <summary>
        /// Compares exact runtime types, so a subclass of FormType does not match. Returns the
        /// first match, or null when none is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(System.Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }

            return null;
        }
        public void LevelDATA(String level, String userid)
        {
            userlevel = level;
            operationaluid = userid;
        }
    }
}
