/*
 * Reloads the discount grid each time the category combo's text changes. It first checks the
 * trimmed category text against the category master for the current firm. If the category is
 * found, items are loaded for that counter and category. If it is not found and the group combo is
 * empty, items are loaded for the whole counter. The radio buttons choose between a fifteen-column
 * layout with every discount field and a layout that rebinds only code, description, rate,
 * percentage and amount. A second lookup on the discount code decides whether discount rows are
 * joined in or only item-master fields are shown. All queries share the form's connection,
 * command, adapter and table fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Runs on every text change, so typing fires it once per keystroke. Partial text such as
        /// the first letters of a category does not match the master, and with an empty group box
        /// that partial text falls into the counter-wide load below. When the category is not found
        /// and the group box has text, neither case runs and the grid stays as it was. Any load
        /// that returns zero rows also leaves the grid's previous rows and bindings in place.
        /// </summary>
        private void cmbCat_TextChanged(object sender, EventArgs e)
        {
            // SQL errors are shown under the caption Error 1746. Any other exception is shown
            // under Error 1750, for example opening a connection that is already open or indexing
            // a grid column that does not exist. The finally block closes the connection either
            // way, so the next event starts with it closed.
            try
            {
                // Open throws if con is already open, so the connection must be closed on entry;
                // every path through this handler leaves it closed again.
                con.Open();
                bool myFlag = false;
                // Only the whole trimmed text is compared, never a prefix, and the match is
                // limited to the current firm, so the same category name under another firm does
                // not count.
                string qry = "select Item_Description from APOS_Item_Category_Master where Item_Description=@Item_Description and Firm=@Firm";
                cmd = new SqlCommand(qry, con);
                // Trimming drops leading and trailing spaces, so "Snacks " is looked up as
                // "Snacks"; every later query trims the combo texts in the same way.
                cmd.Parameters.AddWithValue("@Item_Description", cmbCat.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader sdr;
                // The reader is used only for HasRows; none of its rows are read.
                sdr = cmd.ExecuteReader();
                // myFlag is true only when at least one category row matched, and it alone decides
                // between the found case and the empty-group case below.
                myFlag = sdr != null && sdr.HasRows;
                // The connection is closed as soon as the flag is read, so the next lookup can
                // open it again and the adapter loads can open and close it themselves.
                con.Close();

                // ── Case 1: Category found in master ─────────────────────────
                if (myFlag)
                {
                    // Under radioButton14, the two inner blocks test radioButton12 in opposite
                    // senses, so exactly one of them runs. With radioButton12 unchecked the full
                    // layout is used; with it checked only columns 0 to 4 are rebound.
                    if (radioButton14.Checked)
                    {
                        if (!radioButton12.Checked)   // pos wise discount
                        {
                            // Check if discount rules exist for this POS + discount code + firm
                            con.Open();
                            // The check filters on discount code, counter and firm only, not on
                            // category. It is therefore true whenever the code has any row at this
                            // counter, even if no item of the chosen category has one; in that
                            // case the join below still runs and every listed item shows empty
                            // discount cells.
                            string qry1 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(qry1, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // The same HasRows-only test as the category lookup, followed at once
                            // by closing the connection.
                            SqlDataReader sdr1 = cmd.ExecuteReader();
                            bool myFlag1 = sdr1 != null && sdr1.HasRows;
                            con.Close();

                            // When true, discount values are joined onto the item rows; when
                            // false, only code, description and rate come from the item master.
                            if (myFlag1)
                            {
                                // Rules exist — load item detail + existing discount values
                                string display = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt,APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed,APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Item_Category=@Item_Category and APOS_Item_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                                // The discount filters sit in the RIGHT JOIN's ON clause, not in
                                // WHERE, so every item of this counter, category and firm is kept.
                                // An item appears once per matching discount row, or once with
                                // null discount fields when it has none. Example: three items in
                                // the category with a row for just one of them gives three rows,
                                // two with empty Discount and DiscAmt. Rows are sorted by item
                                // code.
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                // A fresh table replaces the shared dt field on every load, so
                                // after binding, the grid's DataSource is the table from the
                                // latest query.
                                dt = new DataTable();
                                // Fill opens the closed connection itself and closes it again
                                // afterwards, which is why no Open call comes before the adapter
                                // loads.
                                da.Fill(dt);
                                // When the query returns no rows, nothing below runs, and the grid
                                // keeps the rows and column names of whatever was loaded before.
                                if (dt.Rows.Count > 0)
                                {
                                    // With automatic columns off, binding does not add a grid
                                    // column for each table field, such as Active, which this
                                    // query returns but none of columns 0 to 14 is bound to. The
                                    // grid must already hold at least fifteen columns, or the
                                    // indexers below throw.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    // Columns 0 and 1 keep their current visibility, while columns
                                    // 2 to 14 are made visible explicitly; each column also gets
                                    // its header, width and the table field it shows.
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code"; dgvDISCOUNT.Columns[0].Width = 70; dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 130; dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].Visible = true; dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80; dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].Visible = true; dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70; dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].Visible = true; dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80; dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true; dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60; dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true; dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55; dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true; dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70; dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true; dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80; dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true; dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55; dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true; dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70; dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true; dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80; dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true; dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75; dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true; dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75; dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true; dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80; dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    // The DataSource is set last, after every column already has
                                    // its field name.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // No discount rules yet — load item master only
                                string display = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Category=@Item_Category and Firm=@Firm order by Item_Code";
                                // Only Item_Code, Description and Rate come back, so the grid
                                // columns bound to discount field names have nothing to display
                                // for these rows.
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // The same header, width and visibility settings as the joined
                                    // load, so the layout does not change whether or not discount
                                    // rows exist.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code"; dgvDISCOUNT.Columns[0].Width = 70; dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 130; dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].Visible = true; dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80; dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    // Column 3 is given no DataPropertyName here, so it keeps
                                    // whatever name an earlier load gave it.
                                    dgvDISCOUNT.Columns[3].Visible = true; dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70;
                                    dgvDISCOUNT.Columns[4].Visible = true; dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80; dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true; dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60; dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true; dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55; dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true; dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70; dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true; dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80; dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true; dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55; dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true; dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70; dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true; dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80; dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true; dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75; dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true; dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75; dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true; dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80; dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    // Binding replaces any earlier table, including one from the
                                    // joined query.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }

                        // This block sits inside the same radioButton14 test as the one above. It
                        // rebinds columns 0 to 4 by name only. Headers, widths, visibility and
                        // AutoGenerateColumns stay as the last load or the grid's own settings
                        // left them.
                        if (radioButton12.Checked)
                        {
                            con.Open();
                            // The same code, counter and firm check as the full-layout branch,
                            // again ignoring category.
                            string qry2 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(qry2, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sdr2 = cmd.ExecuteReader();
                            // As before, the flag only tells whether the code has any row at this
                            // counter.
                            bool myFlag2 = sdr2 != null && sdr2.HasRows;
                            con.Close();

                            // A true flag selects the join with percentage and amount; a false one
                            // selects the plain item list.
                            if (myFlag2)
                            {
                                // The same ON-clause RIGHT JOIN as the full layout, so every item
                                // of the category is kept. Only Discount and DiscAmt come from the
                                // discount side, and with no ORDER BY the row order is left to the
                                // server.
                                string display = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Item_Category=@Item_Category and APOS_Item_Master.Firm=@Firm";
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                // The table has five fields here, matching the five columns
                                // rebound below.
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Limited column layout for item-level discount: no Happy_Rate, no off-billed
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    // Columns 5 to 14 keep whatever field names an earlier load
                                    // set, and this five-field table has none of them.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Item-master fallback for the category, sorted by item code.
                                string display = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Category=@Item_Category and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                // No rows leaves the previous grid contents in place.
                                if (dt.Rows.Count > 0)
                                {
                                    // Only columns 0 to 2 are rebound; columns 3 and 4 keep their
                                    // earlier names, which this three-field table does not supply.
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }

                    // This test is separate from the radioButton14 block. If radioButton14 and
                    // radioButton13 are both checked along with radioButton12, both blocks run,
                    // and this one's DataSource replaces the earlier binding. The queries and
                    // bindings repeat the radioButton12 path above exactly.
                    if (radioButton13.Checked && radioButton12.Checked)
                    {
                        con.Open();
                        // Same discount-code existence check scoped to counter and firm.
                        string qry3 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(qry3, con);
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader sdr3 = cmd.ExecuteReader();
                        bool myFlag3 = sdr3 != null && sdr3.HasRows;
                        con.Close();

                        // True selects the joined five-field load; false selects the item-master
                        // list.
                        if (myFlag3)
                        {
                            // ON-clause join, so all items of the counter's category are kept,
                            // with null discount fields where none match; the result is not
                            // sorted.
                            string display = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Item_Category=@Item_Category and APOS_Item_Master.Firm=@Firm";
                            da = new SqlDataAdapter(display, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            // Rebinding happens only when rows came back.
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                        else
                        {
                            // Item-master fallback limited to the category, sorted by item code.
                            string display = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Category=@Item_Category and Firm=@Firm order by Item_Code";
                            da = new SqlDataAdapter(display, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                // Columns 3 and up keep earlier field names that this table lacks.
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                    }
                }

                // ── Case 2: Category not found and no group entered
                if (!myFlag && string.IsNullOrEmpty(cmbGrp.Text.Trim()))
                {
                    // This branch needs both a failed category match and a blank group box. The
                    // category list is cleared, and the loads below drop the category filter and
                    // use only counter and firm.
                    cmbCat.DataSource = null;   // reset category dropdown

                    // The branch structure here mirrors Case 1, but the queries filter by counter
                    // only instead of by category.
                    if (radioButton14.Checked)
                    {
                        // With radioButton12 unchecked, the full fifteen-column layout is used for
                        // the counter's whole range, as no group is entered.
                        if (!radioButton12.Checked)
                        {
                            // Check POS discount rules exist
                            con.Open();
                            // The same discount-code check as in the found case; with no category
                            // involved it decides between the joined and plain loads for the whole
                            // counter.
                            string qry4 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(qry4, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sdr4 = cmd.ExecuteReader();
                            // True when the code has at least one row at this counter for the
                            // firm.
                            bool myFlag4 = sdr4 != null && sdr4.HasRows;
                            con.Close();

                            // Chooses between joining discount fields and listing the counter's
                            // items alone.
                            if (myFlag4)
                            {
                                // Here the discount filters are in the WHERE clause on the
                                // discount table's fields. Items without a matching discount row
                                // get nulls from the RIGHT JOIN and are then removed, so only
                                // items with a row for this code appear. Example: a counter with
                                // ten items, three of which have a row for the code, gives three
                                // rows, where the ON-clause form in the found case would give ten.
                                string display = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt,APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed,APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                // Fill opens and closes the connection itself, as in the found
                                // case.
                                da.Fill(dt);
                                // An empty result leaves the previous grid rows in place.
                                if (dt.Rows.Count > 0)
                                {
                                    // Automatic columns are off again so the extra Active field
                                    // does not add a column; the grid needs at least fifteen
                                    // columns for the indexers.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code"; dgvDISCOUNT.Columns[0].Width = 70; dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 130; dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].Visible = true; dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80; dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].Visible = true; dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70; dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].Visible = true; dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80; dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true; dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60; dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true; dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55; dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true; dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70; dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true; dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80; dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true; dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55; dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true; dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70; dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true; dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80; dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true; dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75; dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true; dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75; dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true; dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80; dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    // The table is bound after every column has its field name.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // This is the item-master-only fallback for the counter, ordered
                                // by item code.
                                string display = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                                // Every item of the counter and firm is listed, with no category
                                // or group filter.
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    // Column 0 is set to width 100 here, against 70 in every other
                                    // full layout, so its width changes depending on which path
                                    // ran last.
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code"; dgvDISCOUNT.Columns[0].Width = 100; dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 130; dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].Visible = true; dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80; dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    // As in the category fallback, column 3 gets no
                                    // DataPropertyName and keeps its previous one.
                                    dgvDISCOUNT.Columns[3].Visible = true; dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70;
                                    dgvDISCOUNT.Columns[4].Visible = true; dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80; dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true; dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60; dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true; dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55; dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true; dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70; dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true; dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80; dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true; dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55; dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true; dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70; dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true; dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80; dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true; dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75; dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true; dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75; dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true; dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80; dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    // Columns 3 to 14 are bound to names this three-field table
                                    // does not have, so only code, description and rate show
                                    // values.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }

                        // Reduced binding for the counter-wide case: only columns 0 to 4 are
                        // rebound by name, and the rest of the layout is left unchanged.
                        if (radioButton12.Checked)
                        {
                            con.Open();
                            // Code, counter and firm check, as in every other branch.
                            string qry5 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(qry5, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sdr5 = cmd.ExecuteReader();
                            bool myFlag5 = sdr5 != null && sdr5.HasRows;
                            con.Close();

                            // True selects the filtered join; false selects the full item list for
                            // the counter.
                            if (myFlag5)
                            {
                                // The WHERE clause on discount fields keeps only items that have a
                                // row for this code, and the result has no ORDER BY.
                                string display = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                // Rebinding happens only when at least one item has a discount row
                                // for the code.
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Counter-wide item list, sorted by item code.
                                string display = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(display, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Only the first three columns are rebound; the later columns
                                    // keep earlier names.
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }

                    // Runs independently of the radioButton14 block. With radioButton14,
                    // radioButton13 and radioButton12 all checked, both blocks run and this one's
                    // binding is the one left on the grid.
                    if (radioButton13.Checked && radioButton12.Checked)
                    {
                        con.Open();
                        // The same existence check, repeated for this radio combination.
                        string qry6 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(qry6, con);
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader sdr6 = cmd.ExecuteReader();
                        bool myFlag6 = sdr6 != null && sdr6.HasRows;
                        con.Close();

                        // True gives the filtered join; false gives every item at the counter.
                        if (myFlag6)
                        {
                            // The same WHERE-filtered join as the radioButton12 branch above, so
                            // only items with a row for this code are returned.
                            string display = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                            da = new SqlDataAdapter(display, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // Zero rows leaves the grid unchanged.
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                        else
                        {
                            // Item-master list for the counter, sorted by item code.
                            string display = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                            da = new SqlDataAdapter(display, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                // Columns 3 and 4 keep whatever names an earlier load gave them.
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // A SqlException is caught before the general handler, so database errors get
                // their own caption.
                MessageBox.Show(sqlex.Message, "Error 1746", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Every other exception ends here, for example from opening an already open
                // connection or from a missing grid column index.
                MessageBox.Show(ex.Message, "Error 1750", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }
    }
}
