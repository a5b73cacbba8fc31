using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        #region Private Methods

        /// <summary>
        /// Runs when a grid row is double-clicked. The dialog's title (this.Text) is the only thing
        /// that decides which owner screen receives the chosen code and name, which method on that
        /// screen is called, and which control gets focus. The titles are compared with ==, an
        /// exact, case-sensitive ordinal match. Renaming a title here or where the dialog is
        /// opened, even by case or one space, silently disconnects that path.
        /// </summary>
        private void dataGridView1_CellDoubleClick(System.Object sender, DataGridViewCellEventArgs e)
        {
            // Both catch blocks below keep only the exception text in a local variable. A failure
            // in any owner's PassValue-style method ends the handler without closing the dialog
            // and without showing anything to the user.
            try
            {
                // These copy groups exist so that id and nm are loaded before the dispatch section
                // further down reads them. Any title handled in the dispatch section must also
                // appear in one of these groups. Otherwise id and nm keep whatever values they
                // held before this click.
                if (this.Text == "Customer Profile" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                {
                    // cell1 becomes the code handed to the owner, and cell2 becomes the
                    // description. Every group copies in the same direction, so the grid's chosen
                    // values must already sit in cell1 and cell2 when the double-click arrives.
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Every copy group performs the same two assignments. The split only groups titles
                // by the kind of screen they serve. A title may sit in more than one group,
                // because repeating the assignments gives the same result.
                if (this.Text == "POS Billing" || this.Text == "PARTY LEDGER HELP" || this.Text == "Party Code Help for Day Book" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "Help for Reference No" || this.Text == "SR CUST")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Order Booking is split out on its own only for grouping. Its assignments are
                // identical to those in the blocks above.
                if (this.Text == "Order Booking")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Item-code titles. Most of them come in From/To pairs for range reports. Both
                // halves of a pair must be listed here, because each half reaches its own dispatch
                // branch below.
                if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code Help" || this.Text == "Item Code From MM Stock" || this.Text == "Item Code To MM Stock" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "Help BH From Item Code" || this.Text == "Help BH To Item Code" || this.Text == "Help IEH From Item Code" || this.Text == "Help IEH To Item Code" || this.Text == "Help TH From Item Code" || this.Text == "Help TH To Item Code" || this.Text == "Help TR From Item Code" || this.Text == "Help TR To Item Code" || this.Text == "Help II From Item Code" || this.Text == "Help II To Item Code" || this.Text == "Help IR From Item Code" || this.Text == "Help IR To Item Code" || this.Text == "Item Code Help Combo" || this.Text == "Help on Settlement Mode" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock"|| this.Text == "Help for MRN"|| this.Text == "Help for Gate Entry"|| this.Text == "Help for Wastage"|| this.Text == "Help for Return"|| this.Text == "Help for From Item Code"|| this.Text == "Help for To Item Code"|| this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code"|| this.Text == "Help RI From Item Code"|| this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase" || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList" || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger" || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "SR Code")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Category, UOM and supplier code titles. A new supplier or category lookup title
                // must be added here before its dispatch branch can receive a meaningful id.
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Supplier Code on Item Master" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Employee lookups. This group includes the receiver lookup for Transfer Internal,
                // which travels through the same id and nm fields as an employee code.
                if (this.Text == "Help for Employee" || this.Text == "Employee Id help for EM" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal" || this.Text == "Employee Id help for EmpAtt")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // The reference-number titles below each have their own block, but they copy the
                // same pair of values. They could share one condition without changing behaviour.
                if(this.Text == "Help Ref No for Transfer Issue")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                if(this.Text == "Reference No Help for Transfer Internal")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                if(this.Text == "Reference No Help for Purchase Entry")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                if (this.Text=="Reference No Help for Purchase Non Entry")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                if (this.Text=="Reference No Help for Wastage")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // One condition covers two titles. These two titles still dispatch to different
                // owner screens further down.
                if (this.Text == "Reference No Help for Purchase Order"|| this.Text=="Reference No Help for Purchase Order in Purchase Entry" )
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                if (this.Text == "Reference No Help for Return")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                #region Pass To Customer
                //Home Page
                if (this.Text == "Customer Profile")
                {
                    // Each branch follows a fixed order: hand the values to the owner, re-enable
                    // the owner, focus a field on it, then close. The owner must be enabled before
                    // Focus is called, because Windows Forms will not move focus into a control on
                    // a disabled form. Closing last makes sure the focus change happens while this
                    // dialog can still hand activation back to the owner.
                    this.ownerForm.PassValue(this.id);
                    // The owner was disabled while this dialog was open. Re-enabling it here is
                    // what returns control of that screen to the user.
                    this.Owner.Enabled = true;
                    // Focus is placed on the field the lookup filled, so the user can carry on
                    // from that value.
                    this.ownerForm.cmbCustCode.Focus();
                    // Close is called while the handler is still running. The later if blocks are
                    // still evaluated afterwards, but each title appears in only one dispatch
                    // branch, so nothing further runs.
                    this.Close();
                }

                //Transaction
                if (this.Text == "POS Billing")
                {
                    // POS Billing receives only the code, through the one-argument PassValue. No
                    // focus is set here, so the billing screen decides for itself where the cursor
                    // goes.
                    this.ownerForm1.PassValue(this.id);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "PARTY LEDGER HELP")
                {
                    // This owner receives both code and name. The matching copy group above must
                    // stay in step with this branch for nm to be filled.
                    this.ownerForm50.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm50.txtPARTY.Focus();
                    this.Close();
                }
                
                if (this.Text == "Order Booking")
                {
                    // Order Booking receives only the code. The item lookup for the same screen,
                    // under the title "Item Code", goes through PassValue1 with both values.
                    this.ownerForm2.PassValue(this.id);
                    this.Owner.Enabled = true;
                    this.ownerForm2.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Code")
                {
                    // The "Code" title reaches the same owner field as POS Billing but calls
                    // PassValue1 instead of PassValue. One owner screen therefore tells a customer
                    // pick from an item pick only by which method receives the values.
                    this.ownerForm1.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    // Focus moves to the quantity control, so the next thing the user types after
                    // choosing an item is the quantity.
                    this.ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Change Item Code")
                {
                    this.ownerForm12.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code")
                {
                    this.ownerForm2.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    // The item pick for Order Booking also moves straight on to a quantity entry.
                    this.ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Modify")
                {
                    this.ownerForm9.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                //Item
                if (this.Text == "Item Code Help")
                {
                    // One owner screen serves three lookups: item code, category and supplier.
                    // They differ only by title and by which PassValue overload is called. Adding
                    // another lookup to this screen needs both a new title and a new method on the
                    // owner.
                    this.ownerForm3.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    // The From and To item lookups for this screen use different Pass methods.
                    // Swapping them would write the From value into the To field, or the other way
                    // round.
                    this.ownerForm42.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    this.ownerForm42.PassValue4(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help Combo")
                {
                    this.ownerForm4.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Category")
                {
                    // The category lookup reuses the ownerForm3 field used by the item lookup.
                    // Only PassValue1 sends the values to the category control.
                    this.ownerForm3.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code on Item Master")
                {
                    this.ownerForm3.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }

                //Settlement
                if (this.Text == "Help on Settlement Mode")
                {
                    this.ownerForm5.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                //Master
                if (this.Text == "Help on Category Code")
                {
                    this.ownerForm6.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm6.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on UOM Code")
                {
                    this.ownerForm7.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Category Code")
                {
                    this.ownerForm8.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Supplier Code")
                {
                    this.ownerForm8.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                //Bill Operation
                if (this.Text == "Customer Code for Bill Operation")
                {
                    // Bill Operation receives values from three titles, through PassValue,
                    // PassValue1 and PassCustCode. Each one fills a different field on the same
                    // screen.
                    this.ownerForm10.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    this.ownerForm10.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    // This path hands over the customer code and re-enables the owner but sets no
                    // focus. The owner screen keeps whatever focus it already had.
                    this.ownerForm10.PassCustCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Refund")
                {
                    this.ownerForm11.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm11.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Reference No")
                {
                    this.ownerForm13.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code Help for AR Settlement")
                {
                    this.ownerForm14.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    this.ownerForm14.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for From Item Code")
                {
                    this.ownerForm20.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    this.ownerForm20.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Physical Stock")
                {
                    this.ownerForm15.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm15.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for MRN")
                {
                    // For MRN and Gate Entry, only the values are passed and the owner is
                    // re-enabled. No focus target is set.
                    this.ownerForm16.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Gate Entry")
                {
                    this.ownerForm17.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Wastage")
                {
                    this.ownerForm18.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Wastage")
                {
                    // The wastage screen receives item, employee and reference-number picks
                    // through PassValue, PassValue1 and PassValue2. Its three titles must stay
                    // distinct for the right field to be filled.
                    this.ownerForm18.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Return")
                {
                    this.ownerForm19.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm19.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Employee")
                {
                    this.ownerForm18.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Supplier")
                {
                    this.ownerForm19.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Return")
                {
                    this.ownerForm19.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Bar Printing")
                {
                    this.ownerForm21.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm21.textBox1.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Internal")
                {
                    this.ownerForm22.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Received Help for Transfer Internal")
                {
                    this.ownerForm22.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Transfer Internal")
                {
                    // Transfer Internal takes an item through PassValue, a receiver through
                    // PassValue1 and a reference number through PassValue2.
                    this.ownerForm22.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Receipt")
                {
                    this.ownerForm23.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    this.ownerForm23.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Issue")
                {
                    this.ownerForm24.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    this.ownerForm24.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "From Customer Help")
                {
                    this.ownerForm25.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if (this.Text == "To Customer Help")
                {
                    this.ownerForm25.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Ledger Help")
                {
                    this.ownerForm26.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Order")
                {
                    this.ownerForm27.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Help for Purchase Order")
                {
                    this.ownerForm27.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Order")
                {
                    this.ownerForm27.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    // After an item is picked for a purchase order, focus skips straight to the
                    // rate field.
                    this.ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Order")
                {
                    this.ownerForm27.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    // This title fills the PO number on the Purchase Entry screen (ownerForm28),
                    // not on the Purchase Order screen. Its wording differs from the Purchase
                    // Order title only by the suffix " in Purchase Entry".
                    this.ownerForm28.PassValue4(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtPONO.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Entry")
                {
                    this.ownerForm28.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Entry")
                {
                    this.ownerForm28.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    // Purchase Entry, like Purchase Order, moves on to the rate field once an item
                    // is picked.
                    this.ownerForm28.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Non Entry")
                {
                    this.ownerForm44.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm44.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    this.ownerForm28.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    this.ownerForm46.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm46.cmbRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    this.ownerForm44.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm44.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Help for Stock Status")
                {
                    // One title serves two report screens here. The pos value picks the target,
                    // and it must exactly equal "Stock Status" or "Stock Status On Sale Rate". Any
                    // other value matches neither branch, so the dialog stays open and the owner
                    // stays disabled.
                    if(this.pos== "Stock Status")
                    {
                        this.ownerForm29.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    // This is a separate if, not an else. The two pos strings cannot both match,
                    // so at most one branch runs.
                    if(this.pos== "Stock Status On Sale Rate")
                    {
                        this.ownerForm43.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                if (this.Text == "To Item Help for Stock Status")
                {
                    // The To half of the stock-status pair uses the same pos switch as the From
                    // half, but calls PassValue2 so the upper bound of the range is filled.
                    if(this.pos== "Stock Status")
                    {
                        this.ownerForm29.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if(this.pos== "Stock Status On Sale Rate")
                    {
                        this.ownerForm43.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }                   
                }
                if (this.Text == "From Code Help for Quantity on Hand")
                {
                    // Range reports send the From value through PassValue and the To value through
                    // PassValue1. A few screens use PassValue1 and PassValue2 instead. Each call
                    // must match the method names on its own owner screen.
                    this.ownerForm30.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    this.ownerForm30.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Item")
                {
                    this.ownerForm31.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    this.ownerForm31.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Register")
                {
                    this.ownerForm32.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    this.ownerForm32.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For Sale/Purchase")
                {
                    this.ownerForm33.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    this.ownerForm33.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    this.ownerForm34.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    this.ownerForm34.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    this.ownerForm34.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    this.ownerForm34.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Supplier Code")
                {
                    this.ownerForm35.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    // The From and To supplier-wise lookups call PassValue1 and PassValue5
                    // respectively. Both then focus the same supplier combo.
                    this.ownerForm42.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if(this.Text== "Help on To Supplier Wise Code")
                {
                    this.ownerForm42.PassValue5(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    this.ownerForm35.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Item Wise Ledger")
                {
                    this.ownerForm36.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Item Wise Ledger")
                {
                    this.ownerForm36.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Status on Date")
                {
                    this.ownerForm37.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    this.ownerForm37.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For GC")
                {
                    this.ownerForm38.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For ToGC")
                {
                    this.ownerForm38.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Help for Item Quantity")
                {
                    this.ownerForm39.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    this.ownerForm39.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For FCUSTAMT")
                {
                    this.ownerForm40.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For TCUSTAMT")
                {
                    this.ownerForm40.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                if(this.Text== "Help Purchase From Item Code")
                {
                    this.ownerForm47.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm47.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help Purchase To Item Code")
                {
                    this.ownerForm47.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm47.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help RI From Item Code")
                {
                    this.ownerForm48.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm48.cmbfrmItem.Focus();
                    this.Close();
                }
                if(this.Text== "Help RI To Item Code")
                {
                    this.ownerForm48.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm48.cmbtoItem.Focus();
                    this.Close();
                }
                if(this.Text== "SR CUST")
                {
                    // The SR screen takes its customer through PassValue and its item code through
                    // PassValue1, using the titles "SR CUST" and "SR Code".
                    this.ownerForm49.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                if(this.Text== "SR Code")
                {
                    this.ownerForm49.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm49.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code From MM Stock")
                {
                    this.ownerForm51.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm51.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    this.ownerForm51.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm51.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text== "Employee Id help for EmpAtt")
                {
                    this.ownerForm52.PassEmpId(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm52.txtEMPID.Focus();
                    this.Close();
                }
                if(this.Text== "Help BH From Item Code")
                {
                    // The report screens from here on use PassFCode for the lower range bound and
                    // PassTCode for the upper bound. The From and To title pairs must keep this
                    // mapping.
                    this.ownerForm53.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm53.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help BH To Item Code")
                {
                    this.ownerForm53.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm53.cmbToCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TH From Item Code")
                {
                    this.ownerForm54.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm54.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TH To Item Code")
                {
                    this.ownerForm54.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm54.cmbToCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TR From Item Code")
                {
                    this.ownerForm55.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm55.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TR To Item Code")
                {
                    this.ownerForm55.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm55.cmbToCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help II From Item Code")
                {
                    this.ownerForm56.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm56.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help II To Item Code")
                {
                    this.ownerForm56.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm56.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IR From Item Code")
                {
                    this.ownerForm57.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm57.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IR To Item Code")
                {
                    this.ownerForm57.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm57.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IEH From Item Code")
                {
                    this.ownerForm58.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm58.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IEH To Item Code")
                {
                    this.ownerForm58.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm58.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for EM")
                {
                    // The employee master is reached through its own employeeMaster field rather
                    // than through one of the ownerFormNN fields.
                    this.employeeMaster.PassEmpId(this.id, this.nm);
                    this.employeeMaster.cmbEMPID.Focus();
                    this.Close();
                }
                #endregion
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                String MyMsg;
                MyMsg = ex.ToString();
            }
            catch (Exception ex)
            {
                String MyMsg;
                MyMsg = ex.ToString();
            }
        }       

        #endregion
    }
}
