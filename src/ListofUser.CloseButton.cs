/*
 * Closes a shared lookup dialog and hands the keyboard back to the screen that opened it. For most
 * captions the click handler picks the calling screen and control from the dialog's title text
 * alone. For the two stock status captions it also uses the pos field. Each matching branch
 * re-enables Form.Owner, focuses one control through a typed reference to the calling screen, and
 * then closes the dialog, in that order. No two tested captions are equal, so a click runs at most
 * one branch. A caption that matches none leaves the dialog open and Owner.Enabled unchanged, and
 * any exception is caught and dropped inside the handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace POS
{
    public partial class ListofUser : Form
    {
        #region Help Button
        /// <summary>
        /// Runs when the close button is clicked. The caption set by the opening screen is the key,
        /// compared with ==, so the match is exact, ordinal and case-sensitive. A caption that
        /// differs by one letter, a capital or a trailing space falls through every branch and
        /// nothing happens.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Every branch sits inside this try. A failure part way through a branch stops the
            // rest of that branch, but steps already done, such as setting Owner.Enabled, are not
            // undone.
            try
            {
                // These are separate if statements, not else-if. Because every outer caption
                // string is different, only one can equal this.Text, and the tests after the
                // matching branch simply fail.
                if (this.Text == "Customer Profile")
                {
                    // Enabling comes before Focus because a control whose form is disabled cannot
                    // take focus in WinForms. If the two lines were swapped, the Focus call would
                    // have no effect.
                    Owner.Enabled = true;
                    // The owner field for the title in use must have been assigned before the
                    // dialog is shown. If it is null, the owner is already enabled by the line
                    // above but the dialog does not close, because the exception skips Close.
                    customerProfileOwner.cmbCustCode.Focus();
                    // Close is the last step, so the owner is already enabled and its control
                    // already focused when the dialog goes away.
                    this.Close();
                }
                // "POS Billing" and "Code" both send the focus back to posBillingOwner.txtCode. Both
                // titles must stay in step if that field is renamed or moved.
                if (this.Text == "POS Billing")
                {
                    // Owner, the form that gets re-enabled, and posBillingOwner, the form that
                    // gets focused, are separate references. If a caller set them to different
                    // forms, the focused box would sit on a form this branch never re-enabled.
                    Owner.Enabled = true;
                    posBillingOwner.txtCode.Focus();
                    this.Close();
                }
                // This caption is all capitals. Since the test is case-sensitive, a caller passing
                // "Party Ledger Help" would match no branch.
                if (this.Text == "PARTY LEDGER HELP")
                {
                    Owner.Enabled = true;
                    partyLedgerOwner.txtPARTY.Focus();
                    this.Close();
                }
                // "Customer Code for Bill Modify" and "Item Code for Bill Modify" both return to
                // billModifyOwner.txtCode.
                if (this.Text == "Customer Code for Bill Modify")
                {
                    Owner.Enabled = true;
                    billModifyOwner.txtCode.Focus();
                    this.Close();
                }
                // "Order Booking" and "Item Code" share orderBookingOwner.txtCode in the same way.
                if (this.Text == "Order Booking")
                {
                    Owner.Enabled = true;
                    orderBookingOwner.txtCode.Focus();
                    this.Close();

                }
                // The bare caption "Code" cannot catch "Item Code" or "Customer Code for Bill
                // Modify", because == compares whole strings, not prefixes. For example, "Item
                // Code" fails this test and matches only the branch written for it below.
                if (this.Text == "Code")
                {
                    Owner.Enabled = true;
                    posBillingOwner.txtCode.Focus();
                    this.Close();
                }
                // The focus target here is a combo box, cmbICode, on changeItemCodeOwner, not a
                // text box.
                if (this.Text == "Help for Change Item Code")
                {
                    Owner.Enabled = true;
                    changeItemCodeOwner.cmbICode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code")
                {
                    Owner.Enabled = true;
                    orderBookingOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Modify")
                {
                    Owner.Enabled = true;
                    billModifyOwner.txtCode.Focus();
                    this.Close();
                }
                // itemMasterOwner is reached from three captions: "Item Code Help" goes to
                // txtICode, "Category" to cmbICategory and "Supplier Code on Item Master" to
                // txtSUPPCODE. Each caption picks its own field on the one screen.
                if (this.Text == "Item Code Help")
                {
                    Owner.Enabled = true;
                    itemMasterOwner.txtICode.Focus();
                    this.Close();
                }
                // The From and To item captions for supplier-wise items both focus
                // supplierWiseItemsOwner.txtFItem, so either return puts the cursor in the same
                // box.
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.txtFItem.Focus();
                    this.Close();
                }
                // comboItemOwner is used only by this caption, and its combo cmbCCode receives the
                // focus.
                if (this.Text == "Item Code Help Combo")
                {
                    Owner.Enabled = true;
                    comboItemOwner.cmbCCode.Focus();
                    this.Close();
                }
                // "Category" is a one-word caption like "Code". It matches only when the title is
                // exactly that word, and it returns to the item master screen.
                if (this.Text == "Category")
                {
                    Owner.Enabled = true;
                    itemMasterOwner.cmbICategory.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code on Item Master")
                {
                    Owner.Enabled = true;
                    itemMasterOwner.txtSUPPCODE.Focus();
                    this.Close();
                }
                // The settlement mode caption returns to settlementCodeMasterOwner.txtSCode. That
                // field name is also used on arSettlementOwner below, but the two belong to
                // separate screens.
                if (this.Text == "Help on Settlement Mode")
                {
                    Owner.Enabled = true;
                    settlementCodeMasterOwner.txtSCode.Focus();
                    this.Close();
                }
                // "Help on Category Code" and "Help for Category Code" differ only in "on" and
                // "for", yet they lead to different screens. The first goes to
                // itemCategoryMasterOwner.txtCode and the second to
                // supplierMasterOwner.txtItemCategory.
                if (this.Text == "Help on Category Code")
                {
                    Owner.Enabled = true;
                    itemCategoryMasterOwner.txtCode.Focus();
                    this.Close();
                }
                // The UOM caption focuses the combo cmbUOMCode on unitofMeasurementOwner.
                if (this.Text == "Help on UOM Code")
                {
                    Owner.Enabled = true;
                    unitofMeasurementOwner.cmbUOMCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Category Code")
                {
                    Owner.Enabled = true;
                    supplierMasterOwner.txtItemCategory.Focus();
                    this.Close();
                }
                // supplierMasterOwner has two entry points: the supplier code combo here and the
                // category text box in the branch above.
                if (this.Text == "Help on Supplier Code")
                {
                    Owner.Enabled = true;
                    supplierMasterOwner.cmbSCode.Focus();
                    this.Close();
                }
                // Bill Operation focuses cmbCCode, while Bill Cancellation on the same owner,
                // billOperationOwner, focuses txtBCId. The title alone picks which of the two fields is
                // used.
                if (this.Text == "Customer Code for Bill Operation")
                {
                    Owner.Enabled = true;
                    billOperationOwner.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    Owner.Enabled = true;
                    billOperationOwner.txtBCId.Focus();
                    this.Close();
                }
                // This branch calls no Focus and uses no typed owner field, so only Owner has to
                // be set for it. No control on the owner is chosen here.
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    Owner.Enabled = true;
                    this.Close();
                }
                // Refund returns to billRefundOwner.txtCode, using the same field name as the
                // billing and order screens but on its own screen.
                if (this.Text == "Item Code for Bill Refund")
                {
                    Owner.Enabled = true;
                    billRefundOwner.txtCode.Focus();
                    this.Close();
                }
                // The reference number caption returns to dayBookMngtOwner.txtRefNo.
                if (this.Text == "Help for Reference No")
                {
                    Owner.Enabled = true;
                    dayBookMngtOwner.txtRefNo.Focus();
                    this.Close();
                }
                // arSettlementOwner has two captions. The supplier caption focuses txtSCode, and
                // the customer caption below focuses txtCCode.
                if (this.Text == "Supplier Code Help for AR Settlement")
                {
                    Owner.Enabled = true;
                    arSettlementOwner.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    Owner.Enabled = true;
                    arSettlementOwner.txtCCode.Focus();
                    this.Close();
                }
                // itemSaleOwner takes a From and To item code range. Each caption focuses one end
                // of it, cmbFICode or cmbTICode.
                if (this.Text == "Help for From Item Code")
                {
                    Owner.Enabled = true;
                    itemSaleOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    Owner.Enabled = true;
                    itemSaleOwner.cmbTICode.Focus();
                    this.Close();
                }
                // Physical stock has a single entry point, txtCode on physicalStockOwner.
                if (this.Text == "Help for Physical Stock")
                {
                    Owner.Enabled = true;
                    physicalStockOwner.txtCode.Focus();
                    this.Close();
                }
                // Like the Undo Bill branch, the MRN and Gate Entry captions only re-enable Owner
                // and close, with no control focused and no typed owner field read.
                if (this.Text == "Help for MRN")
                {
                    Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Gate Entry")
                {
                    Owner.Enabled = true;
                    this.Close();
                }
                // wastageOwner is reached from three captions: item help focuses txtCode,
                // reference help focuses txtRefNo, and "Help for Employee" further down focuses
                // cmbECode.
                if (this.Text == "Help for Wastage")
                {
                    Owner.Enabled = true;
                    wastageOwner.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Wastage")
                {
                    Owner.Enabled = true;
                    wastageOwner.txtRefNo.Focus();
                    this.Close();
                }
                // returnFormOwner likewise has three captions: txtCode here, cmbSCode from "Help
                // for Supplier" and txtRefNo from the reference caption.
                if (this.Text == "Help for Return")
                {
                    Owner.Enabled = true;
                    returnFormOwner.txtCode.Focus();
                    this.Close();
                }
                // The Employee title returns to wastageOwner, the Wastage screen. The Supplier
                // title below returns to returnFormOwner, the Return screen. The screen comes from the
                // field used here, not from the wording of the title.
                if (this.Text == "Help for Employee")
                {
                    Owner.Enabled = true;
                    wastageOwner.cmbECode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Supplier")
                {
                    Owner.Enabled = true;
                    returnFormOwner.cmbSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Return")
                {
                    Owner.Enabled = true;
                    returnFormOwner.txtRefNo.Focus();
                    this.Close();
                }
                // Bar printing returns to a box named textBox1 on barCodePrintingOwner. The
                // caption is the only link between this dialog and that box.
                if (this.Text == "Help for Bar Printing")
                {
                    Owner.Enabled = true;
                    barCodePrintingOwner.textBox1.Focus();
                    this.Close();
                }
                // transferInternalOwner has three captions, one each for the item code, received
                // and reference number fields.
                if (this.Text == "Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    transferInternalOwner.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Received Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    transferInternalOwner.txtReceived.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    transferInternalOwner.txtRefNo.Focus();
                    this.Close();
                }
                // The receipt and issue transfer screens both use a txtICode and txtRefNo pair.
                // The reference captions here start with "Help Ref No", not "Reference No Help",
                // so callers must use this exact wording.
                if (this.Text == "Help for Transfer Receipt")
                {
                    Owner.Enabled = true;
                    transferReceiptOwner.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    Owner.Enabled = true;
                    transferReceiptOwner.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Issue")
                {
                    Owner.Enabled = true;
                    transferIssueOwner.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    Owner.Enabled = true;
                    transferIssueOwner.txtRefNo.Focus();
                    this.Close();
                }
                // customerWiseSaleOwner takes a customer range. "From Customer Help" focuses
                // txtFCust and "To Customer Help" focuses txtTCust.
                if (this.Text == "From Customer Help")
                {
                    Owner.Enabled = true;
                    customerWiseSaleOwner.txtFCust.Focus();
                    this.Close();
                }
                if (this.Text == "To Customer Help")
                {
                    Owner.Enabled = true;
                    customerWiseSaleOwner.txtTCust.Focus();
                    this.Close();
                }
                // The customer ledger caption returns to customerLedgerOwner.txtCustCode.
                if (this.Text == "Customer Ledger Help")
                {
                    Owner.Enabled = true;
                    customerLedgerOwner.txtCustCode.Focus();
                    this.Close();
                }
                // purchaseOrderOwner has four captions: supplier to txtSupplier, employee to
                // txtEmpCode, item to txtCode, and the shared reference branch below to txtRefNo.
                if (this.Text == "Supplier Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtEmpCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtCode.Focus();
                    this.Close();
                }
                // Two titles lead to the same field. The Purchase Entry variant of the title still
                // returns to purchaseOrderOwner.txtRefNo and not to purchaseEntryOwner, so the caller that uses
                // it must have set purchaseOrderOwner.
                if (this.Text == "Reference No Help for Purchase Order" || this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    Owner.Enabled = true;
                    purchaseOrderOwner.txtRefNo.Focus();
                    this.Close();
                }
                // On the purchase entry screen the supplier box is txtSupCode, not txtSupplier as
                // on the purchase order screen.
                if (this.Text == "Supplier Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    purchaseEntryOwner.txtSupCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    purchaseEntryOwner.txtCode.Focus();
                    this.Close();
                }
                // The non-entry purchase screen has item and reference captions, which focus
                // purchaseNonEntryOwner.txtCode and purchaseNonEntryOwner.txtRefNo.
                if (this.Text == "Item Help for Purchase Non Entry")
                {
                    Owner.Enabled = true;
                    purchaseNonEntryOwner.txtCode.Focus();
                    this.Close();
                }
                // This one uses purchaseEntryOwner.txtRefNo. It is a different screen from the two-title
                // branch above, even though the captions are alike.
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    purchaseEntryOwner.txtRefNo.Focus();
                    this.Close();
                }
                // The report screen uses a combo, cmbRefNo on purchaseEntryReportOwner, rather than a text box.
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    Owner.Enabled = true;
                    purchaseEntryReportOwner.cmbRefNo.Focus();
                    this.Close();
                }
                // This is the reference caption for the non-entry screen, kept separate from the
                // purchase entry and report reference captions above.
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    Owner.Enabled = true;
                    purchaseNonEntryOwner.txtRefNo.Focus();
                    this.Close();
                }
                // This title is shared by two stock screens, so the field pos picks the screen.
                // "Stock Status" goes to stockStatusOwner and "Stock Status On Sale Rate" goes to
                // stockStatusSaleRateOwner. If pos holds any other value, including null, neither inner block
                // runs, and the dialog stays open with the owner disabled.
                if (this.Text == "From Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        Owner.Enabled = true;
                        stockStatusOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    // pos cannot equal both strings, so at most one of these two inner blocks
                    // closes the dialog on a click.
                    if (pos == "Stock Status On Sale Rate")
                    {
                        Owner.Enabled = true;
                        stockStatusSaleRateOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // The same pos rule applies to the To caption. "Stock Status" focuses
                // stockStatusOwner.cmbtoCode and "Stock Status On Sale Rate" focuses
                // stockStatusSaleRateOwner.cmbtoCode, and any other pos value leaves the dialog
                // open.
                if (this.Text == "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        Owner.Enabled = true;
                        stockStatusOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        Owner.Enabled = true;
                        stockStatusSaleRateOwner.cmbtoCode.Focus();
                        this.Close();
                    }

                }
                // The Quantity on Hand captions use the lower-case field names cmbfrmcode and
                // cmbtocode on quantityonHandOwner.
                if (this.Text == "From Code Help for Quantity on Hand")
                {
                    Owner.Enabled = true;
                    quantityonHandOwner.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    Owner.Enabled = true;
                    quantityonHandOwner.cmbtocode.Focus();
                    this.Close();
                }
                // The stock item checklist and stock register screens each take a From and To code
                // range. Each caption focuses one end of its own screen's range.
                if (this.Text == "From Code Help for Stock Item")
                {
                    Owner.Enabled = true;
                    stockItemCheckListOwner.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    Owner.Enabled = true;
                    stockItemCheckListOwner.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Register")
                {
                    Owner.Enabled = true;
                    stockRegisterOwner.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    Owner.Enabled = true;
                    stockRegisterOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // The sale/purchase consolidated screen takes an item range through cmbfrmitem and
                // cmbtoitem.
                if (this.Text == "From Item Code Help For Sale/Purchase")
                {
                    Owner.Enabled = true;
                    salePurchaseConsolidateOwner.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    Owner.Enabled = true;
                    salePurchaseConsolidateOwner.cmbtoitem.Focus();
                    this.Close();
                }
                // transactionChecklistOwner has four captions covering two ranges: supplier From
                // and To, then item From and To, each focusing its own text box.
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    transactionChecklistOwner.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    transactionChecklistOwner.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    transactionChecklistOwner.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    transactionChecklistOwner.txttoItem.Focus();
                    this.Close();
                }
                // purchaseSupplierOwner's From caption focuses txtFSCode, and its To caption
                // further down focuses txtTSCode. The supplier-wise pair between them belongs to
                // another screen.
                if (this.Text == "Help on From Supplier Code")
                {
                    Owner.Enabled = true;
                    purchaseSupplierOwner.txtFSCode.Focus();
                    this.Close();
                }
                // The From and To supplier-wise captions both focus
                // supplierWiseItemsOwner.cmbFSupp, so either return lands on the same combo.
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    supplierWiseItemsOwner.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    Owner.Enabled = true;
                    purchaseSupplierOwner.txtTSCode.Focus();
                    this.Close();
                }
                // The item-wise ledger captions focus cmbFrmCode and cmbtoCode on
                // itemWiseLedgerOwner.
                if (this.Text == "From Code Help for Item Wise Ledger")
                {
                    Owner.Enabled = true;
                    itemWiseLedgerOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Item Wise Ledger")
                {
                    Owner.Enabled = true;
                    itemWiseLedgerOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // Stock status on date has its own captions and owner field and does not read pos,
                // unlike the two stock status captions above.
                if (this.Text == "From Code Help for Stock Status on Date")
                {
                    Owner.Enabled = true;
                    stockStatusOnDateOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    Owner.Enabled = true;
                    stockStatusOnDateOwner.cmbtoCode.Focus();
                    this.Close();
                }
                // Both the From and To customer captions for GC land on the one field,
                // customerGCOwner.cmbCustomer.
                if (this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC")
                {
                    Owner.Enabled = true;
                    customerGCOwner.cmbCustomer.Focus();
                    this.Close();
                }
                // itemQuantityOwner takes an item range through cmbFrmItem and cmbToItem.
                if (this.Text == "From Item Help for Item Quantity")
                {
                    Owner.Enabled = true;
                    itemQuantityOwner.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    Owner.Enabled = true;
                    itemQuantityOwner.cmbToItem.Focus();
                    this.Close();
                }
                // FCUSTAMT and TCUSTAMT map to the From and To customer combos of customerAmountOwner.
                if (this.Text == "Cust Code Help For FCUSTAMT")
                {
                    Owner.Enabled = true;
                    customerAmountOwner.cmbFrmCust.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For TCUSTAMT")
                {
                    Owner.Enabled = true;
                    customerAmountOwner.cmbToCust.Focus();
                    this.Close();
                }
                // itemPurchaseOwner uses the same control names, cmbFICode and cmbTICode, as
                // itemSaleOwner. The caption text is what tells the two screens apart.
                if (this.Text == "Help Purchase From Item Code")
                {
                    Owner.Enabled = true;
                    itemPurchaseOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Purchase To Item Code")
                {
                    Owner.Enabled = true;
                    itemPurchaseOwner.cmbTICode.Focus();
                    this.Close();
                }
                // The RI captions focus the item range combos on receiptIssueSummaryOwner.
                if (this.Text == "Help RI From Item Code")
                {
                    Owner.Enabled = true;
                    receiptIssueSummaryOwner.cmbfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI To Item Code")
                {
                    Owner.Enabled = true;
                    receiptIssueSummaryOwner.cmbtoItem.Focus();
                    this.Close();
                }
                // The SR captions pick between the customer field and the item code field of
                // saleReturnOwner.
                if (this.Text == "SR CUST")
                {
                    Owner.Enabled = true;
                    saleReturnOwner.txtCustomer.Focus();
                    this.Close();
                }

                if (this.Text == "SR Code")
                {
                    Owner.Enabled = true;
                    saleReturnOwner.txtCode.Focus();
                    this.Close();
                }
                // The MM stock captions focus the item range combos on minMaxStockOwner.
                if (this.Text == "Item Code From MM Stock")
                {
                    Owner.Enabled = true;
                    minMaxStockOwner.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    Owner.Enabled = true;
                    minMaxStockOwner.cmbToItem.Focus();
                    this.Close();
                }
                // The EmpAtt caption returns to employeePaymentCommissionOwner.txtEMPID.
                if (this.Text == "Employee Id help for EmpAtt")
                {
                    Owner.Enabled = true;
                    employeePaymentCommissionOwner.txtEMPID.Focus();
                    this.Close();
                }
                // From here on each pair of captions, BH, TH, TR, II, IR and IEH, belongs to one
                // history or summary screen. The From and To words pick which of its two combos
                // gets the focus.
                if (this.Text == "Help BH From Item Code")
                {
                    Owner.Enabled = true;
                    itemBillHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help BH To Item Code")
                {
                    Owner.Enabled = true;
                    itemBillHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH From Item Code")
                {
                    Owner.Enabled = true;
                    transferIssueHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH To Item Code")
                {
                    Owner.Enabled = true;
                    transferIssueHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR From Item Code")
                {
                    Owner.Enabled = true;
                    transferReceiptHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR To Item Code")
                {
                    Owner.Enabled = true;
                    transferReceiptHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                // The II and IR pairs use cmbFICode and cmbTICode on itemIssueOwner and
                // itemReceiptOwner, while the history pairs use cmbFrmCode and cmbToCode.
                if (this.Text == "Help II From Item Code")
                {
                    Owner.Enabled = true;
                    itemIssueOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help II To Item Code")
                {
                    Owner.Enabled = true;
                    itemIssueOwner.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR From Item Code")
                {
                    Owner.Enabled = true;
                    itemReceiptOwner.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR To Item Code")
                {
                    Owner.Enabled = true;
                    itemReceiptOwner.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH From Item Code")
                {
                    Owner.Enabled = true;
                    itemEstimateHistoryOwner.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH To Item Code")
                {
                    Owner.Enabled = true;
                    itemEstimateHistoryOwner.cmbToCode.Focus();
                    this.Close();
                }
                // The employee-master branch uses the employeeMaster field instead of one of the
                // *Owner fields, so that field must be assigned by the caller that sets this title.
                if (this.Text == "Employee Id help for EM")
                {
                    Owner.Enabled = true;
                    employeeMaster.cmbEMPID.Focus();
                    this.Close();
                }
            }
            catch (SqlException ex)
            {
                // The string from ToString is not kept, so nothing is shown or recorded, and the
                // handler returns normally.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a null Owner or a null *Owner field, end up here
                // with the same result. The owner may already be enabled while the dialog is still
                // showing.
                ex.ToString();
            }

        }
        #endregion
    }
}
