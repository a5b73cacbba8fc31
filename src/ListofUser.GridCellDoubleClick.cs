/*
 * Handles a double click in the lookup grid by sending the chosen code and name back to the screen
 * that opened the lookup. The form's own title picks the route: a first set of title tests copies
 * cell1 and cell2 into id and nm, then one branch per title calls a Pass method on a matching
 * owner-form field, re-enables Owner, moves focus to the next input on that owner and closes the
 * lookup. The same form serves many screens, so each caller must set the title, fill the matching
 * owner field and, for the stock status titles, set pos before the grid is double clicked. An
 * exception at any step ends the handler early and is caught inside it.
 */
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
        /// Runs on every cell double click and never reads e. The values it sends come from the
        /// cell1 and cell2 fields, so those fields must already hold the chosen row's values when
        /// the event fires. A double click on a header cell takes the same path with whatever cell1
        /// and cell2 hold at that moment.
        /// </summary>
        private void dataGridView1_CellDoubleClick(System.Object sender, DataGridViewCellEventArgs e)
        {
            // One try wraps both phases. An exception in any branch skips the remaining steps of
            // that branch, including Owner.Enabled and Close, so the lookup stays open and the
            // owner keeps its current Enabled state.
            try
            {
                // Titles in this set copy the row's first value, cell1, into id and its second,
                // cell2, into nm. Example: with Text "From Customer Help", cell1 "C001" and cell2
                // "Cash Customer", id becomes "C001" and nm "Cash Customer", and the branch for
                // that title below sends both to customerWiseSaleOwner. If a title is in none of
                // these copy sets, id and nm keep their earlier values, and any branch for that
                // title sends those values.
                if (this.Text == "Customer Profile" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                {
                    // These copies must happen before the dispatch branches, because those
                    // branches read only id and nm, never cell1 or cell2.
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Every copy set does the same two assignments, so the sets differ only in which
                // titles they list. This one covers POS Billing, the ledger and day book titles,
                // the bill modify and bill operation customer titles, the reference number title
                // and SR CUST.
                if (this.Text == "POS Billing" || this.Text == "PARTY LEDGER HELP" || this.Text == "Party Code Help for Day Book" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "Help for Reference No" || this.Text == "SR CUST")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Order Booking gets its own test but the same copy. A title listed in more than
                // one set would only be assigned twice with the same values.
                if (this.Text == "Order Booking")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Item code titles. The == comparisons are exact, case-sensitive string matches,
                // so a caller that sets "Item code help" with a lower-case c gets no copy here and
                // reaches no branch below. The bare title "Code" is the item lookup for POS
                // billing.
                if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code Help" || this.Text == "Item Code From MM Stock" || this.Text == "Item Code To MM Stock" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "Help BH From Item Code" || this.Text == "Help BH To Item Code" || this.Text == "Help IEH From Item Code" || this.Text == "Help IEH To Item Code" || this.Text == "Help TH From Item Code" || this.Text == "Help TH To Item Code" || this.Text == "Help TR From Item Code" || this.Text == "Help TR To Item Code" || this.Text == "Help II From Item Code" || this.Text == "Help II To Item Code" || this.Text == "Help IR From Item Code" || this.Text == "Help IR To Item Code" || this.Text == "Item Code Help Combo" || this.Text == "Help on Settlement Mode" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock"|| this.Text == "Help for MRN"|| this.Text == "Help for Gate Entry"|| this.Text == "Help for Wastage"|| this.Text == "Help for Return"|| this.Text == "Help for From Item Code"|| this.Text == "Help for To Item Code"|| this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code"|| this.Text == "Help RI From Item Code"|| this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase" || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList" || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger" || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "SR Code")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Category, UOM and supplier titles. Supplier titles for item master, purchase
                // order, purchase entry, the checklist and the supplier-wise screens all share
                // this set.
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Supplier Code on Item Master" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Employee titles, including "Received Help for Transfer Internal", which fills
                // the Received field on the Transfer Internal screen.
                if (this.Text == "Help for Employee" || this.Text == "Employee Id help for EM" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal" || this.Text == "Employee Id help for EmpAtt")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Each reference number title from here on has its own if, but the body is the
                // same copy as in the sets above. Adding a new reference lookup means adding its
                // title to one of these tests as well as adding a dispatch branch below.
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
                // Both purchase-order reference titles are copied in this one test, although the
                // branches below send them to different owners.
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
                    // Customer Profile passes only id. nm is copied above but not sent for this
                    // title.
                    this.customerProfileOwner.PassValue(this.id);
                    // Owner is enabled before Focus is called. A control on a disabled form can't
                    // take focus, so calling Focus first would leave the input without it.
                    this.Owner.Enabled = true;
                    // Focus goes to the customer code control so that the code just passed is in
                    // the field the user is on next.
                    this.customerProfileOwner.cmbCustCode.Focus();
                    // Close does not return from the method. The later title tests still run, but
                    // the dispatch titles all differ from one another, so no second branch
                    // matches.
                    this.Close();
                }

                //Transaction
                if (this.Text == "POS Billing")
                {
                    // POS Billing sends only id through PassValue and sets no focus. The "Code"
                    // branch below reaches the same owner through PassValue1, which receives both
                    // id and nm.
                    this.posBillingOwner.PassValue(this.id);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "PARTY LEDGER HELP")
                {
                    // The ledger owner takes code and name together, then txtPARTY gets focus.
                    this.partyLedgerOwner.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.partyLedgerOwner.txtPARTY.Focus();
                    this.Close();
                }
                
                if (this.Text == "Order Booking")
                {
                    // Same pattern as POS Billing: only id goes through PassValue, then txtCode
                    // gets focus. Item lookups for this screen use the "Item Code" title and
                    // PassValue1.
                    this.orderBookingOwner.PassValue(this.id);
                    this.Owner.Enabled = true;
                    this.orderBookingOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Code")
                {
                    // After the item code and name reach the billing form through PassValue1,
                    // focus moves to numericUpDown1 rather than back to a code field, so the
                    // user's next entry goes to that control.
                    this.posBillingOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.posBillingOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Change Item Code")
                {
                    // Both values go to the Change Item Code screen, and its cmbICode control gets
                    // focus.
                    this.changeItemCodeOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.changeItemCodeOwner.cmbICode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code")
                {
                    // Item lookup for Order Booking. After PassValue1 receives both values,
                    // numericUpDown3 on that form gets focus.
                    this.orderBookingOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.orderBookingOwner.numericUpDown3.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Modify")
                {
                    // Bill Modify follows the Order Booking item pattern: PassValue1 with both
                    // values, then numericUpDown3. Only the item title for this owner is handled
                    // here.
                    this.billModifyOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.billModifyOwner.numericUpDown3.Focus();
                    this.Close();
                }
                //Item
                if (this.Text == "Item Code Help")
                {
                    // On itemMasterOwner each numbered Pass method goes with one control.
                    // PassValue2 is paired with txtICode here, PassValue1 with cmbICategory and
                    // PassValue3 with txtSUPPCODE in the branches below. A new lookup for this
                    // screen has to call the number that matches its field.
                    this.itemMasterOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemMasterOwner.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    // The From and To supplier-wise item titles call PassValue2 and PassValue4 on
                    // supplierWiseItemsOwner. The supplier pair for the same owner further down
                    // uses PassValue1 and PassValue5.
                    this.supplierWiseItemsOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    this.supplierWiseItemsOwner.PassValue4(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help Combo")
                {
                    // Combo item lookup: both values go to comboItemOwner, and cmbCCode gets
                    // focus.
                    this.comboItemOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.comboItemOwner.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Category")
                {
                    // The category lookup reuses the itemMasterOwner field used by the item lookup.
                    // Only PassValue1 sends the values to the category control.
                    this.itemMasterOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemMasterOwner.cmbICategory.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code on Item Master")
                {
                    // The supplier code for the item master goes through PassValue3, and focus
                    // moves to txtSUPPCODE.
                    this.itemMasterOwner.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemMasterOwner.txtSUPPCODE.Focus();
                    this.Close();
                }

                //Settlement
                if (this.Text == "Help on Settlement Mode")
                {
                    // The settlement mode title is listed with the item code titles in the copy
                    // phase but is dispatched to settlementCodeMasterOwner, with focus on
                    // txtSCode.
                    this.settlementCodeMasterOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.settlementCodeMasterOwner.txtSCode.Focus();
                    this.Close();
                }
                //Master
                if (this.Text == "Help on Category Code")
                {
                    // Category master lookup: code and name go to itemCategoryMasterOwner through
                    // PassValue.
                    this.itemCategoryMasterOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemCategoryMasterOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on UOM Code")
                {
                    // UOM master lookup: PassValue on unitofMeasurementOwner, then focus on
                    // cmbUOMCode.
                    this.unitofMeasurementOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.unitofMeasurementOwner.cmbUOMCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Category Code")
                {
                    // supplierMasterOwner takes the category through PassValue and the supplier
                    // code through PassValue1. The two titles for this owner differ only in the
                    // method they call and the control they focus.
                    this.supplierMasterOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.supplierMasterOwner.txtItemCategory.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Supplier Code")
                {
                    this.supplierMasterOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.supplierMasterOwner.cmbSCode.Focus();
                    this.Close();
                }
                //Bill Operation
                if (this.Text == "Customer Code for Bill Operation")
                {
                    // Three titles reach billOperationOwner: PassValue for the bill operation
                    // customer, PassValue1 for bill cancellation with focus on txtBCId, and
                    // PassCustCode for undo bill.
                    this.billOperationOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.billOperationOwner.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    this.billOperationOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.billOperationOwner.txtBCId.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    // The undo bill branch calls PassCustCode and sets no focus after enabling the
                    // owner.
                    this.billOperationOwner.PassCustCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Refund")
                {
                    // Refund item lookup: PassValue on billRefundOwner, then focus on txtCode.
                    this.billRefundOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.billRefundOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Reference No")
                {
                    // The reference number title goes to dayBookMngtOwner, and txtRefNo gets
                    // focus.
                    this.dayBookMngtOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.dayBookMngtOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code Help for AR Settlement")
                {
                    // The AR settlement screen takes the supplier through PassValue and the
                    // customer through PassValue1, each focusing its own code field.
                    this.arSettlementOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.arSettlementOwner.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    this.arSettlementOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.arSettlementOwner.txtCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for From Item Code")
                {
                    // From and To item titles for itemSaleOwner use PassValue and PassValue1 and
                    // focus cmbFICode and cmbTICode. Many range screens below follow this From/To
                    // pattern.
                    this.itemSaleOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemSaleOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    this.itemSaleOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemSaleOwner.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Physical Stock")
                {
                    // Physical stock lookup: PassValue, then focus on txtCode.
                    this.physicalStockOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.physicalStockOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for MRN")
                {
                    // The MRN and Gate Entry branches pass both values and set no focus.
                    this.mrnOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Gate Entry")
                {
                    this.gateEntryOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Wastage")
                {
                    // wastageOwner gets three titles: the item through PassValue here with focus
                    // on numericUpDown1, the reference number through PassValue2, and the employee
                    // through PassValue1 in the "Help for Employee" branch.
                    this.wastageOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.wastageOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Wastage")
                {
                    this.wastageOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.wastageOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Return")
                {
                    // returnFormOwner follows the same three-way split: the item through
                    // PassValue, the supplier through PassValue1 and the reference number through
                    // PassValue2, each focusing its own control.
                    this.returnFormOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.returnFormOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Employee")
                {
                    this.wastageOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.wastageOwner.cmbECode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Supplier")
                {
                    this.returnFormOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.returnFormOwner.cmbSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Return")
                {
                    this.returnFormOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.returnFormOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Bar Printing")
                {
                    // Bar printing lookup: the values go through PassValue, then focus moves to
                    // textBox1.
                    this.barCodePrintingOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.barCodePrintingOwner.textBox1.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Internal")
                {
                    // transferInternalOwner takes the item through PassValue, the Received value
                    // through PassValue1 and the reference number through PassValue2.
                    this.transferInternalOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferInternalOwner.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Received Help for Transfer Internal")
                {
                    this.transferInternalOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferInternalOwner.txtReceived.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Transfer Internal")
                {
                    this.transferInternalOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferInternalOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Receipt")
                {
                    // transferReceiptOwner and transferIssueOwner each take the item through
                    // PassValue and the reference number through PassValue1. For the issue screen,
                    // the item branch focuses numericUpDown1.
                    this.transferReceiptOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferReceiptOwner.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    this.transferReceiptOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferReceiptOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Issue")
                {
                    this.transferIssueOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferIssueOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    this.transferIssueOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferIssueOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "From Customer Help")
                {
                    // Customer-wise sale range: From goes through PassValue to txtFCust, and To
                    // goes through PassValue1 to txtTCust.
                    this.customerWiseSaleOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.customerWiseSaleOwner.txtFCust.Focus();
                    this.Close();
                }
                if (this.Text == "To Customer Help")
                {
                    this.customerWiseSaleOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.customerWiseSaleOwner.txtTCust.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Ledger Help")
                {
                    // Customer ledger lookup: PassValue, then focus on txtCustCode.
                    this.customerLedgerOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.customerLedgerOwner.txtCustCode.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Order")
                {
                    // purchaseOrderOwner uses PassValue for the supplier, PassValue1 for the
                    // employee, PassValue2 for the item and PassValue3 for the reference number.
                    this.purchaseOrderOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseOrderOwner.txtSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Help for Purchase Order")
                {
                    this.purchaseOrderOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseOrderOwner.txtEmpCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Order")
                {
                    // After an item is chosen for a purchase order, focus skips to txtRate, so the
                    // rate is the next field the user fills. The purchase entry and non entry item
                    // branches do the same.
                    this.purchaseOrderOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseOrderOwner.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Order")
                {
                    this.purchaseOrderOwner.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseOrderOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    // This title fills the PO number on the Purchase Entry screen (purchaseEntryOwner),
                    // not on the Purchase Order screen. Its wording differs from the Purchase
                    // Order title only by the suffix " in Purchase Entry".
                    this.purchaseEntryOwner.PassValue4(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseEntryOwner.txtPONO.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Entry")
                {
                    // purchaseEntryOwner uses PassValue for the supplier, PassValue2 for the item,
                    // PassValue3 for its reference number and PassValue4 for the PO number.
                    this.purchaseEntryOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseEntryOwner.txtSupCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Entry")
                {
                    this.purchaseEntryOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseEntryOwner.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Non Entry")
                {
                    // The purchase non entry screen uses PassValue2 for the item and PassValue3
                    // for the reference number, the same numbers purchase entry uses.
                    this.purchaseNonEntryOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseNonEntryOwner.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    this.purchaseEntryOwner.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseEntryOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    // The purchase entry report gets the reference number through PassValue3 and
                    // focuses the cmbRefNo combo.
                    this.purchaseEntryReportOwner.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseEntryReportOwner.cmbRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    this.purchaseNonEntryOwner.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseNonEntryOwner.txtRefNo.Focus();
                    this.Close();
                }
                // One title serves two owners, and pos chooses between them. Example: with pos
                // "Stock Status On Sale Rate", only the second inner branch runs, and
                // stockStatusSaleRateOwner.PassValue1 gets the values. If pos matches neither
                // string, nothing is sent, Owner is not re-enabled and the lookup stays open.
                if (this.Text == "From Item Help for Stock Status")
                {
                    if(this.pos== "Stock Status")
                    {
                        this.stockStatusOwner.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.stockStatusOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if(this.pos== "Stock Status On Sale Rate")
                    {
                        this.stockStatusSaleRateOwner.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.stockStatusSaleRateOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // The To side works the same way: pos picks the owner, and PassValue2 fills the To
                // code on either form.
                if (this.Text == "To Item Help for Stock Status")
                {
                    if(this.pos== "Stock Status")
                    {
                        this.stockStatusOwner.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.stockStatusOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    if(this.pos== "Stock Status On Sale Rate")
                    {
                        this.stockStatusSaleRateOwner.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.stockStatusSaleRateOwner.cmbtoCode.Focus();
                        this.Close();
                    }                   
                }
                // Quantity on hand range: From goes through PassValue to cmbfrmcode, and To goes
                // through PassValue1 to cmbtocode. The stock item, stock register and
                // sale/purchase titles that follow use the same pairing on their own owners.
                if (this.Text == "From Code Help for Quantity on Hand")
                {
                    this.quantityonHandOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.quantityonHandOwner.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    this.quantityonHandOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.quantityonHandOwner.cmbtocode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Item")
                {
                    this.stockItemCheckListOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.stockItemCheckListOwner.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    this.stockItemCheckListOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.stockItemCheckListOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Register")
                {
                    this.stockRegisterOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.stockRegisterOwner.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    this.stockRegisterOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.stockRegisterOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For Sale/Purchase")
                {
                    // The sale/purchase consolidate screen takes the From item through PassValue
                    // and the To item through PassValue1.
                    this.salePurchaseConsolidateOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.salePurchaseConsolidateOwner.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    this.salePurchaseConsolidateOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.salePurchaseConsolidateOwner.cmbtoitem.Focus();
                    this.Close();
                }
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    // transactionChecklistOwner takes four values: the supplier range through
                    // PassValue and PassValue1, and the item range through PassValue2 and
                    // PassValue3.
                    this.transactionChecklistOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transactionChecklistOwner.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    this.transactionChecklistOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transactionChecklistOwner.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    this.transactionChecklistOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transactionChecklistOwner.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    this.transactionChecklistOwner.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transactionChecklistOwner.txttoItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Supplier Code")
                {
                    // purchaseSupplierOwner numbers its range from 1: PassValue1 for From and
                    // PassValue2 for To.
                    this.purchaseSupplierOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseSupplierOwner.txtFSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    // The supplier pair for supplierWiseItemsOwner uses PassValue1 for From and
                    // PassValue5 for To.
                    this.supplierWiseItemsOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if(this.Text== "Help on To Supplier Wise Code")
                {
                    this.supplierWiseItemsOwner.PassValue5(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    this.purchaseSupplierOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.purchaseSupplierOwner.txtTSCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Item Wise Ledger")
                {
                    // Item-wise ledger range: PassValue for From and PassValue1 for To.
                    this.itemWiseLedgerOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemWiseLedgerOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Item Wise Ledger")
                {
                    this.itemWiseLedgerOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemWiseLedgerOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Status on Date")
                {
                    // Stock status on date numbers its range like the stock status screen:
                    // PassValue1 for From and PassValue2 for To.
                    this.stockStatusOnDateOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.stockStatusOnDateOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    this.stockStatusOnDateOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.stockStatusOnDateOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For GC")
                {
                    // The GC screen takes the first customer through PassValue and the ToGC
                    // customer through PassValue1.
                    this.customerGCOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.customerGCOwner.cmbCustomer.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For ToGC")
                {
                    this.customerGCOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.customerGCOwner.cmbToCust.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Help for Item Quantity")
                {
                    // Item quantity range: PassValue for the From item and PassValue1 for the To
                    // item.
                    this.itemQuantityOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemQuantityOwner.cmbToItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    this.itemQuantityOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemQuantityOwner.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For FCUSTAMT")
                {
                    // The FCUSTAMT and TCUSTAMT titles fill the From and To customer on
                    // customerAmountOwner through PassValue and PassValue1.
                    this.customerAmountOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.customerAmountOwner.cmbFrmCust.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For TCUSTAMT")
                {
                    this.customerAmountOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.customerAmountOwner.cmbToCust.Focus();
                    this.Close();
                }
                if(this.Text== "Help Purchase From Item Code")
                {
                    // Item purchase range: PassValue to cmbFICode and PassValue1 to cmbTICode.
                    this.itemPurchaseOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemPurchaseOwner.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help Purchase To Item Code")
                {
                    this.itemPurchaseOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemPurchaseOwner.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help RI From Item Code")
                {
                    // The RI titles fill the From and To items on receiptIssueSummaryOwner.
                    this.receiptIssueSummaryOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.receiptIssueSummaryOwner.cmbfrmItem.Focus();
                    this.Close();
                }
                if(this.Text== "Help RI To Item Code")
                {
                    this.receiptIssueSummaryOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.receiptIssueSummaryOwner.cmbtoItem.Focus();
                    this.Close();
                }
                if(this.Text== "SR CUST")
                {
                    // saleReturnOwner takes the SR CUST customer through PassValue and the SR Code
                    // item through PassValue1.
                    this.saleReturnOwner.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.saleReturnOwner.txtCustomer.Focus();
                    this.Close();
                }
                if(this.Text== "SR Code")
                {
                    this.saleReturnOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.saleReturnOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code From MM Stock")
                {
                    // The MM stock range uses PassValue1 for From and PassValue2 for To.
                    this.minMaxStockOwner.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.minMaxStockOwner.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    this.minMaxStockOwner.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.minMaxStockOwner.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text== "Employee Id help for EmpAtt")
                {
                    // The EmpAtt title calls PassEmpId rather than a numbered PassValue, then
                    // focuses txtEMPID.
                    this.employeePaymentCommissionOwner.PassEmpId(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.employeePaymentCommissionOwner.txtEMPID.Focus();
                    this.Close();
                }
                if(this.Text== "Help BH From Item Code")
                {
                    // The history and issue/receipt screens from here on name their range methods
                    // PassFCode for From and PassTCode for To instead of numbering them.
                    this.itemBillHistoryOwner.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemBillHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help BH To Item Code")
                {
                    this.itemBillHistoryOwner.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemBillHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TH From Item Code")
                {
                    // The TH titles fill transferIssueHistoryOwner, and the TR titles fill
                    // transferReceiptHistoryOwner.
                    this.transferIssueHistoryOwner.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferIssueHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TH To Item Code")
                {
                    this.transferIssueHistoryOwner.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferIssueHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TR From Item Code")
                {
                    this.transferReceiptHistoryOwner.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferReceiptHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help TR To Item Code")
                {
                    this.transferReceiptHistoryOwner.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.transferReceiptHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help II From Item Code")
                {
                    // The II and IR titles fill itemIssueOwner and itemReceiptOwner, and each
                    // focuses cmbFICode or cmbTICode.
                    this.itemIssueOwner.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemIssueOwner.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help II To Item Code")
                {
                    this.itemIssueOwner.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemIssueOwner.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IR From Item Code")
                {
                    this.itemReceiptOwner.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemReceiptOwner.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IR To Item Code")
                {
                    this.itemReceiptOwner.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemReceiptOwner.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IEH From Item Code")
                {
                    // The IEH titles fill itemEstimateHistoryOwner through the same
                    // PassFCode/PassTCode pair.
                    this.itemEstimateHistoryOwner.PassFCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemEstimateHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help IEH To Item Code")
                {
                    this.itemEstimateHistoryOwner.PassTCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.itemEstimateHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for EM")
                {
                    // The employee master is reached through its own employeeMaster field rather
                    // than through one of the *Owner fields.
                    this.employeeMaster.PassEmpId(this.id, this.nm);
                    // This branch does not touch Owner.Enabled. It only focuses cmbEMPID and
                    // closes.
                    this.employeeMaster.cmbEMPID.Focus();
                    this.Close();
                }
                #endregion
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                // The SqlException catch has to come before the general Exception catch, because
                // C# rejects a catch for a derived type placed after its base. Any database error
                // raised inside a Pass method lands here.
                String MyMsg;
                MyMsg = ex.ToString();
            }
            catch (Exception ex)
            {
                // Every other exception, including a NullReferenceException from an owner field
                // that was not set for the current title, lands here. The text goes into a local,
                // and the method returns without closing the lookup.
                String MyMsg;
                MyMsg = ex.ToString();
            }
        }       

        #endregion
    }
}
