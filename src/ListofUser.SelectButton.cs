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
                    nm = cell2;
                }
                if (this.Text == "POS Billing" || this.Text=="PARTY LEDGER HELP" || this.Text== "Party Code Help for Day Book" || this.Text == "Customer Code for Bill Modify" || this.Text== "Customer Code for Bill Operation" || this.Text=="Help for Reference No" || this.Text=="SR CUST")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (this.Text == "Order Booking")
                {
                    id = cell1;
                    nm = cell2;
                }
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
                if(this.Text== "Help for Employee" || this.Text == "Employee Id help for EM" || this.Text== "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal" || this.Text == "Employee Id help for EmpAtt")
                {
                    id = cell1;
                    nm = cell2;
                }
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
                    ownerForm.PassValue(id);
                    // The owner was disabled while this dialog was open and must be enabled before
                    // focus is moved. Windows Forms will not give focus to a control on a disabled
                    // form.
                    this.Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    // Close is called last so that the value has been passed and the owner
                    // re-enabled even if closing raises events that touch the owner.
                    this.Close();

                }
                if(this.Text == "POS Billing")
                {
                    // This branch re-enables the owner but sets no focus, so the owner form
                    // decides where focus goes after PassValue.
                    ownerForm1.PassValue(id);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if(this.Text=="PARTY LEDGER HELP")
                {
                    // This caller receives both the code and the name through PassValue.
                    ownerForm50.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    this.Close();
                }
                if(this.Text == "Order Booking")
                {
                    ownerForm2.PassValue(id);
                    this.Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                if(this.Text =="Code")
                {
                    // The caption "Code" sends the value to the same owner form as "POS Billing"
                    // through a different method. Focus moves to the quantity control, so the user
                    // enters a quantity straight after choosing an item.
                    ownerForm1.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Change Item Code")
                {
                    ownerForm12.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                if(this.Text=="Item Code")
                {
                    // "Item Code" and "Order Booking" share ownerForm2. The method passed to
                    // decides whether the customer or the item field is filled.
                    ownerForm2.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }
                if(this.Text=="Item Code for Bill Modify")
                {
                    ownerForm9.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                if(this.Text=="Item Code Help")
                {
                    // ownerForm3 takes three lookups: item code, supplier code and category. Each
                    // uses its own PassValue number and focuses its own field.
                    ownerForm3.PassValue2(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if(this.Text=="Supplier Code on Item Master")
                {
                    ownerForm3.PassValue3(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }
                if(this.Text=="Help on From Item Supplier Wise Code")
                {
                    // The From and To lookups for supplier-wise item codes both focus txtFItem, so
                    // after either choice the cursor goes to the From field.
                    ownerForm42.PassValue2(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    ownerForm42.PassValue4(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help Combo")
                {
                    ownerForm4.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                if(this.Text=="Category")
                {
                    ownerForm3.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if(this.Text== "Help on Settlement Mode")
                {
                    ownerForm5.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                if(this.Text=="Help on Category Code")
                {
                    ownerForm6.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                if(this.Text=="Help on UOM Code")
                {
                    ownerForm7.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Category Code")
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
                if (this.Text== "Customer Code for Bill Operation")
                {
                    ownerForm10.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    // ownerForm10 takes three customer lookups: bill operation, cancellation and
                    // undo. The undo branch below sets no focus.
                    ownerForm10.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    // Like the MRN and Gate Entry branches below, this one leaves focus to the
                    // owner form.
                    ownerForm10.PassCustCode(id, nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text== "Item Code for Bill Refund")
                {
                    ownerForm11.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help for Reference No")
                {
                    ownerForm13.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Supplier Code Help for AR Settlement")
                {
                    ownerForm14.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if(this.Text == "Customer Code Help for AR Settlement")
                {
                    ownerForm14.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help for From Item Code")
                {
                    ownerForm20.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text=="Help for To Item Code")
                {
                    ownerForm20.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Physical Stock")
                {
                    ownerForm15.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help for MRN")
                {
                    ownerForm16.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if(this.Text=="Help for Gate Entry")
                {
                    ownerForm17.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if(this.Text=="Help for Wastage")
                {
                    // ownerForm18 takes an item, an employee and a reference number. Each uses a
                    // different PassValue and focuses a different field.
                    ownerForm18.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Wastage")
                {
                    ownerForm18.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Return")
                {
                    ownerForm19.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Employee")
                {
                    // "Help for Employee" is routed to ownerForm18, the same form as wastage, so
                    // this employee lookup belongs to that screen.
                    ownerForm18.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if(this.Text =="Help for Supplier")
                {
                    ownerForm19.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Return")
                {
                    ownerForm19.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Bar Printing")
                {
                    ownerForm21.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Transfer Internal")
                {
                    // ownerForm22 uses three captions for one transfer form: item, received-by
                    // employee and reference number.
                    ownerForm22.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if(this.Text=="Received Help for Transfer Internal")
                {
                    ownerForm22.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Transfer Internal")
                {
                    ownerForm22.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text=="Help for Transfer Receipt")
                {
                    ownerForm23.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    ownerForm23.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text == "Help for Transfer Issue")
                {
                    ownerForm24.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                if(this.Text== "Help Ref No for Transfer Issue")
                {
                    ownerForm24.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "From Customer Help")
                {
                    ownerForm25.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if(this.Text=="To Customer Help")
                {
                    ownerForm25.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                if(this.Text=="Customer Ledger Help")
                {
                    ownerForm26.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                if(this.Text=="Supplier Help for Purchase Order")
                {
                    ownerForm27.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if(this.Text=="Employee Help for Purchase Order")
                {
                    ownerForm27.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if(this.Text== "Item Help for Purchase Order")
                {
                    ownerForm27.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    // After an item is picked for a purchase order, focus goes to the rate field
                    // rather than a code field, so the user can type the price next.
                    ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Purchase Order")
                {
                    ownerForm27.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Purchase Order in Purchase Entry")
                {
                    // The purchase-order reference lookup opened from Purchase Entry returns the
                    // value to ownerForm28 through PassValue4 and fills its PO number field.
                    ownerForm28.PassValue4(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtPONO.Focus();
                    this.Close();
                }
                if(this.Text=="Supplier Help for Purchase Entry")
                {
                    ownerForm28.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                if(this.Text== "Item Help for Purchase Entry")
                {
                    ownerForm28.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    this.Close();
                }
                if(this.Text== "Item Help for Purchase Non Entry")
                {
                    ownerForm44.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm44.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    ownerForm28.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Purchase Entry Report")
                {
                    // The report uses the same lookup as Purchase Entry but a separate owner form,
                    // ownerForm46. That is why its caption carries the extra word "Report".
                    ownerForm46.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Reference No Help for Purchase Non Entry")
                {
                    ownerForm44.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text=="From Item Help for Stock Status")
                {
                    // This caption is shared by two stock-status screens, and pos tells them
                    // apart. "Stock Status" goes to ownerForm29 and "Stock Status On Sale Rate"
                    // goes to ownerForm43. If pos holds any other value, nothing is passed, the
                    // owner is not re-enabled and the dialog stays open.
                    if(pos=="Stock Status")
                    {
                        ownerForm29.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    else if(pos=="Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                   
                }
                if(this.Text== "To Item Help for Stock Status")
                {
                    // The same split on pos as in the From branch above applies to the To lookup,
                    // using PassValue2 and the cmbtoCode field.
                    if (pos == "Stock Status")
                    {
                        ownerForm29.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    else if(pos=="Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                    
                }
                if(this.Text=="From Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if(this.Text=="To Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                if(this.Text=="From Code Help for Stock Item")
                {
                    ownerForm31.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "To Code Help for Stock Item")
                {
                    ownerForm31.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text=="From Code Help for Stock Register")
                {
                    ownerForm32.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }

                if(this.Text=="To Code Help for Stock Register")
                {
                    ownerForm32.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text=="From Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if(this.Text=="To Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList") 
                {
                    ownerForm34.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if(this.Text=="From Item Code Help For CheckList")
                {
                    ownerForm34.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    ownerForm34.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                if(this.Text== "Help on From Supplier Code")
                {
                    ownerForm35.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                if(this.Text=="Help on From Supplier Wise Code")
                {
                    // The From and To supplier-wise captions both focus cmbFSupp on ownerForm42.
                    // From calls PassValue1 and To calls PassValue5.
                    ownerForm42.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    ownerForm42.PassValue5(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text== "Help on To Supplier Code")
                {
                    ownerForm35.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                if(this.Text== "From Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "To Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text=="From Code Help for Stock Status on Date")
                {
                    // The From caption for stock status on date calls PassValue1 on ownerForm37
                    // and the To caption calls PassValue2. Each focuses its own field.
                    ownerForm37.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text== "To Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For GC")
                {
                    ownerForm38.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if(this.Text=="Cust Code Help For ToGC")
                {
                    ownerForm38.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                if(this.Text=="From Item Help for Item Quantity")
                {
                    // The From and To item-quantity lookups both move focus to cmbToItem.
                    ownerForm39.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text== "To Item Help for Item Quantity")
                {
                    ownerForm39.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text=="Cust Code Help For FCUSTAMT")
                {
                    ownerForm40.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if(this.Text=="Cust Code Help For TCUSTAMT")
                {
                    ownerForm40.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                if(this.Text=="Help Purchase From Item Code")
                {
                    ownerForm47.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Purchase To Item Code")
                {
                    ownerForm47.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help RI From Item Code")
                {
                    ownerForm48.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    this.Close();
                }
                if(this.Text=="Help RI To Item Code")
                {
                    ownerForm48.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    this.Close();
                }
                if(this.Text=="SR CUST")
                {
                    ownerForm49.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                if(this.Text=="SR Code")
                {
                    ownerForm49.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code From MM Stock")
                {
                    // The From and To MM stock lookups both focus cmbFrmItem. They differ only in
                    // whether PassValue1 or PassValue2 is called.
                    ownerForm51.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm51.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    ownerForm51.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm51.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for EmpAtt")
                {
                    ownerForm52.PassEmpId(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtEMPID.Focus();
                    this.Close();
                }
                if (this.Text == "Help BH From Item Code")
                {
                    // The BH, TH, TR, II, IR and IEH report forms share one pattern. PassFCode
                    // fills the lower bound of the item range and PassTCode fills the upper bound,
                    // each followed by focus on the matching field.
                    ownerForm53.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm53.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help BH To Item Code")
                {
                    ownerForm53.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm53.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH From Item Code")
                {
                    ownerForm54.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm54.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH To Item Code")
                {
                    ownerForm54.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm54.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR From Item Code")
                {
                    ownerForm55.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm55.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR To Item Code")
                {
                    ownerForm55.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm55.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help II From Item Code")
                {
                    ownerForm56.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help II To Item Code")
                {
                    ownerForm56.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR From Item Code")
                {
                    ownerForm57.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR To Item Code")
                {
                    ownerForm57.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH From Item Code")
                {
                    ownerForm58.PassFCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm58.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH To Item Code")
                {
                    ownerForm58.PassTCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm58.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for EM")
                {
                    // This branch uses the employeeMaster reference instead of a numbered owner
                    // form, and it does not change this.Owner.Enabled before closing.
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
                MessageBox.Show("Please Select Code");
            }
        }
    }
}
