/*
 * Handles the bill undo tab and the shared controls of the bill operation form. For each item row
 * in dataGridView4, btnUBOk_Click subtracts the row quantity from APOS_PurchaseMaster and
 * APOS_TempRate quantities. It then sets the bill back to Pending in the billing, print,
 * settlement and day-book tables and reloads the pending-bill list. cmbPOS_SelectedIndexChanged
 * fills the shared defloc, date and voucher fields that the other handlers pass into their
 * queries, so their results depend on a POS having been chosen first. All database work uses the
 * one shared connection con, opened and closed around each command, and every step reuses the da,
 * ds and cmd fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class BillOperation : Form
    {
        #region Methods
        /// <summary>
        /// Signature shared by the three delegates: a caption string plus a combo box, handed to
        /// another form. The F5 handler binds delPassData and delPassData1 to ListofUser.TXTData
        /// and calls them before that form is shown.
        /// </summary>
        public delegate void delPassData(string a, ComboBox cmb1);
        public delegate void delPassData1(string a, ComboBox cmb1);
        public delegate void delPassData2(string a, ComboBox cmb1);
        #endregion

        #region Bill Undo
        /// <summary>
        /// Acts only on tabPage2 and only when a bill number is entered. For each grid row it reads
        /// the purchase-master quantities, computes the new values, updates APOS_TempRate and then
        /// writes APOS_PurchaseMaster. After the loop it sets the bill to Pending in the related
        /// tables, saves the customer details and reloads the pending-bill combo.
        /// </summary>
        private void btnUBOk_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset at the end of the method and in each catch, so it also
            // clears when the bill box is empty and nothing runs.
            Cursor.Current = Cursors.WaitCursor;

            if (tabControl1.SelectedTab == tabPage2)
            {
                // Whitespace-only input counts as empty. The tooltip and focus point the user at
                // the bill box, and nothing is written.
                if (string.IsNullOrEmpty(cmbUBBillNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Select";
                    tooltip.Show("Please Select Bill No.", cmbUBBillNo);
                    cmbUBBillNo.Focus();
                }
                else
                {
                    // Each statement below runs and commits on its own. If one throws, the catch
                    // shows its message, and the changes made by the statements before it stay in
                    // the database.
                    try
                    {
                        // Grid columns used: 0 is the item code, 2 the quantity, 3 the MRP and 8
                        // the row status. A row whose purchase-master lookup finds nothing is
                        // skipped entirely, including its temp-rate update.
                        for (int i = 0; i <= dataGridView4.Rows.Count - 1; i++)
                        {
                            #region Update In Purchase Master
                            // If several rows share Item_Code, Location and Firm, only the first
                            // row returned is used for the calculation.
                            string b = "Select FQOH,QOH,Free_Qty,Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(b, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                            {
                                rsltqoh = ds.Tables["APOS_PurchaseMaster"].Rows[0]["FQOH"].ToString();
                                iqoh = ds.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                                ifqty = ds.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString();
                                // QOH keeps its stored text unless the Billed branch below
                                // replaces it, so a row with any other status writes QOH back
                                // unchanged.
                                iqoh1 = iqoh;
                                // FQOH always drops by the row quantity when it has a value. An
                                // empty FQOH is written back as 0.00 instead of being reduced.
                                // Example: FQOH 50 and quantity 3 give qoh2 = 47, stored as 47.00.
                                if (string.IsNullOrEmpty(rsltqoh))
                                {
                                    qoh = 0; qoh2 = qoh;
                                }
                                else
                                {
                                    qoh = Convert.ToDouble(rsltqoh);
                                    qoh2 = qoh - Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                                }
                                // Billed rows take the quantity off QOH and leave Free_Qty as
                                // stored; any other status takes it off Free_Qty and leaves QOH.
                                // Example with QOH 40, Free_Qty 5 and quantity 3: Billed writes
                                // QOH 37.00 and Free_Qty 5, otherwise QOH 40 and Free_Qty 2.00.
                                if ((dataGridView4.Rows[i].Cells[0].Value.ToString()).Equals(ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView4.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                {
                                    // An empty QOH is written as 0.00 instead of being reduced by
                                    // the quantity.
                                    if (string.IsNullOrEmpty(iqoh))
                                    {
                                        iqoh2 = 0; iqoh1 = iqoh2.ToString("0.00");
                                        ifqty1 = ifqty;
                                    }
                                    else
                                    {
                                        iqoh2 = Convert.ToDouble(iqoh);
                                        iqoh1 = ((iqoh2 - Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString()))).ToString("0.00");
                                        ifqty1 = ifqty;
                                    }
                                }
                                else
                                {
                                    // An empty Free_Qty is written as 0.00 instead of being
                                    // reduced by the quantity.
                                    if (string.IsNullOrEmpty(ifqty))
                                    {
                                        ifqty2 = 0; ifqty1 = ifqty2.ToString("0.00");
                                    }
                                    else
                                    {
                                        ifqty2 = Convert.ToDouble(ifqty);
                                        ifqty1 = ((ifqty2 - Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString()))).ToString("0.00");
                                    }
                                }
                                #region Update In Temp Master
                                #region Same MRP
                                // samemrp is compared with the text True. When it matches, the
                                // temp-rate row is found by item code, location and firm alone.
                                // Otherwise the MRP from grid column 3 must also match, so only
                                // the row at that MRP changes.
                                if (samemrp == "True")
                                {
                                    // This block overwrites iqoh, ifqty and ds. The
                                    // purchase-master results were already copied into qoh2, iqoh1
                                    // and ifqty1, which is why those are computed before this
                                    // point.
                                    string temp = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    da = new SqlDataAdapter(temp, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_TempRate");
                                    if (ds.Tables["APOS_TempRate"].Rows.Count > 0)
                                    {
                                        iqoh = ds.Tables["APOS_TempRate"].Rows[0]["QOH"].ToString();
                                        ifqty = ds.Tables["APOS_TempRate"].Rows[0]["Free_Qty"].ToString();
                                        // trqoh starts at the stored QOH, with empty read as 0.
                                        // The non-Billed branch never assigns it, so that branch
                                        // writes QOH back as read.
                                        trqoh = string.IsNullOrEmpty(iqoh) ? 0 : Convert.ToDouble(iqoh); 
                                        // Same rule as the purchase master: Billed reduces QOH and
                                        // keeps Free_Qty, other statuses reduce Free_Qty and keep
                                        // QOH. Example: QOH 12, Free_Qty 4, quantity 2 and Billed
                                        // give 10.00 and 4.00.
                                        if ((dataGridView4.Rows[i].Cells[0].Value.ToString()).Equals(ds.Tables["APOS_TempRate"].Rows[0]["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView4.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                        {
                                            if (string.IsNullOrEmpty(iqoh))
                                            {
                                                iqoh2 = 0;
                                                trqoh = iqoh2;
                                                trfqty = string.IsNullOrEmpty(ifqty) ? 0 : Convert.ToDouble(ifqty);
                                            }
                                            else
                                            {
                                                iqoh2 = Convert.ToDouble(iqoh);
                                                trqoh = (iqoh2 - Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString()));
                                                trfqty = string.IsNullOrEmpty(ifqty) ? 0 : Convert.ToDouble(ifqty);
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(ifqty))
                                            {
                                                ifqty2 = 0;
                                                trfqty = ifqty2;
                                            }
                                            else
                                            {
                                                ifqty2 = Convert.ToDouble(ifqty);
                                                trfqty = ifqty2 - Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                                            }
                                        }
                                        // The quantities go into the SQL text as two-decimal
                                        // strings, while the key columns are parameters. The
                                        // update runs only when a temp-rate row was found.
                                        string v = "update APOS_TempRate set QOH='" + trqoh.ToString("0.00") + "',Free_Qty='" + trfqty.ToString("0.00") + "' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(v, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        // The adapter above opens and closes the connection on its
                                        // own when it is closed, so the command needs this
                                        // explicit Open and Close.
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                #endregion
                                #region Not Same MRP
                                else
                                {
                                    // Differs from the same-MRP block only in also matching the
                                    // MRP from grid column 3, in both the select and the update.
                                    string temp = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code  and MRP=@MRP and Location=@Location and Firm=@Firm";
                                    da = new SqlDataAdapter(temp, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@MRP", dataGridView4.Rows[i].Cells[3].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_TempRate");
                                    if (ds.Tables["APOS_TempRate"].Rows.Count > 0)
                                    {
                                        iqoh = ds.Tables["APOS_TempRate"].Rows[0]["QOH"].ToString();
                                        ifqty = ds.Tables["APOS_TempRate"].Rows[0]["Free_Qty"].ToString();
                                        trqoh = string.IsNullOrEmpty(iqoh) ? 0 : Convert.ToDouble(iqoh); 
                                        // Same Billed versus other-status split as the same-MRP
                                        // branch. When the status is not Billed, trqoh keeps the
                                        // stored QOH.
                                        if ((dataGridView4.Rows[i].Cells[0].Value.ToString()).Equals(ds.Tables["APOS_TempRate"].Rows[0]["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView4.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                        {
                                            if (string.IsNullOrEmpty(iqoh))
                                            {
                                                iqoh2 = 0;
                                                trqoh = iqoh2;
                                                trfqty = string.IsNullOrEmpty(ifqty) ? 0 : Convert.ToDouble(ifqty);
                                            }
                                            else
                                            {
                                                iqoh2 = Convert.ToDouble(iqoh);
                                                trqoh = (iqoh2 - Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString()));
                                                trfqty = string.IsNullOrEmpty(ifqty) ? 0 : Convert.ToDouble(ifqty);
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(ifqty))
                                            {
                                                ifqty2 = 0;
                                                trfqty = ifqty2;
                                            }
                                            else
                                            {
                                                ifqty2 = Convert.ToDouble(ifqty);
                                                trfqty = ifqty2 - Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                                            }
                                        }
                                        // The update repeats the MRP filter, so only the row that
                                        // was read at that MRP is changed.
                                        string v = "update APOS_TempRate set QOH='" + trqoh.ToString("0.00") + "',Free_Qty='" + trfqty.ToString("0.00") + "' where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(v, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dataGridView4.Rows[i].Cells[3].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                #endregion
                                #endregion
                                #region Update
                                // Writes the values computed at the top of the loop: FQOH from
                                // qoh2, QOH from iqoh1 and Free_Qty from ifqty1. A value left
                                // unchanged goes back as the raw stored text rather than
                                // reformatted to two decimals.
                                string edit = "update APOS_PurchaseMaster set FQOH='" + qoh2.ToString("0.00") + "', QOH='" + iqoh1 + "', Free_Qty='" + ifqty1 + "' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(edit, con);
                                cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                #endregion
                            }
                            #endregion
                        }

                        #region Update Status
                        // Status updates are keyed on the bill number and POS entered on the undo
                        // tab, with a null session sent as an empty string. This settlement update
                        // finds the bill through AR_ReceiptNo and, unlike the others, has no
                        // Location filter.
                        string cust = "update APOS_AR_CustSettlement set Status='Pending' where AR_ReceiptNo=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(cust, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Sets the APOS_Billing rows for this bill, POS, location, session and
                        // firm back to Pending.
                        string bill = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(bill, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The pending-bill lists in this form read APOS_BillPrint, so this update
                        // is what brings the bill back into cmbBBillNo below and into cmbBillNo.
                        string billrpt = "update APOS_BillPrint set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(billrpt, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Day-book rows are matched by Narration holding the bill number, not by a
                        // bill-number column.
                        string day = "update APOS_DayBook_Management set Status='Pending' where Narration=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(day, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Same statement and parameters as the APOS_Billing update above, run a
                        // second time.
                        string bill1 = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(bill1, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        #endregion

                        #region Update
                        // Saves the customer code, name and comment entered on the undo tab onto
                        // the bill's APOS_CustBill row for the same keys.
                        string query = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtUBCustId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtUBCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Comments", cmbUBComments.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        #endregion

                        // Both branches run the same query. Unlike the list cmbPOS loads, this one
                        // is not filtered by date, so pending bills from every date appear.
                        if (userlevel == "T" || userlevel == "Admin")
                        {
                            #region Load Cancel Bill
                            string qry4 = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Sett_Type='Bill' and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(qry4, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            // SelectedIndex -1 leaves the combo with no selection after it is
                            // rebound to the new table.
                            cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                            cmbBBillNo.DisplayMember = "Bill_No";
                            cmbBBillNo.SelectedIndex = -1;
                            #endregion
                        }
                        //Load Cancel Bill
                        else
                        {
                            #region
                            string qry4 = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Sett_Type='Bill' and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(qry4, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                            cmbBBillNo.DisplayMember = "Bill_No";
                            cmbBBillNo.SelectedIndex = -1;
                            #endregion
                        }
                        // Reached only when every statement above succeeded. Clearing the bill box
                        // and txtUBNAmt readies the tab for the next bill.
                        MessageBox.Show("Bill Undo Successfully");
                        cmbUBBillNo.Text = "";
                        txtUBNAmt.Text = "";
                    }
                    catch (SqlException sqle)
                    {
                        // The cursor is reset here too, so the error box does not show under a
                        // wait cursor.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(sqle.Message.ToString(), "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ee)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(ee.Message.ToString(), "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Closes the connection when an exception was thrown between one of the
                        // Open calls and its matching Close.
                        con.Close();
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #region ToolNew
        /// <summary>
        /// Clears the input fields of whichever tab is showing. Only tabPage1, tabPage5, tabPage3
        /// and tabPage2 are handled, and only tabPage1 also empties a grid.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                cmbCCode.Text = "";
                txtCName.Text = "";
                chkMSMode.Checked = false;
                txtTSBAmt.Text = "";
                txtChequeNo.Text = "";
                cmbCBank.Text = "";
                txtTAmt.Text = "";
                cmbTBName.Text = "";
                txtRemark.Text = "";
                cmbBillNo.Text = "";
                txtGrossPay.Text = "";
                txtBalAmt.Text = "";
                dataGridView1.Rows.Clear();

            }
            if (tabControl1.SelectedTab == tabPage5)
            {
                cmbUBillNo.Text = "";
                txtNTotal.Text = "";
            }
            if (tabControl1.SelectedTab == tabPage3)
            {
                cmbBBillNo.Text = "";
                txtNAmt.Text = "";
            }
            if (tabControl1.SelectedTab == tabPage2)
            {
                cmbUBBillNo.Text = "";
                txtUBNAmt.Text = "";
            }
        }
        #endregion
        #region Close
        /// <summary>
        /// The form closes only when the user answers OK. Cancel leaves everything as it is.
        /// </summary>
        private void btnBClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion
        #region Key Down
        /// <summary>
        /// Form-wide shortcuts: Enter moves focus, F1 to F4 switch tabs by index, F5 opens a lookup
        /// form and Escape asks before closing.
        /// </summary>
        private void Bill_Operation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Enter key from reaching the focused control.
                // SelectNextControl then moves forward through tab stops, into nested controls,
                // and wraps at the end.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.F1)
            {
                // F1 to F4 map in order to tab indexes 0 to 3.
                tabControl1.SelectedIndex = 0;
            }
            if (e.KeyCode == Keys.F2)
            {
                tabControl1.SelectedIndex = 1;
            }
            if (e.KeyCode == Keys.F3)
            {
                tabControl1.SelectedIndex = 2;
            }
            if (e.KeyCode == Keys.F4)
            {
                tabControl1.SelectedIndex = 3;
            }
            if (e.KeyCode == Keys.F5)
            {
                // F5 acts only on tab indexes 0 and 2. Each passes its own caption string and
                // cmbPOS to a new ListofUser through a delegate, then shows that form.
                if (tabControl1.SelectedIndex == 0)
                {
                    str = "Customer Code for Bill Operation";
                    ListofUser LU1 = new ListofUser(this);
                    // The delegate is bound to the new form's TXTData and called before Show, so
                    // the caption and combo are handed over before the form appears.
                    BillOperation.delPassData dd = LU1.TXTData;
                    dd(str, cmbPOS);
                    // Making this form the owner keeps the lookup above it and closes the lookup
                    // along with it.
                    LU1.Owner = this;
                    LU1.Show();
                }
                if (tabControl1.SelectedIndex == 2)
                {
                    str = "Customer Code for Bill Cancellation";
                    ListofUser LU2 = new ListofUser(this);
                    BillOperation.delPassData1 dd = LU2.TXTData;
                    dd(str, cmbPOS);
                    LU2.Owner = this;
                    LU2.Show();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
        #endregion

        #region POS Code
        /// <summary>
        /// Runs when a POS is chosen. It sets the fields that later queries depend on: date from
        /// the parent window title, defloc, the voucher number, the pending bill list and the
        /// settlement modes. A lookup that finds nothing leaves its field as it was.
        /// </summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            string cdate = MdiParent.Text;
            // Takes the first number/number/number run in the MDI parent's title as the working
            // date. With no match, Value is an empty string. Example: a title containing 1/2/3
            // gives date "1/2/3".
            Regex re = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match m = re.Match(cdate);
            date = m.Value;
            try
            {
                // The default location is read first and used only when the POS has no location of
                // its own. If no default row exists, assignloc keeps its earlier value.
                string qry = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = dr1["Location"].ToString();
                }
                #region Assign Locations
                string qry1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(qry1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A POS-specific assignment takes priority over the default, and only its
                    // first row is used.
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                #endregion
                // Ref_Auto must be whole-number text. Otherwise Convert.ToInt32 throws and the
                // generic catch shows error 40045. With no row, no and refno keep their earlier
                // values.
                string q = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                    refno = dr["Prefix"].ToString();
                }
                #region Reference
                // With Ref_Auto 1, the voucher box shows Prefix followed by the highest
                // Reference_No; for example, prefix V and maximum 17 give V17. Any other value
                // only trims what is already typed.
                if (no == 1)
                {
                    string str = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        string val = dr[0].ToString();
                        // MAX returns NULL when no row matches, which reads as an empty string
                        // here, so the user is asked to define a reference number.
                        if (val == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            voucher = val;
                            txtVoucher.Text = refno + (val);
                        }
                    }
                    con.Close();
                }
                else
                { txtVoucher.Text = txtVoucher.Text.Trim(); }
                #endregion
              
                // The two branches differ only in the date. User levels T and Admin filter by
                // dateTimePicker1's text, all others by the date taken from the window title.
                // Convert style 103 reads that text as day/month/year.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    string qry6 = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No"; 
                    da = new SqlDataAdapter(qry6, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateTimePicker1.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Billing");
                    con.Close();
                    // An empty result unbinds the combo, so bills from a previously chosen POS are
                    // no longer listed.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables[0];
                        cmbBillNo.DisplayMember = "Bill_No";
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }

                    // Clearing the amount and customer fields removes values loaded for a bill
                    // chosen under the previous POS.
                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                    txtTSBAmt.Text = "";
                    txtTAmt.Text = "";
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                }
                else
                {
                    string qry6 = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type ='Bill' and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No"; 
                    da = new SqlDataAdapter(qry6, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Billing");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables[0];
                        cmbBillNo.DisplayMember = "Bill_No";
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }

                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                    txtTSBAmt.Text = "";
                    txtTAmt.Text = "";
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                }

                //Default Settlement Mode
                con.Open();
                // The reader is used only to test HasRows. When the POS has a sale-info row, its
                // default settlement mode is put into cmbSMode's text and dataGridView2 is
                // emptied.
                string str2 = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code";
                cmd = new SqlCommand(str2, con);
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader rdr = null;
                rdr = cmd.ExecuteReader();
                bool rec_exit = rdr != null ? rdr.HasRows : false;
                con.Close();
                if (rec_exit == true)
                {
                    string q1 = "select Default_SettlementMode from APOS_SaleInfo where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SaleInfo");
                    con.Close();
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        DataRow dr2 = ds.Tables["APOS_SaleInfo"].Rows[0];
                        cmbSMode.Text = dr2["Default_SettlementMode"].ToString();
                    }
                    dataGridView2.Rows.Clear();
                }

                #region Settlement Mode
                // With no sale info, the combo is bound to every settlement description with no
                // selection, leaving the choice to the user.
                if (rec_exit == false)
                {
                    string set = "select Description from APOS_Settlement_Master";
                    da = new SqlDataAdapter(set, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Settlement_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbSMode.DataSource = ds.Tables[0];
                        cmbSMode.DisplayMember = "Description";
                        cmbSMode.SelectedIndex = -1;
                    }
                }
                #endregion 
            }
            catch (SqlException sqle)
            {
                // Both catches show only the fixed error code. The exception text is not
                // displayed.
                sqle.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                ee.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region Text Changed
        /// <summary>
        /// Fires on every change to cmbBillNo's text, including typing and clears made by other
        /// handlers. Each time, it reloads the bill's amount, settlement mode and customer.
        /// </summary>
        private void cmbBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid is emptied before the lookup, so rows from the previous bill do not
                // remain next to the new one.
                dataGridView1.Rows.Clear();
                string qry5 = "Select Amount,Sett_Mode,Cust_Code from APOS_BillPrint where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qry5, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsBP = new DataSet();
                da.Fill(dsBP, "APOS_BillPrint");
                // Only the first BillPrint row is used. Its Amount fills txtGrossPay, txtBalAmt,
                // txtSAmt and txtTSBAmt alike, and txtTAmt starts at 0.00. Example: Amount 250
                // shows 250 in all four boxes. custsett takes the row's Sett_Mode.
                if (dsBP.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    txtGrossPay.Text = dsBP.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    txtBalAmt.Text = dsBP.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    txtSAmt.Text = dsBP.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    txtTSBAmt.Text = dsBP.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    txtTAmt.Text = "0.00";
                    custsett = dsBP.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                    cmbCCode.Text = dsBP.Tables["APOS_BillPrint"].Rows[0]["Cust_Code"].ToString(); 
                }
                else
                {
                    // With no matching bill, the amount and customer boxes are cleared and
                    // txtTSBAmt shows 0.00.
                    cmbCCode.Text = "";
                    txtTSBAmt.Text = "0.00";
                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "RunTime Error 40046", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString(), "RunTime Error 40046", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
    }
}
