/*
 * Hands a picked lookup row back to the form that opened this dialog, choosing that form only by
 * the dialog's caption in this.Text. The work runs in two passes. In the first pass, caption
 * groups copy cell1 into id and cell2 into nm. In the second pass, one branch per caption calls a
 * PassValue-style method on a typed owner field, sets Owner.Enabled, focuses a control on that
 * owner and closes the dialog. Several captions share one owner field, so the caption, and for the
 * stock status captions also pos, is the only routing key, and any exception in the handler is
 * caught and not rethrown.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs at most one second-pass branch per double-click. Each caption literal tested in the
        /// second pass appears in only one branch, and pos can equal only one of its two literals.
        /// Close returns normally and does not leave this method, so the tests after a matched
        /// branch still run, but they compare other literals and none of them matches. A caption
        /// that appears in a copy group but has no branch in the second pass only sets id and nm.
        /// </summary>
        private void dataGridView1_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The try covers both passes, so a failure in any PassValue, Focus or Close call skips
            // the rest of that branch. For example, if the matched owner field is null, the
            // NullReferenceException reaches the catch before Owner.Enabled is set, and the dialog
            // stays open.
            try
            {                
                // First pass: these groups do nothing but copy cell1 into id and cell2 into nm for
                // the second pass to read. Every group makes the same two assignments, so a
                // caption matched by more than one group still ends with the same id and nm.
                // String == is ordinal and case-sensitive, so captions such as 'Customer Code help
                // for Undo Bill' with a lowercase 'help', or 'PARTY LEDGER HELP' in capitals, must
                // match exactly as written.
                if (this.Text == "Customer Profile" || this.Text == "Supplier Code Help for AR Settlement"
                    || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill"
                    || this.Text=="From Customer Help" || this.Text=="To Customer Help" || this.Text== "Customer Ledger Help" || this.Text== "Cust Code Help For GC" 
                    || this.Text== "Cust Code Help For ToGC" || this.Text== "Cust Code Help For FCUSTAMT" || this.Text== "Cust Code Help For TCUSTAMT")
                {                   
                    // Customer-side captions. Every one of them that has a branch below passes
                    // both id and nm, except 'Customer Profile', whose branch passes id alone.
                    id = cell1;
                    nm = cell2;
                }
                // Both POS Billing and SR CUST take their values from this group. POS Billing
                // later passes only id to posBillingOwner, while PARTY LEDGER HELP, the bill
                // operation caption, the reference number caption and SR CUST pass both id and nm.
                if (this.Text == "POS Billing" || this.Text == "PARTY LEDGER HELP" || this.Text == "Party Code Help for Day Book"|| this.Text== "Customer Code for Bill Modify" || this.Text== "Customer Code for Bill Operation" || this.Text== "Help for Reference No" || this.Text== "SR CUST")
                {
                    // id and nm are members of this form, not locals, so whatever is assigned here
                    // is still held on the form after the handler returns.
                    id = cell1;
                    nm = cell2;
                }
                // Order Booking has a one-caption group of its own. Its branch passes id alone to
                // orderBookingOwner.PassValue.
                if (this.Text == "Order Booking")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Item-code group, the longest list. It covers item lookups for billing, stock,
                // transfer, purchase and report screens, plus 'Help on Settlement Mode', 'Help for
                // MRN' and 'Help for Gate Entry'. A new item caption needs an entry here and its
                // own branch in the second pass. An entry only here sets id and nm, and nothing
                // else happens.
                if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code Help" || this.Text == "Item Code From MM Stock" || this.Text == "Item Code To MM Stock" 
                     || this.Text== "Help on From Item Supplier Wise Code" || this.Text== "Help on To Item Supplier Wise Code" || this.Text== "Help BH From Item Code" || this.Text== "Help BH To Item Code" || this.Text== "Help IEH From Item Code" || this.Text== "Help IEH To Item Code" ||
                     this.Text== "Help TH From Item Code" || this.Text== "Help TH To Item Code"|| this.Text== "Help TR From Item Code" || this.Text== "Help TR To Item Code" ||
                     this.Text== "Help II From Item Code" || this.Text== "Help II To Item Code" || this.Text== "Help IR From Item Code" || this.Text== "Help IR To Item Code" || this.Text== "Item Code Help Combo"
                     || this.Text == "Help on Settlement Mode" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund"
                     || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN"
                    || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code"
                    || this.Text == "Help for To Item Code" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code"
                    || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue"
                    || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry"
                    || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" 
                    || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand"
                    || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item" 
                    || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register"
                    || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase" || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList"
                    || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger"
                    || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date"
                    || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity"|| this.Text== "SR Code")
                {                  
                    // No statement later in this handler writes id or nm, so the second pass reads
                    // exactly the values assigned in this pass.
                    id = cell1;
                    nm = cell2;
                }
                // Category, UOM and supplier group. 'Help on Category Code' later goes to
                // itemCategoryMasterOwner, while 'Help for Category Code' goes to
                // supplierMasterOwner. The two differ by one word, so editing one of these
                // captions can move the lookup to the other screen without any error.
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" 
                    || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code"
                    || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order"
                    || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Supplier Code on Item Master"
                    || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList"
            || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code"|| this.Text=="Help on From Supplier Wise Code" || this.Text=="Help on To Supplier Wise Code")
                {                 
                    // The supplier captions in this group are later split across returnFormOwner,
                    // purchaseOrderOwner, purchaseEntryOwner, transactionChecklistOwner,
                    // purchaseSupplierOwner, supplierWiseItemsOwner, supplierMasterOwner and
                    // itemMasterOwner.
                    id = cell1;
                    nm = cell2;
                }
                // Employee group. 'Help for Employee' is routed to wastageOwner and 'Received Help
                // for Transfer Internal' to transferInternalOwner. The two 'Employee Id help'
                // captions go through PassEmpId, to employeePaymentCommissionOwner for EmpAtt and
                // to employeeMaster for EM.
                if (this.Text == "Help for Employee" || this.Text == "Employee Id help for EM" 
                    || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry"
                    || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal"
                    || this.Text=="Employee Id help for EmpAtt" )
                {                  
                    id = cell1;
                    nm = cell2;
                }

                // Each reference-number caption from here down to the return reference group has a
                // group of its own. Each makes the same copy as the larger groups and is later
                // sent to its own owner method.
                if (this.Text == "Help Ref No for Transfer Issue")
                {                   
                    id = cell1;
                    nm = cell2;
                }
                // Transfer receipt reference. Its branch calls transferReceiptOwner.PassValue1 and
                // focuses txtRefNo.
                if (this.Text == "Help Ref No for Transfer Receipt")
                {                   
                    id = cell1;
                    nm = cell2;
                }
                // The internal transfer reference is later passed to transferInternalOwner through
                // PassValue2.
                if (this.Text == "Reference No Help for Transfer Internal")
                {                   
                    id = cell1;
                    nm = cell2;
                }
                // Purchase entry reference. It is copied here and later passed to
                // purchaseEntryOwner.PassValue3.
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Purchase non entry uses the same overload number, PassValue3, for its reference
                // as purchase entry does, but on purchaseNonEntryOwner.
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
                // The two purchase order reference captions share this group but split in the
                // second pass. The plain caption calls purchaseOrderOwner.PassValue3, and the 'in
                // Purchase Entry' caption calls purchaseEntryOwner.PassValue4.
                if (this.Text == "Reference No Help for Purchase Order" || this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Reference No Help for Return")
                {                   
                    id = cell1;
                    nm = cell2;
                }
                // Second pass: each branch runs in the same order: pass the values, set
                // Owner.Enabled, focus a control on the owner, then Close. Owner.Enabled comes
                // before Focus because a WinForms control cannot take focus while its form is
                // disabled, so with the order swapped the Focus call would have no effect.
                if (this.Text == "Customer Profile")
                {                   
                    // Only id is passed here. nm was filled in the first pass but is not used on
                    // this route.
                    customerProfileOwner.PassValue(id);
                    // Owner is the standard Form.Owner. If it is null, this line throws after
                    // customerProfileOwner already has id, and the catch leaves the dialog open.
                    Owner.Enabled = true;
                    customerProfileOwner.cmbCustCode.Focus();
                    this.Close();
                }
                // POS Billing passes id alone and focuses no control before Close.
                if (this.Text == "POS Billing")
                {                   
                    posBillingOwner.PassValue(id);
                    Owner.Enabled = true;
                    this.Close();                    
                }
                // Party ledger is one of the few customer routes here that passes both id and nm
                // to a one-call owner; focus then goes to txtPARTY.
                if (this.Text == "PARTY LEDGER HELP")
                {
                    partyLedgerOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    partyLedgerOwner.txtPARTY.Focus();
                    this.Close();
                }
                // This branch and the 'Item Code' branch both target orderBookingOwner but put
                // focus in different places: txtCode here, and numericUpDown3 there.
                if (this.Text == "Order Booking")
                {                    
                    orderBookingOwner.PassValue(id);
                    Owner.Enabled = true;
                    orderBookingOwner.txtCode.Focus();
                    this.Close();                 
                }
                if (this.Text == "Code")
                {                 
                    // "POS Billing" and "Code" share posBillingOwner, so the caption alone decides
                    // whether the customer or the item path runs.
                    posBillingOwner.PassValue1(id,nm);
                    // After the item values are handed over, focus moves to numericUpDown1 on the
                    // billing form rather than to a code field.
                    Owner.Enabled = true;
                    posBillingOwner.numericUpDown1.Focus();
                    this.Close();
                }
                // Change item code has its own owner field, changeItemCodeOwner, and focuses
                // cmbICode. It therefore does not overlap with the itemMasterOwner captions below.
                if(this.Text =="Help for Change Item Code")
                {
                    changeItemCodeOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    changeItemCodeOwner.cmbICode.Focus();
                    this.Close();
                }
                // "Item Code" uses orderBookingOwner, the same opener as "Order Booking", and goes
                // through its two-argument PassValue1.
                if (this.Text == "Item Code")
                {                  
                    orderBookingOwner.PassValue1(id,nm);
                    Owner.Enabled = true;
                    orderBookingOwner.numericUpDown3.Focus();
                    this.Close();                   
                }
                // Bill modify item lookup follows the same shape as the 'Item Code' branch,
                // PassValue1 followed by focus on numericUpDown3, but on billModifyOwner.
                if (this.Text == "Item Code for Bill Modify")
                {
                    billModifyOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    billModifyOwner.numericUpDown3.Focus();
                    this.Close();
                }
                // On itemMasterOwner, PassValue2 takes the item code, PassValue1 the category and
                // PassValue3 the supplier code. Here PassValue2 is paired with focus on txtICode.
                if (this.Text == "Item Code Help")
                {                   
                    itemMasterOwner.PassValue2(id,nm);
                    Owner.Enabled = true;
                    itemMasterOwner.txtICode.Focus();
                    this.Close();
                }
                // The From and To supplier-wise item captions both go to supplierWiseItemsOwner. They differ
                // only in the PassValue2 and PassValue4 calls.
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    supplierWiseItemsOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }

                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    supplierWiseItemsOwner.PassValue4(id, nm);
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }
                // The combo item lookup passes to comboItemOwner.PassValue and returns focus to
                // cmbCCode.
                if (this.Text == "Item Code Help Combo")
                {
                    comboItemOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    comboItemOwner.cmbCCode.Focus();
                    this.Close();
                }
                // "Category" and "Supplier Code on Item Master" share itemMasterOwner with "Item Code
                // Help". The PassValue overload number picks which field is filled.
                if (this.Text == "Category")
                {
                   
                    // PassValue1 fills the category route, and focus lands on cmbICategory.
                    itemMasterOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    itemMasterOwner.cmbICategory.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code on Item Master")
                {                    
                    // PassValue3 fills the supplier route, and focus lands on txtSUPPCODE.
                    itemMasterOwner.PassValue3(id, nm);
                    Owner.Enabled = true;
                    itemMasterOwner.txtSUPPCODE.Focus();
                    this.Close();
                }                
                // Settlement mode gets its id and nm from the item-code group in the first pass
                // but is routed to settlementCodeMasterOwner.
                if (this.Text == "Help on Settlement Mode")
                {
                    
                    settlementCodeMasterOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    settlementCodeMasterOwner.txtSCode.Focus();
                    this.Close();

                }
                // itemCategoryMasterOwner receives the category here and focuses txtCode. Compare
                // 'Help for Category Code' below, which goes to supplierMasterOwner.
                if (this.Text == "Help on Category Code")
                {
                   
                    itemCategoryMasterOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    itemCategoryMasterOwner.txtCode.Focus();
                    this.Close();
                }
                // UOM lookup: PassValue and then focus on cmbUOMCode.
                if (this.Text == "Help on UOM Code")
                {
                   
                    unitofMeasurementOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    unitofMeasurementOwner.cmbUOMCode.Focus();
                    this.Close();
                }
                // In this branch the category value lands on supplierMasterOwner, with focus on
                // txtItemCategory.
                if (this.Text == "Help for Category Code")
                {
                   
                    supplierMasterOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    supplierMasterOwner.txtItemCategory.Focus();
                    this.Close();
                }
                // supplierMasterOwner has two routes in this handler: PassValue for a category and
                // PassValue1 for a supplier code.
                if (this.Text == "Help on Supplier Code")
                {                    
                    supplierMasterOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    supplierMasterOwner.cmbSCode.Focus();
                    this.Close();
                }
                // The three bill-operation captions all go to billOperationOwner and are told apart by
                // the method called: PassValue, PassValue1 or PassCustCode.
                if (this.Text == "Customer Code for Bill Operation")
                {                    
                    billOperationOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    billOperationOwner.cmbCCode.Focus();
                    this.Close();
                }
                // The cancellation caption gets its values from the customer group and ends with
                // focus on billOperationOwner.txtBCId.
                if (this.Text == "Customer Code for Bill Cancellation")
                {

                    billOperationOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    billOperationOwner.txtBCId.Focus();
                    this.Close();
                }
                // Undo bill calls PassCustCode and closes without focusing any control on
                // billOperationOwner.
                if (this.Text== "Customer Code help for Undo Bill")
                {
                    billOperationOwner.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }

                // Refund item lookup: billRefundOwner.PassValue and then focus on txtCode.
                if (this.Text == "Item Code for Bill Refund")
                {                    
                    billRefundOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    billRefundOwner.txtCode.Focus();
                    this.Close();
                }
                // 'Help for Reference No' is copied in the same group as POS Billing and is sent
                // to dayBookMngtOwner.PassValue, with focus on txtRefNo.
                if(this.Text== "Help for Reference No")
                {
                    dayBookMngtOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    dayBookMngtOwner.txtRefNo.Focus();
                    this.Close();
                }
                // The AR settlement form takes a supplier through PassValue and a customer through
                // PassValue1, and each focuses its own text box.
                if(this.Text== "Supplier Code Help for AR Settlement")
                {                   
                    arSettlementOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    arSettlementOwner.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    arSettlementOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    arSettlementOwner.txtCCode.Focus();
                    this.Close();
                }
                // itemSaleOwner receives the From item through PassValue and the To item through
                // PassValue1. This From/To pairing on PassValue/PassValue1 recurs for many report
                // owners below.
                if(this.Text== "Help for From Item Code")
                {
                    itemSaleOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    itemSaleOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    itemSaleOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    itemSaleOwner.cmbTICode.Focus();
                    this.Close();
                }
                // Physical stock: PassValue and then focus on txtCode.
                if (this.Text == "Help for Physical Stock")
                {
                    physicalStockOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    physicalStockOwner.txtCode.Focus();
                    this.Close();
                }
                // MRN and Gate Entry each pass id and nm and close without focusing a control on
                // their owner.
                if (this.Text == "Help for MRN")
                {
                    mrnOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Gate Entry")
                {                  
                    gateEntryOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    this.Close();    
                }
                // The wastage item route passes the values, enables the owner, focuses the
                // numeric field and closes.
                if (this.Text == "Help for Wastage")
                {
                    wastageOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    wastageOwner.numericUpDown1.Focus();
                    this.Close();
                }
                // wastageOwner also receives the employee lookup (PassValue1) and the wastage
                // reference number (PassValue2). Its three captions must stay distinct.
                if (this.Text == "Reference No Help for Wastage")
                {
                    wastageOwner.PassValue2(id, nm);
                      Owner.Enabled = true;
                      wastageOwner.txtRefNo.Focus();
                    this.Close();
                }

                // Return item lookup focuses numericUpDown1 on returnFormOwner, the same control
                // name as the wastage item route.
                if (this.Text == "Help for Return")
                {
                    returnFormOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    returnFormOwner.numericUpDown1.Focus();
                    this.Close();
                    
                }
                // 'Help for Employee' is routed to wastageOwner rather than to an employee form,
                // and its focus target is cmbECode.
                if(this.Text== "Help for Employee")
                {
                    wastageOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    wastageOwner.cmbECode.Focus();
                    this.Close();
                }
                // 'Help for Supplier' fills the supplier route on returnFormOwner through
                // PassValue1, with focus on cmbSCode.
                if (this.Text == "Help for Supplier")
                {
                    returnFormOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    returnFormOwner.cmbSCode.Focus();
                    this.Close();
                }
                // returnFormOwner has three routes: item (PassValue), supplier (PassValue1) and
                // reference number (PassValue2).
                if (this.Text=="Reference No Help for Return")
                {
                    returnFormOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    returnFormOwner.txtRefNo.Focus();
                    this.Close();
                }
                // Bar printing: barCodePrintingOwner.PassValue and then focus on textBox1.
                if(this.Text== "Help for Bar Printing")
                {
                    barCodePrintingOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    barCodePrintingOwner.textBox1.Focus();
                    this.Close();
                }
                // Internal transfer item route: PassValue with focus on txtICode.
                if(this.Text== "Help for Transfer Internal")
                {
                    transferInternalOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    transferInternalOwner.txtICode.Focus();
                    this.Close();
                }
                // transferInternalOwner has three routes: item, received-by employee and reference number,
                // through PassValue, PassValue1 and PassValue2.
                if (this.Text == "Received Help for Transfer Internal")
                {
                    transferInternalOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    transferInternalOwner.txtReceived.Focus();
                    this.Close();
                }

                if (this.Text == "Reference No Help for Transfer Internal")
                {                   
                    transferInternalOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    transferInternalOwner.txtRefNo.Focus();
                    this.Close();
                }
                // transferReceiptOwner has two routes: item through PassValue with focus on
                // txtICode, and reference through PassValue1 with focus on txtRefNo.
                if (this.Text == "Help for Transfer Receipt")
                {                    
                    transferReceiptOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    transferReceiptOwner.txtICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help Ref No for Transfer Receipt")
                {
                    transferReceiptOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    transferReceiptOwner.txtRefNo.Focus();
                    this.Close();
                }
                // transferIssueOwner mirrors that pair: item through PassValue with focus on
                // numericUpDown1, and reference through PassValue1 with focus on txtRefNo.
                if(this.Text== "Help for Transfer Issue")
                {
                    transferIssueOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    transferIssueOwner.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    transferIssueOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    transferIssueOwner.txtRefNo.Focus();
                    this.Close();
                }
                // customerWiseSaleOwner takes the From customer through PassValue and the To
                // customer through PassValue1, each focusing its own text box.
                if(this.Text== "From Customer Help")
                {
                    customerWiseSaleOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    customerWiseSaleOwner.txtFCust.Focus();
                    this.Close();
                }
                if(this.Text== "To Customer Help")
                {
                    customerWiseSaleOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    customerWiseSaleOwner.txtTCust.Focus();
                    this.Close();
                }

                // Customer ledger: a single route, PassValue with focus on txtCustCode.
                if(this.Text== "Customer Ledger Help")
                {
                    customerLedgerOwner.PassValue(id, nm);
                    Owner.Enabled = true;                   
                    customerLedgerOwner.txtCustCode.Focus();
                    this.Close();
                }
                // purchaseOrderOwner has four routes told apart by overload number: supplier
                // PassValue, employee PassValue1, item PassValue2 and reference PassValue3.
                if(this.Text== "Supplier Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtSupplier.Focus();
                    this.Close();
                }
                if(this.Text== "Employee Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtEmpCode.Focus();
                    this.Close();
                }
                // The item lookups for purchase order, entry and non entry all focus txtRate
                // rather than an item code box, so the next input after picking an item is its
                // rate.
                if(this.Text== "Item Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtRate.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Purchase Order")
                {
                    purchaseOrderOwner.PassValue3(id, nm);
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtRefNo.Focus();
                    this.Close();
                }
                // The purchase order number picked in purchase entry goes to purchaseEntryOwner through
                // PassValue4, alongside its supplier, item and reference routes.
                if (this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    purchaseEntryOwner.PassValue4(id, nm);
                    Owner.Enabled = true;
                    purchaseEntryOwner.txtPONO.Focus();
                    this.Close();
                }
                // Supplier route on purchaseEntryOwner: PassValue with focus on txtSupCode.
                if (this.Text== "Supplier Help for Purchase Entry")
                {
                    purchaseEntryOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    purchaseEntryOwner.txtSupCode.Focus();
                    this.Close();
                }
                if(this.Text== "Item Help for Purchase Entry")
                {
                    purchaseEntryOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    purchaseEntryOwner.txtRate.Focus();
                    this.Close();
                }
                // Purchase non entry uses the same overload numbers as purchase entry: PassValue2
                // for the item and PassValue3 for the reference.
                if (this.Text == "Item Help for Purchase Non Entry")
                {
                    purchaseNonEntryOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    purchaseNonEntryOwner.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    purchaseEntryOwner.PassValue3(id,nm);
                    Owner.Enabled = true;
                    purchaseEntryOwner.txtRefNo.Focus();
                    this.Close();
                }
                // The purchase entry report reference goes to purchaseEntryReportOwner, not purchaseEntryOwner, even
                // though the copy group is the same.
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    purchaseEntryReportOwner.PassValue3(id, nm);
                    Owner.Enabled = true;
                    purchaseEntryReportOwner.cmbRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    purchaseNonEntryOwner.PassValue3(id, nm);
                    Owner.Enabled = true;
                    purchaseNonEntryOwner.txtRefNo.Focus();
                    this.Close();
                }

                // Two different openers share this caption, so a second key, pos, chooses between
                // stockStatusOwner and stockStatusSaleRateOwner. If pos matches neither literal, nothing is passed,
                // the owner stays as it was and the dialog stays open.
                if (this.Text == "From Item Help for Stock Status")
                {

                    // Worked case: with Text 'From Item Help for Stock Status' and pos 'Stock
                    // Status On Sale Rate', this test fails and the next one calls
                    // stockStatusSaleRateOwner.PassValue1. String == returns false for a null pos,
                    // so a null pos fails both tests without throwing.
                    if (this.pos == "Stock Status")
                    {
                        stockStatusOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        stockStatusOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        stockStatusSaleRateOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        stockStatusSaleRateOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // The To branch repeats the From logic with PassValue2 and cmbtoCode on whichever
                // owner pos selects.
                if(this.Text== "To Item Help for Stock Status")
                {
                    if (this.pos == "Stock Status")
                    {
                        stockStatusOwner.PassValue2(id,nm);
                    Owner.Enabled = true;
                    stockStatusOwner.cmbtoCode.Focus();
                    this.Close();
                    }
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        stockStatusSaleRateOwner.PassValue2(id, nm);
                        Owner.Enabled = true;
                        stockStatusSaleRateOwner.cmbtoCode.Focus();
                        this.Close();
                    }                 
                }
                // quantityonHandOwner: From through PassValue with focus on cmbfrmcode, and To
                // through PassValue1 with focus on cmbtocode.
                if(this.Text== "From Code Help for Quantity on Hand")
                {
                    quantityonHandOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    quantityonHandOwner.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    quantityonHandOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    quantityonHandOwner.cmbtocode.Focus();
                    this.Close();
                }
                // stockItemCheckListOwner uses the same From/To pairing, PassValue and PassValue1.
                if (this.Text == "From Code Help for Stock Item")
                {
                    stockItemCheckListOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    stockItemCheckListOwner.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    stockItemCheckListOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    stockItemCheckListOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // stockRegisterOwner follows the same From/To pairing, focusing cmbfrmCode and
                // then cmbtoCode.
                if (this.Text == "From Code Help for Stock Register")
                {
                    stockRegisterOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    stockRegisterOwner.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    stockRegisterOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    stockRegisterOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // salePurchaseConsolidateOwner: From item through PassValue and To item through
                // PassValue1.
                if(this.Text== "From Item Code Help For Sale/Purchase")
                {
                    salePurchaseConsolidateOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    salePurchaseConsolidateOwner.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    salePurchaseConsolidateOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    salePurchaseConsolidateOwner.cmbtoitem.Focus();
                    this.Close();
                }
                // transactionChecklistOwner takes four values: supplier From/To through
                // PassValue/PassValue1, and item From/To through PassValue2/PassValue3.
                if(this.Text== "From Supplier Code Help For CheckList")
                {
                    transactionChecklistOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    transactionChecklistOwner.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    transactionChecklistOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    transactionChecklistOwner.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    transactionChecklistOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    transactionChecklistOwner.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    transactionChecklistOwner.PassValue3(id, nm);
                    Owner.Enabled = true;
                    transactionChecklistOwner.txttoItem.Focus();
                    this.Close();
                }
                // purchaseSupplierOwner numbers its routes from 1: PassValue1 for From here and
                // PassValue2 for To below.
                if (this.Text== "Help on From Supplier Code")
                {
                    purchaseSupplierOwner.PassValue1(id,nm);
                    Owner.Enabled = true;
                    purchaseSupplierOwner.txtFSCode.Focus();
                    this.Close();
                }

                // The From and To supplier-wise code captions call PassValue1 and PassValue5 on
                // supplierWiseItemsOwner and both focus cmbFSupp.
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    supplierWiseItemsOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    supplierWiseItemsOwner.PassValue5(id, nm);
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    purchaseSupplierOwner.PassValue2(id,nm);
                    Owner.Enabled = true;
                    purchaseSupplierOwner.txtTSCode.Focus();
                    this.Close();
                }
                // itemWiseLedgerOwner: From through PassValue, To through PassValue1.
                if (this.Text== "From Code Help for Item Wise Ledger")
                {
                    itemWiseLedgerOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    itemWiseLedgerOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text=="To Code Help for Item Wise Ledger")
                {
                    itemWiseLedgerOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    itemWiseLedgerOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // The From and To captions for stock status on date call PassValue1 and
                // PassValue2 on stockStatusOnDateOwner and focus their own combo.
                if(this.Text== "From Code Help for Stock Status on Date")
                {
                    stockStatusOnDateOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    stockStatusOnDateOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    stockStatusOnDateOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    stockStatusOnDateOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // customerGCOwner: From customer through PassValue with focus on cmbCustomer, and
                // To through PassValue1 with focus on cmbToCust.
                if(this.Text== "Cust Code Help For GC")
                {
                    customerGCOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    customerGCOwner.cmbCustomer.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For ToGC")
                {
                    customerGCOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    customerGCOwner.cmbToCust.Focus();
                    this.Close();
                }
                // The From and To item-quantity captions both focus cmbToItem on itemQuantityOwner. They
                // differ only in PassValue and PassValue1.
                if(this.Text== "From Item Help for Item Quantity")
                {
                    itemQuantityOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    itemQuantityOwner.cmbToItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    itemQuantityOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    itemQuantityOwner.cmbToItem.Focus();
                    this.Close();
                }
                // customerAmountOwner: From customer through PassValue, To through PassValue1.
                if(this.Text== "Cust Code Help For FCUSTAMT")
                {
                    customerAmountOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    customerAmountOwner.cmbFrmCust.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For TCUSTAMT")
                {
                    customerAmountOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    customerAmountOwner.cmbToCust.Focus();
                    this.Close();
                }
                // itemPurchaseOwner: From item through PassValue with focus on cmbFICode, and To
                // through PassValue1 with focus on cmbTICode.
                if (this.Text== "Help Purchase From Item Code")
                {
                    itemPurchaseOwner.PassValue(id,nm);
                    Owner.Enabled = true;
                    itemPurchaseOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text== "Help Purchase To Item Code")
                {
                    itemPurchaseOwner.PassValue1(id,nm);
                    Owner.Enabled = true;
                    itemPurchaseOwner.cmbTICode.Focus();
                    this.Close();
                }
                // receiptIssueSummaryOwner: From item through PassValue, To item through
                // PassValue1.
                if (this.Text == "Help RI From Item Code")
                {
                    receiptIssueSummaryOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    receiptIssueSummaryOwner.cmbfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI To Item Code")
                {
                    receiptIssueSummaryOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    receiptIssueSummaryOwner.cmbtoItem.Focus();
                    this.Close();
                }
                // saleReturnOwner has two routes. The customer goes through PassValue and gets its
                // values from the POS Billing group; the item goes through PassValue1 and gets its
                // values from the item-code group.
                if(this.Text== "SR CUST")
                {
                    saleReturnOwner.PassValue(id, nm);
                    Owner.Enabled = true;
                    saleReturnOwner.txtCustomer.Focus();
                    this.Close();
                }
                if(this.Text== "SR Code")
                {
                    saleReturnOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    saleReturnOwner.txtCode.Focus();
                    this.Close();
                }
                // minMaxStockOwner numbers from 1: PassValue1 for the From item and PassValue2 for
                // the To item.
                if (this.Text == "Item Code From MM Stock")
                {
                    minMaxStockOwner.PassValue1(id, nm);
                    Owner.Enabled = true;
                    minMaxStockOwner.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    minMaxStockOwner.PassValue2(id, nm);
                    Owner.Enabled = true;
                    minMaxStockOwner.cmbToItem.Focus();
                    this.Close();
                }

                // EmpAtt goes to employeePaymentCommissionOwner.PassEmpId with focus on txtEMPID.
                if (this.Text == "Employee Id help for EmpAtt")
                {
                    employeePaymentCommissionOwner.PassEmpId(id, nm);
                    Owner.Enabled = true;
                    employeePaymentCommissionOwner.txtEMPID.Focus();
                    this.Close();
                }

                // The history and issue/receipt owners from here on use PassFCode for the From
                // code and PassTCode for the To code. They call Close() without this, which is the
                // same method on this form.
                if (this.Text == "Help BH From Item Code")
                {
                    itemBillHistoryOwner.PassFCode(id,nm);
                    Owner.Enabled = true;
                    itemBillHistoryOwner.cmbFrmCode.Focus();
                    // Close() is the same call as this.Close() in the branches above.
                    Close();
                }
                if (this.Text == "Help BH To Item Code")
                {
                    itemBillHistoryOwner.PassTCode(id, nm);
                    Owner.Enabled = true;
                    itemBillHistoryOwner.cmbToCode.Focus();
                    Close();
                }


                // transferIssueHistoryOwner: From through PassFCode and To through PassTCode.
                if (this.Text == "Help TH From Item Code")
                {
                    transferIssueHistoryOwner.PassFCode(id, nm);
                    Owner.Enabled = true;
                    transferIssueHistoryOwner.cmbFrmCode.Focus();
                    Close();
                }
                if (this.Text == "Help TH To Item Code")
                {
                    transferIssueHistoryOwner.PassTCode(id, nm);
                    Owner.Enabled = true;
                    transferIssueHistoryOwner.cmbToCode.Focus();
                    Close();
                }

                // transferReceiptHistoryOwner: the same PassFCode/PassTCode pair.
                if (this.Text == "Help TR From Item Code")
                {
                    transferReceiptHistoryOwner.PassFCode(id, nm);
                    Owner.Enabled = true;
                    transferReceiptHistoryOwner.cmbFrmCode.Focus();
                    Close();
                }
                if (this.Text == "Help TR To Item Code")
                {
                    transferReceiptHistoryOwner.PassTCode(id, nm);
                    Owner.Enabled = true;
                    transferReceiptHistoryOwner.cmbToCode.Focus();
                    Close();
                }

                // itemIssueOwner: PassFCode with focus on cmbFICode, and PassTCode with focus on
                // cmbTICode.
                if (this.Text == "Help II From Item Code")
                {
                    itemIssueOwner.PassFCode(id, nm);
                    Owner.Enabled = true;
                    itemIssueOwner.cmbFICode.Focus();
                    Close();
                }
                if (this.Text == "Help II To Item Code")
                {
                    itemIssueOwner.PassTCode(id, nm);
                    Owner.Enabled = true;
                    itemIssueOwner.cmbTICode.Focus();
                    Close();
                }

                // itemReceiptOwner uses the same pair and the same focus field names as
                // itemIssueOwner.
                if (this.Text == "Help IR From Item Code")
                {
                    itemReceiptOwner.PassFCode(id, nm);
                    Owner.Enabled = true;
                    itemReceiptOwner.cmbFICode.Focus();
                    Close();
                }
                if (this.Text == "Help IR To Item Code")
                {
                    itemReceiptOwner.PassTCode(id, nm);
                    Owner.Enabled = true;
                    itemReceiptOwner.cmbTICode.Focus();
                    Close();
                }

                // itemEstimateHistoryOwner: PassFCode with focus on cmbFrmCode, and PassTCode with
                // focus on cmbToCode.
                if (this.Text == "Help IEH From Item Code")
                {
                    itemEstimateHistoryOwner.PassFCode(id, nm);
                    Owner.Enabled = true;
                    itemEstimateHistoryOwner.cmbFrmCode.Focus();
                    Close();
                }
                if (this.Text == "Help IEH To Item Code")
                {
                    itemEstimateHistoryOwner.PassTCode(id, nm);
                    Owner.Enabled = true;
                    itemEstimateHistoryOwner.cmbToCode.Focus();
                    Close();
                }

                // This branch passes the values, focuses cmbEMPID and closes without setting
                // Owner.Enabled, so the owner's enabled state is left as this handler found it.
                if (this.Text == "Employee Id help for EM")
                {
                    employeeMaster.PassEmpId(id, nm);                   
                    employeeMaster.cmbEMPID.Focus();
                    this.Close();
                }
            }
            catch (Exception o1)
            {
                // The exception is turned into text and not rethrown. Steps that finished before
                // the failure, such as a PassValue call, stay in effect, while later steps such as
                // Close do not run.
                string s1 = o1.ToString();
            }
        }
    }
}
