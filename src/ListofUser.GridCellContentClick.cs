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
        /// ownerFormN field. A title that matches nothing leaves the dialog open and the owner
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
                        id = cell1;
                        nm = cell2;
                    }
                    // The groups only decide which titles copy cell1 and cell2 into id and nm. The
                    // same assignment in several groups has no effect beyond the first match.
                    if (Text == "POS Billing" || Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No" || Text == "SR CUST")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Order Booking")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // This list must include a title before its handoff block below can pass this
                    // row's values. A title added only to a handoff block passes whatever id and
                    // nm already held.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code" || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code" || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "SR Code")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Help for Employee" || Text == "Employee Id help for EM" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt")
                    {
                        id = cell1;
                        nm = cell2;
                    }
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
                    if (Text == "Reference No Help for Transfer Internal" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                    {
                        id = cell1;
                        nm = cell2;
                    }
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
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    // Each handoff block follows the same order: pass the values, re-enable the
                    // owner, focus a field on the owner, then close. The owner must be enabled
                    // before Focus, because a control on a disabled form cannot take focus. Close
                    // comes last so the dialog is still alive while the owner is updated.
                    if (Text == "Customer Profile")
                    {
                        // ownerForm must have been set by the opening screen. If it is null, the
                        // NullReferenceException is swallowed by the catch below and the dialog
                        // stays open.
                        this.ownerForm.PassValue(id);
                        this.Owner.Enabled = true;
                        this.ownerForm.cmbCustCode.Focus();
                        this.Close();
                    }
                    // For POS Billing, only the code is passed and no field is focused. Focus
                    // stays wherever the owner puts it once re-enabled.
                    if (Text == "POS Billing")
                    {
                        this.ownerForm1.PassValue(id);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "PARTY LEDGER HELP")
                    {
                        // The PARTY LEDGER HELP owner takes both code and name in one call.
                        this.ownerForm50.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm50.txtPARTY.Focus();
                        this.Close();
                    }
                    if (Text == "Order Booking")
                    {
                        this.ownerForm2.PassValue(id);
                        this.Owner.Enabled = true;
                        this.ownerForm2.txtCode.Focus();
                        this.Close();
                    }
                    // "Code" and "Item Code" go to different owners: billing (ownerForm1) and
                    // order booking (ownerForm2). Each lands focus on that screen's quantity
                    // spinner, so the user can type a quantity right after picking.
                    if (Text == "Code")
                    {
                        this.ownerForm1.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm1.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Change Item Code")
                    {
                        this.ownerForm12.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm12.cmbICode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code")
                    {
                        this.ownerForm2.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm2.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code for Bill Modify")
                    {
                        this.ownerForm9.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm9.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code Help")
                    {
                        this.ownerForm3.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm3.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Item Supplier Wise Code")
                    {
                        this.ownerForm42.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Item Supplier Wise Code")
                    {
                        this.ownerForm42.PassValue4(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code Help Combo")
                    {
                        this.ownerForm4.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm4.cmbCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Category")
                    {
                        this.ownerForm3.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm3.cmbICategory.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Code on Item Master")
                    {
                        this.ownerForm3.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm3.txtSUPPCODE.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Settlement Mode")
                    {
                        this.ownerForm5.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm5.txtSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Category Code")
                    {
                        this.ownerForm6.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm6.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on UOM Code")
                    {
                        this.ownerForm7.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm7.cmbUOMCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Category Code")
                    {
                        this.ownerForm8.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm8.txtItemCategory.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Supplier Code")
                    {
                        this.ownerForm8.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm8.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Operation")
                    {
                        this.ownerForm10.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm10.cmbCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Cancellation")
                    {
                        this.ownerForm10.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm10.txtBCId.Focus();
                        this.Close();
                    }
                    // Undo Bill passes through a separate method on the same owner as Bill
                    // Operation and Bill Cancellation. No focus is set here.
                    if (Text == "Customer Code help for Undo Bill")
                    {
                        this.ownerForm10.PassCustCode(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Item Code for Bill Refund")
                    {
                        this.ownerForm11.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm11.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Reference No")
                    {
                        this.ownerForm13.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm13.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Code Help for AR Settlement")
                    {
                        this.ownerForm14.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm14.txtSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code Help for AR Settlement")
                    {
                        this.ownerForm14.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm14.txtCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for From Item Code")
                    {
                        this.ownerForm20.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm20.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for To Item Code")
                    {
                        this.ownerForm20.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm20.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Physical Stock")
                    {
                        this.ownerForm15.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm15.txtCode.Focus();
                        this.Close();
                    }
                    // MRN and Gate Entry hand off without moving focus.
                    if (Text == "Help for MRN")
                    {
                        this.ownerForm16.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Help for Gate Entry")
                    {
                        this.ownerForm17.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Help for Wastage")
                    {
                        this.ownerForm18.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm18.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        this.ownerForm18.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm18.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Return")
                    {
                        this.ownerForm19.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm19.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Employee")
                    {
                        this.ownerForm18.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm18.cmbECode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Supplier")
                    {
                        this.ownerForm19.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm19.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        this.ownerForm19.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm19.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Bar Printing")
                    {
                        this.ownerForm21.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm21.textBox1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Internal")
                    {
                        this.ownerForm22.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm22.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Received Help for Transfer Internal")
                    {
                        this.ownerForm22.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm22.txtReceived.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        this.ownerForm22.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm22.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Receipt")
                    {
                        this.ownerForm23.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm23.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        this.ownerForm23.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm23.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Issue")
                    {
                        this.ownerForm24.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm24.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        this.ownerForm24.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm24.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "From Customer Help")
                    {
                        this.ownerForm25.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm25.txtFCust.Focus();
                        this.Close();
                    }
                    if (Text == "To Customer Help")
                    {
                        this.ownerForm25.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm25.txtTCust.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Ledger Help")
                    {
                        this.ownerForm26.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm26.txtCustCode.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Help for Purchase Order")
                    {
                        this.ownerForm27.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm27.txtSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Help for Purchase Order")
                    {
                        this.ownerForm27.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm27.txtEmpCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Order")
                    {
                        this.ownerForm27.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm27.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        this.ownerForm27.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm27.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        this.ownerForm28.PassValue4(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm28.txtPONO.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Help for Purchase Entry")
                    {
                        this.ownerForm28.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm28.txtSupCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Entry")
                    {
                        this.ownerForm28.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm28.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Non Entry")
                    {
                        this.ownerForm44.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm44.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        this.ownerForm28.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm28.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        this.ownerForm46.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm46.cmbRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        this.ownerForm44.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm44.txtRefNo.Focus();
                        this.Close();
                    }
                    // This title is shared by two report screens. The pos field tells them apart;
                    // both branches use the same handoff methods on different owners. If pos
                    // matches neither, nothing is passed and the dialog stays open.
                    if (Text == "From Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            this.ownerForm29.PassValue1(id, nm);
                            this.Owner.Enabled = true;
                            this.ownerForm29.cmbFrmCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            this.ownerForm43.PassValue1(id, nm);
                            this.Owner.Enabled = true;
                            this.ownerForm43.cmbFrmCode.Focus();
                            this.Close();
                        }
                    }
                    // Same pos-based split as the From-item block, for the upper end of the range.
                    if (Text == "To Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            this.ownerForm29.PassValue2(id, nm);
                            this.Owner.Enabled = true;
                            this.ownerForm29.cmbtoCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            this.ownerForm43.PassValue2(id, nm);
                            this.Owner.Enabled = true;
                            this.ownerForm43.cmbtoCode.Focus();
                            this.Close();
                        }
                    }
                    if (Text == "From Code Help for Quantity on Hand")
                    {
                        this.ownerForm30.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm30.cmbfrmcode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Quantity on Hand")
                    {
                        this.ownerForm30.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm30.cmbtocode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Item")
                    {
                        this.ownerForm31.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm31.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Item")
                    {
                        this.ownerForm31.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm31.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Register")
                    {
                        this.ownerForm32.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm32.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Register")
                    {
                        this.ownerForm32.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm32.cmbtoCode.Focus();
                        this.Close();
                    }
                    // This title and the following titles down to the Stock Status on Date pair do
                    // not appear in the grouping lists at the top. Here id and nm carry whatever
                    // they held before this click.
                    if (Text == "From Item Code Help For Sale/Purchase")
                    {
                        this.ownerForm33.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm33.cmbfrmitem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For Sale/Purchase")
                    {
                        this.ownerForm33.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm33.cmbtoitem.Focus();
                        this.Close();
                    }
                    if (Text == "From Supplier Code Help For CheckList")
                    {
                        this.ownerForm34.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm34.txtfrmsupplier.Focus();
                        this.Close();
                    }
                    if (Text == "To Supplier Code Help For CheckList")
                    {
                        this.ownerForm34.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm34.txttoSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Code Help For CheckList")
                    {
                        this.ownerForm34.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm34.txtfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For CheckList")
                    {
                        this.ownerForm34.PassValue3(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm34.txttoItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Supplier Code")
                    {
                        this.ownerForm35.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm35.txtFSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Supplier Wise Code")
                    {
                        this.ownerForm42.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Supplier Wise Code")
                    {
                        this.ownerForm42.PassValue5(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Supplier Code")
                    {
                        this.ownerForm35.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm35.txtTSCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Item Wise Ledger")
                    {
                        this.ownerForm36.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm36.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Item Wise Ledger")
                    {
                        this.ownerForm36.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm36.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Status on Date")
                    {
                        this.ownerForm37.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm37.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Status on Date")
                    {
                        this.ownerForm37.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm37.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For GC")
                    {
                        this.ownerForm38.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm38.cmbCustomer.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For ToGC")
                    {
                        this.ownerForm38.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm38.cmbToCust.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Help for Item Quantity")
                    {
                        this.ownerForm39.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm39.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Help for Item Quantity")
                    {
                        this.ownerForm39.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm39.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For FCUSTAMT")
                    {
                        this.ownerForm40.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm40.cmbFrmCust.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For TCUSTAMT")
                    {
                        this.ownerForm40.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm40.cmbToCust.Focus();
                        this.Close();
                    }

                    if (Text == "Help Purchase From Item Code")
                    {
                        this.ownerForm47.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm47.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help Purchase To Item Code")
                    {
                        this.ownerForm47.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm47.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI From Item Code")
                    {
                        this.ownerForm48.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm48.cmbfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI To Item Code")
                    {
                        this.ownerForm48.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm48.cmbtoItem.Focus();
                        this.Close();
                    }
                    if (Text == "SR CUST")
                    {
                        this.ownerForm49.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm49.txtCustomer.Focus();
                        this.Close();
                    }
                    if (Text == "SR Code")
                    {
                        this.ownerForm49.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm49.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code From MM Stock")
                    {
                        this.ownerForm51.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm51.cmbFrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code To MM Stock")
                    {
                        this.ownerForm51.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm51.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Id help for EmpAtt")
                    {
                        this.ownerForm52.PassEmpId(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm52.txtEMPID.Focus();
                        this.Close();
                    }
                    if (Text == "Help BH From Item Code")
                    {
                        this.ownerForm53.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm53.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help BH To Item Code")
                    {
                        this.ownerForm53.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm53.cmbToCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help TH From Item Code")
                    {
                        this.ownerForm54.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm54.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help TH To Item Code")
                    {
                        this.ownerForm54.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm54.cmbToCode.Focus();
                        this.Close();
                    }

                    if (Text == "Help TR From Item Code")
                    {
                        this.ownerForm55.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm55.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help TR To Item Code")
                    {
                        this.ownerForm55.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm55.cmbToCode.Focus();
                        this.Close();
                    }

                    if (Text == "Help II From Item Code")
                    {
                        this.ownerForm56.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm56.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help II To Item Code")
                    {
                        this.ownerForm56.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm56.cmbTICode.Focus();
                        this.Close();
                    }

                    if (Text == "Help IR From Item Code")
                    {
                        this.ownerForm57.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm57.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help IR To Item Code")
                    {
                        this.ownerForm57.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm57.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help IEH From Item Code")
                    {
                        this.ownerForm58.PassFCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm58.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help IEH To Item Code")
                    {
                        this.ownerForm58.PassTCode(id, nm);
                        this.Owner.Enabled = true;
                        this.ownerForm58.cmbToCode.Focus();
                        this.Close();
                    }
                    // This block has no Owner.Enabled step. It goes straight to focus on
                    // employeeMaster's field, then closes.
                    if (Text == "Employee Id help for EM")
                    {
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
