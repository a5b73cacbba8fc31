using System;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs when the user double-clicks a row header. The dialog's caption (this.Text) is the
        /// only key that decides which opener gets the chosen code and name and which of its fields
        /// gets focus. A caption is matched only by exact, case-sensitive equality with the
        /// literals below. Renaming a caption where the dialog is opened, or changing one here,
        /// silently stops that route.
        /// </summary>
        private void dataGridView1_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any exception raised while routing is caught below and goes no further. If a
            // PassValue call or a Focus throws, the remaining steps in that block are skipped, so
            // the owner may stay disabled and the dialog may stay open.
            try
            {                
                // The caption groups in this first part only copy the selected cell values into id
                // and nm. They must run before the routing blocks further down, which read id and
                // nm. A caption that is in no group leaves id and nm with whatever values they
                // held before this handler ran.
                if (this.Text == "Customer Profile" || this.Text == "Supplier Code Help for AR Settlement"
                    || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill"
                    || this.Text=="From Customer Help" || this.Text=="To Customer Help" || this.Text== "Customer Ledger Help" || this.Text== "Cust Code Help For GC" 
                    || this.Text== "Cust Code Help For ToGC" || this.Text== "Cust Code Help For FCUSTAMT" || this.Text== "Cust Code Help For TCUSTAMT")
                {                   
                    // Every group uses cell1 as the code and cell2 as the name. The order passed
                    // to the opener is always (id, nm), so swapping these two assignments would
                    // swap code and name in every opener.
                    id = cell1;
                    nm = cell2;
                }
                // Customer, party and reference captions share the same code/name copy. They are
                // kept apart from the first group only by grouping, not by behaviour.
                if (this.Text == "POS Billing" || this.Text == "PARTY LEDGER HELP" || this.Text == "Party Code Help for Day Book"|| this.Text== "Customer Code for Bill Modify" || this.Text== "Customer Code for Bill Operation" || this.Text== "Help for Reference No" || this.Text== "SR CUST")
                {
                    id = cell1;
                    nm = cell2;
                }
                // "Order Booking" gets its own block, but it does the same copy as the groups
                // above.
                if (this.Text == "Order Booking")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Item-code captions, including the paired "From"/"To" captions for range reports.
                // Each caption added to a routing block below must also appear in one of these
                // copy groups. Otherwise the opener receives stale id and nm.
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
                    id = cell1;
                    nm = cell2;
                }
                // Category, UOM and supplier captions. Like every group here, this one fills both
                // id and nm.
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" 
                    || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code"
                    || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order"
                    || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Supplier Code on Item Master"
                    || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList"
            || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code"|| this.Text=="Help on From Supplier Wise Code" || this.Text=="Help on To Supplier Wise Code")
                {                 
                    id = cell1;
                    nm = cell2;
                }
                // Employee captions, including the "Received" lookup for internal transfer.
                if (this.Text == "Help for Employee" || this.Text == "Employee Id help for EM" 
                    || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry"
                    || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal"
                    || this.Text=="Employee Id help for EmpAtt" )
                {                  
                    id = cell1;
                    nm = cell2;
                }

                // The single-caption reference-number blocks from here on do the same copy as the
                // groups above. Each caption must still be listed somewhere in this part so that
                // id and nm are fresh before routing.
                if (this.Text == "Help Ref No for Transfer Issue")
                {                   
                    id = cell1;
                    nm = cell2;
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
                // Routing starts here. Each block passes the values to one opener, re-enables the
                // owner, moves focus into the opener's field and then closes the dialog.
                // Owner.Enabled is set back to true before Focus, because a disabled form's
                // controls cannot take focus. Focus is called before Close, so focus lands on the
                // intended field rather than wherever Windows Forms would move it on close.
                if (this.Text == "Customer Profile")
                {                   
                    // This route passes only the code, not the name.
                    ownerForm.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    this.Close();
                }
                // This route passes only the code, re-enables the owner and closes, without moving
                // focus to a field.
                if (this.Text == "POS Billing")
                {                   
                    ownerForm1.PassValue(id);
                    Owner.Enabled = true;
                    this.Close();                    
                }
                // The party ledger lookup passes both code and name and then focuses the party
                // field.
                if (this.Text == "PARTY LEDGER HELP")
                {
                    ownerForm50.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    this.Close();
                }
                if (this.Text == "Order Booking")
                {                    
                    ownerForm2.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();                 
                }
                // The caption "Code" routes to the same opener as "POS Billing" but calls
                // PassValue1 with the name as well, then focuses its numeric field. This is
                // presumably for entering a quantity after the item.
                if (this.Text == "Code")
                {                 
                    // "POS Billing" and "Code" share ownerForm1, so the caption alone decides
                    // whether the customer or the item path runs.
                    ownerForm1.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if(this.Text =="Help for Change Item Code")
                {
                    ownerForm12.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                // "Item Code" uses ownerForm2, the same opener as "Order Booking", and goes
                // through its two-argument PassValue1.
                if (this.Text == "Item Code")
                {                  
                    ownerForm2.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    this.Close();                   
                }
                if (this.Text == "Item Code for Bill Modify")
                {
                    ownerForm9.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help")
                {                   
                    ownerForm3.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                // The From and To supplier-wise item captions both go to ownerForm42. They differ
                // only in the PassValue2 and PassValue4 calls.
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    ownerForm42.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }

                // This route also returns focus to txtFItem, the same field used by the From
                // caption.
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    ownerForm42.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help Combo")
                {
                    ownerForm4.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                // "Category" and "Supplier Code on Item Master" share ownerForm3 with "Item Code
                // Help". The PassValue overload number picks which field is filled.
                if (this.Text == "Category")
                {
                   
                    ownerForm3.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code on Item Master")
                {                    
                    ownerForm3.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }                
                if (this.Text == "Help on Settlement Mode")
                {
                    
                    ownerForm5.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();

                }
                if (this.Text == "Help on Category Code")
                {
                   
                    ownerForm6.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on UOM Code")
                {
                   
                    ownerForm7.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Category Code")
                {
                   
                    ownerForm8.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Supplier Code")
                {                    
                    ownerForm8.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                // The three bill-operation captions all go to ownerForm10 and are told apart by
                // the method called: PassValue, PassValue1 or PassCustCode.
                if (this.Text == "Customer Code for Bill Operation")
                {                    
                    ownerForm10.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {

                    ownerForm10.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                // The undo-bill route re-enables the owner and closes without moving focus to a
                // field.
                if (this.Text== "Customer Code help for Undo Bill")
                {
                    ownerForm10.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }

                if (this.Text == "Item Code for Bill Refund")
                {                    
                    ownerForm11.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help for Reference No")
                {
                    ownerForm13.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Supplier Code Help for AR Settlement")
                {                   
                    ownerForm14.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    ownerForm14.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                if(this.Text== "Help for From Item Code")
                {
                    ownerForm20.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    ownerForm20.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Physical Stock")
                {
                    ownerForm15.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                // The MRN and gate entry routes re-enable the owner and close without moving focus
                // to a field.
                if (this.Text == "Help for MRN")
                {
                    ownerForm16.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Gate Entry")
                {                  
                    ownerForm17.PassValue(id,nm);
                    Owner.Enabled = true;
                    this.Close();    
                }
                // The wastage item route passes the values, enables the owner, focuses the
                // numeric field and closes.
                if (this.Text == "Help for Wastage")
                {
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                // ownerForm18 also receives the employee lookup (PassValue1) and the wastage
                // reference number (PassValue2). Its three captions must stay distinct.
                if (this.Text == "Reference No Help for Wastage")
                {
                    ownerForm18.PassValue2(id, nm);
                      Owner.Enabled = true;
                      ownerForm18.txtRefNo.Focus();
                    this.Close();
                }

                if (this.Text == "Help for Return")
                {
                    ownerForm19.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm19.numericUpDown1.Focus();
                    this.Close();
                    
                }
                if(this.Text== "Help for Employee")
                {
                    ownerForm18.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Supplier")
                {
                    ownerForm19.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                // ownerForm19 has three routes: item (PassValue), supplier (PassValue1) and
                // reference number (PassValue2).
                if (this.Text=="Reference No Help for Return")
                {
                    ownerForm19.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Help for Bar Printing")
                {
                    ownerForm21.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                if(this.Text== "Help for Transfer Internal")
                {
                    ownerForm22.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                // ownerForm22 has three routes: item, received-by employee and reference number,
                // through PassValue, PassValue1 and PassValue2.
                if (this.Text == "Received Help for Transfer Internal")
                {
                    ownerForm22.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }

                if (this.Text == "Reference No Help for Transfer Internal")
                {                   
                    ownerForm22.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Receipt")
                {                    
                    ownerForm23.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if(this.Text== "Help Ref No for Transfer Receipt")
                {
                    ownerForm23.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "Help for Transfer Issue")
                {
                    ownerForm24.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    ownerForm24.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                if(this.Text== "From Customer Help")
                {
                    ownerForm25.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if(this.Text== "To Customer Help")
                {
                    ownerForm25.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }

                if(this.Text== "Customer Ledger Help")
                {
                    ownerForm26.PassValue(id, nm);
                    Owner.Enabled = true;                   
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                if(this.Text== "Supplier Help for Purchase Order")
                {
                    ownerForm27.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if(this.Text== "Employee Help for Purchase Order")
                {
                    ownerForm27.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                // For the purchase order item lookup, focus goes to txtRate rather than to the
                // code field, so the user continues straight into the rate.
                if(this.Text== "Item Help for Purchase Order")
                {
                    ownerForm27.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if(this.Text=="Reference No Help for Purchase Order")
                {
                    ownerForm27.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                // The purchase order number picked in purchase entry goes to ownerForm28 through
                // PassValue4, alongside its supplier, item and reference routes.
                if (this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    ownerForm28.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtPONO.Focus();
                    this.Close();
                }
                if (this.Text== "Supplier Help for Purchase Entry")
                {
                    ownerForm28.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                // For the purchase entry item lookup, focus likewise moves to txtRate.
                if(this.Text== "Item Help for Purchase Entry")
                {
                    ownerForm28.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Non Entry")
                {
                    ownerForm44.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    ownerForm28.PassValue3(id,nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                // The purchase entry report reference goes to ownerForm46, not ownerForm28, even
                // though the copy group is the same.
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    ownerForm46.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    ownerForm44.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    this.Close();
                }

                // Two different openers share this caption, so a second key, pos, chooses between
                // ownerForm29 and ownerForm43. If pos matches neither literal, nothing is passed,
                // the owner stays as it was and the dialog stays open.
                if (this.Text == "From Item Help for Stock Status")
                {

                    // pos is compared by exact equality, just like the caption.
                    if (this.pos == "Stock Status")
                    {
                        ownerForm29.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // This is the same pos split as the From block, calling PassValue2 and focusing
                // cmbtoCode on whichever opener is selected.
                if(this.Text== "To Item Help for Stock Status")
                {
                    if (this.pos == "Stock Status")
                    {
                        ownerForm29.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm29.cmbtoCode.Focus();
                    this.Close();
                    }
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }                 
                }
                if(this.Text== "From Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Item")
                {
                    ownerForm31.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    ownerForm31.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Register")
                {
                    ownerForm32.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text== "From Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                if(this.Text== "From Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    ownerForm34.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    ownerForm34.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                if (this.Text== "Help on From Supplier Code")
                {
                    ownerForm35.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }

                // The From and To supplier-wise code captions call PassValue1 and PassValue5 on
                // ownerForm42 and both focus cmbFSupp.
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    ownerForm42.PassValue5(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    ownerForm35.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                if (this.Text== "From Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if(this.Text=="To Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                // The From and To captions for stock status on date call PassValue1 and
                // PassValue2 on ownerForm37 and focus their own combo.
                if(this.Text== "From Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For GC")
                {
                    ownerForm38.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For ToGC")
                {
                    ownerForm38.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                // The From and To item-quantity captions both focus cmbToItem on ownerForm39. They
                // differ only in PassValue and PassValue1.
                if(this.Text== "From Item Help for Item Quantity")
                {
                    ownerForm39.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    ownerForm39.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For FCUSTAMT")
                {
                    ownerForm40.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if(this.Text== "Cust Code Help For TCUSTAMT")
                {
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                if (this.Text== "Help Purchase From Item Code")
                {
                    ownerForm47.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text== "Help Purchase To Item Code")
                {
                    ownerForm47.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI From Item Code")
                {
                    ownerForm48.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI To Item Code")
                {
                    ownerForm48.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    this.Close();
                }
                if(this.Text== "SR CUST")
                {
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                if(this.Text== "SR Code")
                {
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code From MM Stock")
                {
                    ownerForm51.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm51.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    ownerForm51.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm51.cmbToItem.Focus();
                    this.Close();
                }

                if (this.Text == "Employee Id help for EmpAtt")
                {
                    ownerForm52.PassEmpId(id, nm);
                    Owner.Enabled = true;
                    ownerForm52.txtEMPID.Focus();
                    this.Close();
                }

                // From here on, the range-report openers expose PassFCode and PassTCode for the
                // From and To bounds. Close() here is the same call as this.Close().
                if (this.Text == "Help BH From Item Code")
                {
                    ownerForm53.PassFCode(id,nm);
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

                // The employee master route passes the id and name, focuses cmbEMPID and closes.
                // It does not set Owner.Enabled.
                if (this.Text == "Employee Id help for EM")
                {
                    employeeMaster.PassEmpId(id, nm);                   
                    employeeMaster.cmbEMPID.Focus();
                    this.Close();
                }
            }
            catch (Exception o1)
            {
                // The exception text is captured only into a local variable, so a failure is not
                // shown to the user and nothing above it is rolled back.
                string s1 = o1.ToString();
            }
        }
    }
}
