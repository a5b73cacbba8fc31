/*
 * Copies the Code and Description of the row selected in the dgvHELP lookup grid into the form
 * fields cell1 and cell2 each time the grid's selection changes. The form's title picks the
 * lookup: Text is compared against fixed lists of title strings, and a match reads the row that
 * owns the first selected cell. The rbtnDesc radio button sets the order of the pair. When it is
 * checked, the order is Description then Code, and otherwise it is Code then Description. The two
 * fields are state shared with the rest of the form. They keep their previous values when the
 * title is unknown, nothing is selected or a read fails. Every exception is caught and dropped, so
 * a selection change never raises an error to the user.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every selection change in dgvHELP, not only on a confirmed pick, so cell1 and
        /// cell2 always hold the values of the most recently selected row. The caller reads them as
        /// a pair, and their order depends on the display mode at the moment the selection changed.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, System.EventArgs e)
        {
            // The whole body sits in one try, so an exception in any group ends the handler at
            // once. Later groups are not tested for this selection change. For a given title,
            // though, only the groups that list it would have assigned anything anyway.
            try
            {
                // When rbtnDesc is checked, cell1 receives the Description column and cell2 the
                // Code column. In the else branch the order is reversed. Every title group below
                // follows this same swap, so a new group must be added to both branches with the
                // columns crossed, or the caller will receive its two values in the wrong order in
                // one mode.
                if (rbtnDesc.Checked == true)
                {
                    // Each group matches on the form's Text with exact, case-sensitive string
                    // equality. A caller must set the title to one of these strings exactly, or
                    // neither cell1 nor cell2 is touched and they keep whatever they held before.
                    if (Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help"
                || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC"
                || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // Only the first element that SelectedCells yields is used, even when
                        // several cells or rows are selected. Its owning row supplies both values,
                        // so the pair always comes from a single row.
                        DataGridViewCell cell = null;
                        // When clicking selects whole rows, SelectedCells holds every cell of
                        // every selected row. In cell-select mode it holds only the clicked cells.
                        // Either way, any one of them leads back through OwningRow to a row. The
                        // selection mode changes how many cells the collection holds, not which
                        // columns are read.
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            // Breaking on the first element means at most one cell is taken. With
                            // one selected row of five columns in full-row mode, the loop body
                            // runs once and the other four cells are never visited.
                            cell = item2; break;
                        }
                        // SelectedCells is empty while the grid is being cleared or refilled, and
                        // when the user deselects. In that case nothing is assigned and cell1 and
                        // cell2 keep their previous values.
                        if (cell != null)
                        {
                            // OwningRow is the grid row that holds the cell, so both lookups below
                            // read the same row whichever column the user clicked. Clicking the
                            // Code cell or the Description cell of row 3 gives row 3 in both
                            // cases.
                            DataGridViewRow row = cell.OwningRow;
                            // The grid must have columns named exactly "Description" and "Code". A
                            // missing column throws when the cell is looked up by name. A cell
                            // whose Value is null, such as a DBNull-free empty new row, throws on
                            // ToString. Either exception is caught below, and if it is thrown on
                            // the second assignment, cell1 has already been updated while cell2
                            // has not.
                            cell1 = row.Cells["Description"].Value.ToString();
                            // For example, a row with Code "I01" and Description "Sugar" leaves
                            // cell1 = "Sugar" and cell2 = "I01" in this branch.
                            cell2 = row.Cells["Code"].Value.ToString();
                        }

                    }
                    // The billing and party lookups use the same two columns as the customer
                    // group, so the caller gets the same pair shape for both.
                    if (Text == "POS Billing" || Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation"
                    || Text == "SR CUST")
                    {
                        // In this branch Description is looked up first. A source for these titles
                        // with no Description column therefore fails before either field changes.
                        // A source with no Code column fails one step later, after cell1 has
                        // already taken the new description.
                        DataGridViewCell cell = null;
                        // SelectionChanged is raised after the selection has changed, so
                        // SelectedCells here already reflects the new selection, not the one
                        // before it.
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            // A data-bound cell that holds DBNull for a database NULL converts
                            // through ToString to an empty string. A NULL description therefore
                            // sets cell1 to an empty string without raising any exception.
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }

                    }
                    // This group repeats the shared read-first-selected-row pattern with
                    // Description first.
                    if (Text == "Order Booking")

                    {
                        // Order Booking is a single-title group. String == is an ordinal
                        // comparison, so a title of "Order booking", or one with a trailing space,
                        // skips this block.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }

                    }
                    // This title list must stay identical to the one in the else branch.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock" || Text == "Item Code Help Combo" || Text == "Item Code for Bill Modify"
                    || Text == "Item Code for Bill Refund"
                    || Text == "Help for Change Item Code"
                    || Text == "Help for From Item"
                    || Text == "Help for To Item"
                    || Text == "Help for Physical Stock"
                    || Text == "Help for MRN"
                    || Text == "Help for Gate Entry"
                    || Text == "Help for Wastage"
                    || Text == "Help for Return"
                    || Text == "Help for From Item Code"
                    || Text == "Help for To Item Code"
                    || Text == "Help Purchase From Item Code"
                    || Text == "Help Purchase To Item Code"
                    || Text == "Help RI From Item Code"
                    || Text == "Help RI To Item Code"
                    || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order"
                    || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Item Code"
                    || Text == "To Item Help for Item Code" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand"
                     || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register"
                      || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase"
                       || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger"
                        || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity"
                        || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code"
                        || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code"
                        || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code"
                        || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code"
                    || Text == "SR Code")
                    {
                        // The condition is evaluated left to right and stops at the first equal
                        // string. A title near the end, such as "SR Code", is compared against
                        // every earlier entry first. "SR Code" and "SR CUST" are different
                        // strings, so each reaches only its own group.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            // Both values come from this one row object. Within a single
                            // successful run, the pair cannot mix a Description from one row with
                            // a Code from another.
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }

                    }
                    // Category lookups read the same two grid columns. Only the title decides
                    // which group runs, and the two columns do not differ between groups.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        // Each title has to be listed in full, because equality is used and not a
                        // substring test. "Help on Category Code" and "Help for Category Code"
                        // differ by one word and need separate entries.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }
                    // Like every group, this one is a separate if and not an else-if. After it
                    // runs, each later condition in this branch is still tested against Text, even
                    // though "Help on Settlement Mode" appears only once in this branch.
                    if (Text == "Help on Settlement Mode")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // Only the exact title "Help on UOM Code" reaches this block. Its data source
                    // still has to expose its columns under the names Description and Code,
                    // whatever the underlying fields are called.
                    if (Text == "Help on UOM Code")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // Supplier titles are matched separately from item titles. A title that
                    // appears in two groups would simply assign the same values twice, since every
                    // group reads the same columns in the same order for a given mode.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order"|| 
                        Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList"
                        || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                    {
                        // "Supplier Code on Item Master" is matched here and not in the item
                        // group. Group membership depends only on the listed strings, not on words
                        // the titles happen to contain.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // This generic title is a different string from each "Reference No Help for
                    // ..." title below. A caller that sets "Help for Reference No" reaches only
                    // this block.
                    if (Text == "Help for Reference No")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // Employee lookups return the id under the Code column. The grid's data source
                    // must alias it to that column name.
                    if (Text == "Help for Employee" || Text == "Employee Id help for EM" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry"
                        || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal"
                        || Text == "Employee Id help for EmpAtt")
                    {
                        // "Received Help for Transfer Internal" is matched here only because it is
                        // in this list. It differs from "Help for Transfer Internal", which
                        // belongs to the item group.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }

                    }

                    // "Help Ref No for Transfer Issue" is distinct from the item title "Help for
                    // Transfer Issue". A single form title reaches at most one of these two
                    // blocks.
                    if (Text == "Help Ref No for Transfer Issue")
                    {

                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Like its Issue counterpart above, this title and "Help for Transfer Receipt"
                    // in the item group never both match one Text value.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }


                    // This title uses the "Reference No Help" wording, not the "Help Ref No"
                    // wording of the two groups above. "Help Ref No for Transfer Internal" is not
                    // listed in this branch, so a caller must use exactly this phrasing.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // The report title begins with the Purchase Entry title of the group above.
                    // Because equality is used and not StartsWith, each title matches only its own
                    // group.
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }
                    // "Reference No Help for Purchase Non Entry", "Employee Help for Purchase Non
                    // Entry" and "Item Help for Purchase Non Entry" are three titles in three
                    // groups. The title set on the form alone decides which group reads the row.
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // "Reference No Help for Wastage" matches here, while "Help for Wastage"
                    // belongs to the item group.
                    if (Text == "Reference No Help for Wastage")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // Two titles share this group so that the same document-number lookup opened
                    // from two screens gives the same pair order.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }

                    // This is the last group of this branch. Since the branches are joined by
                    // if/else on rbtnDesc, the Code-first groups below never run in the same call
                    // as these.
                    if (Text == "Reference No Help for Return")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();

                        }

                    }
                }

                else
                {
                    // In this mode cell1 is the Code and cell2 the Description. This branch
                    // mirrors the one above group for group with the same title strings.
                    if (Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help"
                        || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC"
                        || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // With the same row as in the other branch, Code "I01" and Description
                        // "Sugar", this branch leaves cell1 = "I01" and cell2 = "Sugar".
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            // Here Code is looked up first, so a source with no Code column fails
                            // before either field changes. A source with no Description column
                            // leaves the new code in cell1 and the old value in cell2.
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }

                    }

                    // This group must list the same titles as the Description-first group above,
                    // with the columns swapped.
                    if (Text == "POS Billing" || Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation"
                       || Text == "SR CUST")
                    {
                        // Nothing here sorts the selected cells. With several rows selected, the
                        // row read is whichever row owns the first cell the collection yields, and
                        // that need not be the topmost row on screen.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }

                    }

                    // In this mode Order Booking gives cell1 the Code. This handler does not
                    // record which mode filled the fields, so a reader of cell1 can tell the
                    // content only from rbtnDesc.
                    if (Text == "Order Booking")

                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }

                    }

                    // The titles here appear in a different order than in the first branch, but
                    // the set must be the same.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Item Code for Bill Modify"
                        || Text == "Item Code for Bill Refund"
                        || Text == "Help for Change Item Code"
                        || Text == "Help for From Item"
                        || Text == "Help for To Item"
                        || Text == "Help for Physical Stock"
                        || Text == "Help for MRN"
                        || Text == "Help for Gate Entry"
                        || Text == "Help for Wastage"
                        || Text == "Help for Return"
                        || Text == "Help for From Item Code"
                        || Text == "Help for To Item Code"
                        || Text == "Help Purchase From Item Code"
                        || Text == "Help Purchase To Item Code"
                        || Text == "Help RI From Item Code"
                        || Text == "Help RI To Item Code"
                        || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order"
                        || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Item Code"
                            || Text == "To Item Help for Item Code" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand"
                             || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register"
                              || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" ||
                              Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger"
                        || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity"
                        || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code"
                        || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code"
                        || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code"
                        || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code"
                    || Text == "SR Code")
                    {
                        // This list holds the same strings as the item group of the
                        // Description-first branch, in a different order. A title matches here
                        // exactly when it matches there, and only the number of comparisons before
                        // the match differs.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }

                    }

                    // Any form titled exactly "Category" is treated as a category lookup here,
                    // with cell1 taking the Code.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }

                    // rbtnDesc is read once, at the top of each call. The order stored here stays
                    // until this handler runs again.
                    if (Text == "Help on Settlement Mode")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }

                    // Each group declares its own local cell and row. The names repeat across
                    // blocks because each if body is its own scope, so nothing carries over from
                    // one group's block into the next.
                    if (Text == "Help on UOM Code")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }


                    // The supplier titles must be identical to the first branch's list, or a
                    // supplier lookup returns values in one mode and nothing in the other.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order"|| 
                        Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList"
                        || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                    {
                        // With a supplier row of Code "S07" and Description "Supplier Seven", this
                        // branch leaves cell1 = "S07" and cell2 = "Supplier Seven", the reverse of
                        // the checked mode.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }
                    // Whatever type the Code column holds is turned into text by ToString. An
                    // integer reference number of 1200 arrives in cell1 as "1200".
                    if (Text == "Help for Reference No")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }

                    // The employee titles must match the first branch's list. The line breaks
                    // differ, but the set of strings is the same.
                    if (Text == "Help for Employee" || Text == "Employee Id help for EM" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry"
                        || Text == "Employee Help for Purchase Non Entry"|| Text == "Received Help for Transfer Internal" ||
                        Text == "Employee Id help for EmpAtt")
                    {
                        // A numeric employee id aliased to Code reaches cell1 as text. A caller
                        // that needs the number has to parse it back.
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }

                    }

                    // The Transfer Issue and Transfer Receipt reference groups read identical
                    // columns but are kept as separate blocks. A title change in one has to be
                    // repeated in the matching block of the Description-first branch.
                    if (Text == "Help Ref No for Transfer Issue")
                    {

                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }

                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }
                    }

                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }

                    // A programmatic selection change, such as setting the current cell while the
                    // grid is filled, raises this event too. If a row ends up selected, its values
                    // overwrite cell1 and cell2 without any click.
                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }

                    }

                    // The report title matches only here and in its Description-first twin. It
                    // never falls into the Purchase Entry group just above.
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }

                    // The Text== spacing here does not matter. The string itself must match the
                    // Description-first branch's entry exactly.
                    if (Text == "Reference No Help for Purchase Order" || Text== "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            // For either of the two purchase order titles, a row with Code "PO5"
                            // and Description "Spares" gives cell1 = "PO5" and cell2 = "Spares".
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }

                    if (Text == "Reference No Help for Return")
                    {
                        DataGridViewCell cell = null;
                        foreach (DataGridViewCell item2 in dgvHELP.SelectedCells)
                        {
                            cell = item2; break;
                        }
                        if (cell != null)
                        {
                            DataGridViewRow row = cell.OwningRow;
                            // When rbtnDesc is unchecked and Text matches none of the lists, this
                            // branch finishes without touching cell1 or cell2, and neither catch
                            // block is entered.
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();

                        }

                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {

                // Both catch blocks discard the exception text. A failed read therefore leaves the
                // dialog open with cell1 and cell2 holding whatever the last successful assignment
                // set, and nothing is shown to the user.
                ex.ToString();

            }
            catch (Exception ex)
            {

                // This catch takes, among others, the NullReferenceException from a null cell
                // Value and the ArgumentException from an unknown column name. The SqlException
                // clause has to stay above it, because C# rejects a catch of a derived type placed
                // after a catch of its base type Exception.
                ex.ToString();

            }
        }



    }
}
