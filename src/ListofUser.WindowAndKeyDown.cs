/*
 * Keeps the ListofUser dialog fixed in place and gives it its keyboard behaviour: WndProc drops
 * the system move command, and the KeyDown handler deals with Enter, Escape, F1 and F2. Most of
 * the logic is in the Escape path, which uses the dialog's caption (Text) to work out which screen
 * opened it. The matching branch re-enables Owner, puts focus on one input control reached through
 * a typed owner field, and closes the dialog. The opener must set the caption, the matching owner
 * field and, for the two stock-status captions, pos before the user presses Escape. FormClosed
 * re-enables Owner as well, so the caller also becomes usable again when the dialog is closed some
 * other way.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : System.Windows.Forms.Form
    {
        // Disable moving the window
        protected override void WndProc(ref Message m)
        {

            // Every message passes through here before the base form handles it. Only one message
            // id is intercepted, and everything else reaches base.WndProc below unchanged.
            switch (m.Msg) {
                case 0x112:
                    // WM_SYSCOMMAND
                    int command = m.WParam.ToInt32() & 0xfff0;
                    // The mask clears the low four bits of wParam, which Windows uses internally,
                    // so that only the command itself is compared. 61456 is 0xF010, the move
                    // command, which is sent for a title-bar drag and for Move on the system menu.
                    // Returning early drops that command. For example, 0xF012 masks to 0xF010 and
                    // is dropped, while 0xF060, the close command, passes through.
                    if (command == 61456)
                        return;
                    // Otherwise, handled as normal
                    break;
            }
            // Reached by every message that was not dropped above. If this call were skipped for
            // other messages, the form would stop painting and stop responding to input.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs once the dialog has closed by any route, including the title-bar close button, so
        /// the caller is re-enabled even when Escape was not used. It reads Owner, so the dialog
        /// has to be shown with an owner form. The Escape branches have already enabled Owner, and
        /// setting it again here changes nothing further.
        /// </summary>
        private void ListofUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            Owner.Enabled = true;
        }

        /// <summary>
        /// Keyboard shortcuts for the dialog. Keys typed into child controls such as txtSearch only
        /// reach a form-level KeyDown handler when the form's KeyPreview is on. The four key checks
        /// are separate ifs, but a single KeyCode can match only one of them.
        /// </summary>
        private void ListofUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marks the key as handled, so no KeyPress event follows for this Enter and the
                // focused control does not act on it as a typed character.
                e.SuppressKeyPress = true;

                // The arguments mean forward, tab stops only, descend into nested containers, and
                // wrap from the last control back to the first. Enter therefore moves focus the
                // way Tab does and never leaves the form.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);//활성화된 컨트롤다음에 있는 컨트롤 포커스 이동
            }
            // Escape is matched against fixed caption strings, so the opener must set Text
            // exactly, including case and spacing. If the caption matches none of them, Escape
            // does nothing and the dialog stays open.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // The branches are separate ifs rather than else-ifs, so the comparisons go on
                // after a match. The captions are all different, so at most one branch acts.
                try
                {

                    // Each branch enables Owner before it calls Focus. A control inside a disabled
                    // form cannot take focus, so when the owner field refers to that same form,
                    // reversing the order would leave focus unset.
                    if (Text == "Customer Profile")
                    {
                        this.Owner.Enabled = true;
                        // Each branch uses its own owner field, such as customerProfileOwner or posBillingOwner,
                        // and the caller must have set the field that matches its caption. If that
                        // field is null, the exception is caught below, and the dialog stays open
                        // with the owner already enabled.
                        customerProfileOwner.cmbCustCode.Focus();
      
                        // Closing here raises FormClosed, which enables Owner a second time. The
                        // repeat is harmless.
                        this.Close();
                    }
                    // Owner and posBillingOwner are separate references. Owner is what gets
                    // enabled, while the focus target is reached through the typed field, so both
                    // must be set for this branch to finish.
                    if (Text == "POS Billing")
                    {
                        this.Owner.Enabled = true;
                        posBillingOwner.txtCode.Focus();      

                        this.Close();
                    }
                  
                    // An owner field is read only when its own caption matches. A dialog opened
                    // with this caption therefore needs only partyLedgerOwner set, and the other
                    // owner fields may stay null.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        this.Owner.Enabled = true;
                        partyLedgerOwner.txtPARTY.Focus();

                        this.Close();
                    }


                    // Only billModifyOwner has to be set for this caption. Its txtCode gets focus
                    // before the dialog closes.
                    if (Text == "Customer Code for Bill Modify")
                    {
                        this.Owner.Enabled = true;
                        billModifyOwner.txtCode.Focus();



                        this.Close();
                    }
                   
                    // The order booking screen is reached through orderBookingOwner, and its
                    // txtCode gets focus.
                    if (Text == "Order Booking")
                    {
                        this.Owner.Enabled = true;
                        orderBookingOwner.txtCode.Focus();

                       

                        this.Close();
                    }
                    // "Code" and "POS Billing" both send focus back to the same txtCode on
                    // posBillingOwner. Either caption can be used by that screen.
                    if (Text == "Code")
                    {
                        this.Owner.Enabled = true;
                        posBillingOwner.txtCode.Focus();                   
                        this.Close();
                    }
                    // The target here is a combo box, cmbICode, rather than a text box. Focus
                    // works the same way for both.
                    if (Text == "Help for Change Item Code")
                    {
                        this.Owner.Enabled = true;
                        changeItemCodeOwner.cmbICode.Focus();
                        this.Close();
                    }
                    // This caption returns to the same field as "Order Booking", through
                    // orderBookingOwner.
                    if (Text == "Item Code")
                    {
                        this.Owner.Enabled = true;
                        orderBookingOwner.txtCode.Focus();                 
                        this.Close();
                    }      
                    // This shares the target field with "Customer Code for Bill Modify", on
                    // billModifyOwner.
                    if (Text == "Item Code for Bill Modify")
                    {
                        this.Owner.Enabled = true;
                        billModifyOwner.txtCode.Focus();
                        this.Close();
                    }
                    // itemMasterOwner serves three captions in this method: this one goes to
                    // txtICode, "Category" goes to cmbICategory and "Supplier Code on Item Master"
                    // goes to txtSUPPCODE. An item master screen that opens the dialog under any
                    // of the three must set this field.
                    if (Text == "Item Code Help")
                    {
                        this.Owner.Enabled = true;
                        itemMasterOwner.txtICode.Focus();
                       
                        this.Close();
                    }
                    // supplierWiseItemsOwner serves four captions here. The item pair goes to
                    // txtFItem and the supplier pair, further down, goes to cmbFSupp.
                    if (Text == "Help on From Item Supplier Wise Code")
                    {
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.txtFItem.Focus();
                        
                        this.Close();
                    }

                    // The To caption sends focus back to the same control as the From caption on
                    // supplierWiseItemsOwner.
                    if (Text == "Help on To Item Supplier Wise Code")
                    {
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.txtFItem.Focus();
                        
                        this.Close();
                    }
                    // "Item Code Help Combo" and "Item Code Help" differ only by the last word,
                    // but they go to different owners: comboItemOwner here and itemMasterOwner
                    // above. A caption typed without "Combo" would land in the wrong branch.
                    if (Text == "Item Code Help Combo")
                    {
                        this.Owner.Enabled = true;
                        comboItemOwner.cmbCCode.Focus();
                       
                        this.Close();
                    }
                    // A caption of just "Category" is matched exactly. It shares itemMasterOwner
                    // with the item code help branch but focuses the category combo.
                    if (Text == "Category")
                    {
                        this.Owner.Enabled = true;
                        itemMasterOwner.cmbICategory.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Supplier Code on Item Master")
                    {
                        this.Owner.Enabled = true;
                        itemMasterOwner.txtSUPPCODE.Focus();
                      

                        this.Close();
                    }
                    // Settlement mode, category code and UOM code help each have a single caption
                    // that maps to one master screen and one field.
                    if (Text == "Help on Settlement Mode")
                    {
                        this.Owner.Enabled = true;
                        settlementCodeMasterOwner.txtSCode.Focus();                       
                        this.Close();
                    }
                    // "Help on Category Code" goes to itemCategoryMasterOwner, while "Help for
                    // Category Code" below goes to supplierMasterOwner. The two strings differ by
                    // one word, so the opener's caption decides which form gets focus back.
                    if (Text == "Help on Category Code")
                    {
                        this.Owner.Enabled = true;
                        itemCategoryMasterOwner.txtCode.Focus();                       
                        this.Close();
                    }
                    if (Text == "Help on UOM Code")
                    {
                        this.Owner.Enabled = true;
                        unitofMeasurementOwner.cmbUOMCode.Focus();                       
                        this.Close();
                    }
                    // supplierMasterOwner takes two captions: this one focuses txtItemCategory and
                    // "Help on Supplier Code" focuses cmbSCode.
                    if (Text == "Help for Category Code")
                    {
                        this.Owner.Enabled = true;
                        supplierMasterOwner.txtItemCategory.Focus();                        
                        this.Close();
                    }
                  
                    if (Text == "Help on Supplier Code")
                    {
                        this.Owner.Enabled = true;
                        supplierMasterOwner.cmbSCode.Focus();                        
                        this.Close();
                    }
                    // billOperationOwner serves both the bill operation caption and the
                    // cancellation caption. The first returns to cmbCCode and the second to
                    // txtBCId.
                    if (Text == "Customer Code for Bill Operation")
                    {
                        this.Owner.Enabled = true;
                        billOperationOwner.cmbCCode.Focus();
                        
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Cancellation")
                    {
                        this.Owner.Enabled = true;
                        billOperationOwner.txtBCId.Focus();
                        
                        this.Close();
                    }

                    // This branch has no focus target. It only re-enables Owner and closes, so it
                    // reads no owner field and needs only Owner to be set.
                    if (Text == "Customer Code help for Undo Bill")
                    {
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    // The bill refund screen gets focus back on its txtCode through
                    // billRefundOwner.
                    if (Text == "Item Code for Bill Refund")
                    {
                        this.Owner.Enabled = true;
                        billRefundOwner.txtCode.Focus();
                        
                        this.Close();
                    }
                    // The reference number help returns to txtRefNo on dayBookMngtOwner.
                    if (Text == "Help for Reference No")
                    {
                        this.Owner.Enabled = true;
                        dayBookMngtOwner.txtRefNo.Focus();
                       
                        this.Close();
                    }
                    // arSettlementOwner takes two captions: the supplier help returns to txtSCode
                    // and the customer help returns to txtCCode.
                    if (Text == "Supplier Code Help for AR Settlement")
                    {
                        this.Owner.Enabled = true;
                        arSettlementOwner.txtSCode.Focus();
                        
                        this.Close();
                    }
                    if (Text == "Customer Code Help for AR Settlement")
                    {
                        this.Owner.Enabled = true;
                        arSettlementOwner.txtCCode.Focus();                       
                        this.Close();
                    }
                    // The From and To captions for itemSaleOwner focus cmbFICode and cmbTICode in
                    // turn. Purchase, II and IR screens further down use similar From/To pairs
                    // with their own owner fields.
                    if (Text == "Help for From Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemSaleOwner.cmbFICode.Focus();                        
                        this.Close();
                    }
                    if (Text == "Help for To Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemSaleOwner.cmbTICode.Focus();
                       
                        this.Close();
                    }
                    // The physical stock help returns to txtCode on physicalStockOwner.
                    if (Text == "Help for Physical Stock")
                    {
                        this.Owner.Enabled = true;
                        physicalStockOwner.txtCode.Focus();
                       

                        this.Close();
                    }
                    // Like the undo bill branch, the MRN and gate entry captions re-enable Owner
                    // and close without focusing anything, so they read no owner field.
                    if (Text == "Help for MRN")
                    {
                        this.Owner.Enabled = true;                                          

                        this.Close();
                    }

                    if (Text == "Help for Gate Entry")
                    {
                        this.Owner.Enabled = true;

                        this.Close();
                    }
                    // wastageOwner serves three captions: this one focuses txtCode, the reference
                    // number help focuses txtRefNo, and the employee help focuses cmbECode.
                    if (Text == "Help for Wastage")
                    {
                        this.Owner.Enabled = true;
                        wastageOwner.txtCode.Focus();
                       

                        this.Close();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        this.Owner.Enabled = true;
                        wastageOwner.txtRefNo.Focus();
                       
                        this.Close();
                    }
                    // returnFormOwner serves three captions: item code to txtCode, supplier to
                    // cmbSCode, and reference number to txtRefNo.
                    if (Text == "Help for Return")
                    {
                        this.Owner.Enabled = true;
                        returnFormOwner.txtCode.Focus();
                      
                        this.Close();
                    }
                    // The employee help goes back through wastageOwner, the same form that the two
                    // wastage captions use.
                    if (Text == "Help for Employee")
                    {
                        this.Owner.Enabled = true;
                        wastageOwner.cmbECode.Focus();                        
                        this.Close();
                    }

                    // The supplier help goes back through returnFormOwner, which the return captions
                    // also use.
                    if (Text == "Help for Supplier")
                    {
                        this.Owner.Enabled = true;
                        returnFormOwner.cmbSCode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        this.Owner.Enabled = true;
                        returnFormOwner.txtRefNo.Focus();
                       
                        this.Close();
                    }
                    // The bar printing screen's target control is textBox1, reached through
                    // barCodePrintingOwner.
                    if (Text == "Help for Bar Printing")
                    {
                        this.Owner.Enabled = true;
                        barCodePrintingOwner.textBox1.Focus();
                       
                        this.Close();
                    }
                    // transferInternalOwner takes three captions, each with its own field: item
                    // code, received, and reference number.
                    if (Text == "Help for Transfer Internal")
                    {
                        this.Owner.Enabled = true;
                        transferInternalOwner.txtICode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Received Help for Transfer Internal")
                    {
                        this.Owner.Enabled = true;
                        transferInternalOwner.txtReceived.Focus();
                      

                        this.Close();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        this.Owner.Enabled = true;
                        transferInternalOwner.txtRefNo.Focus();
                        
                        this.Close();
                    }
                    // Transfer receipt and transfer issue follow the same shape. Each has an item
                    // code caption that goes to txtICode and a reference number caption that goes
                    // to txtRefNo on its own owner field.
                    if (Text == "Help for Transfer Receipt")
                    {
                        this.Owner.Enabled = true;
                        transferReceiptOwner.txtICode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        this.Owner.Enabled = true;
                        transferReceiptOwner.txtRefNo.Focus();
                        
                        this.Close();
                    }

                    if (Text == "Help for Transfer Issue")
                    {
                        this.Owner.Enabled = true;
                        transferIssueOwner.txtICode.Focus();

                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        this.Owner.Enabled = true;
                        transferIssueOwner.txtRefNo.Focus();

                        this.Close();
                    }
                    // The From and To customer help captions focus txtFCust and txtTCust on
                    // customerWiseSaleOwner.
                    if (Text == "From Customer Help")
                    {
                        this.Owner.Enabled = true;
                        customerWiseSaleOwner.txtFCust.Focus();
                        
                        this.Close();
                    }
                    if (Text == "To Customer Help")
                    {
                        this.Owner.Enabled = true;
                        customerWiseSaleOwner.txtTCust.Focus();                       
                        this.Close();
                    }
                    // The customer ledger help returns to txtCustCode on customerLedgerOwner.
                    if (Text == "Customer Ledger Help")
                    {
                        this.Owner.Enabled = true;
                        customerLedgerOwner.txtCustCode.Focus();
                       
                        this.Close();
                    }
                    // purchaseOrderOwner serves four captions: supplier, employee, item and
                    // reference number, each with its own text box.
                    if (Text == "Supplier Help for Purchase Order")
                    {
                        this.Owner.Enabled = true;
                        purchaseOrderOwner.txtSupplier.Focus();
                        
                        this.Close();
                    }
                    if (Text == "Employee Help for Purchase Order")
                    {
                        this.Owner.Enabled = true;
                        purchaseOrderOwner.txtEmpCode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Order")
                    {
                        this.Owner.Enabled = true;
                        purchaseOrderOwner.txtCode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        this.Owner.Enabled = true;
                        purchaseOrderOwner.txtRefNo.Focus();
                       
                        this.Close();
                    }
                    // purchaseEntryOwner also serves four captions: supplier to txtSupCode,
                    // purchase order number to txtPONO, item to txtCode and reference number to
                    // txtRefNo.
                    if (Text == "Supplier Help for Purchase Entry")
                    {
                        this.Owner.Enabled = true;
                        purchaseEntryOwner.txtSupCode.Focus();
                       
                        this.Close();
                    }
                    // This caption names a purchase order, but it goes to
                    // purchaseEntryOwner.txtPONO, not to purchaseOrderOwner. The field that must
                    // be set follows the branch, not the wording of the caption.
                    if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        this.Owner.Enabled = true;
                        purchaseEntryOwner.txtPONO.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Entry")
                    {
                        this.Owner.Enabled = true;
                        purchaseEntryOwner.txtCode.Focus();
                       
                        this.Close();
                    }

                    // The purchase non entry screen has two captions on purchaseNonEntryOwner,
                    // item code and reference number, both further down this method.
                    if (Text == "Item Help for Purchase Non Entry")
                    {
                        this.Owner.Enabled = true;
                        purchaseNonEntryOwner.txtCode.Focus();

                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        this.Owner.Enabled = true;
                        purchaseEntryOwner.txtRefNo.Focus();
                       
                        this.Close();
                    }
                    // The purchase entry report has its own owner field and caption, separate from
                    // purchase entry, and focuses cmbRefNo.
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        this.Owner.Enabled = true;
                        purchaseEntryReportOwner.cmbRefNo.Focus();

                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        this.Owner.Enabled = true;
                        purchaseNonEntryOwner.txtRefNo.Focus();

                        this.Close();
                    }
                    // One caption serves two different forms, so pos chooses between them. "Stock
                    // Status" focuses stockStatusOwner and "Stock Status On Sale Rate" focuses
                    // stockStatusSaleRateOwner. If pos matches neither, neither inner branch runs
                    // and the dialog stays open.
                    if (Text == "From Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            this.Owner.Enabled = true;
                            stockStatusOwner.cmbFrmCode.Focus();

                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            this.Owner.Enabled = true;
                            stockStatusSaleRateOwner.cmbFrmCode.Focus();

                            this.Close();
                        }
                    }
                    // Same pos dispatch as the From caption above, this time focusing cmbtoCode on
                    // whichever stock status form pos names.
                    if (Text == "To Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            this.Owner.Enabled = true;
                            stockStatusOwner.cmbtoCode.Focus();

                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            this.Owner.Enabled = true;
                            stockStatusSaleRateOwner.cmbtoCode.Focus();

                            this.Close();
                        }
                    }
                    // From here on, most reports come as From/To pairs. Each caption in a pair
                    // goes to its own range control on one shared owner field, for example
                    // cmbfrmcode and cmbtocode on quantityonHandOwner.
                    if (Text == "From Code Help for Quantity on Hand")
                    {
                        this.Owner.Enabled = true;
                        quantityonHandOwner.cmbfrmcode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "To Code Help for Quantity on Hand")
                    {
                        this.Owner.Enabled = true;
                        quantityonHandOwner.cmbtocode.Focus();
                      

                        this.Close();
                    }
                    // The stock item check list pair focuses cmbfrmCode and cmbtoCode on
                    // stockItemCheckListOwner.
                    if (Text == "From Code Help for Stock Item")
                    {
                        this.Owner.Enabled = true;
                        stockItemCheckListOwner.cmbfrmCode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Item")
                    {
                        this.Owner.Enabled = true;
                        stockItemCheckListOwner.cmbtoCode.Focus();
                        
                        this.Close();
                    }
                    // The stock register pair works the same way on stockRegisterOwner.
                    if (Text == "From Code Help for Stock Register")
                    {
                        this.Owner.Enabled = true;
                        stockRegisterOwner.cmbfrmCode.Focus();
                        
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Register")
                    {
                        this.Owner.Enabled = true;
                        stockRegisterOwner.cmbtoCode.Focus();
                      
                        this.Close();
                    }
                    // The sale/purchase consolidate pair focuses cmbfrmitem and cmbtoitem.
                    if (Text == "From Item Code Help For Sale/Purchase")
                    {
                        this.Owner.Enabled = true;
                        salePurchaseConsolidateOwner.cmbfrmitem.Focus();
                       
                        this.Close();
                    }
                    if (Text == "To Item Code Help For Sale/Purchase")
                    {
                        this.Owner.Enabled = true;
                        salePurchaseConsolidateOwner.cmbtoitem.Focus();
                        
                        this.Close();
                    }
                    // transactionChecklistOwner serves four captions, a From/To supplier pair and
                    // a From/To item pair, each going to its own text box.
                    if (Text == "From Supplier Code Help For CheckList")
                    {
                        this.Owner.Enabled = true;
                        transactionChecklistOwner.txtfrmsupplier.Focus();
                       
                        this.Close();
                    }
                    if (Text == "To Supplier Code Help For CheckList")
                    {
                        this.Owner.Enabled = true;
                        transactionChecklistOwner.txttoSupplier.Focus();
                       
                        this.Close();
                    }
                    if (Text == "From Item Code Help For CheckList")
                    {
                        this.Owner.Enabled = true;
                        transactionChecklistOwner.txtfrmItem.Focus();
                       
                        this.Close();
                    }
                    if (Text == "To Item Code Help For CheckList")
                    {
                        this.Owner.Enabled = true;
                        transactionChecklistOwner.txttoItem.Focus();
                       
                        this.Close();
                    }
                    // "Help on From Supplier Code" and "Help on From Supplier Wise Code" differ
                    // only by "Wise". They go to purchaseSupplierOwner and supplierWiseItemsOwner
                    // respectively.
                    if (Text == "Help on From Supplier Code")
                    {
                        this.Owner.Enabled = true;
                        purchaseSupplierOwner.txtFSCode.Focus();
                      
                        this.Close();
                    }
                    if (Text == "Help on From Supplier Wise Code")
                    {
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.cmbFSupp.Focus();
                        
                        this.Close();
                    }
                    // As above, the From and To supplier-wise captions both point at cmbFSupp on
                    // supplierWiseItemsOwner.
                    if (Text == "Help on To Supplier Wise Code")
                    {
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.cmbFSupp.Focus();
                        
                        this.Close();
                    }
                    // The To supplier caption pairs with the From one above, focusing txtTSCode on
                    // purchaseSupplierOwner.
                    if (Text == "Help on To Supplier Code")
                    {
                        this.Owner.Enabled = true;
                        purchaseSupplierOwner.txtTSCode.Focus();
                      
                        this.Close();
                    }
                    // The item wise ledger From/To pair focuses cmbFrmCode and cmbtoCode on
                    // itemWiseLedgerOwner.
                    if (Text == "From Code Help for Item Wise Ledger")
                    {
                        this.Owner.Enabled = true;
                        itemWiseLedgerOwner.cmbFrmCode.Focus();
                        
                        this.Close();
                    }
                    if (Text == "To Code Help for Item Wise Ledger")
                    {
                        this.Owner.Enabled = true;
                        itemWiseLedgerOwner.cmbtoCode.Focus();
                      

                        this.Close();
                    }
                    // The stock status on date pair has its own owner field,
                    // stockStatusOnDateOwner. It is not matched through pos the way the Stock
                    // Status captions above are.
                    if (Text == "From Code Help for Stock Status on Date")
                    {
                        this.Owner.Enabled = true;
                        stockStatusOnDateOwner.cmbFrmCode.Focus();
                       
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Status on Date")
                    {
                        this.Owner.Enabled = true;
                        stockStatusOnDateOwner.cmbtoCode.Focus();
                       
                        this.Close();
                    }
                    // This is the only branch that accepts either of two captions. Both return to
                    // the single cmbCustomer control on customerGCOwner.
                    if (Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC")
                    {
                        this.Owner.Enabled = true;
                        customerGCOwner.cmbCustomer.Focus();
                       
                        this.Close();
                    }
                    // The item quantity From/To pair focuses cmbFrmItem and cmbToItem on
                    // itemQuantityOwner.
                    if (Text == "From Item Help for Item Quantity")
                    {
                        this.Owner.Enabled = true;
                        itemQuantityOwner.cmbFrmItem.Focus();
                       
                        this.Close();
                    }
                    if (Text == "To Item Help for Item Quantity")
                    {
                        this.Owner.Enabled = true;
                        itemQuantityOwner.cmbToItem.Focus();
                        
                        this.Close();
                    }
                    // These two captions are matched exactly as written and go to cmbFrmCust and
                    // cmbToCust on customerAmountOwner.
                    if (Text == "Cust Code Help For FCUSTAMT")
                    {
                        this.Owner.Enabled = true;
                        customerAmountOwner.cmbFrmCust.Focus();
                       
                        this.Close();
                    }
                    if (Text == "Cust Code Help For TCUSTAMT")
                    {
                        this.Owner.Enabled = true;
                        customerAmountOwner.cmbToCust.Focus();
                        
                        this.Close();
                    }

                    // The purchase From/To pair focuses cmbFICode and cmbTICode on
                    // itemPurchaseOwner, the same control names the item sale pair uses on its own
                    // form.
                    if (Text == "Help Purchase From Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemPurchaseOwner.cmbFICode.Focus();

                        this.Close();
                    }
                    if (Text == "Help Purchase To Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemPurchaseOwner.cmbTICode.Focus();

                        this.Close();
                    }

                    // From this branch to the end, the captions use short prefixes that are
                    // compared literally. Each pair goes to the From and To controls of its own
                    // owner field.
                    if (Text == "Help RI From Item Code")
                    {
                        this.Owner.Enabled = true;
                        receiptIssueSummaryOwner.cmbfrmItem.Focus();

                        this.Close();
                    }
                    if (Text == "Help RI To Item Code")
                    {
                        this.Owner.Enabled = true;
                        receiptIssueSummaryOwner.cmbtoItem.Focus();

                        this.Close();
                    }
                    // saleReturnOwner takes two captions: customer to txtCustomer and code to
                    // txtCode.
                    if (Text == "SR CUST")
                    {
                        this.Owner.Enabled = true;
                        saleReturnOwner.txtCustomer.Focus();

                        this.Close();
                    }
                    if (Text == "SR Code")
                    {
                        this.Owner.Enabled = true;
                        saleReturnOwner.txtCode.Focus();

                        this.Close();
                    }
                    // The min/max stock pair focuses cmbFrmItem and cmbToItem on minMaxStockOwner.
                    if (Text == "Item Code From MM Stock")
                    {
                        this.Owner.Enabled = true;
                        minMaxStockOwner.cmbFrmItem.Focus();

                        this.Close();
                    }
                    if (Text == "Item Code To MM Stock")
                    {
                        this.Owner.Enabled = true;
                        minMaxStockOwner.cmbToItem.Focus();

                        this.Close();
                    }
                    // This caption goes to txtEMPID on employeePaymentCommissionOwner. The
                    // employee master caption at the end of the chain uses a different field.
                    if (Text == "Employee Id help for EmpAtt")
                    {
                        this.Owner.Enabled = true;
                        employeePaymentCommissionOwner.txtEMPID.Focus();

                        this.Close();
                    }
                    // The bill history, transfer issue history and transfer receipt history pairs
                    // each have their own owner field, with cmbFrmCode and cmbToCode as targets.
                    if (Text == "Help BH From Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemBillHistoryOwner.cmbFrmCode.Focus();

                        this.Close();
                    }
                    if (Text == "Help BH To Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemBillHistoryOwner.cmbToCode.Focus();

                        this.Close();
                    }
                    if (Text == "Help TH From Item Code")
                    {
                        this.Owner.Enabled = true;
                        transferIssueHistoryOwner.cmbFrmCode.Focus();

                        this.Close();
                    }
                    if (Text == "Help TH To Item Code")
                    {
                        this.Owner.Enabled = true;
                        transferIssueHistoryOwner.cmbToCode.Focus();

                        this.Close();
                    }
                    if (Text == "Help TR From Item Code")
                    {
                        this.Owner.Enabled = true;
                        transferReceiptHistoryOwner.cmbFrmCode.Focus();

                        this.Close();
                    }
                    if (Text == "Help TR To Item Code")
                    {
                        this.Owner.Enabled = true;
                        transferReceiptHistoryOwner.cmbToCode.Focus();

                        this.Close();
                    }
                    // The issue, receipt and estimate history pairs below follow the same From/To
                    // pattern on itemIssueOwner, itemReceiptOwner and itemEstimateHistoryOwner.
                    if (Text == "Help II From Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemIssueOwner.cmbFICode.Focus();

                        this.Close();
                    }
                    if (Text == "Help II To Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemIssueOwner.cmbTICode.Focus();

                        this.Close();
                    }
                    if (Text == "Help IR From Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemReceiptOwner.cmbFICode.Focus();

                        this.Close();
                    }
                    if (Text == "Help IR To Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemReceiptOwner.cmbTICode.Focus();

                        this.Close();
                    }
                    if (Text == "Help IEH From Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemEstimateHistoryOwner.cmbFrmCode.Focus();

                        this.Close();
                    }
                    if (Text == "Help IEH To Item Code")
                    {
                        this.Owner.Enabled = true;
                        itemEstimateHistoryOwner.cmbToCode.Focus();

                        this.Close();
                    }
                    // This branch uses the employeeMaster field instead of one of the *Owner
                    // fields. A caller setting this caption must fill employeeMaster.
                    if (Text == "Employee Id help for EM")
                    {
                        this.Owner.Enabled = true;
                        employeeMaster.cmbEMPID.Focus();

                        this.Close();
                    }

                }
                catch (SqlException sqle)
                {
                    // The SqlException clause has to come before the general one, since C# rejects
                    // a specific catch placed after a catch of its base type. In both clauses the
                    // ToString result is discarded, so any failure simply ends the Escape handling
                    // and leaves the dialog open.
                    sqle.ToString();
                }
                catch (Exception ex)
                {
                    // Any other exception, for example from an owner field that was not set, ends
                    // up here and is likewise discarded. The branches after the failing one are
                    // not tried.
                    ex.ToString();
                }
            }
            // F1 selects the code radio button and moves focus to the search box, so the user can
            // type at once without clicking. When both radio buttons are in one container,
            // checking this one clears the other.
            if (e.KeyCode == Keys.F1)
            {
                rbtnCode.Checked = true;
                txtSearch.Focus();
            }
            // F2 does the same with the description radio button and leaves focus in the search
            // box.
            if (e.KeyCode == Keys.F2)
            {
                rbtnDesc.Checked = true;
                txtSearch.Focus();
            }
        }
    }


}
