/*
 * Returns the row a user picked in a shared lookup dialog to whichever form opened it, choosing
 * the destination from the dialog's caption. The click first copies the fields cell1 and cell2
 * into the fields id and nm. It then tests the caption against a long run of exact strings, and
 * the matching branch hands id, and usually nm, to one method on one typed owner reference, sets
 * this.Owner.Enabled back to true, moves focus to a field on that owner and closes the dialog. For
 * two stock-status captions the field pos also picks between two owner forms. The caption, pos,
 * cell1, cell2 and the owner references are only read here, so they must already hold the right
 * values when the button is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Handles the Select button. The dialog's caption (this.Text) is the only key that decides
        /// which owner form gets the chosen row and which of its fields gets focus, so each caller
        /// must set the caption to one of the exact strings tested below. The comparison is ordinal
        /// and case-sensitive, and a caption that matches no branch does nothing: no value is
        /// passed back, the owner stays disabled and the dialog stays open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Every branch runs inside this try, so an exception anywhere, including a null
            // owner-form reference for the caption in use, goes to the catch below. Because Close
            // is always the last call in a branch, a failure leaves the dialog open so the user
            // can pick again.
            try
            {
                // The caption groups from here to line 83 only copy the selected row's first and
                // second cells into id and nm before the dispatch blocks further down use them. A
                // caption that appears in a dispatch block but in none of these groups would send
                // whatever id and nm already held.
                if (this.Text == "Customer Profile" || this.Text== "Supplier Code Help for AR Settlement"|| this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text =="Customer Ledger Help" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                {
                    // cell1 is the code column and cell2 the name column of the selected row. Both
                    // are read as they are at the moment of the click.
                    id = cell1;
                    // If cell1 or cell2 has never been set, id and nm receive whatever default
                    // value they hold, possibly null, and this method passes that value on without
                    // checking it.
                    nm = cell2;
                }
                // Every group ends in the same two assignments from cell1 and cell2. Which group
                // lists a caption therefore makes no difference to id or nm; what matters is that
                // the caption appears in some group before the dispatch tests run.
                if (this.Text == "POS Billing" || this.Text=="PARTY LEDGER HELP" || this.Text== "Party Code Help for Day Book" || this.Text == "Customer Code for Bill Modify" || this.Text== "Customer Code for Bill Operation" || this.Text=="Help for Reference No" || this.Text=="SR CUST")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Order Booking")
                {
                    // Order Booking still assigns nm here, although its dispatch branch passes
                    // only id, so nm simply stays in step with id.
                    id = cell1;
                    nm = cell2;
                }
                // Each caption in this chain must match its dispatch literal character for
                // character, including the slash in "Sale/Purchase", the capital L in "CheckList"
                // and the short abbreviations such as BH, TH, TR, II, IR and IEH. The || chain
                // stops at the first equal string.
                if(this.Text== "Code" || this.Text == "Item Code" || this.Text== "Item Code Help" || this.Text == "Item Code From MM Stock" || this.Text == "Item Code To MM Stock" || this.Text== "Item Code Help Combo" || this.Text== "Help on Settlement Mode" || this.Text=="Item Code for Bill Modify" || this.Text== "Item Code for Bill Refund" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text =="Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code" || this.Text =="Help for To Item Code" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text=="Help for Transfer Internal" || this.Text== "Help for Transfer Receipt" || this.Text=="Help for Transfer Issue" || this.Text== "Item Help for Purchase Order" || this.Text== "Item Help for Purchase Entry" || this.Text=="Item Help for Purchase Non Entry" || this.Text == "From Item Help for Stock Status" || this.Text== "To Item Help for Stock Status" || this.Text== "From Code Help for Quantity on Hand" || this.Text== "To Code Help for Quantity on Hand" || this.Text=="From Code Help for Stock Item" || this.Text=="To Code Help for Stock Item" || this.Text=="From Code Help for Stock Register" || this.Text=="To Code Help for Stock Register" || this.Text=="From Item Code Help For Sale/Purchase" || this.Text=="To Item Code Help For Sale/Purchase" || this.Text=="From Item Code Help For CheckList" || this.Text=="To Item Code Help For CheckList" || this.Text== "From Code Help for Item Wise Ledger" || this.Text=="To Code Help for Item Wise Ledger" || this.Text== "From Code Help for Stock Status on Date" || this.Text=="To Code Help for Stock Status on Date" || this.Text=="From Item Help for Item Quantity" || this.Text=="To Item Help for Item Quantity" || this.Text=="Help on From Item Supplier Wise Code" || this.Text=="Help on To Item Supplier Wise Code" || this.Text== "Help BH From Item Code" || this.Text== "Help BH To Item Code" || this.Text== "Help IEH From Item Code" || this.Text == "Help IEH To Item Code" || this.Text == "Help TH From Item Code" || this.Text == "Help TH To Item Code" || this.Text == "Help TR From Item Code" || this.Text == "Help TR To Item Code" || this.Text == "Help II From Item Code" || this.Text== "Help II To Item Code" || this.Text == "Help IR From Item Code" || this.Text == "Help IR To Item Code" || this.Text== "SR Code")
                {
                    id = cell1; 
                    nm = cell2;
                }
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" || this.Text== "Help for Category Code" || this.Text== "Help on Supplier Code" || this.Text== "Help for Supplier" || this.Text== "Supplier Help for Purchase Order" || this.Text== "Supplier Help for Purchase Entry" || this.Text== "Supplier Code on Item Master" || this.Text == "Help on From Supplier Code" || this.Text=="Help on To Supplier Code" || this.Text=="Help on From Supplier Wise Code" || this.Text== "Help on To Supplier Wise Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The employee group also holds "Received Help for Transfer Internal", which feeds
                // transferInternalOwner.PassValue1 further down. The two EM and EmpAtt captions
                // are here too, so both PassEmpId calls below see a fresh id and nm.
                if(this.Text== "Help for Employee" || this.Text == "Employee Id help for EM" || this.Text== "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal" || this.Text == "Employee Id help for EmpAtt")
                {
                    id = cell1;
                    nm = cell2;
                }
                // From here on each group holds only reference-number captions, one or two per
                // owner form, and each one ends in the same two assignments as the groups above.
                if (this.Text=="Help Ref No for Transfer Issue")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text== "Reference No Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The Purchase Entry reference caption and its Report variant are listed together,
                // so both read the selected row in the same way even though their dispatch
                // branches below target different owners and focus different fields.
                if (this.Text == "Reference No Help for Purchase Entry" || this.Text== "Reference No Help for Purchase Entry Report")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Reference No Help for Wastage")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Both purchase-order reference captions are covered here. The plain one returns
                // to purchaseOrderOwner through PassValue3, while the one ending in "in Purchase
                // Entry" returns to purchaseEntryOwner through PassValue4.
                if (this.Text == "Reference No Help for Purchase Order" || this.Text== "Reference No Help for Purchase Order in Purchase Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Reference No Help for Return")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Dispatch starts here. These are separate ifs rather than else-ifs, so every test
                // runs even after a match and after Close. Only one branch takes effect because
                // the captions tested are all different strings and this.Text does not change
                // here.
                if (this.Text == "Customer Profile")
                {
                    // This caller takes only the code, so nm is not passed.
                    customerProfileOwner.PassValue(id);
                    // The owner was disabled while this dialog was open and must be enabled before
                    // focus is moved. Windows Forms will not give focus to a control on a disabled
                    // form.
                    this.Owner.Enabled = true;
                    // Control.Focus returns false when the control cannot take focus. That result
                    // is ignored in every branch, so a focus change that does not happen goes
                    // unnoticed and Close still runs.
                    customerProfileOwner.cmbCustCode.Focus();
                    // Close is called last so that the value has been passed and the owner
                    // re-enabled even if closing raises events that touch the owner.
                    this.Close();

                }
                // Example: with the caption "POS Billing", the second assignment group copies
                // cell1 into id, and this branch passes only id to posBillingOwner.PassValue. The
                // later "Code" test, which targets the same form, stays false because the two
                // strings differ.
                if(this.Text == "POS Billing")
                {
                    // This branch re-enables the owner but sets no focus, so the owner form
                    // decides where focus goes after PassValue.
                    posBillingOwner.PassValue(id);
                    // Every branch uses two references. The typed owner field receives the value
                    // and the focus, while this.Owner is the one that gets re-enabled. If they
                    // point at different forms, the typed owner gets the value and this.Owner is
                    // enabled instead.
                    this.Owner.Enabled = true;
                    this.Close();
                }
                // This caption is tested in capitals. A caller that sets "Party Ledger Help"
                // matches neither the assignment group nor this branch, so nothing is passed.
                if(this.Text=="PARTY LEDGER HELP")
                {
                    // This caller receives both the code and the name through PassValue.
                    partyLedgerOwner.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    partyLedgerOwner.txtPARTY.Focus();
                    this.Close();
                }
                // Order Booking and Item Code are two lookups on orderBookingOwner. This branch
                // passes only id and focuses txtCode. The Item Code branch passes id and nm
                // through PassValue1 and focuses numericUpDown3.
                if(this.Text == "Order Booking")
                {
                    orderBookingOwner.PassValue(id);
                    this.Owner.Enabled = true;
                    orderBookingOwner.txtCode.Focus();
                    this.Close();
                }
                // Example: with the caption "Code" and cell1 holding an item code, the first two
                // assignment groups skip and the item group sets id and nm. Only this dispatch
                // test then matches, so PassValue1 on posBillingOwner receives both values.
                if(this.Text =="Code")
                {
                    // The caption "Code" sends the value to the same owner form as "POS Billing"
                    // through a different method. Focus moves to the quantity control, so the user
                    // enters a quantity straight after choosing an item.
                    posBillingOwner.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    posBillingOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Change Item Code")
                {
                    changeItemCodeOwner.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    changeItemCodeOwner.cmbICode.Focus();
                    this.Close();
                }
                if(this.Text=="Item Code")
                {
                    // "Item Code" and "Order Booking" share orderBookingOwner. The method passed to
                    // decides whether the customer or the item field is filled.
                    orderBookingOwner.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    orderBookingOwner.numericUpDown3.Focus();
                    this.Close();
                }
                // The Bill Modify item lookup mirrors the Order Booking item lookup: both call
                // PassValue1 with id and nm and both move focus to a control named numericUpDown3
                // on their own owner.
                if(this.Text=="Item Code for Bill Modify")
                {
                    billModifyOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    billModifyOwner.numericUpDown3.Focus();
                    this.Close();
                }
                if(this.Text=="Item Code Help")
                {
                    // itemMasterOwner takes three lookups: item code, supplier code and category. Each
                    // uses its own PassValue number and focuses its own field.
                    itemMasterOwner.PassValue2(id,nm);
                    this.Owner.Enabled = true;
                    itemMasterOwner.txtICode.Focus();
                    this.Close();
                }
                // Supplier Code on Item Master is listed with the supplier and category captions
                // rather than the item captions. Because every group assigns the same way, it
                // still reads cell1 and cell2 like any other caption.
                if(this.Text=="Supplier Code on Item Master")
                {
                    itemMasterOwner.PassValue3(id,nm);
                    this.Owner.Enabled = true;
                    itemMasterOwner.txtSUPPCODE.Focus();
                    this.Close();
                }
                if(this.Text=="Help on From Item Supplier Wise Code")
                {
                    // The From and To lookups for supplier-wise item codes both focus txtFItem, so
                    // after either choice the cursor goes to the From field.
                    supplierWiseItemsOwner.PassValue2(id,nm);
                    this.Owner.Enabled = true;
                    supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }
                // This To branch calls PassValue4, while the From branch above calls PassValue2.
                // The supplier-wise supplier captions further down use PassValue1 and PassValue5,
                // so this handler calls four different receiving methods on
                // supplierWiseItemsOwner.
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    supplierWiseItemsOwner.PassValue4(id, nm);
                    this.Owner.Enabled = true;
                    supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help Combo")
                {
                    comboItemOwner.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    comboItemOwner.cmbCCode.Focus();
                    this.Close();
                }
                // Comparisons are whole-string equality, so only the exact caption "Category"
                // reaches this branch. A longer caption such as "Help on Category Code" is handled
                // separately and goes to a different owner.
                if(this.Text=="Category")
                {
                    itemMasterOwner.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    itemMasterOwner.cmbICategory.Focus();
                    this.Close();
                }
                if(this.Text== "Help on Settlement Mode")
                {
                    settlementCodeMasterOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    settlementCodeMasterOwner.txtSCode.Focus();
                    this.Close();
                }
                if(this.Text=="Help on Category Code")
                {
                    itemCategoryMasterOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    itemCategoryMasterOwner.txtCode.Focus();
                    this.Close();
                }
                if(this.Text=="Help on UOM Code")
                {
                    unitofMeasurementOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    unitofMeasurementOwner.cmbUOMCode.Focus();
                    this.Close();
                }
                // These captions are nearly identical. "Help on Category Code" goes to
                // itemCategoryMasterOwner, while "Help for Category Code" goes to
                // supplierMasterOwner; only the preposition separates them.
                if(this.Text=="Help for Category Code")
                {
                    supplierMasterOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    supplierMasterOwner.txtItemCategory.Focus();
                    this.Close();
                }
                // There are three similar supplier captions. "Help on Supplier Code" goes to
                // supplierMasterOwner.PassValue1, "Help for Supplier" goes to
                // returnFormOwner.PassValue1, and "Help on From Supplier Code" goes to
                // purchaseSupplierOwner.PassValue1.
                if (this.Text == "Help on Supplier Code")
                {
                    supplierMasterOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    supplierMasterOwner.cmbSCode.Focus();
                    this.Close();
                }
                // The field that receives focus depends on the caption the caller chose, not on
                // the row picked. This caption lands on cmbCCode, while the cancellation caption
                // on the same owner lands on txtBCId.
                if (this.Text== "Customer Code for Bill Operation")
                {
                    billOperationOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    billOperationOwner.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    // billOperationOwner takes three customer lookups: bill operation, cancellation and
                    // undo. The undo branch below sets no focus.
                    billOperationOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    billOperationOwner.txtBCId.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    // Like the MRN and Gate Entry branches below, this one leaves focus to the
                    // owner form.
                    billOperationOwner.PassCustCode(id, nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text== "Item Code for Bill Refund")
                {
                    billRefundOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    billRefundOwner.txtCode.Focus();
                    this.Close();
                }
                // This caption sits in the same assignment group as POS Billing, but that grouping
                // has no effect on the value. The code and name go to dayBookMngtOwner through
                // PassValue.
                if(this.Text== "Help for Reference No")
                {
                    dayBookMngtOwner.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    dayBookMngtOwner.txtRefNo.Focus();
                    this.Close();
                }
                // The supplier and customer lookups for AR settlement differ only in their first
                // word. The supplier caption calls PassValue and focuses txtSCode, and the
                // customer caption calls PassValue1 and focuses txtCCode.
                if(this.Text== "Supplier Code Help for AR Settlement")
                {
                    arSettlementOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    arSettlementOwner.txtSCode.Focus();
                    this.Close();
                }
                if(this.Text == "Customer Code Help for AR Settlement")
                {
                    arSettlementOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    arSettlementOwner.txtCCode.Focus();
                    this.Close();
                }
                // itemSaleOwner follows the From and To pattern used by many report screens in
                // this handler. The From caption calls the unnumbered PassValue and focuses
                // cmbFICode, and the To caption calls PassValue1 and focuses cmbTICode.
                if(this.Text== "Help for From Item Code")
                {
                    itemSaleOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    itemSaleOwner.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text=="Help for To Item Code")
                {
                    itemSaleOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    itemSaleOwner.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Physical Stock")
                {
                    physicalStockOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    physicalStockOwner.txtCode.Focus();
                    this.Close();
                }
                // mrnOwner receives both values through PassValue. No Focus call follows, so the
                // control that gets focus once the dialog closes is left to the owner form.
                if(this.Text== "Help for MRN")
                {
                    mrnOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if(this.Text=="Help for Gate Entry")
                {
                    gateEntryOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if(this.Text=="Help for Wastage")
                {
                    // wastageOwner takes an item, an employee and a reference number. Each uses a
                    // different PassValue and focuses a different field.
                    wastageOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    wastageOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Wastage")
                {
                    wastageOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    wastageOwner.txtRefNo.Focus();
                    this.Close();
                }
                // returnFormOwner takes three lookups, like wastageOwner. The item uses PassValue,
                // the supplier ("Help for Supplier") uses PassValue1 and the reference number uses
                // PassValue2, each focusing its own field.
                if(this.Text=="Help for Return")
                {
                    returnFormOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    returnFormOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Employee")
                {
                    // "Help for Employee" is routed to wastageOwner, the same form as wastage, so
                    // this employee lookup belongs to that screen.
                    wastageOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    wastageOwner.cmbECode.Focus();
                    this.Close();
                }
                if(this.Text =="Help for Supplier")
                {
                    returnFormOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    returnFormOwner.cmbSCode.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Return")
                {
                    returnFormOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    returnFormOwner.txtRefNo.Focus();
                    this.Close();
                }
                // After a bar-printing item is chosen, focus goes to a control named textBox1 on
                // barCodePrintingOwner. Renaming that control on the owner means updating this
                // line.
                if(this.Text=="Help for Bar Printing")
                {
                    barCodePrintingOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    barCodePrintingOwner.textBox1.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Transfer Internal")
                {
                    // transferInternalOwner uses three captions for one transfer form: item, received-by
                    // employee and reference number.
                    transferInternalOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    transferInternalOwner.txtICode.Focus();
                    this.Close();
                }
                if(this.Text=="Received Help for Transfer Internal")
                {
                    transferInternalOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    transferInternalOwner.txtReceived.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Transfer Internal")
                {
                    transferInternalOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    transferInternalOwner.txtRefNo.Focus();
                    this.Close();
                }
                // transferReceiptOwner has two lookups: the item through PassValue, focusing
                // txtICode, and the reference through PassValue1, focusing txtRefNo. Its reference
                // caption starts with "Help Ref No", unlike the internal transfer one, which
                // starts with "Reference No Help".
                if(this.Text=="Help for Transfer Receipt")
                {
                    transferReceiptOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    transferReceiptOwner.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    transferReceiptOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    transferReceiptOwner.txtRefNo.Focus();
                    this.Close();
                }
                // Like the Code, Wastage and Bill Modify item lookups, the Transfer Issue item
                // lookup moves focus to a numeric control rather than a code field once the item
                // is passed.
                if(this.Text == "Help for Transfer Issue")
                {
                    transferIssueOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    transferIssueOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if(this.Text== "Help Ref No for Transfer Issue")
                {
                    transferIssueOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    transferIssueOwner.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "From Customer Help")
                {
                    customerWiseSaleOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    customerWiseSaleOwner.txtFCust.Focus();
                    this.Close();
                }
                if(this.Text=="To Customer Help")
                {
                    customerWiseSaleOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    customerWiseSaleOwner.txtTCust.Focus();
                    this.Close();
                }
                // The customer ledger lookup goes to customerLedgerOwner, while the capitalised
                // party ledger caption further up goes to partyLedgerOwner. They are separate
                // forms reached by separate captions.
                if(this.Text=="Customer Ledger Help")
                {
                    customerLedgerOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    customerLedgerOwner.txtCustCode.Focus();
                    this.Close();
                }
                // purchaseOrderOwner takes four lookups, each with its own numbered method. The
                // supplier uses PassValue, the employee PassValue1, the item PassValue2 and the
                // reference number PassValue3.
                if(this.Text=="Supplier Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    purchaseOrderOwner.txtSupplier.Focus();
                    this.Close();
                }
                if(this.Text=="Employee Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    purchaseOrderOwner.txtEmpCode.Focus();
                    this.Close();
                }
                if(this.Text== "Item Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    // After an item is picked for a purchase order, focus goes to the rate field
                    // rather than a code field, so the user can type the price next.
                    purchaseOrderOwner.txtRate.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    purchaseOrderOwner.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Purchase Order in Purchase Entry")
                {
                    // The purchase-order reference lookup opened from Purchase Entry returns the
                    // value to purchaseEntryOwner through PassValue4 and fills its PO number field.
                    purchaseEntryOwner.PassValue4(id, nm);
                    this.Owner.Enabled = true;
                    purchaseEntryOwner.txtPONO.Focus();
                    this.Close();
                }
                // purchaseEntryOwner is reached through four captions: the supplier through
                // PassValue, the item through PassValue2, its own reference through PassValue3 and
                // the purchase-order reference through PassValue4.
                if(this.Text=="Supplier Help for Purchase Entry")
                {
                    purchaseEntryOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    purchaseEntryOwner.txtSupCode.Focus();
                    this.Close();
                }
                if(this.Text== "Item Help for Purchase Entry")
                {
                    purchaseEntryOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    purchaseEntryOwner.txtRate.Focus();
                    this.Close();
                }
                // purchaseNonEntryOwner is reached through two captions here. The item uses
                // PassValue2 and focuses txtRate, and the reference number uses PassValue3 and
                // focuses txtRefNo.
                if(this.Text== "Item Help for Purchase Non Entry")
                {
                    purchaseNonEntryOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    purchaseNonEntryOwner.txtRate.Focus();
                    this.Close();
                }
                // This caption and the Report caption below both call a method named PassValue3.
                // They differ in owner and in focus target: this one focuses txtRefNo, and the
                // Report one focuses cmbRefNo.
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    purchaseEntryOwner.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    purchaseEntryOwner.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Purchase Entry Report")
                {
                    // The report uses the same lookup as Purchase Entry but a separate owner form,
                    // purchaseEntryReportOwner. That is why its caption carries the extra word "Report".
                    purchaseEntryReportOwner.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    purchaseEntryReportOwner.cmbRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Purchase Non Entry")
                {
                    purchaseNonEntryOwner.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    purchaseNonEntryOwner.txtRefNo.Focus();
                    this.Close();
                }
                // Example: with the caption "From Item Help for Stock Status" and pos set to
                // "Stock Status On Sale Rate", the first inner test fails and the else-if matches.
                // stockStatusSaleRateOwner.PassValue1 receives the values, and stockStatusOwner is
                // not touched.
                if(this.Text=="From Item Help for Stock Status")
                {
                    // This caption is shared by two stock-status screens, and pos tells them
                    // apart. "Stock Status" goes to stockStatusOwner and "Stock Status On Sale Rate"
                    // goes to stockStatusSaleRateOwner. If pos holds any other value, nothing is passed, the
                    // owner is not re-enabled and the dialog stays open.
                    if(pos=="Stock Status")
                    {
                        // pos is compared with the same ordinal, case-sensitive equality as the
                        // caption, so a value such as "stock status" in lower case matches neither
                        // inner branch.
                        stockStatusOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        stockStatusOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    else if(pos=="Stock Status On Sale Rate")
                    {
                        stockStatusSaleRateOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        stockStatusSaleRateOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                   
                }
                if(this.Text== "To Item Help for Stock Status")
                {
                    // The same split on pos as in the From branch above applies to the To lookup,
                    // using PassValue2 and the cmbtoCode field.
                    if (pos == "Stock Status")
                    {
                        stockStatusOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        stockStatusOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    else if(pos=="Stock Status On Sale Rate")
                    {
                        stockStatusSaleRateOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        stockStatusSaleRateOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    
                }
                // quantityonHandOwner uses all-lowercase control names, cmbfrmcode and cmbtocode,
                // unlike the cmbFrmCode spelling used by other owners. A branch copied from
                // another owner needs these names adjusted.
                if(this.Text=="From Code Help for Quantity on Hand")
                {
                    quantityonHandOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    quantityonHandOwner.cmbfrmcode.Focus();
                    this.Close();
                }
                if(this.Text=="To Code Help for Quantity on Hand")
                {
                    quantityonHandOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    quantityonHandOwner.cmbtocode.Focus();
                    this.Close();
                }
                // stockItemCheckListOwner and stockRegisterOwner below follow the same pattern.
                // The From caption calls PassValue and focuses cmbfrmCode, and the To caption
                // calls PassValue1 and focuses cmbtoCode.
                if(this.Text=="From Code Help for Stock Item")
                {
                    stockItemCheckListOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    stockItemCheckListOwner.cmbfrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "To Code Help for Stock Item")
                {
                    stockItemCheckListOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    stockItemCheckListOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text=="From Code Help for Stock Register")
                {
                    stockRegisterOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    stockRegisterOwner.cmbfrmCode.Focus();
                    this.Close();
                }

                if(this.Text=="To Code Help for Stock Register")
                {
                    stockRegisterOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    stockRegisterOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text=="From Item Code Help For Sale/Purchase")
                {
                    salePurchaseConsolidateOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    salePurchaseConsolidateOwner.cmbfrmitem.Focus();
                    this.Close();
                }
                if(this.Text=="To Item Code Help For Sale/Purchase")
                {
                    salePurchaseConsolidateOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    salePurchaseConsolidateOwner.cmbtoitem.Focus();
                    this.Close();
                }
                // transactionChecklistOwner takes four lookups. The From supplier uses PassValue,
                // the To supplier PassValue1, the From item PassValue2 and the To item PassValue3,
                // each paired with its own text field.
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    transactionChecklistOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    transactionChecklistOwner.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList") 
                {
                    transactionChecklistOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    transactionChecklistOwner.txttoSupplier.Focus();
                    this.Close();
                }
                if(this.Text=="From Item Code Help For CheckList")
                {
                    transactionChecklistOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    transactionChecklistOwner.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    transactionChecklistOwner.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    transactionChecklistOwner.txttoItem.Focus();
                    this.Close();
                }
                // For purchaseSupplierOwner the numbering starts at 1: the From supplier uses
                // PassValue1 and the To supplier uses PassValue2. No unnumbered PassValue is
                // called on this owner.
                if(this.Text== "Help on From Supplier Code")
                {
                    purchaseSupplierOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    purchaseSupplierOwner.txtFSCode.Focus();
                    this.Close();
                }
                if(this.Text=="Help on From Supplier Wise Code")
                {
                    // The From and To supplier-wise captions both focus cmbFSupp on supplierWiseItemsOwner.
                    // From calls PassValue1 and To calls PassValue5.
                    supplierWiseItemsOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    supplierWiseItemsOwner.PassValue5(id, nm);
                    this.Owner.Enabled = true;
                    supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text== "Help on To Supplier Code")
                {
                    purchaseSupplierOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    purchaseSupplierOwner.txtTSCode.Focus();
                    this.Close();
                }
                if(this.Text== "From Code Help for Item Wise Ledger")
                {
                    itemWiseLedgerOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    itemWiseLedgerOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "To Code Help for Item Wise Ledger")
                {
                    itemWiseLedgerOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    itemWiseLedgerOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text=="From Code Help for Stock Status on Date")
                {
                    // The From caption for stock status on date calls PassValue1 on stockStatusOnDateOwner
                    // and the To caption calls PassValue2. Each focuses its own field.
                    stockStatusOnDateOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    stockStatusOnDateOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "To Code Help for Stock Status on Date")
                {
                    stockStatusOnDateOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    stockStatusOnDateOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // The two customer-GC captions differ only in the word "To" before GC. The plain
                // one calls PassValue and focuses cmbCustomer, and the To one calls PassValue1 and
                // focuses cmbToCust.
                if(this.Text== "Cust Code Help For GC")
                {
                    customerGCOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    customerGCOwner.cmbCustomer.Focus();
                    this.Close();
                }
                if(this.Text=="Cust Code Help For ToGC")
                {
                    customerGCOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    customerGCOwner.cmbToCust.Focus();
                    this.Close();
                }
                if(this.Text=="From Item Help for Item Quantity")
                {
                    // The From and To item-quantity lookups both move focus to cmbToItem.
                    itemQuantityOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    itemQuantityOwner.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text== "To Item Help for Item Quantity")
                {
                    itemQuantityOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    itemQuantityOwner.cmbToItem.Focus();
                    this.Close();
                }
                // customerAmountOwner is reached through captions ending in FCUSTAMT and TCUSTAMT.
                // The F caption calls PassValue and focuses cmbFrmCust, and the T caption calls
                // PassValue1 and focuses cmbToCust.
                if(this.Text=="Cust Code Help For FCUSTAMT")
                {
                    customerAmountOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    customerAmountOwner.cmbFrmCust.Focus();
                    this.Close();
                }
                if(this.Text=="Cust Code Help For TCUSTAMT")
                {
                    customerAmountOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    customerAmountOwner.cmbToCust.Focus();
                    this.Close();
                }
                if(this.Text=="Help Purchase From Item Code")
                {
                    itemPurchaseOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    itemPurchaseOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Purchase To Item Code")
                {
                    itemPurchaseOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    itemPurchaseOwner.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help RI From Item Code")
                {
                    receiptIssueSummaryOwner.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    receiptIssueSummaryOwner.cmbfrmItem.Focus();
                    this.Close();
                }
                if(this.Text=="Help RI To Item Code")
                {
                    receiptIssueSummaryOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    receiptIssueSummaryOwner.cmbtoItem.Focus();
                    this.Close();
                }
                // saleReturnOwner receives the customer through PassValue under "SR CUST" and the
                // item through PassValue1 under "SR Code". The two captions differ in letter case
                // as well as in wording.
                if(this.Text=="SR CUST")
                {
                    saleReturnOwner.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    saleReturnOwner.txtCustomer.Focus();
                    this.Close();
                }
                if(this.Text=="SR Code")
                {
                    saleReturnOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    saleReturnOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code From MM Stock")
                {
                    // The From and To MM stock lookups both focus cmbFrmItem. They differ only in
                    // whether PassValue1 or PassValue2 is called.
                    minMaxStockOwner.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    minMaxStockOwner.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    minMaxStockOwner.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    minMaxStockOwner.cmbFrmItem.Focus();
                    this.Close();
                }
                // The EmpAtt caption sends the employee to employeePaymentCommissionOwner through
                // a method named PassEmpId. The EM caption at the end also calls a PassEmpId, but
                // on employeeMaster.
                if (this.Text == "Employee Id help for EmpAtt")
                {
                    employeePaymentCommissionOwner.PassEmpId(id, nm);
                    this.Owner.Enabled = true;
                    employeePaymentCommissionOwner.txtEMPID.Focus();
                    this.Close();
                }
                if (this.Text == "Help BH From Item Code")
                {
                    // The BH, TH, TR, II, IR and IEH report forms share one pattern. PassFCode
                    // fills the lower bound of the item range and PassTCode fills the upper bound,
                    // each followed by focus on the matching field.
                    itemBillHistoryOwner.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    itemBillHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help BH To Item Code")
                {
                    itemBillHistoryOwner.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    itemBillHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH From Item Code")
                {
                    transferIssueHistoryOwner.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    transferIssueHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH To Item Code")
                {
                    transferIssueHistoryOwner.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    transferIssueHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR From Item Code")
                {
                    transferReceiptHistoryOwner.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    transferReceiptHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR To Item Code")
                {
                    transferReceiptHistoryOwner.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    transferReceiptHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                // The II and IR owners name their range fields cmbFICode and cmbTICode, while the
                // BH, TH, TR and IEH owners use cmbFrmCode and cmbToCode.
                if (this.Text == "Help II From Item Code")
                {
                    itemIssueOwner.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    itemIssueOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help II To Item Code")
                {
                    itemIssueOwner.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    itemIssueOwner.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR From Item Code")
                {
                    itemReceiptOwner.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    itemReceiptOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR To Item Code")
                {
                    itemReceiptOwner.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    itemReceiptOwner.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH From Item Code")
                {
                    itemEstimateHistoryOwner.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    itemEstimateHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH To Item Code")
                {
                    itemEstimateHistoryOwner.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    itemEstimateHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                // This caption is assigned in the employee group above, so id and nm hold the
                // selected row when PassEmpId runs.
                if (this.Text == "Employee Id help for EM")
                {
                    // This branch uses the employeeMaster reference instead of one of the
                    // *Owner fields, and it does not change this.Owner.Enabled before closing.
                    employeeMaster.PassEmpId(id, nm);
                    employeeMaster.cmbEMPID.Focus();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The first box shows the exception text and the second asks the user to pick a
                // row. Both appear for any exception, so the second message does not by itself
                // mean that no row was selected.
                MessageBox.Show(ex.Message.ToString());
                // MessageBox.Show blocks until the user closes the box, so this second message
                // appears only after the first is dismissed. If a Pass method threw, the line
                // re-enabling this.Owner was never reached, and the owner form stays disabled.
                MessageBox.Show("Please Select Code");
            }
        }
    }
}
