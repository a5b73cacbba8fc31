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
        /// and spacing. Each screen has its own typed owner field, such as ownerForm27 or
        /// employeeMaster.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Enter is handled here; every other key goes to the grid's default
                // behaviour.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Marks the key as handled so the grid does not also act on Enter, for example
                    // by moving to the next row.
                    e.Handled = true;
                    
                    // These title lists only copy cell1 and cell2 into id and nm before dispatch.
                    // A title that appears in no list leaves id and nm at whatever they held
                    // before, so a new title must be added to a list as well as given its own
                    // branch below.
                    if (this.Text == "Customer Profile" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Customer Code Help for AR Settlement" ||
                        this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" ||
                        this.Text== "Customer Ledger Help"|| this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT"|| this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        id = cell1;
                        nm = cell2;                       
                    }

                    // Covers titles whose branch passes only id, as well as some that pass both id
                    // and nm.
                    if (this.Text == "POS Billing" || this.Text== "PARTY LEDGER HELP" || this.Text == "Party Code Help for Day Book" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" ||
                        this.Text == "Help for Reference No" || this.Text == "SR CUST")
                    {
                        id = cell1;
                        nm = cell2;
                       
                    }

                    // Order Booking gets a list of its own but copies the same two cells as every
                    // other group.
                    if (this.Text == "Order Booking")
                    {
                        id = cell1;
                        nm = cell2;
                    
                    }

                    // Covers item-code titles. Most of them come in From/To pairs that feed
                    // separate range fields on the same report screen.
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

                    // Covers category, unit-of-measure and supplier titles.
                    if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code" || this.Text == "Help for Supplier" ||
                        this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Supplier Code on Item Master" || this.Text== "From Supplier Code Help For CheckList" ||
                        this.Text=="To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
                    {
                        id = cell1;
                        nm = cell2;                      
                    }

                    // Covers employee titles.
                    if (this.Text == "Help for Employee" || this.Text == "Employee Id help for EM" ||  this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" ||
                        this.Text == "Employee Help for Purchase Non Entry" || this.Text== "Received Help for Transfer Internal" || this.Text == "Employee Id help for EmpAtt")   
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    // Each reference-number title gets its own single-title block, but every block
                    // copies the same two cells.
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

                    #region CUSTOMER PROFILE ADD/EDIT
                    // The dispatch branches below are separate ifs rather than else-ifs, so every
                    // title comparison is evaluated. Titles are distinct strings, so at most one
                    // branch runs and Close is reached at most once.
                    if (this.Text == "Customer Profile")
                    {
                        // Passes the code only. This owner's PassValue takes a single argument.
                        ownerForm.PassValue(id);
                        // The owner is re-enabled before its field is focused, because a disabled
                        // form's controls cannot take focus. Focus is set before Close so that
                        // when this dialog goes away, input lands on the chosen field rather than
                        // wherever the owner last had it.
                        this.Owner.Enabled=true;
                        ownerForm.cmbCustCode.Focus();
                        this.Close();
                    }
                    #endregion                 

                    #region POS Billing

                    // POS Billing passes the code only and sets no focus, so the billing screen
                    // keeps whatever focus it had.
                    if (this.Text == "POS Billing")
                    {
                        ownerForm1.PassValue(id);
                        this.Owner.Enabled = true;
                        this.Close();
                    }

                    // The party ledger screen receives both code and name, unlike the other title
                    // in this region.
                    if (this.Text == "PARTY LEDGER HELP")
                    {
                        ownerForm50.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm50.txtPARTY.Focus();
                        this.Close();
                    }

                    #endregion

                    #region ORDER BOOKING
                    if (this.Text == "Order Booking")
                    {
                        ownerForm2.PassValue(id);
                        this.Owner.Enabled = true;
                        ownerForm2.txtCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region ITEM MASTER ADD/EDIT

                    // The title "Code" routes to ownerForm1, the same owner used for "POS
                    // Billing", but through PassValue1 with both values. Focus then moves to the
                    // quantity spinner.
                    if (this.Text == "Code")
                    {
                        ownerForm1.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm1.numericUpDown1.Focus();
                        this.Close();
                    }

                    if (this.Text == "Help for Change Item Code")
                    {
                        ownerForm12.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm12.cmbICode.Focus();
                        Close();
                    }

                    // Like "Code" above, but routed to ownerForm2, the Order Booking owner.
                    if (this.Text == "Item Code")
                    {
                        ownerForm2.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm2.numericUpDown3.Focus();
                        this.Close();
                    }
                    

                    if (this.Text == "Item Code for Bill Modify")
                    {
                        ownerForm9.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm9.numericUpDown3.Focus();
                        this.Close();
                    }

                    if (this.Text == "Item Code Help")
                    {
                        ownerForm3.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm3.txtICode.Focus();
                        this.Close();
                    }

                    // The From and To titles for Supplier Wise Code call different Pass methods
                    // but both focus txtFItem.
                    if(this.Text== "Help on From Item Supplier Wise Code")
                    {
                        ownerForm42.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }

                    // Focus goes to txtFItem, the same field as the From branch above.
                    if (this.Text == "Help on To Item Supplier Wise Code")
                    {
                        ownerForm42.PassValue4(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }

                    if (this.Text == "Item Code Help Combo")
                    {
                        ownerForm4.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm4.cmbCCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Category")
                    {
                        ownerForm3.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm3.cmbICategory.Focus();
                        this.Close();
                    }

                    if (this.Text == "Supplier Code on Item Master")
                    {
                        ownerForm3.PassValue3(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm3.txtSUPPCODE.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Settlement Code Master and Category Master

                    if (this.Text == "Help on Settlement Mode")
                    {
                         ownerForm5.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm5.txtSCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Help on Category Code")
                    {
                        ownerForm6.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm6.txtCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Help on UOM Code")
                    {
                        ownerForm7.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm7.cmbUOMCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Help for Category Code")
                    {
                        ownerForm8.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm8.txtItemCategory.Focus();
                        this.Close();
                    }

                    if (this.Text == "Help on Supplier Code")
                    {
                        ownerForm8.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm8.cmbSCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Bill Operation

                    if (this.Text == "Customer Code for Bill Operation")
                    {
                        ownerForm10.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm10.cmbCCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Customer Code for Bill Cancellation")
                    {
                        ownerForm10.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm10.txtBCId.Focus();
                        this.Close();
                    }

                    // Undo Bill sets no focus after passing the customer.
                    if (this.Text == "Customer Code help for Undo Bill")
                    {
                        ownerForm10.PassCustCode(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }

                    #endregion

                    #region Bill Refund

                    if (this.Text == "Item Code for Bill Refund")
                    {
                        ownerForm11.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm11.txtCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Day Book

                    if (this.Text == "Help for Reference No")
                    {
                        ownerForm13.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm13.txtRefNo.Focus();
                        this.Close();
                    }



                    #endregion

                    #region AR Settlement

                    if (this.Text == "Supplier Code Help for AR Settlement")
                    {
                        ownerForm14.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm14.txtSCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Customer Code Help for AR Settlement")
                    {
                        ownerForm14.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm14.txtCCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region ITEM SALE

                    if(this.Text=="Help for From Item Code")
                    {
                        ownerForm20.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm20.cmbFICode.Focus();
                        Close();
                    }

                    if(this.Text=="Help for To Item Code")
                    {
                        ownerForm20.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm20.cmbTICode.Focus();
                        Close();
                    }

                    #endregion

                    #region Physical Stock

                    if (this.Text == "Help for Physical Stock")
                    {
                        ownerForm15.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm15.txtCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region MRN

                    // MRN and Gate Entry pass their values and close without setting focus.
                    if(this.Text== "Help for MRN")
                    {
                        ownerForm16.PassValue(id,nm);
                        Owner.Enabled = true;
                        Close();
                    }

                    #endregion

                    #region Gate Entry

                    if (this.Text == "Help for Gate Entry")
                    {
                        ownerForm17.PassValue(id, nm);
                        this.Owner.Enabled = true;
                        this.Close();
                    }

                    #endregion

                    #region Wastage

                    if (this.Text == "Help for Wastage")
                    {
                        ownerForm18.PassValue(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm18.numericUpDown1.Focus();
                        this.Close();
                    }

                    // This title also appears among the reference-number lists above, so id and nm
                    // are refreshed before this branch runs.
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        ownerForm18.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm18.txtRefNo.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Return

                    if (this.Text == "Help for Return")
                    {
                        ownerForm19.PassValue(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm19.numericUpDown1.Focus();
                        this.Close();
                    }

                    #endregion


                    // The employee title is served by ownerForm18, the Wastage owner, so it sits
                    // outside the Return region that follows.
                    if (this.Text == "Help for Employee")
                    {
                        ownerForm18.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm18.cmbECode.Focus();
                        this.Close();
                    }

                    #region Return

                    // ownerForm19 takes three lookups: items through PassValue, suppliers through
                    // PassValue1 and reference numbers through PassValue2.
                    if (this.Text == "Help for Supplier")
                    {
                        ownerForm19.PassValue1(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm19.cmbSCode.Focus();
                        this.Close();
                    }

                    if (this.Text == "Reference No Help for Return")
                    {
                        ownerForm19.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm19.txtRefNo.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Bar Printing

                    if (this.Text == "Help for Bar Printing")
                    {
                        ownerForm21.PassValue(id,nm);
                        this.Owner.Enabled = true;
                        ownerForm21.textBox1.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Transfer Internal

                    if(this.Text== "Help for Transfer Internal")
                    {
                        ownerForm22.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm22.txtICode.Focus();
                        Close();
                    }

                    if (this.Text == "Received Help for Transfer Internal")
                    {
                        ownerForm22.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtReceived.Focus();
                        Close();
                    }

                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        ownerForm22.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtRefNo.Focus();
                        Close();
                    }

                    #endregion

                    #region Transfer Receipt

                    if (this.Text == "Help for Transfer Receipt")
                    {
                        ownerForm23.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm23.txtICode.Focus();
                        Close();
                    }

                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        ownerForm23.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm23.txtRefNo.Focus();
                        Close();
                    }

                    #endregion

                    #region Transfer Issue
                    if(this.Text== "Help for Transfer Issue")
                    {
                        ownerForm24.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm24.numericUpDown1.Focus();
                        Close();
                    }

                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        ownerForm24.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm24.txtRefNo.Focus();
                        Close();
                    }
                        #endregion

                    #region Customer Wise Sale
                    if (this.Text== "From Customer Help")
                    {
                        ownerForm25.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm25.txtFCust.Focus();
                        Close();
                    }

                    if (this.Text == "To Customer Help")
                    {
                        ownerForm25.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm25.txtTCust.Focus();
                        Close();
                    }
                    #endregion

                    #region  Customer Ledger

                    if (Text == "Customer Ledger Help")
                    {
                        ownerForm26.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm26.txtCustCode.Focus();
                        Close();
                    }

                    #endregion

                    #region PURCHASE ORDER

                    if (this.Text == "Supplier Help for Purchase Order")
                    {
                        ownerForm27.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm27.txtSupplier.Focus();
                        Close();

                    }
                    if (this.Text == "Employee Help for Purchase Order")
                    {
                        ownerForm27.PassValue1(id,nm);
                        Owner.Enabled = true;
                        ownerForm27.txtEmpCode.Focus();
                        Close();

                    }
                    // After an item is picked, focus skips to the rate field on the purchase order
                    // screen.
                    if (this.Text== "Item Help for Purchase Order")
                    {
                        ownerForm27.PassValue2(id,nm);
                        Owner.Enabled = true;
                        ownerForm27.txtRate.Focus();
                        Close();

                    }
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        ownerForm27.PassValue3(id,nm);
                        Owner.Enabled = true;
                        ownerForm27.txtRefNo.Focus();
                        Close();

                    }
                    #endregion

                    #region PURCHASE ENTRY

                    // This reference-number lookup lives on the purchase entry screen even though
                    // its title names purchase orders.
                    if(this.Text== "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        ownerForm28.PassValue4(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtPONO.Focus();
                        Close();
                    }

                    if (this.Text == "Supplier Help for Purchase Entry")
                    {
                        ownerForm28.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtSupCode.Focus();
                        Close();
                    }
                    // As with purchase orders, an item pick moves focus to the rate field.
                    if (this.Text == "Item Help for Purchase Entry")
                    {
                        ownerForm28.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtRate.Focus();
                        Close();
                    }
                    if (this.Text == "Item Help for Purchase Non Entry")
                    {
                        ownerForm44.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm44.txtRate.Focus();
                        Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Entry")
                    {
                        ownerForm28.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtRefNo.Focus();
                        Close();
                    }
                    // The report screen receives the value through PassValue3, the same method
                    // name used by the entry screen, but on ownerForm46.
                    if (this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        ownerForm46.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm46.cmbRefNo.Focus();
                        Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Non Entry")
                    {
                        ownerForm44.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm44.txtRefNo.Focus();
                        Close();
                    }
                    #endregion

                    #region StockStatus

                    // This title is shared by two report screens, so pos picks the owner. If pos
                    // matches neither string, nothing is passed and the dialog stays open.
                    if(this.Text== "From Item Help for Stock Status")
                    {
                        // pos must equal one of these two strings exactly.
                        if (this.pos == "Stock Status")
                        {
                            ownerForm29.PassValue1(id, nm);
                            Owner.Enabled = true;
                            ownerForm29.cmbFrmCode.Focus();
                            Close();
                        }
                        if(this.pos== "Stock Status On Sale Rate")
                        {
                            ownerForm43.PassValue1(id, nm);
                            Owner.Enabled = true;
                            ownerForm43.cmbFrmCode.Focus();
                            Close();
                        }

                    }
                    // Mirrors the From branch above, but uses PassValue2 and focuses the To combo.
                    if(this.Text== "To Item Help for Stock Status")
                    {
                        if (this.pos == "Stock Status")
                        {
                            ownerForm29.PassValue2(id, nm);
                            Owner.Enabled = true;
                            ownerForm29.cmbtoCode.Focus();
                            Close();
                        }
                        if (this.pos == "Stock Status On Sale Rate")
                        {
                            ownerForm43.PassValue2(id, nm);
                            Owner.Enabled = true;
                            ownerForm43.cmbtoCode.Focus();
                            Close();
                        }
                    }
                    #endregion

                    #region QOH REPORT

                    if(this.Text== "From Code Help for Quantity on Hand")
                    {
                        ownerForm30.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm30.cmbfrmcode.Focus();
                        Close();
                    }

                    if(this.Text== "To Code Help for Quantity on Hand")
                    {
                        ownerForm30.PassValue1(id,nm);
                        Owner.Enabled = true;
                        ownerForm30.cmbtocode.Focus();
                        Close();
                    }
                    // These Stock Item titles are in the item-code list above, so id and nm are
                    // refreshed before these branches run.
                    if (this.Text == "From Code Help for Stock Item")
                    {
                        ownerForm31.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm31.cmbfrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "To Code Help for Stock Item")
                    {
                        ownerForm31.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm31.cmbtoCode.Focus();
                        Close();
                    }
                    if (this.Text == "From Code Help for Stock Register")
                    {
                        ownerForm32.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm32.cmbfrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "To Code Help for Stock Register")
                    {
                        ownerForm32.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm32.cmbtoCode.Focus();
                        Close();
                    }

                    if(this.Text== "From Item Code Help For Sale/Purchase")
                    {
                        ownerForm33.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm33.cmbfrmitem.Focus();
                        Close();
                    }

                    if (this.Text == "To Item Code Help For Sale/Purchase")
                    {
                        ownerForm33.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm33.cmbtoitem.Focus();
                        Close();
                    }

                    if(this.Text== "From Supplier Code Help For CheckList")
                    {
                        ownerForm34.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm34.txtfrmsupplier.Focus();
                        Close();
                    }
                    if (this.Text == "To Supplier Code Help For CheckList")
                    {
                        ownerForm34.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txttoSupplier.Focus();
                        Close();
                    }

                    if (this.Text == "From Item Code Help For CheckList")
                    {
                        ownerForm34.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txtfrmItem.Focus();
                        Close();
                    }
                    if (this.Text == "To Item Code Help For CheckList")
                    {
                        ownerForm34.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txttoItem.Focus();
                        Close();
                    }

                    if (this.Text== "Help on From Supplier Code")
                    {
                        ownerForm35.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm35.txtFSCode.Focus();
                        Close();
                    }

                    // Both Supplier Wise Code titles focus cmbFSupp; To calls PassValue5.
                    if (this.Text == "Help on From Supplier Wise Code")
                    {
                        ownerForm42.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        Close();
                    }
                    if (this.Text == "Help on To Supplier Wise Code")
                    {
                        ownerForm42.PassValue5(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        Close();
                    }

                    if (this.Text == "Help on To Supplier Code")
                    {
                        ownerForm35.PassValue2(id,nm);
                        Owner.Enabled = true;
                        ownerForm35.txtTSCode.Focus();
                        Close();
                    }

                    if (this.Text == "From Code Help for Item Wise Ledger")
                    {
                        ownerForm36.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm36.cmbFrmCode.Focus();
                        Close();
                    }
                    if (this.Text == "To Code Help for Item Wise Ledger")
                    {
                        ownerForm36.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm36.cmbtoCode.Focus();
                        Close();
                    }

                    // The From and To Stock Status on Date titles call PassValue1 and PassValue2
                    // and focus their own combo.
                    if(this.Text== "From Code Help for Stock Status on Date")
                    {
                        ownerForm37.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm37.cmbFrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "To Code Help for Stock Status on Date")
                    {
                        ownerForm37.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm37.cmbtoCode.Focus();
                        Close();
                    }

                    if(this.Text== "Cust Code Help For GC")
                    {
                        ownerForm38.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm38.cmbCustomer.Focus();
                        Close();
                    }

                    if(this.Text== "Cust Code Help For ToGC")
                    {
                        ownerForm38.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm38.cmbToCust.Focus();
                        Close();
                    }

                    // Both Item Quantity titles focus cmbToItem, but they call different Pass
                    // methods.
                    if(this.Text== "From Item Help for Item Quantity")
                    {
                        ownerForm39.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        Close();
                    }
                    if(this.Text== "To Item Help for Item Quantity")
                    {
                        ownerForm39.PassValue1(id,nm);
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        Close();
                    }

                    if(this.Text=="Cust Code Help For FCUSTAMT")
                    {
                        ownerForm40.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm40.cmbFrmCust.Focus();
                        Close();
                    }

                    if (this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        ownerForm40.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm40.cmbToCust.Focus();
                        Close();
                    }


                    if(this.Text == "Help Purchase From Item Code")
                    {
                        ownerForm47.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm47.cmbFICode.Focus();
                        Close();
                    }

                    if (this.Text == "Help Purchase To Item Code")
                    {
                        ownerForm47.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm47.cmbTICode.Focus();
                        Close();
                    }


                    if (this.Text== "Help RI From Item Code")
                    {
                        ownerForm48.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm48.cmbfrmItem.Focus();
                        Close();
                    }

                    if (this.Text== "Help RI To Item Code")
                    {
                        ownerForm48.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm48.cmbtoItem.Focus();
                        Close();
                    }

                    if(this.Text== "SR CUST")
                    {
                        ownerForm49.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm49.txtCustomer.Focus();
                        Close();
                    }
                    if(this.Text== "SR Code")
                    {
                        ownerForm49.PassValue1(id,nm);
                        Owner.Enabled = true;
                        ownerForm49.txtCode.Focus();
                        Close();
                    }

                    if(this.Text== "Item Code From MM Stock")
                    {
                        ownerForm51.PassValue1(id,nm);
                        Owner.Enabled = true;
                        ownerForm51.cmbFrmItem.Focus();
                        Close();
                    }

                    if (this.Text == "Item Code To MM Stock")
                    {
                        ownerForm51.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm51.cmbToItem.Focus();
                        Close();
                    }
                    #endregion

                    #region EmployeePaymentCommission

                    // The employee attendance screen receives values through PassEmpId rather than
                    // a PassValue method.
                    if (this.Text == "Employee Id help for EmpAtt")
                    {
                        ownerForm52.PassEmpId(id,nm);
                        Owner.Enabled = true;
                        ownerForm52.txtEMPID.Focus();
                        Close();
                    }

                    #endregion


                    #region Item Bill History

                    // Each history and transfer report from here on uses PassFCode for the From
                    // field and PassTCode for the To field.
                    if (this.Text == "Help BH From Item Code")
                    {
                        ownerForm53.PassFCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm53.cmbFrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "Help BH To Item Code")
                    {
                        ownerForm53.PassTCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm53.cmbToCode.Focus();
                        Close();
                    }
                    #endregion

                    #region Item History

                    if (this.Text == "Help TH From Item Code")
                    {
                        ownerForm54.PassFCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm54.cmbFrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "Help TH To Item Code")
                    {
                        ownerForm54.PassTCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm54.cmbToCode.Focus();
                        Close();
                    }
                    #endregion

                    #region Item Transfer Receipt

                    if (this.Text == "Help TR From Item Code")
                    {
                        ownerForm55.PassFCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm55.cmbFrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "Help TR To Item Code")
                    {
                        ownerForm55.PassTCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm55.cmbToCode.Focus();
                        Close();
                    }

                    #endregion


                    #region Item Issue

                    if (this.Text == "Help II From Item Code")
                    {
                        ownerForm56.PassFCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm56.cmbFICode.Focus();
                        Close();
                    }

                    if (this.Text == "Help II To Item Code")
                    {
                        ownerForm56.PassTCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm56.cmbTICode.Focus();
                        Close();
                    }

                    #endregion


                    #region Item Receipt

                    if (this.Text == "Help IR From Item Code")
                    {
                        ownerForm57.PassFCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm57.cmbFICode.Focus();
                        Close();
                    }

                    if (this.Text == "Help IR To Item Code")
                    {
                        ownerForm57.PassTCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm57.cmbTICode.Focus();
                        Close();
                    }

                    #endregion

                    #region ItemEstimateHistory

                    if (this.Text == "Help IEH From Item Code")
                    {
                        ownerForm58.PassFCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm58.cmbFrmCode.Focus();
                        Close();
                    }

                    if (this.Text == "Help IEH To Item Code")
                    {
                        ownerForm58.PassTCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm58.cmbToCode.Focus();
                        Close();
                    }

                    #endregion

                    #region Employee Master

                    // This branch does not touch Owner.Enabled and focuses the employee field
                    // before closing.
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
                // The string is built and discarded, so any exception ends the handler silently.
                // Any step not yet reached in the branch is skipped, which can leave the dialog
                // open and the owner still disabled.
                ex.ToString();
            }
            catch (Exception E)
            {
                // Handled the same way as the SQL case: nothing is reported and nothing is rolled
                // back.
                E.ToString();
            }
        }
    }
}
