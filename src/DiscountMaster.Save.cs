/*
 * Saves the scheme on the form into two tables: one APOS_Discount_Master row per dgvDISCOUNT row
 * and one AUTO_CHECKDISC schedule row per POS code, discount code and firm. btnSave_Click turns
 * the check boxes, radio buttons and weekday list into the form fields flag, status, type,
 * discounttype and chkitem, then checks the required boxes. The block for the chosen scope (Auto
 * with no scope, item, category or group) deletes the stored rows for the pair and inserts them
 * again from the grid. In Open mode RangeRejected checks the range before that delete, and after a
 * save the form is reset and cmbDisc reloaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Saves the scheme shown on screen for the chosen POS code and discount code, replacing
        /// any rows already stored under that pair. Each statement opens and closes the shared
        /// connection on its own and no transaction spans them, so a failure part way through
        /// leaves the earlier deletes and inserts in place.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The flag is "A" when the scheme covers all items and "N" otherwise. It is stored in
            // Discount_Flag on every master row.
            if (chkAllItems.Checked)
            {
                // flag, like status, type, discounttype and chkitem, is a field of the form rather
                // than a local. It is recomputed at the start of every click, even a click that
                // later stops at a validation message. Each insert below reads this field instead
                // of the check box.
                flag = "A";
            }
            else
            {
                flag = "N";
            }
            // Only the two listed combo texts are mapped. A blank status becomes "InActive". Any
            // other text leaves status at whatever the field held from an earlier save.
            if (cmbStatus.Text == "A-Active")
            {
                // The comparison is exact and case-sensitive on the raw combo text. A value such
                // as "A-Active " with a trailing space matches neither mapping here, and status
                // keeps its earlier value.
                status = "Active";
            }
            // A blank status is mapped here, but the STATUS check further down rejects blank text
            // before any statement runs. So "InActive" taken from a blank box is not written by
            // this click.
            if (cmbStatus.Text == "I-InActive" || string.IsNullOrEmpty(cmbStatus.Text.Trim()))
            {
                status = "InActive";
            }
            // radioButton14 gives "Auto" and radioButton13 gives "Manual". If neither is checked,
            // type and discounttype keep their values from the previous click.
            if (radioButton14.Checked)
            {
                type = "Auto";
                // Under Auto, discounttype is set from rbtnOpen and then from rbtnFixed. If both
                // were checked, Fixed would win because it is assigned second. If neither is
                // checked, discounttype keeps the value from an earlier click.
                if (rbtnOpen.Checked)
                {
                    discounttype = "Open";
                }
                if (rbtnFixed.Checked)
                {
                    discounttype = "Fixed";
                }
            }
            // This test runs after the Auto block, so if both mode buttons were checked, type
            // would end as "Manual". The Open and Fixed mapping inside is the same as under Auto.
            if (radioButton13.Checked)
            {
                type = "Manual";
                if (rbtnOpen.Checked)
                {
                    discounttype = "Open";
                }
                if (rbtnFixed.Checked)
                {
                    discounttype = "Fixed";
                }
            }
            // The checked weekday entries are joined with commas, so checking Mon and Fri gives
            // "Mon,Fri". If nothing is checked, the result is an empty string. The same text goes
            // to Days in the master rows and to DiscDay in AUTO_CHECKDISC.
            chkitem = "";
            // CheckedItems lists the checked entries in the list's own order, not the order they
            // were clicked, so the joined text always follows the list's order.
            foreach (var check in checkedListBox2.CheckedItems)
            {
                // String concatenation uses each item's ToString text, so the stored day names are
                // whatever the list displays.
                chkitem = chkitem + check + ",";
            }
            // With nothing checked, the loop never runs, chkitem stays empty and TrimEnd leaves it
            // empty. That empty text is stored as is, because none of the checks below requires a
            // day.
            chkitem = chkitem.TrimEnd(',');
            // These checks run in this order and stop at the first failure, so only one message
            // shows at a time. Nothing is written until all four pass.
            if (string.IsNullOrEmpty(cmbPCode.Text.Trim()))
            {
                // The POS code is tested after Trim, so a box holding only spaces also stops the
                // save here. The focus and the other boxes are left unchanged.
                MessageBox.Show("PLEASE SELECT POS CODE");
            }
            else if (string.IsNullOrEmpty(cmbDisc.Text.Trim()))
            {
                MessageBox.Show("PLEASE CHOOSE/ENTER DISCOUNT CODE");
            }
            else if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                // The description is required for every scope. Its trimmed text is stored on each
                // master row, but it is not written to the schedule table.
                MessageBox.Show("DESCRIPTION SHOULDN'T EMPTY");
            }
            else if (string.IsNullOrEmpty(cmbStatus.Text.Trim()))
            {
                // This test comes last, so the status message appears only once the POS code,
                // discount code and description are filled.
                MessageBox.Show("STATUS SHOULDN'T EMPTY");
            }
            else
            {
                // Every statement in this block shares the one connection con and the command
                // field cmd. An exception from any of them jumps to the catches below and skips
                // the form reset, so the user's entries stay on screen.
                try
                {
                    // query is reused for each statement in turn. Every SqlCommand below is built
                    // from whatever text query holds at that moment.
                    string query;
                    // This branch runs only for Auto when no scope (group, category or item) is
                    // chosen. It is the only path that fills the free-item and offer columns, and
                    // it tags the rows as "ItemFixed". Because none of radioButton10, 11 or 12 is
                    // checked here, none of the later blocks runs after it.
                    if (radioButton14.Checked)
                    {
                        // Each of the three scope buttons is compared to false, so this branch is
                        // skipped as soon as any one of them is checked. In that case the block
                        // for that scope handles the save.
                        if (radioButton10.Checked == false && radioButton11.Checked == false && radioButton12.Checked == false)
                        {
                            // The delete runs before the inserts so that saving an existing code
                            // replaces its rows instead of adding duplicates next to them.
                            query = "delete from APOS_Discount_Master where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";
                            // Each statement gets a new SqlCommand stored in the shared cmd field,
                            // so parameters from an earlier statement never carry over to the
                            // next.
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            // firm is part of the key of every delete, insert and select in this
                            // method. Schemes of other firms that share the same POS code and
                            // discount code are left alone.
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // The connection is opened just before each statement and closed just
                            // after it. If ExecuteNonQuery throws, the matching Close is skipped
                            // and the finally block at the end closes the connection instead.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // This writes one master row per grid row. The grid is read by column
                            // position: 0 is the item code, 3 is the discount, 4 is the amount, 5
                            // and 6 are billed and free quantity, 7 is the free item, 8 is the
                            // happy rate, and 9 to 14 are the offer values.
                            for (int a = 0; a < dgvDISCOUNT.Rows.Count; a++)
                            {
                                // itemcode, read from column 0, becomes Code on the row. Unlike
                                // the discount columns, it gets no "0" default.
                                itemcode = dgvDISCOUNT.Rows[a].Cells[0].Value.ToString();
                                // A null or blank cell is stored as "0" so that the numeric
                                // columns never receive an empty string. Columns 7 and 8 are not
                                // defaulted and go in as their formatted text.
                                if (dgvDISCOUNT[3, a].Value != null && dgvDISCOUNT[3, a].Value.ToString() != string.Empty)
                                {
                                    // disc, like every grid value here, stays a string and reaches
                                    // AddWithValue as text. Nothing in this branch parses it as a
                                    // number.
                                    disc = dgvDISCOUNT.Rows[a].Cells[3].Value.ToString();
                                }
                                else
                                {
                                    // The same test guards every defaulted column: a null Value,
                                    // or a Value whose text is empty. A cell that holds only
                                    // spaces passes the test and is stored as spaces, because this
                                    // check does not trim.
                                    disc = "0";
                                }
                                if (dgvDISCOUNT[4, a].Value != null && dgvDISCOUNT[4, a].Value.ToString() != string.Empty)
                                {
                                    discamt = dgvDISCOUNT.Rows[a].Cells[4].Value.ToString();
                                }
                                else
                                {
                                    discamt = "0";
                                }
                                if (dgvDISCOUNT[5, a].Value != null && dgvDISCOUNT[5, a].Value.ToString() != string.Empty)
                                {
                                    // From this column on, FormattedValue is used rather than
                                    // Value, so the text stored is what the grid displays.
                                    billed = dgvDISCOUNT.Rows[a].Cells[5].FormattedValue.ToString();
                                }
                                else
                                {
                                    // For columns 5 and 6 the emptiness test reads Value, but the
                                    // stored text is FormattedValue. A filled cell therefore
                                    // contributes its display text, as set by the column's format,
                                    // not its raw value.
                                    billed = "0";
                                }
                                if (dgvDISCOUNT[6, a].Value != null && dgvDISCOUNT[6, a].Value.ToString() != string.Empty)
                                {
                                    fqty = dgvDISCOUNT.Rows[a].Cells[6].FormattedValue.ToString();
                                }
                                else
                                {
                                    fqty = "0";
                                }
                                fitem = dgvDISCOUNT.Rows[a].Cells[7].FormattedValue.ToString();
                                hrate = dgvDISCOUNT.Rows[a].Cells[8].FormattedValue.ToString();
                                // Columns 9, 10 and 11 go to Off_Billed, Off_Discount and
                                // Off_DiscAmt. Columns 12, 13 and 14 go to Off_BilledS,
                                // Off_DiscountS and Off_DiscAmtS. Each of the six becomes "0" when
                                // blank.
                                if (dgvDISCOUNT[9, a].Value != null && dgvDISCOUNT[9, a].Value.ToString() != string.Empty)
                                {
                                    offbilled = dgvDISCOUNT.Rows[a].Cells[9].FormattedValue.ToString();
                                }
                                else
                                {
                                    offbilled = "0";
                                }
                                if (dgvDISCOUNT[10, a].Value != null && dgvDISCOUNT[10, a].Value.ToString() != string.Empty)
                                {
                                    offdiscount = dgvDISCOUNT.Rows[a].Cells[10].FormattedValue.ToString();
                                }
                                else
                                {
                                    offdiscount = "0";
                                }
                                if (dgvDISCOUNT[11, a].Value != null && dgvDISCOUNT[11, a].Value.ToString() != string.Empty)
                                {
                                    offdiscamt = dgvDISCOUNT.Rows[a].Cells[11].FormattedValue.ToString();
                                }
                                else
                                {
                                    offdiscamt = "0";
                                }
                                if (dgvDISCOUNT[12, a].Value != null && dgvDISCOUNT[12, a].Value.ToString() != string.Empty)
                                {
                                    offbilleds = dgvDISCOUNT.Rows[a].Cells[12].FormattedValue.ToString();
                                }
                                else
                                {
                                    offbilleds = "0";
                                }
                                if (dgvDISCOUNT[13, a].Value != null && dgvDISCOUNT[13, a].Value.ToString() != string.Empty)
                                {
                                    offdiscounts = dgvDISCOUNT.Rows[a].Cells[13].FormattedValue.ToString();
                                }
                                else
                                {
                                    offdiscounts = "0";
                                }
                                if (dgvDISCOUNT[14, a].Value != null && dgvDISCOUNT[14, a].Value.ToString() != string.Empty)
                                {
                                    offdiscamts = dgvDISCOUNT.Rows[a].Cells[14].FormattedValue.ToString();
                                }
                                else
                                {
                                    offdiscamts = "0";
                                }
                                // The column list and the values list each have 31 entries in
                                // matching order. Adding a column means adding it to both lists
                                // and adding one AddWithValue below.
                                query = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Billed,Free_Qty,Free_Item,Happy_Rate,Off_Billed,Off_Discount,Off_DiscAmt,Off_BilledS,Off_DiscountS,Off_DiscAmtS,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Billed,@Free_Qty,@Free_Item,@Happy_Rate,@Off_Billed,@Off_Discount,@Off_DiscAmt,@Off_BilledS,@Off_DiscountS,@Off_DiscAmtS,@Firm)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                // type and discounttype come from the buttons read at the top of
                                // the click. Here type is "Auto" unless radioButton13 is also
                                // checked, because that test runs later.
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                // The master table gets the date pickers' display text.
                                // AUTO_CHECKDISC, further down, gets the same dates converted to
                                // DateTime.
                                cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                // Times are stored as 24-hour "HH:mm", so 2:05 PM becomes "14:05".
                                cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                // The range boxes are stored on every row even though this branch
                                // does no range check. Their values may be empty strings.
                                cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                // The group and category combo texts are written whatever scope is
                                // chosen. These columns record the combos' text, not the codes
                                // held in the grid.
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount", disc);
                                cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                cmd.Parameters.AddWithValue("@Discount_Status", status);
                                cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                // The same weekday text goes to Days on each row and to DiscDay in
                                // the schedule row below, so both tables agree after one save.
                                cmd.Parameters.AddWithValue("@Days", chkitem);
                                // This literal tag is also written as DiscType in the schedule row
                                // below. The scope blocks instead use their radio button captions
                                // for both values.
                                cmd.Parameters.AddWithValue("@Applicable_On", "ItemFixed");
                                cmd.Parameters.AddWithValue("@Code", itemcode);
                                cmd.Parameters.AddWithValue("@Billed", billed);
                                cmd.Parameters.AddWithValue("@Free_Qty", fqty);
                                cmd.Parameters.AddWithValue("@Free_Item", fitem);
                                cmd.Parameters.AddWithValue("@Happy_Rate", hrate);
                                cmd.Parameters.AddWithValue("@Off_Billed", offbilled);
                                cmd.Parameters.AddWithValue("@Off_Discount", offdiscount);
                                cmd.Parameters.AddWithValue("@Off_DiscAmt", offdiscamt);
                                cmd.Parameters.AddWithValue("@Off_BilledS", offbilleds);
                                cmd.Parameters.AddWithValue("@Off_DiscountS", offdiscounts);
                                cmd.Parameters.AddWithValue("@Off_DiscAmtS", offdiscamts);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // AUTO_CHECKDISC holds one schedule row per POS code, discount code
                            // and firm. It is deleted and then reinserted so that only one row
                            // remains after each save.
                            query = "delete from AUTO_CHECKDISC where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";
                            // The schedule table names its discount code column DiscCode. The
                            // value bound here is the same trimmed combo text that keys the master
                            // delete.
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The schedule row is written once per save, after the loop. It is
                            // written even when the grid has no rows and the loop inserted
                            // nothing.
                            query = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscType", "ItemFixed");
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            // Convert.ToDateTime parses the picker's display text with the current
                            // culture. If it throws, the master rows above stay written, the
                            // schedule row just deleted is not replaced, and the general catch
                            // shows the message.
                            cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                            // The From and To dates are not compared with each other, so a To date
                            // earlier than the From date is saved as entered.
                            cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                            cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                            // Active receives the same "Active" or "InActive" text that was stored
                            // in Discount_Status on the master rows.
                            cmd.Parameters.AddWithValue("@Active", status);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // After a successful save the form goes back to its defaults: every
                            // weekday is checked, the mode returns to radioButton14 and the grid
                            // is cleared. cmbPCode and txtDescription keep their values.
                            MessageBox.Show("Discount Code Created Successfully");
                            cmbDisc.Text = "";
                            txtFrom.Text = "";
                            txtTo.Text = "";
                            // Both date pickers are set back to today through their Text, using
                            // the current culture's short date string.
                            dateTimePicker8.Text = DateTime.Now.ToShortDateString();
                            dateTimePicker7.Text = DateTime.Now.ToShortDateString();
                            // The time pickers get the current short time, so the next scheme
                            // starts with From and To both at the moment of the reset.
                            dateTimePicker6.Text = DateTime.Now.ToShortTimeString();
                            dateTimePicker5.Text = DateTime.Now.ToShortTimeString();
                            // cmbStatus is emptied, so the next save stops at the STATUS message
                            // until a status is chosen again.
                            cmbStatus.Text = "";
                            txtDiscount.Text = "";
                            // Clearing the box means the next save stores flag "N" unless the box
                            // is checked again.
                            chkAllItems.Checked = false;
                            radioButton14.Checked = true;
                            // Detaching the DataSource empties the grid. The next save then has no
                            // rows to write until the grid is filled again.
                            dgvDISCOUNT.DataSource = null;
                            for (int a = 0; a < checkedListBox2.Items.Count; a++)
                            {
                                checkedListBox2.SetItemChecked(a, true);
                            }
                            // This reloads the list of codes for the current POS code so the one
                            // just saved can be picked. The combo is rebound only when rows come
                            // back. Setting SelectedIndex to -1 leaves nothing selected after
                            // binding.
                            query = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                            // da and ds are form fields that are replaced on each reload.
                            // SqlDataAdapter.Fill opens the closed connection itself and closes it
                            // afterwards, so no Open call is needed here.
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            // Fill puts the results in a table named "APOS_Discount_Master" inside
                            // the new DataSet, and the lines below look that table up by the same
                            // name.
                            da.Fill(ds, "APOS_Discount_Master");
                            if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                // Binding the DataTable makes each distinct code one combo item,
                                // and DisplayMember names the column that is shown. When the query
                                // returns no rows, the combo keeps whatever data source it had
                                // before.
                                cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                                cmbDisc.DisplayMember = "Discount_Code";
                                cmbDisc.SelectedIndex = -1;
                            }
                        }
                    }
                    // If neither mode button is checked, this block and the two like it are
                    // skipped, as is the Auto block above. The click then ends with nothing
                    // written and no message.
                    if (radioButton13.Checked || radioButton14.Checked)//AUTO/MANUAL
                    {
                        // Item scope. Applicable_On and DiscType take the radio button's caption,
                        // so renaming that caption changes what is stored.
                        if (radioButton12.Checked)//ITEM
                        {
                            // Column 3 is the discount column of the item grid. RangeRejected runs
                            // before the delete below, so a missing bound or an out-of-range row
                            // leaves the stored scheme untouched.
                            if (rbtnOpen.Checked && RangeRejected(3))
                            {
                                // This return is inside the try block, so the finally block still
                                // runs and closes con.
                                return;
                            }
                            // The delete runs once per save for this scope. The Fixed or Open path
                            // below then inserts the new rows.
                            query = "delete from APOS_Discount_Master where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // In Fixed mode there is no range check. Each row's discount is stored
                            // exactly as entered, with blanks stored as "0".
                            if (rbtnFixed.Checked)//Fixed
                            {
                                // In the item grid, column 0 is the item code, column 3 is the
                                // discount and column 4 is the amount.
                                for (int b = 0; b < dgvDISCOUNT.Rows.Count; b++)
                                {
                                    // Column 0 is converted with ToString and has no null test,
                                    // unlike columns 3 and 4.
                                    itemcode = dgvDISCOUNT.Rows[b].Cells[0].Value.ToString();
                                    if (dgvDISCOUNT[3, b].Value != null && dgvDISCOUNT[3, b].Value.ToString() != string.Empty)
                                    {
                                        disc = dgvDISCOUNT.Rows[b].Cells[3].Value.ToString();
                                    }
                                    else
                                    {
                                        disc = "0";
                                    }
                                    if (dgvDISCOUNT[4, b].Value != null && dgvDISCOUNT[4, b].Value.ToString() != string.Empty)
                                    {
                                        discamt = dgvDISCOUNT.Rows[b].Cells[4].Value.ToString();
                                    }
                                    else
                                    {
                                        discamt = "0";
                                    }
                                    // This insert lists 21 columns, and each one is matched by one
                                    // AddWithValue below in the same order.
                                    query = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                    cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                    cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                    cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount", disc);
                                    cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                    cmd.Parameters.AddWithValue("@Discount_Status", status);
                                    cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                    cmd.Parameters.AddWithValue("@Days", chkitem);
                                    cmd.Parameters.AddWithValue("@Applicable_On", radioButton12.Text);
                                    // Code holds the item code, so one row is stored per grid row.
                                    // The table can therefore hold many rows for one pair of POS
                                    // code and discount code.
                                    cmd.Parameters.AddWithValue("@Code", itemcode);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // The schedule row is refreshed only in the Fixed path and in the
                                // Open path's success branch. Each path thus keeps AUTO_CHECKDISC
                                // in step with the master rows it has just written.
                                query = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                query = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscType", radioButton12.Text);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                                cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                                cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                                cmd.Parameters.AddWithValue("@Active", status);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Open mode needs both range bounds. When one is missing, a tooltip is
                            // shown on the empty box and nothing is inserted for this scope. The
                            // same checks run before the master delete above, which is then skipped.
                            if (rbtnOpen.Checked)
                            {
                                if (string.IsNullOrEmpty(txtFrom.Text.Trim()))
                                {
                                    tooltip.ToolTipTitle = "Empty";
                                    tooltip.Show("Please Enter Range", txtFrom);
                                    txtFrom.Focus();
                                }
                                else if (string.IsNullOrEmpty(txtTo.Text.Trim()))
                                {
                                    tooltip.ToolTipTitle = "Empty";
                                    tooltip.Show("Please Enter Range", txtTo);
                                    txtTo.Focus();
                                }
                                else
                                {
                                    // Each row is range-checked and inserted before the next row
                                    // is read, so rows reach the table one at a time as the loop
                                    // advances.
                                    for (int b = 0; b < dgvDISCOUNT.Rows.Count; b++)
                                    {
                                        itemcode = dgvDISCOUNT.Rows[b].Cells[0].Value.ToString();
                                        if (dgvDISCOUNT[3, b].Value != null && dgvDISCOUNT[3, b].Value.ToString() != string.Empty)
                                        {
                                            disc = dgvDISCOUNT.Rows[b].Cells[3].Value.ToString();
                                        }
                                        else
                                        {
                                            disc = "0";
                                        }
                                        if (dgvDISCOUNT[4, b].Value != null && dgvDISCOUNT[4, b].Value.ToString() != string.Empty)
                                        {
                                            discamt = dgvDISCOUNT.Rows[b].Cells[4].Value.ToString();
                                        }
                                        else
                                        {
                                            discamt = "0";
                                        }
                                        if (Convert.ToDouble(disc) < Convert.ToDouble(txtFrom.Text.Trim()) || Convert.ToDouble(disc) > Convert.ToDouble(txtTo.Text.Trim()))
                                        {
                                            MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                                            return;
                                        }
                                        else
                                        {
                                            query = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                            cmd = new SqlCommand(query, con);
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Type", type);
                                            cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                            cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                            cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                            cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                            cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                            cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                            cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Discount", disc);
                                            cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                            cmd.Parameters.AddWithValue("@Discount_Status", status);
                                            cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                            cmd.Parameters.AddWithValue("@Days", chkitem);
                                            cmd.Parameters.AddWithValue("@Applicable_On", radioButton12.Text);
                                            cmd.Parameters.AddWithValue("@Code", itemcode);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    // The schedule row is refreshed only after the loop has
                                    // inserted every row.
                                    query = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    query = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscType", radioButton12.Text);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                                    cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                                    cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                                    cmd.Parameters.AddWithValue("@Active", status);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            // This message, and the reset that follows, run whether the Fixed path
                            // or the Open path did the writing.
                            MessageBox.Show("Discount Code Created Successfully");
                            cmbDisc.Text = "";
                            txtFrom.Text = "";
                            txtTo.Text = "";
                            dateTimePicker8.Text = DateTime.Now.ToShortDateString();
                            dateTimePicker7.Text = DateTime.Now.ToShortDateString();
                            dateTimePicker6.Text = DateTime.Now.ToShortTimeString();
                            dateTimePicker5.Text = DateTime.Now.ToShortTimeString();
                            cmbStatus.Text = "";
                            txtDiscount.Text = "";
                            chkAllItems.Checked = false;
                            radioButton14.Checked = true;
                            dgvDISCOUNT.DataSource = null;
                            for (int a = 0; a < checkedListBox2.Items.Count; a++)
                            {
                                checkedListBox2.SetItemChecked(a, true);
                            }
                            // distinct lists each code once, because the master table holds one
                            // row per grid row for every code.
                            query = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Discount_Master");
                            if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                                cmbDisc.DisplayMember = "Discount_Code";
                                cmbDisc.SelectedIndex = -1;
                            }
                        }
                    }
                    // The category test runs after the item block in the same click and depends
                    // only on its own radio button.
                    if (radioButton13.Checked || radioButton14.Checked)
                    {
                        // Category scope. The grid here has a different layout: column 0 is the
                        // category code, column 1 is its name, column 2 is the discount and column
                        // 3 is the amount.
                        if (radioButton11.Checked)
                        {
                            // Column 2 is the discount column of the category grid, so this check
                            // reads the same cells as the Open path below.
                            if (rbtnOpen.Checked && RangeRejected(2))
                            {
                                return;
                            }
                            // This delete sits after RangeRejected, so it runs only once the Open
                            // range, if one is used, has passed.
                            query = "delete from APOS_Discount_Master  where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            if (rbtnFixed.Checked)
                            {
                                for (int c = 0; c < dgvDISCOUNT.Rows.Count; c++)
                                {
                                    // Columns 0 and 1 must both hold values, because each is
                                    // converted with ToString and has no null test. Only the name
                                    // in column 1 is stored.
                                    catcode = dgvDISCOUNT.Rows[c].Cells[0].Value.ToString();
                                    catname = dgvDISCOUNT.Rows[c].Cells[1].Value.ToString();
                                    // The "0" default works as it does in the item grid, but here
                                    // it applies to columns 2 and 3.
                                    if (dgvDISCOUNT[2, c].Value != null && dgvDISCOUNT[2, c].Value.ToString() != string.Empty)
                                    {
                                        disc = dgvDISCOUNT.Rows[c].Cells[2].Value.ToString();
                                    }
                                    else
                                    {
                                        disc = "0";
                                    }
                                    if (dgvDISCOUNT[3, c].Value != null && dgvDISCOUNT[3, c].Value.ToString() != string.Empty)
                                    {
                                        discamt = dgvDISCOUNT.Rows[c].Cells[3].Value.ToString();
                                    }
                                    else
                                    {
                                        discamt = "0";
                                    }
                                    query = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                    cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                    cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                    cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount", disc);
                                    cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                    cmd.Parameters.AddWithValue("@Discount_Status", status);
                                    cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                    cmd.Parameters.AddWithValue("@Days", chkitem);
                                    cmd.Parameters.AddWithValue("@Applicable_On", radioButton11.Text);
                                    // The category name, not the code in column 0, is stored in
                                    // Code.
                                    cmd.Parameters.AddWithValue("@Code", catname);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // As in the item scope, the schedule delete and insert follow the
                                // loop. If the loop throws, the old schedule row stays in place.
                                query = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                query = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscType", radioButton11.Text);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                                cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                                cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                                cmd.Parameters.AddWithValue("@Active", status);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Once RangeRejected has passed, both bounds are filled, so this path
                            // goes straight to its loop.
                            if (rbtnOpen.Checked)
                            {
                                if (string.IsNullOrEmpty(txtFrom.Text.Trim()))
                                {
                                    tooltip.ToolTipTitle = "Empty";
                                    tooltip.Show("Please Enter Range", txtFrom);
                                    txtFrom.Focus();
                                }
                                else if (string.IsNullOrEmpty(txtTo.Text.Trim()))
                                {
                                    tooltip.ToolTipTitle = "Empty";
                                    tooltip.Show("Please Enter Range", txtTo);
                                    txtTo.Focus();
                                }
                                else
                                {
                                    for (int c = 0; c < dgvDISCOUNT.Rows.Count; c++)
                                    {
                                        catcode = dgvDISCOUNT.Rows[c].Cells[0].Value.ToString();
                                        catname = dgvDISCOUNT.Rows[c].Cells[1].Value.ToString();
                                        if (dgvDISCOUNT[2, c].Value != null && dgvDISCOUNT[2, c].Value.ToString() != string.Empty)
                                        {
                                            disc = dgvDISCOUNT.Rows[c].Cells[2].Value.ToString();
                                        }
                                        else
                                        {
                                            disc = "0";
                                        }
                                        if (dgvDISCOUNT[3, c].Value != null && dgvDISCOUNT[3, c].Value.ToString() != string.Empty)
                                        {
                                            discamt = dgvDISCOUNT.Rows[c].Cells[3].Value.ToString();
                                        }
                                        else
                                        {
                                            discamt = "0";
                                        }
                                        // This is the same inclusive range rule as for items. It
                                        // already ran before the master delete above, which is
                                        // then skipped.
                                        if (Convert.ToDouble(disc) < Convert.ToDouble(txtFrom.Text.Trim()) || Convert.ToDouble(disc) > Convert.ToDouble(txtTo.Text.Trim()))
                                        {
                                            MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                                            return;
                                        }
                                        else
                                        {
                                            query = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                            cmd = new SqlCommand(query, con);
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Type", type);
                                            cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                            cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                            cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                            cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                            cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                            cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                            cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Discount", disc);
                                            cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                            cmd.Parameters.AddWithValue("@Discount_Status", status);
                                            cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                            cmd.Parameters.AddWithValue("@Days", chkitem);
                                            cmd.Parameters.AddWithValue("@Applicable_On", radioButton11.Text);
                                            cmd.Parameters.AddWithValue("@Code", catname);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    query = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    query = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscType", radioButton11.Text);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                                    cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                                    cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                                    cmd.Parameters.AddWithValue("@Active", status);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            // The success message, the reset and the reload below match the item
                            // scope's version. They run after either the Fixed path or the Open
                            // path.
                            MessageBox.Show("Discount Code Created Successfully");
                            cmbDisc.Text = "";
                            txtFrom.Text = "";
                            txtTo.Text = "";
                            dateTimePicker8.Text = DateTime.Now.ToShortDateString();
                            dateTimePicker7.Text = DateTime.Now.ToShortDateString();
                            dateTimePicker6.Text = DateTime.Now.ToShortTimeString();
                            dateTimePicker5.Text = DateTime.Now.ToShortTimeString();
                            cmbStatus.Text = "";
                            txtDiscount.Text = "";
                            chkAllItems.Checked = false;
                            radioButton14.Checked = true;
                            dgvDISCOUNT.DataSource = null;
                            for (int a = 0; a < checkedListBox2.Items.Count; a++)
                            {
                                checkedListBox2.SetItemChecked(a, true);
                            }
                            // The reload reads every code for this POS code and firm, not only the
                            // codes saved with category scope.
                            query = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Discount_Master");
                            if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                                cmbDisc.DisplayMember = "Discount_Code";
                                cmbDisc.SelectedIndex = -1;
                            }
                        }
                    }
                    // The group test is reached in the same click after the item and category
                    // tests, and it depends only on radioButton10.
                    if (radioButton13.Checked || radioButton14.Checked)
                    {
                        // Group scope. In this grid, column 0 is the group code, column 1 is the
                        // discount and column 2 is the amount.
                        if (radioButton10.Checked)
                        {
                            // Column 1 holds the discount in the group grid, so that is the column
                            // RangeRejected checks here.
                            if (rbtnOpen.Checked && RangeRejected(1))
                            {
                                return;
                            }
                            // The delete removes every row stored under the pair, whatever scope
                            // wrote it. Saving a code with group scope therefore replaces rows it
                            // held under another scope.
                            query = "delete from APOS_Discount_Master where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            if (rbtnFixed.Checked)
                            {
                                for (int d = 0; d < dgvDISCOUNT.Rows.Count; d++)
                                {
                                    // The group code from column 0 becomes Code on each row. The
                                    // category scope stores a name in Code instead.
                                    grpcode = dgvDISCOUNT.Rows[d].Cells[0].Value.ToString();
                                    // Column 1, the discount, becomes "0" when blank, and column
                                    // 2, the amount, gets the same default below.
                                    if (dgvDISCOUNT[1, d].Value != null && dgvDISCOUNT[1, d].Value.ToString() != string.Empty)
                                    {
                                        disc = dgvDISCOUNT.Rows[d].Cells[1].Value.ToString();
                                    }
                                    else
                                    {
                                        disc = "0";
                                    }
                                    if (dgvDISCOUNT[2, d].Value != null && dgvDISCOUNT[2, d].Value.ToString() != string.Empty)
                                    {
                                        discamt = dgvDISCOUNT.Rows[d].Cells[2].Value.ToString();
                                    }
                                    else
                                    {
                                        discamt = "0";
                                    }
                                    query = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                    cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                    cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                    cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                    // Group_Code still takes cmbGrp's text, which can differ from
                                    // the group code in the grid that is written to Code.
                                    cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount", disc);
                                    cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                    cmd.Parameters.AddWithValue("@Discount_Status", status);
                                    cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                    cmd.Parameters.AddWithValue("@Days", chkitem);
                                    cmd.Parameters.AddWithValue("@Applicable_On", radioButton10.Text);
                                    cmd.Parameters.AddWithValue("@Code", grpcode);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // The schedule row is rewritten after the group loop finishes,
                                // with radioButton10's caption as DiscType.
                                query = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                query = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscType", radioButton10.Text);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                                cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                                cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                                cmd.Parameters.AddWithValue("@Active", status);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            if (rbtnOpen.Checked)
                            {
                                if (string.IsNullOrEmpty(txtFrom.Text.Trim()))
                                {
                                    tooltip.ToolTipTitle = "Empty";
                                    tooltip.Show("Please Enter Range", txtFrom);
                                    txtFrom.Focus();
                                }
                                else if (string.IsNullOrEmpty(txtTo.Text.Trim()))
                                {
                                    tooltip.ToolTipTitle = "Empty";
                                    tooltip.Show("Please Enter Range", txtTo);
                                    txtTo.Focus();
                                }
                                else
                                {
                                    // Each row is range-checked again as it is inserted. The check
                                    // reads column 1, the same cells RangeRejected(1) read.
                                    for (int d = 0; d < dgvDISCOUNT.Rows.Count; d++)
                                    {
                                        grpcode = dgvDISCOUNT.Rows[d].Cells[0].Value.ToString();
                                        if (dgvDISCOUNT[1, d].Value != null && dgvDISCOUNT[1, d].Value.ToString() != string.Empty)
                                        {
                                            disc = dgvDISCOUNT.Rows[d].Cells[1].Value.ToString();
                                        }
                                        else
                                        {
                                            disc = "0";
                                        }
                                        if (dgvDISCOUNT[2, d].Value != null && dgvDISCOUNT[2, d].Value.ToString() != string.Empty)
                                        {
                                            discamt = dgvDISCOUNT.Rows[d].Cells[2].Value.ToString();
                                        }
                                        else
                                        {
                                            discamt = "0";
                                        }
                                        // This is the same inclusive From to To check. It already
                                        // ran before the master delete above, which is then
                                        // skipped.
                                        if (Convert.ToDouble(disc) < Convert.ToDouble(txtFrom.Text.Trim()) || Convert.ToDouble(disc) > Convert.ToDouble(txtTo.Text.Trim()))
                                        {
                                            MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                                            return;
                                        }
                                        else
                                        {
                                            query = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                            cmd = new SqlCommand(query, con);
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Type", type);
                                            cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                            cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                            cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                            cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                            cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                            cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                            cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Discount", disc);
                                            cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                            cmd.Parameters.AddWithValue("@Discount_Status", status);
                                            cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                            cmd.Parameters.AddWithValue("@Days", chkitem);
                                            cmd.Parameters.AddWithValue("@Applicable_On", radioButton10.Text);
                                            cmd.Parameters.AddWithValue("@Code", grpcode);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    query = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    query = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscType", radioButton10.Text);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                                    cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                                    cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                                    cmd.Parameters.AddWithValue("@Active", status);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            MessageBox.Show("Discount Code Created Successfully");
                            cmbDisc.Text = "";
                            txtFrom.Text = "";
                            txtTo.Text = "";
                            dateTimePicker8.Text = DateTime.Now.ToShortDateString();
                            dateTimePicker7.Text = DateTime.Now.ToShortDateString();
                            dateTimePicker6.Text = DateTime.Now.ToShortTimeString();
                            dateTimePicker5.Text = DateTime.Now.ToShortTimeString();
                            cmbStatus.Text = "";
                            txtDiscount.Text = "";
                            chkAllItems.Checked = false;
                            radioButton14.Checked = true;
                            dgvDISCOUNT.DataSource = null;
                            for (int a = 0; a < checkedListBox2.Items.Count; a++)
                            {
                                checkedListBox2.SetItemChecked(a, true);
                            }
                            // The reload runs after the reset, so it filters on the POS code that
                            // cmbPCode still shows.
                            query = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Discount_Master");
                            if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                                cmbDisc.DisplayMember = "Discount_Code";
                                cmbDisc.SelectedIndex = -1;
                            }
                        }
                    }
                }
                catch (SqlException s)
                {
                    // SqlException must be caught before Exception. The reverse order would not
                    // compile, because the general catch would already cover it.
                    MessageBox.Show(s.Message, "Error 2760", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error 2764", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The connection is closed here even if a statement threw between its Open and
                    // Close calls.
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Open mode's checks, run before the master delete: both range bounds entered and the
        /// discount in the given grid column of every row within them.
        /// </summary>
        private bool RangeRejected(int column)
        {
            // Both bounds are tested after Trim, so text of only spaces counts as missing. Each
            // failure shows a tooltip on the empty box and moves the focus there before returning
            // true.
            if (string.IsNullOrEmpty(txtFrom.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Range", txtFrom);
                txtFrom.Focus();
                // Returning true makes the caller return at once, before its delete runs.
                return true;
            }
            // The To bound is tested only after From is filled, so the user sees one tooltip at a
            // time.
            if (string.IsNullOrEmpty(txtTo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Range", txtTo);
                txtTo.Focus();
                return true;
            }
            // Every row of dgvDISCOUNT is checked, whatever layout the grid has. The caller
            // chooses the column that matches its scope.
            for (int b = 0; b < dgvDISCOUNT.Rows.Count; b++)
            {
                // A null or empty cell counts as "0", the same default the save loops use. A blank
                // row therefore passes only when From is 0 or less; for example, From "5" rejects
                // it because 0 < 5.
                disc = dgvDISCOUNT[column, b].Value != null && dgvDISCOUNT[column, b].Value.ToString() != string.Empty ? dgvDISCOUNT[column, b].Value.ToString() : "0";
                if (Convert.ToDouble(disc) < Convert.ToDouble(txtFrom.Text.Trim()) || Convert.ToDouble(disc) > Convert.ToDouble(txtTo.Text.Trim()))
                {
                    MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                    // Only the first out-of-range row is reported, and later rows are not checked.
                    return true;
                }
            }
            // false lets the caller go on to delete the stored rows and insert them again.
            return false;
        }
    }
}
