/*
 * Turns an Enter press on the lookup grid into a hand-off. The pair cell1 and cell2 is copied into
 * id and nm, then passed to whichever owner screen the window title names. After that, the owner's
 * Enabled is set to true, a control on it gets focus and this dialog closes. Routing runs in two
 * passes over this.Text: a set of title lists does the copy, and a run of per-title blocks does
 * the delivery, so a routed title must appear in both passes. All tests are separate ifs rather
 * than else-ifs, so every test runs. Exceptions are caught and their text is discarded.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Hands the picked row back to the screen that opened this dialog. The window title is the
        /// only routing key, so each title must match its screen's string exactly, including case
        /// and spacing. Each screen has its own typed owner field, such as purchaseOrderOwner or
        /// employeeMaster.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Everything below runs inside one try. If any owner's Pass method, a Focus call or a
            // Close call throws, the handler ends early and the remaining steps are skipped, so a
            // Close not yet reached leaves the dialog open.
            try
            {
                // Only Enter is acted on; every other key leaves e.Handled false and goes on to
                // the grid's normal handling. Keys.Enter and Keys.Return share one enum value, so
                // either name matches here.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The key is marked handled before any routing, so the keystroke counts as
                    // consumed even when a later step throws or the title matches no branch.
                    e.Handled = true;
                    
                    // This first pass only copies cell1 and cell2 into id and nm; nothing is
                    // delivered yet. Matching is ordinal, case-sensitive string equality, so
                    // "Customer Code help for Undo Bill" matches only with the lower-case "help"
                    // exactly as written here and in its delivery block below.
                    if (this.Text == "Customer Profile" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Customer Code Help for AR Settlement" ||
                        this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" ||
                        this.Text== "Customer Ledger Help"|| this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT"|| this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        // The delivery blocks further down read id and nm, not cell1 and cell2. A
                        // title routed below must therefore also appear in one of these copy
                        // lists, or it would pass on whatever id and nm held before.
                        id = cell1;
                        nm = cell2;                       
                    }

                    // This is a second customer-style list. "SR CUST" and "PARTY LEDGER HELP" are
                    // upper-case and must be set exactly that way by their screens. "Help for
                    // Reference No", delivered to the day book screen, also gets its pair from
                    // this list.
                    if (this.Text == "POS Billing" || this.Text== "PARTY LEDGER HELP" || this.Text == "Party Code Help for Day Book" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" ||
                        this.Text == "Help for Reference No" || this.Text == "SR CUST")
                    {
                        id = cell1;
                        nm = cell2;
                       
                    }

                    // Order Booking has its own single-title copy block. Its delivery block below
                    // passes only id.
                    if (this.Text == "Order Booking")
                    {
                        id = cell1;
                        nm = cell2;
                    
                    }

                    // These are item-code titles. Each test is whole-string equality, not a prefix
                    // or substring check. "Code" and "Item Code" are separate entries, and a title
                    // of "Item Code" matches only the second, which later routes to
                    // orderBookingOwner rather than posBillingOwner.
                    if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code Help" || this.Text == "Item Code From MM Stock" || this.Text == "Item Code To MM Stock" || this.Text == "Item Code Help Combo" ||
                        this.Text == "Help on Settlement Mode" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" ||
                        this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" ||
                        this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code" ||
                        this.Text== "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" ||this.Text== "Help for Transfer Receipt"||
                        this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry" ||
                        this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" ||
                        this.Text == "From Code Help for Stock Status" || this.Text == "To Code Help for Stock Status" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text== "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase"||
                        this.Text== "From Item Code Help For CheckList" ||   this.Text== "To Item Code Help For CheckList" || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger" ||
                        this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity"||
                        this.Text == "Help on From Item Supplier Wise Code" || this.Text== "Help on To Item Supplier Wise Code" || this.Text == "Help BH From Item Code" || this.Text == "Help BH To Item Code" || this.Text == "Help IEH From Item Code" || this.Text == "Help IEH To Item Code" ||
                        this.Text == "Help TH From Item Code" || this.Text == "Help TH To Item Code" || this.Text == "Help TR From Item Code" || this.Text == "Help TR To Item Code"|| this.Text == "Help II From Item Code" || this.Text == "Help II To Item Code" || this.Text == "Help IR From Item Code" || this.Text == "Help IR To Item Code"||this.Text== "SR Code" ||
                        this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item")
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    // These are category, unit-of-measure and supplier titles. "Help on Category
                    // Code" and "Help for Category Code" differ only in "on" versus "for", yet
                    // they go to different owners below, so one word in a title changes the
                    // destination.
                    if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code" || this.Text == "Help for Supplier" ||
                        this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Supplier Code on Item Master" || this.Text== "From Supplier Code Help For CheckList" ||
                        this.Text=="To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
                    {
                        id = cell1;
                        nm = cell2;                      
                    }

                    // These are employee titles. "Received Help for Transfer Internal" sits here
                    // too, so its pair is copied here before transferInternalOwner.PassValue1
                    // receives it.
                    if (this.Text == "Help for Employee" || this.Text == "Employee Id help for EM" ||  this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" ||
                        this.Text == "Employee Help for Purchase Non Entry" || this.Text== "Received Help for Transfer Internal" || this.Text == "Employee Id help for EmpAtt")   
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    // Each reference-number title below gets a one-title copy block with the same
                    // assignment as the lists above. Folding them into one list would not change
                    // what id and nm receive.
                    if(this.Text == "Help Ref No for Transfer Issue")
                    {
                        id=cell1;
                        nm=cell2;
                    }
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (this.Text == "Reference No Help for Purchase Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        // The Purchase Entry Report title has its own copy block here and its own
                        // delivery block on purchaseEntryReportOwner below.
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
                    
                    // Two purchase-order reference titles share this block, but their deliveries
                    // differ. The plain title goes to purchaseOrderOwner.PassValue3, and the
                    // Purchase Entry one goes to purchaseEntryOwner.PassValue4.
                    if (this.Text == "Reference No Help for Purchase Order" || this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    // This title's delivery block sits in the second Return region below, where it
                    // calls returnFormOwner.PassValue2.
                    if (this.Text == "Reference No Help for Return")
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    #region CUSTOMER PROFILE ADD/EDIT
                    // In this second pass, each block hands the pair to one owner screen, sets
                    // Owner.Enabled, focuses a control on that screen and closes this dialog. The
                    // ifs are not chained with else, so the remaining tests still run after a
                    // match. The outer titles are distinct strings, so at most one outer block
                    // fires per key press.
                    if (this.Text == "Customer Profile")
                    {
                        // Customer Profile passes only id; nm is copied above but not used by this
                        // call.
                        customerProfileOwner.PassValue(id);
                        // Owner.Enabled is set before Focus because a control whose parent form is
                        // disabled cannot take focus, so swapping these two lines would leave the
                        // Focus call without effect. If Owner is null, this line throws and the
                        // catch below ends the handler with the dialog still open.
                        this.Owner.Enabled=true;
                        customerProfileOwner.cmbCustCode.Focus();
                        // Close runs last, so the owner's control is focused while this window
                        // still exists. The same enable, focus, close order repeats in most blocks
                        // that follow.
                        this.Close();
                    }
                    #endregion                 

                    #region POS Billing

                    // POS Billing passes only id and focuses nothing on posBillingOwner. The item
                    // lookup for that same owner is the "Code" block further down.
                    if (this.Text == "POS Billing")
                    {
                        posBillingOwner.PassValue(id);
                        this.Owner.Enabled = true;
                        this.Close();
                    }

                    // The party ledger receives both values through a two-argument PassValue,
                    // unlike the one-argument calls used by Customer Profile, POS Billing and
                    // Order Booking.
                    if (this.Text == "PARTY LEDGER HELP")
                    {
                        partyLedgerOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        partyLedgerOwner.txtPARTY.Focus();
                        this.Close();
                    }

                    #endregion

                    #region ORDER BOOKING
                    // Order Booking takes only id here and focuses txtCode. Its item lookup
                    // arrives through PassValue1 under the "Item Code" title.
                    if (this.Text == "Order Booking")
                    {
                        orderBookingOwner.PassValue(id);
                        this.Owner.Enabled = true;
                        orderBookingOwner.txtCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region ITEM MASTER ADD/EDIT

                    // The title "Code" routes to posBillingOwner, the same owner used for "POS
                    // Billing", but through PassValue1 with both values. Focus then moves to the
                    // quantity spinner.
                    if (this.Text == "Code")
                    {
                        posBillingOwner.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        posBillingOwner.numericUpDown1.Focus();
                        this.Close();
                    }

                    // Owner and Close written without "this." are the same inherited Form members
                    // used by the neighbouring blocks; the two spellings behave the same.
                    if (this.Text == "Help for Change Item Code")
                    {
                        changeItemCodeOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        changeItemCodeOwner.cmbICode.Focus();
                        Close();
                    }

                    // Like "Code" above, but routed to orderBookingOwner, the Order Booking owner.
                    if (this.Text == "Item Code")
                    {
                        orderBookingOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        orderBookingOwner.numericUpDown3.Focus();
                        this.Close();
                    }
                    

                    // Bill Modify's item lookup goes through PassValue1 and puts focus on
                    // numericUpDown3, the same method and control names used by the Order Booking
                    // item block.
                    if (this.Text == "Item Code for Bill Modify")
                    {
                        billModifyOwner.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        billModifyOwner.numericUpDown3.Focus();
                        this.Close();
                    }

                    // itemMasterOwner serves three titles, each focusing a different field: "Item
                    // Code Help" through PassValue2, "Category" through PassValue1 and "Supplier
                    // Code on Item Master" through PassValue3.
                    if (this.Text == "Item Code Help")
                    {
                        itemMasterOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        itemMasterOwner.txtICode.Focus();
                        this.Close();
                    }

                    // supplierWiseItemsOwner takes four lookups. Item From and To go through
                    // PassValue2 and PassValue4 here, and supplier From and To go through
                    // PassValue1 and PassValue5 in the report region below.
                    if(this.Text== "Help on From Item Supplier Wise Code")
                    {
                        supplierWiseItemsOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.txtFItem.Focus();
                        this.Close();
                    }

                    // The To item block focuses txtFItem, the same control as the From block; only
                    // the method number tells the two apart.
                    if (this.Text == "Help on To Item Supplier Wise Code")
                    {
                        supplierWiseItemsOwner.PassValue4(id, nm);
                        this.Owner.Enabled = true;
                        supplierWiseItemsOwner.txtFItem.Focus();
                        this.Close();
                    }

                    // The combo screen takes the pair through PassValue and focuses cmbCCode.
                    if (this.Text == "Item Code Help Combo")
                    {
                        comboItemOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        comboItemOwner.cmbCCode.Focus();
                        this.Close();
                    }

                    // "Category" is copied by the category and supplier list, not the item list,
                    // even though its block sits in the item master region.
                    if (this.Text == "Category")
                    {
                        itemMasterOwner.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        itemMasterOwner.cmbICategory.Focus();
                        this.Close();
                    }

                    // The supplier pick for the item master uses PassValue3 and focuses
                    // txtSUPPCODE.
                    if (this.Text == "Supplier Code on Item Master")
                    {
                        itemMasterOwner.PassValue3(id,nm);
                        this.Owner.Enabled = true;
                        itemMasterOwner.txtSUPPCODE.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Settlement Code Master and Category Master

                    // This title gets its pair from the item-code copy list above. Which list
                    // copies a title does not matter, since every list performs the same
                    // assignment.
                    if (this.Text == "Help on Settlement Mode")
                    {
                         settlementCodeMasterOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        settlementCodeMasterOwner.txtSCode.Focus();
                        this.Close();
                    }

                    // The category master and the unit-of-measurement screen each take a single
                    // lookup through PassValue.
                    if (this.Text == "Help on Category Code")
                    {
                        itemCategoryMasterOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        itemCategoryMasterOwner.txtCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Help on UOM Code")
                    {
                        unitofMeasurementOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        unitofMeasurementOwner.cmbUOMCode.Focus();
                        this.Close();
                    }

                    // "Help for Category Code" goes to supplierMasterOwner, not
                    // itemCategoryMasterOwner. The supplier master uses PassValue for the category
                    // and PassValue1 for the supplier code.
                    if (this.Text == "Help for Category Code")
                    {
                        supplierMasterOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        supplierMasterOwner.txtItemCategory.Focus();
                        this.Close();
                    }

                    if (this.Text == "Help on Supplier Code")
                    {
                        supplierMasterOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        supplierMasterOwner.cmbSCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Bill Operation

                    // billOperationOwner takes three customer lookups: PassValue for bill
                    // operation, PassValue1 for cancellation and PassCustCode for undo bill.
                    if (this.Text == "Customer Code for Bill Operation")
                    {
                        billOperationOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        billOperationOwner.cmbCCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Customer Code for Bill Cancellation")
                    {
                        billOperationOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        billOperationOwner.txtBCId.Focus();
                        this.Close();
                    }

                    if (this.Text == "Customer Code help for Undo Bill")
                    {
                        // The undo-bill block focuses no control; it goes straight from enabling
                        // the owner to closing.
                        billOperationOwner.PassCustCode(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }

                    #endregion

                    #region Bill Refund

                    // Bill refund's item lookup focuses txtCode after PassValue.
                    if (this.Text == "Item Code for Bill Refund")
                    {
                        billRefundOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        billRefundOwner.txtCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Day Book

                    // The day book reference lookup gets its pair from the second, customer-style
                    // copy list and focuses txtRefNo.
                    if (this.Text == "Help for Reference No")
                    {
                        dayBookMngtOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        dayBookMngtOwner.txtRefNo.Focus();
                        this.Close();
                    }



                    #endregion

                    #region AR Settlement

                    // "Supplier Code Help for AR Settlement" is copied by the first, customer-code
                    // list. The two AR titles then split between PassValue and PassValue1 on
                    // arSettlementOwner.
                    if (this.Text == "Supplier Code Help for AR Settlement")
                    {
                        arSettlementOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        arSettlementOwner.txtSCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Customer Code Help for AR Settlement")
                    {
                        arSettlementOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        arSettlementOwner.txtCCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region ITEM SALE

                    // Item sale From and To go through PassValue and PassValue1 and focus
                    // cmbFICode and cmbTICode.
                    if(this.Text=="Help for From Item Code")
                    {
                        itemSaleOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        itemSaleOwner.cmbFICode.Focus();
                        Close();
                    }

                    if(this.Text=="Help for To Item Code")
                    {
                        itemSaleOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        itemSaleOwner.cmbTICode.Focus();
                        Close();
                    }

                    #endregion

                    #region Physical Stock

                    // Physical stock focuses txtCode after PassValue.
                    if (this.Text == "Help for Physical Stock")
                    {
                        physicalStockOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        physicalStockOwner.txtCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region MRN

                    // MRN, like gate entry below, delivers and closes without focusing any control
                    // on its owner.
                    if(this.Text== "Help for MRN")
                    {
                        mrnOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        Close();
                    }

                    #endregion

                    #region Gate Entry

                    if (this.Text == "Help for Gate Entry")
                    {
                        gateEntryOwner.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }

                    #endregion

                    #region Wastage

                    // wastageOwner takes three lookups. Items go through PassValue with focus on
                    // numericUpDown1, reference numbers through PassValue2, and employees through
                    // PassValue1.
                    if (this.Text == "Help for Wastage")
                    {
                        wastageOwner.PassValue(id,nm);
                        this.Owner.Enabled = true;
                        wastageOwner.numericUpDown1.Focus();
                        this.Close();
                    }

                    if (this.Text == "Reference No Help for Wastage")
                    {
                        wastageOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        wastageOwner.txtRefNo.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Return

                    // The Return item lookup focuses numericUpDown1, the same control name used by
                    // the Wastage and Transfer Issue item blocks.
                    if (this.Text == "Help for Return")
                    {
                        returnFormOwner.PassValue(id,nm);
                        this.Owner.Enabled = true;
                        returnFormOwner.numericUpDown1.Focus();
                        this.Close();
                    }

                    #endregion


                    // The employee title is served by wastageOwner, the Wastage owner, so it sits
                    // outside the Return region that follows.
                    if (this.Text == "Help for Employee")
                    {
                        wastageOwner.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        wastageOwner.cmbECode.Focus();
                        this.Close();
                    }

                    #region Return

                    // returnFormOwner takes three lookups: items through PassValue, suppliers through
                    // PassValue1 and reference numbers through PassValue2.
                    if (this.Text == "Help for Supplier")
                    {
                        returnFormOwner.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        returnFormOwner.cmbSCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Reference No Help for Return")
                    {
                        returnFormOwner.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        returnFormOwner.txtRefNo.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Bar Printing

                    // Bar printing passes the pair and focuses textBox1.
                    if (this.Text == "Help for Bar Printing")
                    {
                        barCodePrintingOwner.PassValue(id,nm);
                        this.Owner.Enabled = true;
                        barCodePrintingOwner.textBox1.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Transfer Internal

                    // transferInternalOwner takes items through PassValue, the received-by
                    // employee through PassValue1 and reference numbers through PassValue2, each
                    // focusing its matching text box.
                    if(this.Text== "Help for Transfer Internal")
                    {
                        transferInternalOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        transferInternalOwner.txtICode.Focus();
                        Close();
                    }

                    if (this.Text == "Received Help for Transfer Internal")
                    {
                        transferInternalOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        transferInternalOwner.txtReceived.Focus();
                        Close();
                    }

                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        transferInternalOwner.PassValue2(id, nm);
                        Owner.Enabled = true;
                        transferInternalOwner.txtRefNo.Focus();
                        Close();
                    }

                    #endregion

                    #region Transfer Receipt

                    // transferReceiptOwner splits items and reference numbers between PassValue
                    // and PassValue1.
                    if (this.Text == "Help for Transfer Receipt")
                    {
                        transferReceiptOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        transferReceiptOwner.txtICode.Focus();
                        Close();
                    }

                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        transferReceiptOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        transferReceiptOwner.txtRefNo.Focus();
                        Close();
                    }

                    #endregion

                    #region Transfer Issue
                    // transferIssueOwner uses the same PassValue and PassValue1 split as transfer
                    // receipt, but its item block focuses numericUpDown1 instead of an item text
                    // box.
                    if(this.Text== "Help for Transfer Issue")
                    {
                        transferIssueOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        transferIssueOwner.numericUpDown1.Focus();
                        Close();
                    }

                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        transferIssueOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        transferIssueOwner.txtRefNo.Focus();
                        Close();
                    }
                        #endregion

                    #region Customer Wise Sale
                    // The From and To customer picks for customer-wise sale go through PassValue
                    // and PassValue1.
                    if (this.Text== "From Customer Help")
                    {
                        customerWiseSaleOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        customerWiseSaleOwner.txtFCust.Focus();
                        Close();
                    }

                    if (this.Text == "To Customer Help")
                    {
                        customerWiseSaleOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        customerWiseSaleOwner.txtTCust.Focus();
                        Close();
                    }
                    #endregion

                    #region  Customer Ledger

                    // Text without "this." reads the same Form.Text property as the other tests.
                    if (Text == "Customer Ledger Help")
                    {
                        customerLedgerOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        customerLedgerOwner.txtCustCode.Focus();
                        Close();
                    }

                    #endregion

                    #region PURCHASE ORDER

                    // purchaseOrderOwner takes four lookups, PassValue through PassValue3:
                    // supplier, employee, item and reference number, in that order.
                    if (this.Text == "Supplier Help for Purchase Order")
                    {
                        purchaseOrderOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        purchaseOrderOwner.txtSupplier.Focus();
                        Close();

                    }
                    if (this.Text == "Employee Help for Purchase Order")
                    {
                        purchaseOrderOwner.PassValue1(id,nm);
                        Owner.Enabled = true;
                        purchaseOrderOwner.txtEmpCode.Focus();
                        Close();

                    }
                    // After an item pick, focus moves to txtRate rather than an item field, so the
                    // next entry on the purchase order is the rate.
                    if (this.Text== "Item Help for Purchase Order")
                    {
                        purchaseOrderOwner.PassValue2(id,nm);
                        Owner.Enabled = true;
                        purchaseOrderOwner.txtRate.Focus();
                        Close();

                    }
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        purchaseOrderOwner.PassValue3(id,nm);
                        Owner.Enabled = true;
                        purchaseOrderOwner.txtRefNo.Focus();
                        Close();

                    }
                    #endregion

                    #region PURCHASE ENTRY

                    // The purchase-order reference picked from purchase entry arrives through
                    // PassValue4 and focuses txtPONO. This is separate from the entry's own
                    // reference number, which comes through PassValue3.
                    if(this.Text== "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        purchaseEntryOwner.PassValue4(id, nm);
                        Owner.Enabled = true;
                        purchaseEntryOwner.txtPONO.Focus();
                        Close();
                    }

                    // On purchaseEntryOwner, the supplier goes through PassValue and the item
                    // through PassValue2, whose block again focuses txtRate.
                    if (this.Text == "Supplier Help for Purchase Entry")
                    {
                        purchaseEntryOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        purchaseEntryOwner.txtSupCode.Focus();
                        Close();
                    }
                    if (this.Text == "Item Help for Purchase Entry")
                    {
                        purchaseEntryOwner.PassValue2(id, nm);
                        Owner.Enabled = true;
                        purchaseEntryOwner.txtRate.Focus();
                        Close();
                    }
                    // The non-entry screen has its own owner, purchaseNonEntryOwner, but reuses
                    // the entry screen's method numbers: PassValue2 for items and PassValue3 for
                    // reference numbers.
                    if (this.Text == "Item Help for Purchase Non Entry")
                    {
                        purchaseNonEntryOwner.PassValue2(id, nm);
                        Owner.Enabled = true;
                        purchaseNonEntryOwner.txtRate.Focus();
                        Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Entry")
                    {
                        purchaseEntryOwner.PassValue3(id, nm);
                        Owner.Enabled = true;
                        purchaseEntryOwner.txtRefNo.Focus();
                        Close();
                    }
                    // The report screen receives the value through PassValue3, the same method
                    // name used by the entry screen, but on purchaseEntryReportOwner.
                    if (this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        purchaseEntryReportOwner.PassValue3(id, nm);
                        Owner.Enabled = true;
                        purchaseEntryReportOwner.cmbRefNo.Focus();
                        Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Non Entry")
                    {
                        purchaseNonEntryOwner.PassValue3(id, nm);
                        Owner.Enabled = true;
                        purchaseNonEntryOwner.txtRefNo.Focus();
                        Close();
                    }
                    #endregion

                    #region StockStatus

                    // The Stock Status titles need a second key, pos, because two owner screens
                    // share the same two titles. pos picks stockStatusOwner or
                    // stockStatusSaleRateOwner.
                    if(this.Text== "From Item Help for Stock Status")
                    {
                        // pos is compared by exact string equality. Example: with Text "From Item
                        // Help for Stock Status" and pos "Stock Status On Sale Rate", the first
                        // test fails and the second calls stockStatusSaleRateOwner.PassValue1. If
                        // pos equals neither string, nothing is delivered and the dialog stays
                        // open.
                        if (this.pos == "Stock Status")
                        {
                            stockStatusOwner.PassValue1(id, nm);
                            Owner.Enabled = true;
                            stockStatusOwner.cmbFrmCode.Focus();
                            Close();
                        }
                        // This is a plain if, not an else if. pos cannot equal both strings, so at
                        // most one inner block runs.
                        if(this.pos== "Stock Status On Sale Rate")
                        {
                            stockStatusSaleRateOwner.PassValue1(id, nm);
                            Owner.Enabled = true;
                            stockStatusSaleRateOwner.cmbFrmCode.Focus();
                            Close();
                        }

                    }
                    // The To title mirrors the From title, using PassValue2 and cmbtoCode on
                    // whichever owner pos selects.
                    if(this.Text== "To Item Help for Stock Status")
                    {
                        if (this.pos == "Stock Status")
                        {
                            stockStatusOwner.PassValue2(id, nm);
                            Owner.Enabled = true;
                            stockStatusOwner.cmbtoCode.Focus();
                            Close();
                        }
                        if (this.pos == "Stock Status On Sale Rate")
                        {
                            stockStatusSaleRateOwner.PassValue2(id, nm);
                            Owner.Enabled = true;
                            stockStatusSaleRateOwner.cmbtoCode.Focus();
                            Close();
                        }
                    }
                    #endregion

                    #region QOH REPORT

                    // The quantity on hand, stock item, stock register and sale/purchase reports
                    // each use PassValue for From and PassValue1 for To.
                    if(this.Text== "From Code Help for Quantity on Hand")
                    {
                        quantityonHandOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        quantityonHandOwner.cmbfrmcode.Focus();
                        Close();
                    }

                    if(this.Text== "To Code Help for Quantity on Hand")
                    {
                        quantityonHandOwner.PassValue1(id,nm);
                        Owner.Enabled = true;
                        quantityonHandOwner.cmbtocode.Focus();
                        Close();
                    }
                    // These Stock Item titles are in the item-code list above, so id and nm are
                    // refreshed before these branches run.
                    if (this.Text == "From Code Help for Stock Item")
                    {
                        stockItemCheckListOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        stockItemCheckListOwner.cmbfrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "To Code Help for Stock Item")
                    {
                        stockItemCheckListOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        stockItemCheckListOwner.cmbtoCode.Focus();
                        Close();
                    }
                    // The stock register uses cmbfrmCode and cmbtoCode, the same control names as
                    // the stock item checklist above.
                    if (this.Text == "From Code Help for Stock Register")
                    {
                        stockRegisterOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        stockRegisterOwner.cmbfrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "To Code Help for Stock Register")
                    {
                        stockRegisterOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        stockRegisterOwner.cmbtoCode.Focus();
                        Close();
                    }

                    if(this.Text== "From Item Code Help For Sale/Purchase")
                    {
                        salePurchaseConsolidateOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        salePurchaseConsolidateOwner.cmbfrmitem.Focus();
                        Close();
                    }

                    if (this.Text == "To Item Code Help For Sale/Purchase")
                    {
                        salePurchaseConsolidateOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        salePurchaseConsolidateOwner.cmbtoitem.Focus();
                        Close();
                    }

                    // transactionChecklistOwner takes four range ends: suppliers through PassValue
                    // and PassValue1, and items through PassValue2 and PassValue3.
                    if(this.Text== "From Supplier Code Help For CheckList")
                    {
                        transactionChecklistOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        transactionChecklistOwner.txtfrmsupplier.Focus();
                        Close();
                    }
                    if (this.Text == "To Supplier Code Help For CheckList")
                    {
                        transactionChecklistOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        transactionChecklistOwner.txttoSupplier.Focus();
                        Close();
                    }

                    if (this.Text == "From Item Code Help For CheckList")
                    {
                        transactionChecklistOwner.PassValue2(id, nm);
                        Owner.Enabled = true;
                        transactionChecklistOwner.txtfrmItem.Focus();
                        Close();
                    }
                    if (this.Text == "To Item Code Help For CheckList")
                    {
                        transactionChecklistOwner.PassValue3(id, nm);
                        Owner.Enabled = true;
                        transactionChecklistOwner.txttoItem.Focus();
                        Close();
                    }

                    // purchaseSupplierOwner numbers its methods from PassValue1: From goes there,
                    // and To, further down, goes to PassValue2. The supplier-wise blocks between
                    // them do not affect this pair, since the titles exclude each other.
                    if (this.Text== "Help on From Supplier Code")
                    {
                        purchaseSupplierOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        purchaseSupplierOwner.txtFSCode.Focus();
                        Close();
                    }

                    // Both Supplier Wise Code titles focus cmbFSupp; To calls PassValue5.
                    if (this.Text == "Help on From Supplier Wise Code")
                    {
                        supplierWiseItemsOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        supplierWiseItemsOwner.cmbFSupp.Focus();
                        Close();
                    }
                    if (this.Text == "Help on To Supplier Wise Code")
                    {
                        supplierWiseItemsOwner.PassValue5(id, nm);
                        Owner.Enabled = true;
                        supplierWiseItemsOwner.cmbFSupp.Focus();
                        Close();
                    }

                    if (this.Text == "Help on To Supplier Code")
                    {
                        purchaseSupplierOwner.PassValue2(id,nm);
                        Owner.Enabled = true;
                        purchaseSupplierOwner.txtTSCode.Focus();
                        Close();
                    }

                    // The item-wise ledger follows the same pattern: PassValue for From and
                    // PassValue1 for To.
                    if (this.Text == "From Code Help for Item Wise Ledger")
                    {
                        itemWiseLedgerOwner.PassValue(id, nm);
                        Owner.Enabled = true;
                        itemWiseLedgerOwner.cmbFrmCode.Focus();
                        Close();
                    }
                    if (this.Text == "To Code Help for Item Wise Ledger")
                    {
                        itemWiseLedgerOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        itemWiseLedgerOwner.cmbtoCode.Focus();
                        Close();
                    }

                    // The From and To Stock Status on Date titles call PassValue1 and PassValue2
                    // and focus their own combo.
                    if(this.Text== "From Code Help for Stock Status on Date")
                    {
                        stockStatusOnDateOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        stockStatusOnDateOwner.cmbFrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "To Code Help for Stock Status on Date")
                    {
                        stockStatusOnDateOwner.PassValue2(id, nm);
                        Owner.Enabled = true;
                        stockStatusOnDateOwner.cmbtoCode.Focus();
                        Close();
                    }

                    // Customer GC From and To go through PassValue and PassValue1. The To title is
                    // spelled "ToGC" with no space, and it must match exactly.
                    if(this.Text== "Cust Code Help For GC")
                    {
                        customerGCOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        customerGCOwner.cmbCustomer.Focus();
                        Close();
                    }

                    if(this.Text== "Cust Code Help For ToGC")
                    {
                        customerGCOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        customerGCOwner.cmbToCust.Focus();
                        Close();
                    }

                    // Both item-quantity titles focus cmbToItem; only the method, PassValue or
                    // PassValue1, tells From from To.
                    if(this.Text== "From Item Help for Item Quantity")
                    {
                        itemQuantityOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        itemQuantityOwner.cmbToItem.Focus();
                        Close();
                    }
                    if(this.Text== "To Item Help for Item Quantity")
                    {
                        itemQuantityOwner.PassValue1(id,nm);
                        Owner.Enabled = true;
                        itemQuantityOwner.cmbToItem.Focus();
                        Close();
                    }

                    // The customer amount titles end in upper-case FCUSTAMT and TCUSTAMT, which
                    // must match exactly. They split between PassValue and PassValue1.
                    if(this.Text=="Cust Code Help For FCUSTAMT")
                    {
                        customerAmountOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        customerAmountOwner.cmbFrmCust.Focus();
                        Close();
                    }

                    if (this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        customerAmountOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        customerAmountOwner.cmbToCust.Focus();
                        Close();
                    }


                    // Item purchase From and To focus cmbFICode and cmbTICode, the same control
                    // names used by the item sale screen.
                    if(this.Text == "Help Purchase From Item Code")
                    {
                        itemPurchaseOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        itemPurchaseOwner.cmbFICode.Focus();
                        Close();
                    }

                    if (this.Text == "Help Purchase To Item Code")
                    {
                        itemPurchaseOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        itemPurchaseOwner.cmbTICode.Focus();
                        Close();
                    }


                    // The receipt/issue summary From and To use PassValue and PassValue1, focusing
                    // cmbfrmItem and cmbtoItem.
                    if (this.Text== "Help RI From Item Code")
                    {
                        receiptIssueSummaryOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        receiptIssueSummaryOwner.cmbfrmItem.Focus();
                        Close();
                    }

                    if (this.Text== "Help RI To Item Code")
                    {
                        receiptIssueSummaryOwner.PassValue1(id, nm);
                        Owner.Enabled = true;
                        receiptIssueSummaryOwner.cmbtoItem.Focus();
                        Close();
                    }

                    // saleReturnOwner takes a customer through PassValue and an item through
                    // PassValue1. "SR CUST" is copied by the second customer list and "SR Code" by
                    // the item-code list.
                    if(this.Text== "SR CUST")
                    {
                        saleReturnOwner.PassValue(id,nm);
                        Owner.Enabled = true;
                        saleReturnOwner.txtCustomer.Focus();
                        Close();
                    }
                    if(this.Text== "SR Code")
                    {
                        saleReturnOwner.PassValue1(id,nm);
                        Owner.Enabled = true;
                        saleReturnOwner.txtCode.Focus();
                        Close();
                    }

                    // The min/max stock screen numbers its methods from PassValue1: From uses
                    // PassValue1 and To uses PassValue2.
                    if(this.Text== "Item Code From MM Stock")
                    {
                        minMaxStockOwner.PassValue1(id,nm);
                        Owner.Enabled = true;
                        minMaxStockOwner.cmbFrmItem.Focus();
                        Close();
                    }

                    if (this.Text == "Item Code To MM Stock")
                    {
                        minMaxStockOwner.PassValue2(id, nm);
                        Owner.Enabled = true;
                        minMaxStockOwner.cmbToItem.Focus();
                        Close();
                    }
                    #endregion

                    #region EmployeePaymentCommission

                    // The attendance employee lookup goes to
                    // employeePaymentCommissionOwner.PassEmpId and focuses txtEMPID.
                    if (this.Text == "Employee Id help for EmpAtt")
                    {
                        employeePaymentCommissionOwner.PassEmpId(id,nm);
                        Owner.Enabled = true;
                        employeePaymentCommissionOwner.txtEMPID.Focus();
                        Close();
                    }

                    #endregion


                    #region Item Bill History

                    // The five history, issue and receipt screens from here on share one method
                    // pair: PassFCode for the From code and PassTCode for the To code, each
                    // focusing its own From or To combo.
                    if (this.Text == "Help BH From Item Code")
                    {
                        itemBillHistoryOwner.PassFCode(id, nm);
                        Owner.Enabled = true;
                        itemBillHistoryOwner.cmbFrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "Help BH To Item Code")
                    {
                        itemBillHistoryOwner.PassTCode(id, nm);
                        Owner.Enabled = true;
                        itemBillHistoryOwner.cmbToCode.Focus();
                        Close();
                    }
                    #endregion

                    #region Item History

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
                    #endregion

                    #region Item Transfer Receipt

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

                    #endregion


                    #region Item Issue

                    // Item issue and item receipt focus cmbFICode and cmbTICode, while the bill,
                    // transfer and estimate history screens use cmbFrmCode and cmbToCode.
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

                    #endregion


                    #region Item Receipt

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

                    #endregion

                    #region ItemEstimateHistory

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

                    #endregion

                    #region Employee Master

                    // employeeMaster receives the pair through PassEmpId, and cmbEMPID gets focus
                    // before this dialog closes.
                    if (this.Text == "Employee Id help for EM")
                    {
                        employeeMaster.PassEmpId(id,nm);
                        employeeMaster.cmbEMPID.Focus();
                        Close();
                    }

                    #endregion

                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SqlException is caught before the general Exception because C# rejects a catch
                // clause that an earlier, broader clause already covers. The string from ToString
                // is not stored or shown, so the handler returns normally.
                ex.ToString();
            }
            catch (Exception E)
            {
                // Any other exception ends up here. As above, nothing is recorded, and a Close not
                // yet reached leaves this dialog open.
                E.ToString();
            }
        }
    }
}
