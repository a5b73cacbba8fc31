/*
 * Fills the discount grid dgvDISCOUNT for the item group typed in cmbGrp, limited to the POS code
 * in cmbPCode and the form's firm. A first lookup decides whether the typed text names a row in
 * APOS_Group_Master. radioButton14, radioButton13 and radioButton12 then pick which queries run. A
 * second lookup checks whether the discount code in cmbDisc already has saved rows: if it does,
 * items are joined with their saved discount values, and if not, plain item rows are loaded. Each
 * branch maps grid columns by index to result column names before binding, so the designer grid
 * needs enough columns for the highest index it touches.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Management;


namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Runs on every change to the group text, so typing a code one character at a time issues
        /// these queries once per keystroke. Most passes rebind dgvDISCOUNT only when their final
        /// query returns rows. When nothing matches there, the grid keeps showing whatever it was last
        /// bound to. The shared con, cmd, da and dt fields are replaced on each pass.
        /// </summary>
        private void cmbGrp_TextChanged(object sender, EventArgs e)
        {
            // Every query sits in this one try, so a failing query or grid step goes to the
            // handlers at the end, and the finally block closes con again.
            try
            {
                // con is opened by hand only for the ExecuteReader lookups. SqlDataAdapter.Fill
                // opens a closed connection and closes it again by itself, which is why the Fill
                // calls below run after con.Close without reopening it.
                con.Open();
                // hasRows records whether the trimmed group text matched a group row. It chooses
                // between the matched-group block and the unmatched block further down, and both
                // tests read it after con has been closed.
                bool hasRows = false;

                // Only existence matters here. The selected GroupCode is never read, only whether
                // any row comes back for this POS code, group text and firm.
                string q = "select GroupCode from APOS_Group_Master where POS_Code=@POS_Code and GroupCode=@GroupCode and Firm=@Firm";
                cmd = new SqlCommand(q, con);
                // Both control values are trimmed before use, so typing " G1" matches the same
                // group row as "G1". AddWithValue sends them as string parameters.
                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                cmd.Parameters.AddWithValue("@GroupCode", cmbGrp.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                // HasRows is read straight after ExecuteReader, with no call to Read, because the
                // row contents are not needed.
                dr = cmd.ExecuteReader();

                hasRows = dr != null && dr.HasRows;

                // Closing con also closes dr. That way no reader is still open on the connection
                // when the next command or Fill uses it. SqlClient refuses a further command on a
                // connection with an open reader unless multiple active result sets are enabled.
                con.Close();

                // Matched group: every query in this block filters items by Item_Group, so the
                // grid lists only items of that group.
                if (hasRows)
                {
                    // Discount option. radioButton12 splits it into a fifteen-column layout when
                    // unchecked and a shorter item-case layout when checked. The two inner tests
                    // are exact opposites, so exactly one of them runs.
                    if (radioButton14.Checked)  //discount
                    {
                        if (!radioButton12.Checked)
                        {
                            // The lookup reopens con because ExecuteReader, unlike Fill, needs a
                            // connection that is already open.
                            con.Open();
                            // Checks that the discount code exists under this POS code and firm,
                            // without looking at the group. A code saved only for items of other
                            // groups still counts as existing, and the join below then gives every
                            // item of this group NULL discount values.
                            string q3 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(q3, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr3 = cmd.ExecuteReader();

                            // hasRows3 picks the joined query when the code already has saved
                            // rows, and the plain item list when the code is new.
                            bool hasRows3 = dr3 != null && dr3.HasRows;

                            // As with the group lookup, closing here leaves no open reader on con
                            // before Fill runs.
                            con.Close();
                            if (hasRows3)
                            {
                                // The discount code and firm conditions on APOS_Discount_Master
                                // sit in the join, so items of the group with no row under this
                                // code still appear, with NULL discount columns for entry.
                                // Active is selected, but no grid column below binds to it.
                                string q4 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt,APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed,APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Item_Group=@Item_Group and APOS_Item_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                                // Example: group G1 holds items A, B and C, and code D1 has a
                                // saved row only for A. The fill returns three rows: A with its
                                // saved values, and B and C with NULL from Discount through
                                // Off_DiscAmtS.
                                da = new SqlDataAdapter(q4, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                                // A fresh DataTable on each pass means columns from an earlier
                                // query shape never mix into the new binding.
                                dt = new DataTable();
                                // con is closed at this point, so Fill opens it and closes it
                                // again, and con is closed when the grid work starts.
                                da.Fill(dt);

                                // On an empty result the grid is unbound, so rows from an
                                // earlier group or code do not stay on screen.
                                if (dt.Rows.Count > 0)
                                {
                                    // With AutoGenerateColumns off, only the designer columns
                                    // show, matched to dt by DataPropertyName. The indexes 0 to 14
                                    // assume those columns exist in this order. A missing index
                                    // throws ArgumentOutOfRangeException, which lands in the
                                    // general catch.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code";
                                    dgvDISCOUNT.Columns[0].Width = 70;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    // Column 1 is 130 wide in every full layout except the
                                    // unmatched-group plain item list, where it is set to 155.
                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 130;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    // Columns 2 to 14 are forced visible in every full layout.
                                    // Columns 0 and 1 keep whatever visibility they already had.
                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";


                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70;
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                                    dgvDISCOUNT.DataSource = dt;
                                }
                                else
                                {
                                    dgvDISCOUNT.DataSource = null;
                                }
                            }
                            else
                            {
                                // New code: only item code, description and rate are loaded,
                                // ordered by Item_Code. The grid's discount columns still get
                                // headers and names below, but dt has no fields called DiscAmt,
                                // Billed and so on.
                                string q1 = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Group=@Item_Group and Firm=@Firm order by Item_Code";
                                // con was closed after the code lookup, so Fill opens and closes
                                // it here as well.
                                da = new SqlDataAdapter(q1, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                                dt = new DataTable();
                                da.Fill(dt);
                                // Unlike the joined branch above, this test has no else. When the
                                // group has no items for this POS code and firm, the grid stays
                                // bound to its previous table.
                                if (dt.Rows.Count > 0)
                                {
                                    // The same full layout as the joined branch, set again here
                                    // because this branch may be the first to bind the grid.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code";
                                    dgvDISCOUNT.Columns[0].Width = 70;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 130;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";


                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    // Column 3 gets its header and width but no DataPropertyName
                                    // here, so it keeps whatever name an earlier pass gave it. q1
                                    // has no Discount field in either case.
                                    dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70;

                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                                    // dt holds only Item_Code, Description and Rate, so of the
                                    // names mapped above only columns 0 to 2 have matching fields.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }

                        // Item-case layout: only columns 0 to 3 get new DataPropertyName values.
                        // Headers, widths, Visible and AutoGenerateColumns keep whatever an
                        // earlier pass set, and columns 4 to 14 keep their old names.
                        if (radioButton12.Checked) /*case item*/
                        {
                            con.Open();
                            // The same existence lookup on the discount code as the full layout
                            // uses, repeated because that block did not run.
                            string q3 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(q3, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr3 = cmd.ExecuteReader();

                            bool hasRows3 = dr3 != null && dr3.HasRows;

                            con.Close();
                            if (hasRows3)
                            {
                                // Same RIGHT JOIN with the discount conditions in the join as
                                // above, so items of the group not saved under the code show too.
                                // This query has no ORDER BY, so row order is whatever the server
                                // returns.
                                string q4 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Item_Group=@Item_Group and APOS_Item_Master.Firm=@Firm";
                                // In the G1 example this returns A, B and C with Rate and Discount
                                // next to item code and description: four fields, with Discount
                                // NULL for B and C.
                                da = new SqlDataAdapter(q4, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                                dt = new DataTable();
                                // Fill opens and closes con itself, just as in the full layout.
                                da.Fill(dt);

                                // An empty result leaves the grid bound to its earlier table,
                                // since there is no else here.
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                    // Discount is the only discount field this query selects, so
                                    // column 3 is the only discount column given a matching name.
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // The same plain item query as the full layout's fallback, but
                                // only the first three columns are remapped below.
                                string q1 = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Group=@Item_Group and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(q1, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                    // Columns 3 to 14 keep the names and headers from an earlier
                                    // pass, and none of them match a field in this three-field
                                    // table.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }
                    // Off-code option: it needs both radioButton13 and radioButton12 checked, so
                    // with radioButton13 alone nothing here runs and the grid is left as it was.
                    // It is tested apart from the radioButton14 block, so if that option and this
                    // one were both checked with radioButton12, both blocks would run and this one
                    // would bind last.
                    if (radioButton13.Checked && radioButton12.Checked)  //off code
                    {
                        con.Open();
                        // The same existence lookup on the discount code as in the discount
                        // option.
                        string q3 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(q3, con);
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr3 = cmd.ExecuteReader();

                        bool hasRows3 = dr3 != null && dr3.HasRows;

                        con.Close();
                        // When the code already has rows, the join keeps every item of the group.
                        // Otherwise only the plain item columns are loaded.
                        if (hasRows3)
                        {
                            // Same shape as the item-case query under the discount option. It
                            // returns the chosen group's items, with the values saved under the
                            // code where there are any.
                            string q4 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Item_Group=@Item_Group and APOS_Item_Master.Firm=@Firm";
                            // Same parameters as the item case above: the POS code and group text,
                            // trimmed, plus the discount code and firm used inside the join.
                            da = new SqlDataAdapter(q4, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                            dt = new DataTable();
                            da.Fill(dt);

                            // Four columns are remapped, the same as in the item case. An empty
                            // result leaves the earlier binding in place.
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                        else
                        {
                            // A new code gets the plain item list of the chosen group, ordered by
                            // Item_Code.
                            string q1 = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Group=@Item_Group and Firm=@Firm order by Item_Code";
                            da = new SqlDataAdapter(q1, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                // Only columns 0 to 2 are remapped. Column 3 keeps its last
                                // DataPropertyName, which names no field in this table.
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                    }
                }
                // Unmatched group text, such as a partly typed code. This block has the same
                // option structure as the one above, but several of its queries no longer filter
                // by group.
                if (!hasRows)
                {
                    // cmbCat loses its list on every keystroke whose text matches no group row.
                    cmbCat.DataSource = null;

                    if (radioButton14.Checked)  //discount
                    {
                        if (!radioButton12.Checked)
                        {
                            // Every branch in this block repeats the discount-code lookup on its
                            // own before choosing a query.
                            con.Open();
                            string q3 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(q3, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr3 = cmd.ExecuteReader();

                            bool hasRows3 = dr3 != null && dr3.HasRows;

                            con.Close();
                            if (hasRows3)
                            {
                                // Here the discount conditions sit in WHERE rather than in the
                                // join, so items with no saved row under the code drop out. In the
                                // G1 example only item A comes back. The Item_Group filter still
                                // uses the typed text, so only items whose Item_Group equals that
                                // text exactly appear.
                                string q4 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt,APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed,APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Item_Master.Item_Group=@Item_Group and APOS_Discount_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                                da = new SqlDataAdapter(q4, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                                dt = new DataTable();
                                // Fill opens and closes con itself here as well.
                                da.Fill(dt);

                                // No else: an empty result, which the WHERE conditions make likely
                                // for partial text, leaves the grid bound to its last table.
                                if (dt.Rows.Count > 0)
                                {
                                    // The same fifteen-column layout as the matched-group full
                                    // branch, with column 1 at 130 wide.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code";
                                    dgvDISCOUNT.Columns[0].Width = 70;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 130;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70;
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                                    // dt has all fifteen mapped fields plus Active, and no grid
                                    // column is named for Active.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Plain item list filtered by the typed group text, as in the
                                // matched-group fallback. The layout below differs only in giving
                                // column 1 a width of 155.
                                string q1 = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Group=@Item_Group and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(q1, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());

                                dt = new DataTable();
                                da.Fill(dt);
                                // No else, so an empty list keeps the previous binding on screen.
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = "Code";
                                    dgvDISCOUNT.Columns[0].Width = 70;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    dgvDISCOUNT.Columns[1].HeaderText = "Particular"; dgvDISCOUNT.Columns[1].Width = 155;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = "Rate"; dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    // As in the matched-group fallback, column 3 gets a header and
                                    // width but no new DataPropertyName.
                                    dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)"; dgvDISCOUNT.Columns[3].Width = 70;

                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)"; dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = "Billed"; dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = "Free Qty."; dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = "Free Item"; dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate"; dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED"; dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)"; dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)"; dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)"; dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)"; dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)"; dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }

                        }
                        // Item case for unmatched text: its queries drop the group filter, so the
                        // grid is not limited to the typed group.
                        if (radioButton12.Checked) /*case item*/
                        {
                            con.Open();
                            string q3 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(q3, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // The same discount-code existence lookup, run again for this branch.
                            SqlDataReader dr3 = cmd.ExecuteReader();

                            bool hasRows3 = dr3 != null && dr3.HasRows;

                            con.Close();
                            if (hasRows3)
                            {
                                // No Item_Group filter, and the discount conditions sit in WHERE.
                                // This returns every item under this POS code that has a saved row
                                // for the code, across all groups. If D1 also had a row for item X
                                // of group G2, the result would be A and X.
                                string q4 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                                da = new SqlDataAdapter(q4, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                dt = new DataTable();
                                // Only three parameters are added because this query has no
                                // @Item_Group.
                                da.Fill(dt);

                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                                    // DiscAmt is selected by this query, so column 4 is remapped
                                    // here as well as columns 0 to 3.
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // No group filter: every item of the POS code for the firm is
                                // listed, ordered by Item_Code.
                                string q1 = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(q1, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                dt = new DataTable();
                                // Fill opens and closes con itself, as in the other fallbacks.
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";



                                    // Only columns 0 to 2 are remapped, and the rest keep their
                                    // earlier names.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }
                    // The same pair of options as the matched-group off-code block, using the same
                    // queries as this block's item case.
                    if (radioButton13.Checked && radioButton12.Checked)  //off code
                    {
                        con.Open();
                        string q3 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(q3, con);
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // The same discount-code existence lookup, repeated for this option.
                        SqlDataReader dr3 = cmd.ExecuteReader();

                        bool hasRows3 = dr3 != null && dr3.HasRows;

                        con.Close();
                        if (hasRows3)
                        {
                            // Same query as the item case just above: items of any group under
                            // this POS code that have a saved row for the code, with Discount and
                            // DiscAmt.
                            string q4 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                            da = new SqlDataAdapter(q4, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            // The table has five fields, and columns 0 to 4 are remapped to them
                            // below.
                            da.Fill(dt);

                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                                dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                                dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                                // An empty result leaves the grid bound to whatever an earlier
                                // pass set.
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                        else
                        {
                            // Every item of the POS code and firm, ordered by Item_Code, with no
                            // group filter.
                            string q1 = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                            da = new SqlDataAdapter(q1, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            // Fill opens and closes con itself here.
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";



                                // Only columns 0 to 2 match fields in this table.
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // The SqlException clause has to come before the general Exception clause, because
                // the C# compiler rejects a catch that follows a more general one. Either handler
                // shows the message, and the grid keeps whatever state it reached before the
                // throw.
                MessageBox.Show(ex.Message, "Error 1199", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Other errors come here, such as an out-of-range grid column index during one of
                // the layouts.
                MessageBox.Show(ex.Message, "Error 1203", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This covers a throw between any con.Open and its matching Close, so con is not
                // left open when the next keystroke calls con.Open. SqlConnection.Close does
                // nothing when the connection is already closed.
                con.Close();
            }
        }
    }
}
