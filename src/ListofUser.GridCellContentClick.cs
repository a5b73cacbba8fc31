/*
 * Hands the picked grid row's two values back to whichever screen opened this lookup dialog. On a
 * content click, the handler copies cell1 and cell2 into the shared id and nm fields when Text is
 * one of the listed titles. A chain of title checks then picks one owner field, calls its pass
 * method, usually re-enables this.Owner, focuses a control on that screen and closes. Beforehand,
 * the opening screen must set Text, the matching owner field and Owner, plus pos for the two Stock
 * Status titles. Any exception skips the remaining steps and is dropped, which leaves the dialog
 * open.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs when a cell's content is clicked. It routes the selected code and name to the
        /// screen that opened this dialog, chosen by exact match on the dialog's title (Text). The
        /// opening screen must set Text to one of the strings below, and must set the matching
        /// owner field. A title that matches nothing leaves the dialog open and the owner
        /// unchanged.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Any exception from the handoff, focus or close steps is caught and dropped at the
            // end. Steps after the failing one are skipped, so the dialog can stay open.
            try
            {

                    // The selected row's values are copied into id and nm before the handoff
                    // blocks, because every handoff below reads id and nm rather than the cells.
                    // String == is ordinal and case-sensitive, so "Customer profile" would not
                    // match "Customer Profile".
                    if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // Worked case: with Text set to Customer Profile, id and nm take cell1 and
                        // cell2 here. The Customer Profile block further down hands only id to its
                        // owner, so that block never reads nm.
                        id = cell1;
                        nm = cell2;
                    }
                    // The groups only decide which titles copy cell1 and cell2 into id and nm. The
                    // same assignment in several groups has no effect beyond the first match.
                    if (Text == "POS Billing" || Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No" || Text == "SR CUST")
                    {
                        // POS Billing is the one title in this group whose handoff passes id
                        // alone. PARTY LEDGER HELP, Help for Reference No and SR CUST each hand
                        // off both id and nm.
                        id = cell1;
                        nm = cell2;
                    }
                    // Order Booking copies here, while the Item Code title for the same screen
                    // copies in the large item group below. Both titles end up calling methods on
                    // orderBookingOwner.
                    if (Text == "Order Booking")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // This list must include a title before its handoff block below can pass this
                    // row's values. A title added only to a handoff block passes whatever id and
                    // nm already held.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code" || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code" || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "SR Code")
                    {
                        // Each range report lists both its From and To titles here, so either end
                        // copies the same two cells. Which end of the range gets filled is decided
                        // only by the pass method chosen in the handoff blocks, for example
                        // PassValue for From and PassValue1 for To on itemSaleOwner.
                        id = cell1;
                        nm = cell2;
                    }
                    // Category, unit of measure and supplier titles copy here. The
                    // purchase-supplier range titles Help on From Supplier Code and Help on To
                    // Supplier Code are not in this group; they copy in the mixed reference group
                    // further down, with the same result.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // Employee titles copy here. Their handoffs reach wastageOwner,
                    // purchaseOrderOwner, transferInternalOwner, employeePaymentCommissionOwner
                    // and employeeMaster, each through its own pass method.
                    if (Text == "Help for Employee" || Text == "Employee Id help for EM" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // The Transfer Issue and Transfer Receipt reference titles each sit in a
                    // one-title group. The copy is the same as in every other group, so keeping
                    // them separate or joining them into one condition gives the same id and nm.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // One condition serves a Transfer Internal reference title and both
                    // purchase-supplier range titles. Grouping has no effect on the values copied,
                    // only on which titles copy at all.
                    if (Text == "Reference No Help for Transfer Internal" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // The comparison is on the whole string, so this title and the longer
                    // Reference No Help for Purchase Entry Report never match each other. Each has
                    // its own group and reaches its own owner: purchaseEntryOwner or
                    // purchaseEntryReportOwner.
                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // Purchase Non Entry has its reference title here, and its item title copies
                    // in the item group. Both later go to purchaseNonEntryOwner, through
                    // PassValue3 and PassValue2 respectively.
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // The wastage reference title copies here and later goes to wastageOwner. That
                    // owner also receives the item title Help for Wastage and the employee title
                    // Help for Employee, each through a different pass method.
                    if (Text == "Reference No Help for Wastage")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // Both purchase-order reference titles copy the same cells, but their handoffs
                    // split. The plain title goes to purchaseOrderOwner.PassValue3; the title
                    // ending in Purchase Entry goes to purchaseEntryOwner.PassValue4.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        // This is the last copy group. The handoff blocks below read id and nm but
                        // never assign them, so this is the final point at which a click's values
                        // can enter those fields.
                        id = cell1;
                        nm = cell2;
                    }

                    // Each handoff block follows the same order: pass the values, re-enable the
                    // owner, focus a field on the owner, then close. The owner must be enabled
                    // before Focus, because a control on a disabled form cannot take focus. Close
                    // comes last so the dialog is still alive while the owner is updated.
                    if (Text == "Customer Profile")
                    {
                        // customerProfileOwner must have been set by the opening screen. If it is null, the
                        // NullReferenceException is swallowed by the catch below and the dialog
                        // stays open.
                        this.customerProfileOwner.PassValue(id);
                        // Enabled is set through the Form Owner property, not through
                        // customerProfileOwner, so the form re-enabled is whatever was assigned as
                        // this dialog's Owner. A null Owner throws here, and the catch then skips
                        // Focus and Close, so the dialog stays open.
                        this.Owner.Enabled = true;
                        // Focus returns false instead of throwing when the control cannot take
                        // focus. The result is ignored, so Close still runs in that case.
                        this.customerProfileOwner.cmbCustCode.Focus();
                        // This handler never assigns Text, and each title has exactly one handoff
                        // block. So after this Close no later check matches, and a click runs at
                        // most one handoff; only the two Stock Status titles add a second test, on
                        // pos.
                        this.Close();
                    }
                    // For POS Billing, only the code is passed and no field is focused. Focus
                    // stays wherever the owner puts it once re-enabled.
                    if (Text == "POS Billing")
                    {
                        // PassValue here takes one argument while most owners take two, so this
                        // title does not forward the value copied into nm to the billing screen.
                        this.posBillingOwner.PassValue(id);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "PARTY LEDGER HELP")
                    {
                        // The PARTY LEDGER HELP owner takes both code and name in one call.
                        this.partyLedgerOwner.PassValue(id, nm);
                        // This block keeps the same order as the others. The focus call below uses
                        // the field without this., which reads the same field as
                        // this.partyLedgerOwner.
                        this.Owner.Enabled = true;
                        partyLedgerOwner.txtPARTY.Focus();
                        this.Close();
                    }
                    if (Text == "Order Booking")
                    {
                        // orderBookingOwner takes the Order Booking pick through one-argument
                        // PassValue and the Item Code pick through two-argument PassValue1, so the
                        // two titles reach separate methods with different arities.
                        this.orderBookingOwner.PassValue(id);
                        this.Owner.Enabled = true;
                        this.orderBookingOwner.txtCode.Focus();
                        this.Close();
                    }
                    // "Code" and "Item Code" go to different owners: billing (posBillingOwner) and
                    // order booking (orderBookingOwner). Each lands focus on that screen's quantity
                    // spinner, so the user can type a quantity right after picking.
                    if (Text == "Code")
                    {
                        // posBillingOwner has two entry points: PassValue(id) for the POS Billing
                        // title and PassValue1(id, nm) for Code. Opening this dialog with the
                        // wrong title sends the pick into the wrong method.
                        this.posBillingOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.posBillingOwner.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Change Item Code")
                    {
                        // Change Item Code passes both values and returns focus to cmbICode on
                        // changeItemCodeOwner.
                        this.changeItemCodeOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.changeItemCodeOwner.cmbICode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code")
                    {
                        this.orderBookingOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.orderBookingOwner.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code for Bill Modify")
                    {
                        // billModifyOwner.PassValue1 takes the pair and focus lands on
                        // numericUpDown3, the same pattern as the Item Code path on order booking.
                        this.billModifyOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.billModifyOwner.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code Help")
                    {
                        // itemMasterOwner receives three different picks: PassValue1 for Category
                        // (cmbICategory), PassValue2 for Item Code Help (txtICode) and PassValue3
                        // for Supplier Code on Item Master (txtSUPPCODE). The title alone decides
                        // which field on that screen is filled.
                        this.itemMasterOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.itemMasterOwner.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Item Supplier Wise Code")
                    {
                        // supplierWiseItemsOwner takes four titles through four numbered methods:
                        // PassValue1 for From supplier, PassValue2 for From item, PassValue4 for
                        // To item and PassValue5 for To supplier. No PassValue3 call goes to this
                        // owner here, so the numbering does not follow the From/To order.
                        this.supplierWiseItemsOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.txtFItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Item Supplier Wise Code")
                    {
                        this.supplierWiseItemsOwner.PassValue4(id, nm);
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.txtFItem.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code Help Combo")
                    {
                        // comboItemOwner is reached only from this title, so a change to its
                        // PassValue affects no other lookup in this handler.
                        this.comboItemOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.comboItemOwner.cmbCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Category")
                    {
                        // Worked case: Text Category matches the category/supplier copy group
                        // above, so id and nm take cell1 and cell2. This block then calls
                        // itemMasterOwner.PassValue1 with them, enables Owner, focuses
                        // cmbICategory and closes.
                        this.itemMasterOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.itemMasterOwner.cmbICategory.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Code on Item Master")
                    {
                        this.itemMasterOwner.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.itemMasterOwner.txtSUPPCODE.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Settlement Mode")
                    {
                        // Settlement Mode copies through the large item group above even though it
                        // is not an item title. That membership is what makes id and nm current
                        // here.
                        this.settlementCodeMasterOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.settlementCodeMasterOwner.txtSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Category Code")
                    {
                        // Help on Category Code goes to itemCategoryMasterOwner, while Help for
                        // Category Code two blocks down goes to supplierMasterOwner. The two
                        // titles differ by one word and reach different screens.
                        this.itemCategoryMasterOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.itemCategoryMasterOwner.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on UOM Code")
                    {
                        // The UOM title copies in the category/supplier group above, and its
                        // handoff fills cmbUOMCode on unitofMeasurementOwner through the plain
                        // PassValue.
                        this.unitofMeasurementOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.unitofMeasurementOwner.cmbUOMCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Category Code")
                    {
                        // supplierMasterOwner gets the category pick through PassValue (focus
                        // txtItemCategory) and the supplier pick through PassValue1 (focus
                        // cmbSCode).
                        this.supplierMasterOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.supplierMasterOwner.txtItemCategory.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Supplier Code")
                    {
                        this.supplierMasterOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.supplierMasterOwner.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Operation")
                    {
                        // billOperationOwner serves three titles: PassValue for Bill Operation,
                        // PassValue1 for Bill Cancellation and PassCustCode for Undo Bill. All
                        // three copy in the customer or billing groups above.
                        this.billOperationOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.billOperationOwner.cmbCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Cancellation")
                    {
                        // Cancellation focuses txtBCId rather than the cmbCCode used by the Bill
                        // Operation title on the same owner.
                        this.billOperationOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.billOperationOwner.txtBCId.Focus();
                        this.Close();
                    }
                    // Undo Bill passes through a separate method on the same owner as Bill
                    // Operation and Bill Cancellation. No focus is set here.
                    if (Text == "Customer Code help for Undo Bill")
                    {
                        this.billOperationOwner.PassCustCode(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Item Code for Bill Refund")
                    {
                        // Bill Refund is copied in the item group and focuses txtCode on
                        // billRefundOwner.
                        this.billRefundOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.billRefundOwner.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Reference No")
                    {
                        // Help for Reference No goes to dayBookMngtOwner. It copied in the billing
                        // group above, not in any of the Reference No groups lower down, which
                        // list only longer, different titles.
                        this.dayBookMngtOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.dayBookMngtOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Code Help for AR Settlement")
                    {
                        // arSettlementOwner takes a supplier pick through PassValue (txtSCode) and
                        // a customer pick through PassValue1 (txtCCode). Both titles copy in the
                        // first customer group.
                        this.arSettlementOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.arSettlementOwner.txtSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code Help for AR Settlement")
                    {
                        this.arSettlementOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.arSettlementOwner.txtCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for From Item Code")
                    {
                        // Item sale range: PassValue fills the From end and focuses cmbFICode,
                        // while the To title below uses PassValue1 and cmbTICode. Swapping the two
                        // methods would swap the ends of the range.
                        this.itemSaleOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.itemSaleOwner.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for To Item Code")
                    {
                        this.itemSaleOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.itemSaleOwner.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Physical Stock")
                    {
                        // Help for Physical Stock copies in the item group and hands both values
                        // to physicalStockOwner.PassValue, then focuses txtCode.
                        this.physicalStockOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.physicalStockOwner.txtCode.Focus();
                        this.Close();
                    }
                    // MRN and Gate Entry hand off without moving focus.
                    if (Text == "Help for MRN")
                    {
                        this.mrnOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Help for Gate Entry")
                    {
                        this.gateEntryOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Help for Wastage")
                    {
                        // wastageOwner has three entry points here: PassValue for the item
                        // (numericUpDown1), PassValue1 for the employee (cmbECode) and PassValue2
                        // for the reference (txtRefNo).
                        this.wastageOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.wastageOwner.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        // Example: Text Reference No Help for Wastage copies in its own one-title
                        // group, then this block calls wastageOwner.PassValue2 and focuses
                        // txtRefNo. The item title Help for Wastage reaches PassValue and
                        // numericUpDown1 instead.
                        this.wastageOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.wastageOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Return")
                    {
                        // returnFormOwner likewise splits by method: PassValue for the item
                        // (txtCode), PassValue1 for the supplier (cmbSCode) and PassValue2 for the
                        // reference (txtRefNo).
                        this.returnFormOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.returnFormOwner.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Employee")
                    {
                        this.wastageOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.wastageOwner.cmbECode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Supplier")
                    {
                        this.returnFormOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.returnFormOwner.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        this.returnFormOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.returnFormOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Bar Printing")
                    {
                        // barCodePrintingOwner is reached only from Help for Bar Printing, which
                        // copies in the item group.
                        this.barCodePrintingOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.barCodePrintingOwner.textBox1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Internal")
                    {
                        // transferInternalOwner takes PassValue for the item (txtICode),
                        // PassValue1 for the received title (txtReceived) and PassValue2 for the
                        // reference (txtRefNo). The received title copies in the employee group
                        // and the reference title in the mixed group, not in the item group.
                        this.transferInternalOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.transferInternalOwner.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Received Help for Transfer Internal")
                    {
                        this.transferInternalOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.transferInternalOwner.txtReceived.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        this.transferInternalOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.transferInternalOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Receipt")
                    {
                        // Transfer Receipt and Transfer Issue each take an item pick through
                        // PassValue and a reference pick through PassValue1. Receipt focuses
                        // txtICode after an item pick; issue focuses numericUpDown1.
                        this.transferReceiptOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.transferReceiptOwner.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        // Reference picks on Transfer Receipt go through PassValue1 and land on
                        // txtRefNo; the title copies in its own one-title group above.
                        this.transferReceiptOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.transferReceiptOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Issue")
                    {
                        this.transferIssueOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.transferIssueOwner.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        this.transferIssueOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.transferIssueOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "From Customer Help")
                    {
                        // Customer-wise sale range: PassValue fills the From customer (txtFCust)
                        // and PassValue1 the To customer (txtTCust).
                        this.customerWiseSaleOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.customerWiseSaleOwner.txtFCust.Focus();
                        this.Close();
                    }
                    if (Text == "To Customer Help")
                    {
                        this.customerWiseSaleOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.customerWiseSaleOwner.txtTCust.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Ledger Help")
                    {
                        // The customer ledger pick goes to customerLedgerOwner. This title copies
                        // in the first customer group and is separate from PARTY LEDGER HELP,
                        // which has its own owner.
                        this.customerLedgerOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.customerLedgerOwner.txtCustCode.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Help for Purchase Order")
                    {
                        // purchaseOrderOwner takes four titles: PassValue for the supplier,
                        // PassValue1 for the employee, PassValue2 for the item and PassValue3 for
                        // the reference. Any change to one method's meaning on that screen must
                        // keep this mapping in step.
                        this.purchaseOrderOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseOrderOwner.txtSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Help for Purchase Order")
                    {
                        // The employee title for purchase orders copies in the employee group. Its
                        // handoff fills purchaseOrderOwner through PassValue1 and focuses
                        // txtEmpCode.
                        this.purchaseOrderOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseOrderOwner.txtEmpCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Order")
                    {
                        // After an item pick, focus goes to txtRate, not back to an item field, so
                        // the next keystrokes land in the rate box.
                        this.purchaseOrderOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseOrderOwner.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        this.purchaseOrderOwner.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseOrderOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        // A purchase-order reference picked for Purchase Entry goes to
                        // purchaseEntryOwner.PassValue4 and focuses txtPONO, not txtRefNo. The
                        // plain purchase-order title goes to purchaseOrderOwner instead.
                        this.purchaseEntryOwner.PassValue4(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseEntryOwner.txtPONO.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Help for Purchase Entry")
                    {
                        // purchaseEntryOwner receives PassValue for the supplier (txtSupCode),
                        // PassValue2 for the item (txtRate), PassValue3 for the reference
                        // (txtRefNo) and PassValue4 for the order number. PassValue1 is not called
                        // from this handler.
                        this.purchaseEntryOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseEntryOwner.txtSupCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Entry")
                    {
                        this.purchaseEntryOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseEntryOwner.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Non Entry")
                    {
                        // purchaseNonEntryOwner uses the same numbering as purchaseEntryOwner for
                        // the item (PassValue2, focus txtRate) and the reference (PassValue3,
                        // focus txtRefNo).
                        this.purchaseNonEntryOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseNonEntryOwner.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        this.purchaseEntryOwner.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseEntryOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        // The report screen uses the same method name, PassValue3, and focuses a
                        // combo box, cmbRefNo, rather than a text box.
                        this.purchaseEntryReportOwner.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseEntryReportOwner.cmbRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        this.purchaseNonEntryOwner.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseNonEntryOwner.txtRefNo.Focus();
                        this.Close();
                    }
                    // This title is shared by two report screens. The pos field tells them apart;
                    // both branches use the same handoff methods on different owners. If pos
                    // matches neither, nothing is passed and the dialog stays open.
                    if (Text == "From Item Help for Stock Status")
                    {
                        // Example: with Text From Item Help for Stock Status and pos Stock Status,
                        // this calls stockStatusOwner.PassValue1; with pos Stock Status On Sale
                        // Rate it calls stockStatusSaleRateOwner.PassValue1. pos is compared
                        // exactly, so a trailing space or a different case matches neither branch.
                        if (pos == "Stock Status")
                        {
                            this.stockStatusOwner.PassValue1(id, nm);
                            this.Owner.Enabled = true;
                            this.stockStatusOwner.cmbFrmCode.Focus();
                            this.Close();
                        }
                        // The two pos checks are separate ifs, not else-if. This handler does not
                        // change pos and it cannot equal both strings, so at most one branch runs.
                        if (pos == "Stock Status On Sale Rate")
                        {
                            this.stockStatusSaleRateOwner.PassValue1(id, nm);
                            this.Owner.Enabled = true;
                            this.stockStatusSaleRateOwner.cmbFrmCode.Focus();
                            this.Close();
                        }
                    }
                    // Same pos-based split as the From-item block, for the upper end of the range.
                    if (Text == "To Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            // The To end uses PassValue2 and focuses cmbtoCode on whichever screen
                            // pos selects, where the From block above uses PassValue1 and
                            // cmbFrmCode.
                            this.stockStatusOwner.PassValue2(id, nm);
                            this.Owner.Enabled = true;
                            this.stockStatusOwner.cmbtoCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            this.stockStatusSaleRateOwner.PassValue2(id, nm);
                            this.Owner.Enabled = true;
                            this.stockStatusSaleRateOwner.cmbtoCode.Focus();
                            this.Close();
                        }
                    }
                    if (Text == "From Code Help for Quantity on Hand")
                    {
                        // Quantity on hand range: PassValue for From (cmbfrmcode), PassValue1 for
                        // To (cmbtocode). These control names are all lower case, unlike the
                        // similar cmbFrmCode on other screens, and must match this screen's fields
                        // exactly.
                        this.quantityonHandOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.quantityonHandOwner.cmbfrmcode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Quantity on Hand")
                    {
                        this.quantityonHandOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.quantityonHandOwner.cmbtocode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Item")
                    {
                        // Stock item check list and stock register follow the same
                        // PassValue/PassValue1 From/To pattern, each with its own owner field.
                        this.stockItemCheckListOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.stockItemCheckListOwner.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Item")
                    {
                        this.stockItemCheckListOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.stockItemCheckListOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Register")
                    {
                        this.stockRegisterOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.stockRegisterOwner.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Register")
                    {
                        this.stockRegisterOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.stockRegisterOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Code Help For Sale/Purchase")
                    {
                        // Sale/purchase consolidate range: PassValue for the From item, PassValue1
                        // for the To item.
                        this.salePurchaseConsolidateOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.salePurchaseConsolidateOwner.cmbfrmitem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For Sale/Purchase")
                    {
                        this.salePurchaseConsolidateOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.salePurchaseConsolidateOwner.cmbtoitem.Focus();
                        this.Close();
                    }
                    if (Text == "From Supplier Code Help For CheckList")
                    {
                        // transactionChecklistOwner takes two ranges: suppliers through PassValue
                        // and PassValue1, and items through PassValue2 and PassValue3, each with
                        // its own focus target.
                        this.transactionChecklistOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.transactionChecklistOwner.txtfrmsupplier.Focus();
                        this.Close();
                    }
                    if (Text == "To Supplier Code Help For CheckList")
                    {
                        this.transactionChecklistOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.transactionChecklistOwner.txttoSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Code Help For CheckList")
                    {
                        // Item range on the checklist: PassValue2 for From (txtfrmItem) and
                        // PassValue3 for To (txttoItem). Both titles copy in the item group, while
                        // the supplier pair copies in the category/supplier group.
                        this.transactionChecklistOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.transactionChecklistOwner.txtfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For CheckList")
                    {
                        this.transactionChecklistOwner.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.transactionChecklistOwner.txttoItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Supplier Code")
                    {
                        // purchaseSupplierOwner starts at PassValue1 for From and PassValue2 for
                        // To; no plain PassValue call goes to it from here.
                        this.purchaseSupplierOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseSupplierOwner.txtFSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Supplier Wise Code")
                    {
                        this.supplierWiseItemsOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.supplierWiseItemsOwner.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Supplier Wise Code")
                    {
                        this.supplierWiseItemsOwner.PassValue5(id, nm);
                        this.Owner.Enabled = true;
                        this.supplierWiseItemsOwner.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Supplier Code")
                    {
                        // Help on To Supplier Code copies in the mixed reference group, like its
                        // From partner, and fills txtTSCode through PassValue2.
                        this.purchaseSupplierOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.purchaseSupplierOwner.txtTSCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Item Wise Ledger")
                    {
                        // Item-wise ledger range: PassValue for From (cmbFrmCode), PassValue1 for
                        // To (cmbtoCode).
                        this.itemWiseLedgerOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.itemWiseLedgerOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Item Wise Ledger")
                    {
                        this.itemWiseLedgerOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.itemWiseLedgerOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Status on Date")
                    {
                        // Stock status on date uses PassValue1/PassValue2 for From/To, like the
                        // Stock Status screens, not PassValue/PassValue1.
                        this.stockStatusOnDateOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.stockStatusOnDateOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Status on Date")
                    {
                        this.stockStatusOnDateOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.stockStatusOnDateOwner.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For GC")
                    {
                        // customerGCOwner takes PassValue for the GC title and PassValue1 for
                        // ToGC, focusing cmbCustomer and cmbToCust.
                        this.customerGCOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.customerGCOwner.cmbCustomer.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For ToGC")
                    {
                        this.customerGCOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.customerGCOwner.cmbToCust.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Help for Item Quantity")
                    {
                        // itemQuantityOwner takes the From pick through PassValue and the To pick
                        // through PassValue1.
                        this.itemQuantityOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.itemQuantityOwner.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Help for Item Quantity")
                    {
                        this.itemQuantityOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.itemQuantityOwner.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For FCUSTAMT")
                    {
                        // customerAmountOwner: FCUSTAMT goes through PassValue (cmbFrmCust) and
                        // TCUSTAMT through PassValue1 (cmbToCust).
                        this.customerAmountOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.customerAmountOwner.cmbFrmCust.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For TCUSTAMT")
                    {
                        this.customerAmountOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.customerAmountOwner.cmbToCust.Focus();
                        this.Close();
                    }

                    if (Text == "Help Purchase From Item Code")
                    {
                        // Item purchase range: PassValue for From (cmbFICode) and PassValue1 for
                        // To (cmbTICode). These are the same control names as on the item sale
                        // screen, but on itemPurchaseOwner.
                        this.itemPurchaseOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.itemPurchaseOwner.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help Purchase To Item Code")
                    {
                        this.itemPurchaseOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.itemPurchaseOwner.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI From Item Code")
                    {
                        // Receipt/issue summary range: PassValue for From (cmbfrmItem), PassValue1
                        // for To (cmbtoItem).
                        this.receiptIssueSummaryOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.receiptIssueSummaryOwner.cmbfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI To Item Code")
                    {
                        this.receiptIssueSummaryOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.receiptIssueSummaryOwner.cmbtoItem.Focus();
                        this.Close();
                    }
                    if (Text == "SR CUST")
                    {
                        // saleReturnOwner takes the SR CUST pick through PassValue (focus
                        // txtCustomer) and the SR Code pick through PassValue1 (focus txtCode). SR
                        // CUST copies in the billing group and SR Code in the item group.
                        this.saleReturnOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.saleReturnOwner.txtCustomer.Focus();
                        this.Close();
                    }
                    if (Text == "SR Code")
                    {
                        this.saleReturnOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.saleReturnOwner.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code From MM Stock")
                    {
                        // minMaxStockOwner uses PassValue1 for From and PassValue2 for To.
                        this.minMaxStockOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.minMaxStockOwner.cmbFrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code To MM Stock")
                    {
                        this.minMaxStockOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.minMaxStockOwner.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Id help for EmpAtt")
                    {
                        // The EmpAtt title goes to employeePaymentCommissionOwner.PassEmpId, a
                        // differently named method from the numbered PassValue family, and focuses
                        // txtEMPID.
                        this.employeePaymentCommissionOwner.PassEmpId(id, nm);
                        this.Owner.Enabled = true;
                        this.employeePaymentCommissionOwner.txtEMPID.Focus();
                        this.Close();
                    }
                    if (Text == "Help BH From Item Code")
                    {
                        // The BH, TH, TR, II, IR and IEH titles all use PassFCode for From and
                        // PassTCode for To, so their six owners share that method pair.
                        this.itemBillHistoryOwner.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemBillHistoryOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help BH To Item Code")
                    {
                        this.itemBillHistoryOwner.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemBillHistoryOwner.cmbToCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help TH From Item Code")
                    {
                        // Focus lands on cmbFrmCode/cmbToCode for BH, TH, TR and IEH, but on
                        // cmbFICode/cmbTICode for II and IR. Each name must match the field on its
                        // own screen.
                        this.transferIssueHistoryOwner.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.transferIssueHistoryOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help TH To Item Code")
                    {
                        this.transferIssueHistoryOwner.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.transferIssueHistoryOwner.cmbToCode.Focus();
                        this.Close();
                    }

                    if (Text == "Help TR From Item Code")
                    {
                        this.transferReceiptHistoryOwner.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.transferReceiptHistoryOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help TR To Item Code")
                    {
                        this.transferReceiptHistoryOwner.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.transferReceiptHistoryOwner.cmbToCode.Focus();
                        this.Close();
                    }

                    if (Text == "Help II From Item Code")
                    {
                        this.itemIssueOwner.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemIssueOwner.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help II To Item Code")
                    {
                        this.itemIssueOwner.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemIssueOwner.cmbTICode.Focus();
                        this.Close();
                    }

                    if (Text == "Help IR From Item Code")
                    {
                        this.itemReceiptOwner.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemReceiptOwner.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help IR To Item Code")
                    {
                        this.itemReceiptOwner.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemReceiptOwner.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help IEH From Item Code")
                    {
                        // IEH From uses PassFCode and focuses cmbFrmCode. Where this block sits
                        // relative to the others does not matter, since only one title can match a
                        // click.
                        this.itemEstimateHistoryOwner.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemEstimateHistoryOwner.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help IEH To Item Code")
                    {
                        this.itemEstimateHistoryOwner.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.itemEstimateHistoryOwner.cmbToCode.Focus();
                        this.Close();
                    }
                    // This block has no Owner.Enabled step. It goes straight to focus on
                    // employeeMaster's field, then closes.
                    if (Text == "Employee Id help for EM")
                    {
                        // PassEmpId is also the method name used for EmpAtt, but here it is called
                        // on a different owner field, employeeMaster.
                        this.employeeMaster.PassEmpId(id, nm);
                        this.employeeMaster.cmbEMPID.Focus();
                        this.Close();
                    }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The exception text is built and discarded, so a failed SQL step gives the user
                // no message.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Any other exception is dropped the same way.
                ex.ToString();
            }
        }
    }
}
