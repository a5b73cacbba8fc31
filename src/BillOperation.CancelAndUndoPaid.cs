/*
 * Handles the close buttons, the customer-lookup pop-ups and two bill reversals on the
 * BillOperation form: cancelling a bill picked from the pending list, and undoing the settlement
 * of a paid bill. Cancellation walks the item grid and adds each line's quantity back into
 * APOS_PurchaseMaster and APOS_TempRate stock. It then marks the bill Cancelled in the settlement,
 * billing, print and day-book tables. Undo returns the bill's loyalty amount to the customer card,
 * takes its cash back out of that day's cash in hand, and resets the payment columns to zero with
 * status Pending. Both paths share the form fields con, da, ds and cmd, open and close con around
 * each statement, and use AddBillParameters for the common bill key.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Asks for confirmation before closing the form; Cancel leaves it open. btnClose1_Click
        /// and btnUBClose_Click repeat the same prompt for the other tabs.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            { Close(); }
        }

        private void btnClose1_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            { Close(); }
        }

        private void btnUBClose_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            { Close(); }
        }

        #region Combo

        /// <summary>
        /// Opens the ListofUser lookup window modelessly, owned by this form. Before it is shown,
        /// its TXTData receives a heading string and cmbCCode through a delPassData delegate.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // The string goes into the shared field str rather than a local, so any code that
            // reads str later sees this heading.
            str = "Customer Code for Bill Operation";
            ListofUser F = new ListofUser(this);
            delPassData Data = new delPassData(F.TXTData);
            Data(str, cmbCCode);
            F.Owner = this;
            F.Show();
        }

        /// <summary>
        /// Same lookup flow as pictureBox1_Click, but with the cancellation heading and the
        /// delPassData1 delegate type. It is still bound to cmbCCode.
        /// </summary>
        private void pictureBox2_Click(object sender, System.EventArgs e)
        {
            str = "Customer Code for Bill Cancellation";
            ListofUser F = new ListofUser(this);
            delPassData1 Data = new delPassData1(F.TXTData);
            Data(str, cmbCCode);
            F.Owner = this;
            F.Show();
        }
        #endregion

        /// <summary>
        /// Cancels the selected bill. It does work only when the active tab's caption is exactly
        /// "Bill Cancellation"; on any other tab it only sets and resets the wait cursor.
        /// </summary>
        private void btrnBOk_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (tabControl1.SelectedTab.Text == "Bill Cancellation")
            {
                // An empty or whitespace bill number stops here with a tooltip and no database
                // work. The tooltip stays until the mouse hovers over the combo box.
                if (string.IsNullOrEmpty(cmbBBillNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Select";
                    tooltip.Show("Please Select Bill No.", cmbBBillNo);
                    cmbBBillNo.Focus();
                }
                else
                {
                    try
                    {
                        // Each grid row is one bill line. Column 0 is the item code, 2 the
                        // quantity, 3 the MRP and 8 the line status. "Billed" marks a normal line;
                        // any other value is treated as a free quantity.
                        for (int i = 0; i < dataGridView3.Rows.Count; i++)
                        {
                            // Reads the item's current stock for the default location and firm. If
                            // no row matches, the whole row is skipped, including the
                            // APOS_TempRate update.
                            string Q = "Select FQOH,QOH,Free_Qty,Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(Q, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new System.Data.DataSet();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                            {
                                // These are strings taken straight from the row, so a NULL column
                                // arrives as "". The empty checks below rely on that.
                                this.rsltqoh = ds.Tables["APOS_PurchaseMaster"].Rows[0]["FQOH"].ToString();
                                this.iqoh = ds.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                                this.ifqty = ds.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString();
                                // QOH is written back unchanged unless the Billed branch below
                                // replaces iqoh1 with the increased figure.
                                this.iqoh1 = iqoh;
                                // FQOH gets the line quantity added back. Example: FQOH "10" and
                                // quantity 3 give qoh2 = 13. An empty FQOH leaves qoh2 at 0
                                // without adding the quantity.
                                if (string.IsNullOrEmpty(this.rsltqoh))
                                {
                                    qoh = 0; qoh2 = qoh;
                                }
                                else
                                {
                                    qoh = Convert.ToDouble(rsltqoh);
                                    qoh2 = qoh + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                }
                                // A Billed line returns its quantity to QOH and keeps Free_Qty as
                                // read. Any other status returns it to Free_Qty and keeps QOH.
                                // Only one of the two counts grows for each line.
                                if (dataGridView3.Rows[i].Cells[0].Value.ToString().Equals(ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Code"].ToString()) && dataGridView3.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                {
                                    if (string.IsNullOrEmpty(iqoh))
                                    {
                                        // With no QOH stored, the new QOH is just the line
                                        // quantity, formatted to two decimals (quantity 3 gives
                                        // "3.00").
                                        iqoh2 = 0; iqoh1 = (iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00"); ifqty1 = ifqty;
                                    }
                                    else
                                    {
                                        iqoh2 = Convert.ToDouble(iqoh);
                                        // Example: QOH 5 and quantity 3 give iqoh1 = "8.00".
                                        iqoh1 = (iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                        ifqty1 = ifqty;
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(this.ifqty))
                                    {
                                        // Free line with no stored Free_Qty: the new Free_Qty
                                        // equals the quantity, for example "2.00" for 2 units.
                                        ifqty2 = 0; ifqty1 = (ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                    }
                                    else
                                    {
                                        ifqty2 = Convert.ToDouble(ifqty);
                                        ifqty1 = (ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                    }
                                }
                                string C;
                                // samemrp is compared as the text "True". When it matches, the
                                // APOS_TempRate row is found by item alone; otherwise the line's
                                // MRP from column 3 is also part of the key.
                                if (samemrp == "True")
                                {
                                    string str1 = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    da = new SqlDataAdapter(str1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new System.Data.DataSet();
                                    da.Fill(ds, "APOS_TempRate");
                                    // Skipped when no APOS_TempRate row matches. The
                                    // PurchaseMaster update below still runs for the line.
                                    if (ds.Tables["APOS_TempRate"].Rows.Count > 0)
                                    {
                                        this.iqoh = ds.Tables["APOS_TempRate"].Rows[0]["QOH"].ToString();
                                        this.ifqty = ds.Tables["APOS_TempRate"].Rows[0]["Free_Qty"].ToString();
                                        // trqoh starts at the stored QOH. A non-Billed line keeps
                                        // it as read and changes only trfqty.
                                        trqoh = Convert.ToDouble(iqoh);
                                        // The item code match here ignores case, unlike the
                                        // ordinal comparison used against APOS_PurchaseMaster
                                        // above.
                                        if (dataGridView3.Rows[i].Cells[0].Value.ToString().Equals(ds.Tables["APOS_TempRate"].Rows[0]["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView3.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                        {
                                            if (string.IsNullOrEmpty(iqoh))
                                            {
                                                iqoh2 = 0; trqoh = iqoh2; trfqty = Convert.ToDouble(ifqty);
                                            }
                                            else
                                            {
                                                iqoh2 = Convert.ToDouble(iqoh);
                                                // Billed line: TempRate QOH grows by the quantity,
                                                // for example 12 + 3 = 15, and Free_Qty is written
                                                // back as read.
                                                trqoh = iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                                trfqty = Convert.ToDouble(ifqty);
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(ifqty))
                                            {
                                                ifqty2 = 0; trfqty = ifqty2;
                                            }
                                            else
                                            {
                                                // Free line: TempRate Free_Qty grows by the
                                                // quantity, for example 4 + 2 = 6.
                                                ifqty2 = Convert.ToDouble(ifqty); trfqty = ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                            }
                                        }
                                        // The new figures are placed in the SQL text as
                                        // two-decimal strings; only the key values travel as
                                        // parameters.
                                        string str2 = "update APOS_TempRate set QOH='" + trqoh.ToString("0.00") + "',Free_Qty='" + trfqty.ToString("0.00") + "' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(str2, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        // con is opened and closed around this single statement,
                                        // so it is closed again before the next step opens it.
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                else
                                {
                                    // Same lookup as the samemrp branch, narrowed to the line's
                                    // MRP, so each item/MRP pair keeps its own stock row.
                                    string str3 = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                    da = new SqlDataAdapter(str3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@MRP", dataGridView3.Rows[i].Cells[3].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new System.Data.DataSet();
                                    da.Fill(ds, "APOS_TempRate");
                                    if (ds.Tables["APOS_TempRate"].Rows.Count > 0)
                                    {
                                        this.iqoh = ds.Tables["APOS_TempRate"].Rows[0]["QOH"].ToString();
                                        this.ifqty = ds.Tables["APOS_TempRate"].Rows[0]["Free_Qty"].ToString();
                                        trqoh = Convert.ToDouble(iqoh);
                                        if (dataGridView3.Rows[i].Cells[0].Value.ToString().Equals(ds.Tables["APOS_TempRate"].Rows[0]["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView3.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                        {
                                            if (string.IsNullOrEmpty(iqoh))
                                            {
                                                iqoh2 = 0; trqoh = iqoh2; trfqty = Convert.ToDouble(ifqty);
                                            }
                                            else
                                            {
                                                iqoh2 = Convert.ToDouble(iqoh);
                                                trqoh = iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                                trfqty = Convert.ToDouble(ifqty);
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(ifqty))
                                            {
                                                ifqty2 = 0; trfqty = ifqty2;
                                            }
                                            else
                                            {
                                                ifqty2 = Convert.ToDouble(ifqty);
                                                trfqty = ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                            }
                                        }
                                        // The update uses the same item, MRP, location and firm
                                        // key as the select above, so it writes back to the row it
                                        // just read.
                                        string str4 = "update APOS_TempRate set QOH='" + trqoh.ToString("0.00") + "',Free_Qty='" + trfqty.ToString("0.00") + "' where Item_Code=@Item_Code " +
                                                       " and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(str4, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dataGridView3.Rows[i].Cells[3].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                // Writes all three PurchaseMaster counts at once. FQOH always gets
                                // back the line quantity when it was non-empty; QOH or Free_Qty
                                // gets it depending on the line status.
                                C = "update APOS_PurchaseMaster set FQOH='" + qoh2.ToString("0.00") + "', QOH='" + iqoh1 + "', Free_Qty='" + ifqty1 + "' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(C, con);
                                cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // After every line is restocked, the bill is marked Cancelled table by
                        // table. Each statement commits on its own, so an exception part way
                        // leaves the earlier updates in place.
                        string sett = "update APOS_AR_CustSettlement set Status='Cancelled' where AR_ReceiptNo=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sett, con);
                        // The settlement table keys the bill by AR_ReceiptNo, so the bill number
                        // is bound there through the shared @Bill_No parameter.
                        AddBillParameters(cmd, cmbBBillNo.Text.Trim(), cmbBPOS.Text.Trim());
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();

                        string a = "update APOS_Billing set Bill_Status='Cancelled' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(a, con);
                        AddBillParameters(cmd, cmbBBillNo.Text.Trim(), cmbBPOS.Text.Trim());
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();

                        string str5 = "update APOS_BillPrint set Bill_Status='Cancelled',BillCancel_Date=@BCDATE,BillCancel_Time=@BCTIME where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str5, con);
                        // The cancel date comes from the form's date field, converted on the
                        // client. The time is the local clock as hours and minutes, for example
                        // "14:05".
                        cmd.Parameters.AddWithValue("@BCDATE", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@BCTIME", DateTime.Now.ToString("HH:mm"));
                        AddBillParameters(cmd, cmbBBillNo.Text.Trim(), cmbBPOS.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery(); con.Close();

                        // Day-book entries carry the bill number in Narration, which is how they
                        // are matched to this bill.
                        string str6; str6 = "update APOS_DayBook_Management set Status='Cancelled' where Narration=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str6, con);
                        AddBillParameters(cmd, cmbBBillNo.Text.Trim(), cmbBPOS.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery(); con.Close();

                        // Saves the customer code, name and comment typed on the cancellation tab
                        // against the bill.
                        string str7; str7 = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str7, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtBCId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtBCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Comments", txtComment.Text.Trim());
                        AddBillParameters(cmd, cmbBBillNo.Text.Trim(), cmbBPOS.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery(); con.Close();

                        // User levels "T" and "Admin" get every pending bill for the POS. Other
                        // users see only pending bills dated on the form's date.
                        if (userlevel == "T" || userlevel == "Admin")
                        {
                            string sqlStr = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Sett_Type='Bill' and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sqlStr, con);
                            AddBillParameters(da.SelectCommand, cmbBBillNo.Text.Trim(), cmbBPOS.Text.Trim());
                            ds = new System.Data.DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            // Rebinding the combo box removes the just-cancelled bill from the
                            // choices. SelectedIndex -1 leaves nothing selected.
                            cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                            cmbBBillNo.DisplayMember = "Bill_No";
                            cmbBBillNo.SelectedIndex = -1;
                        }
                        else
                        {
                            // Style 103 makes SQL Server read @Date as dd/mm/yyyy. A null date
                            // field is sent as "".
                            string sqlStr1; sqlStr1 = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Sett_Type='Bill' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sqlStr1, con);
                            AddBillParameters(da.SelectCommand, cmbBBillNo.Text.Trim(), cmbBPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                            ds = new System.Data.DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                            cmbBBillNo.DisplayMember = "Bill_No";
                            cmbBBillNo.SelectedIndex = -1;
                        }

                        MessageBox.Show("Bill Cancelled Successfully");
                        // Clears the inputs only after every step has succeeded; on an error the
                        // entries stay on screen.
                        txtBCId.Text = ""; txtBCustName.Text = ""; txtComment.Text = ""; cmbBBillNo.Text = ""; txtNAmt.Text = "";
                    }
                    catch (SqlException er)
                    {
                        // Both handlers reset the cursor and show the exception text under the
                        // same caption; the finally block still closes con.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(er.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception er)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(er.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally { con.Close(); }
                }
            }
            Cursor.Current = Cursors.Default;
        }


        #region Tooltip

        /// <summary>
        /// Hides the validation tooltip that btrnBOk_Click attached to this combo box once the user
        /// points at it.
        /// </summary>
        private void cmbBBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbBBillNo);
        }
        /// <summary>
        /// Hides any tooltip shown on cmbUBBillNo.
        /// </summary>
        private void cmbUBBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbUBBillNo);
        }

        #endregion

        /// <summary>
        /// Opens the same ListofUser lookup for the undo tab, passing cmbPOS through the
        /// delPassData2 delegate.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            str = "Customer Code help for Undo Bill";
            ListofUser F = new ListofUser(this);
            delPassData2 Data = new delPassData2(F.TXTData);
            Data(str, cmbPOS);
            F.Owner = this;
            F.Show();
        }

        /// <summary>
        /// Hides the "Empty" tooltip that btnOk_Click shows on the undo bill number box.
        /// </summary>
        private void cmbUBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbUBillNo);
        }

        /// <summary>
        /// Undo Bill
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string Cash = null;
            string CashInHand = null;

            // Bill number and comment are both required. Each missing value shows a tooltip, moves
            // focus and ends the handler before any query runs.
            if (string.IsNullOrEmpty(cmbUBillNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Bill No", cmbUBillNo);
                cmbUBillNo.Focus();
                return;
            }

            if (string.IsNullOrEmpty(cmbComment.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Comment", cmbComment);
                cmbComment.Focus();
                return;
            }

            try
            {
                // Reads the paid amounts that must be reversed. bdate, getmemcard and getmemamt
                // are fields and keep their earlier values when no row is returned.
                string Q = "select Cash,Date,Card_No,Loyality_Card from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(Q, con);
                AddBillParameters(da.SelectCommand, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                ds = new System.Data.DataSet();
                con.Open();
                da.Fill(ds, "APOS_BillPrint");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    System.Data.DataRow row = ds.Tables["APOS_BillPrint"].Rows[0];
                    Cash = row["Cash"].ToString();
                    bdate = row["Date"].ToString();
                    getmemcard = row["Card_No"].ToString();
                    getmemamt = row["Loyality_Card"].ToString();
                }

                // A card number on the bill means a loyalty amount was spent. That amount is added
                // back to the card's stored value.
                if (!string.IsNullOrEmpty(getmemcard))
                {
                    string str = "select Value from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getmemval = Convert.ToDouble(ds.Tables[0].Rows[0]["Value"].ToString());
                    }
                    else
                    {
                        // A card with no APOS_Customer row counts as value 0. The update below
                        // then matches no row.
                        getmemval = 0;
                    }

                    // Example: stored Value 40 and loyalty amount 15 give setmemval = 55, written
                    // as "55.00".
                    setmemval = getmemval + Convert.ToDouble(getmemamt);
                    string a = "update APOS_Customer set Value='" + setmemval.ToString("0.00") + "' where Cust_Identifier=@Cust_Identifier";
                    cmd = new SqlCommand(a, con);
                    cmd.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }


                // Cash in hand is kept per POS and per day, so the bill's own date from
                // APOS_BillPrint selects the row, not today's date.
                string Q1; Q1 = "select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Date=Convert(DateTime,@BDate,103) and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(Q1, con);
                AddBillParameters(da.SelectCommand, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@BDate", bdate ?? "");
                ds = new System.Data.DataSet();
                con.Open();
                da.Fill(ds, "APOS_DayBook_CashHand");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    CashInHand = ds.Tables["APOS_DayBook_CashHand"].Rows[0]["CashIn_Hand"].ToString();
                }
                // An empty cash amount is treated as "0.00", so cash in hand is written back
                // unchanged. Both branches run the same update.
                if (Cash == "")
                {
                    Cash = "0.00";
                    cash2 = (Convert.ToDouble(CashInHand) - Convert.ToDouble(Cash)).ToString("0.00");
                    string Q2; Q2 = "update APOS_DayBook_CashHand set CashIn_Hand='" + cash2 + "' where POS_Code=@POS_Code and Date=Convert(DateTime,@BDate,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(Q2, con);
                    AddBillParameters(cmd, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@BDate", bdate ?? "");
                    con.Open();
                    cmd.ExecuteNonQuery(); con.Close();
                }
                else
                {
                    // Example: CashIn_Hand 1000 and bill cash 250 give cash2 = "750.00". If no
                    // day-book row was found, CashInHand is null and converts to 0, and the update
                    // matches nothing.
                    cash2 = (Convert.ToDouble(CashInHand) - Convert.ToDouble(Cash)).ToString("0.00");
                    string Q2; Q2 = "update APOS_DayBook_CashHand set CashIn_Hand='" + cash2 + "' where POS_Code=@POS_Code and Date=Convert(DateTime,@BDate,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(Q2, con);
                    AddBillParameters(cmd, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@BDate", bdate ?? "");
                    con.Open();
                    cmd.ExecuteNonQuery(); con.Close();
                }

                // The reader needs an open connection. con is closed again right after HasRows is
                // read, because the next step opens it itself and opening an already open
                // SqlConnection throws.
                con.Open();

                // Checks whether a settlement receipt exists for this bill number, POS, session
                // and firm before zeroing it.
                string Q5; Q5 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(Q5, con);
                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = cmd.ExecuteReader();
                bool hasReceipt = dr != null && dr.HasRows;
                con.Close();
                if (hasReceipt)
                {
                    // Zeroes every payment amount on the receipt and puts it back to Pending. This
                    // update is not filtered on location, although the parameter helper still
                    // supplies @Location.
                    string Q6; Q6 = "update APOS_AR_CustSettlement set Cash_Amt='0.00',CrCard_Amt='0.00',Cheque_Amt='0.00',Credit_Amt='0.00',Cheque_No=' ', Transfer_Amt='0.00',ACR='0.00',Loyality_Card='0.00',Status='Pending',DR='0.00',CR='0.00' where AR_ReceiptNo=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(Q6, con);
                    AddBillParameters(cmd, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery(); con.Close();
                }

                // The remaining steps return the bill, day-book entry and print record to Pending
                // with their payment columns cleared. Each runs as its own statement.
                string Q7; Q7 = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(Q7, con);
                AddBillParameters(cmd, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery(); con.Close();

                string Q9; Q9 = "update APOS_DayBook_Management set Settlement_Mode='',Cash='0.00',CBCard='0.00',Cheque='0.00',Credit='0.00',Transfer_Amt='0.00',ACR='0.00',Loyalty_Card='0.00',Wallet='0.00',Amount='0.00',Pay_Amount='0.00',Tender_Amt='0.00',Balance_Amt='0.00',Status='Pending' where Narration=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(Q9, con);
                AddBillParameters(cmd, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery(); con.Close();

                // Card_No is cleared here too, so undoing the same bill again will not credit the
                // loyalty amount a second time.
                string Q10; Q10 = "update APOS_BillPrint set Bill_Status='Pending',Cash='0.00',Credit_Card='0.00',Cust_Credit='0.00',Cheque='0.00',Cheque_No=' ',CBank_Name=' ',Transfer_Amt='0.00',TBank_Name=' ',Sett_BillAmt='0.00',Sett_Mode='',ACR='0.00',Loyality_Card='0.00',Card_No='',Tender_Amt='0.00',Bal_Amt='0.00' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(Q10, con);
                AddBillParameters(cmd, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery(); con.Close();

                // Stores the customer details and the required undo comment against the bill.
                string Q11; Q11 = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(Q11, con);
                cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Cust_Name", txtUCName.Text.Trim());
                cmd.Parameters.AddWithValue("@Comments", cmbComment.Text.Trim());
                AddBillParameters(cmd, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery(); con.Close();

                MessageBox.Show("Bill Unsettled Successfully");

                // Only user level "T" gets every paid bill for the POS, read from APOS_BillPrint.
                // All other levels, "Admin" included, get paid bills from APOS_Billing for the
                // form's date only.
                if (userlevel == "T")
                {
                    string Q4; Q4 = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Paid' and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(Q4, con);
                    AddBillParameters(da.SelectCommand, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                    ds = new System.Data.DataSet();
                    con.Open();
                    da.Fill(ds,"APOS_Billing");
                    con.Close();
                    // Tables[0] is used because the table name given to Fill is "APOS_Billing"
                    // even when the query reads APOS_BillPrint.
                    cmbUBillNo.DataSource = ds.Tables[0];
                    cmbUBillNo.DisplayMember = "Bill_No";
                    cmbUBillNo.SelectedIndex = -1;
                }
                else
                {
                    string Q8; Q8 = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(Q8, con);
                    AddBillParameters(da.SelectCommand, cmbUBillNo.Text.Trim(), cmbUPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                    ds = new System.Data.DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Billing");
                    con.Close();
                    cmbUBillNo.DataSource = ds.Tables[0];
                    cmbUBillNo.DisplayMember = "Bill_No";
                    cmbUBillNo.SelectedIndex = -1;
                }
                // Clears the undo tab, including the item grid, only after the whole sequence
                // succeeded.
                cmbUBillNo.Text = ""; dataGridView2.DataSource = null; cmbComment.Text = ""; txtCCode.Text = ""; txtUCName.Text = ""; txtNTotal.Text = "";
            }
            catch (SqlException er)
            {
                // The result of ToString() is discarded. The user sees only the fixed error code,
                // without the exception text.
                er.ToString();
                MessageBox.Show("RunTime Error 40043","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            catch (Exception er)
            {
                er.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        private void AddBillParameters(SqlCommand command, string billNo, string posCode)
        {
            command.Parameters.AddWithValue("@Bill_No", billNo);
            command.Parameters.AddWithValue("@POS_Code", posCode);
            command.Parameters.AddWithValue("@Location", defloc ?? "");
            command.Parameters.AddWithValue("@Session", session ?? "");
            command.Parameters.AddWithValue("@Firm", firm ?? "");
        }
    }
}
