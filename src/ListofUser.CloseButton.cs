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
        /// Closes the lookup and hands control back to the screen that opened it. The window title
        /// is the only key that decides which screen and which field get the focus, so every caller
        /// must set Text to exactly one of the strings tested below. The test is an ordinal,
        /// case-sensitive ==, so a caption that differs by one letter, a space or its case matches
        /// nothing. In that case no branch runs: the dialog stays open and the owner stays
        /// disabled.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Each branch follows the same order. Owner is enabled first, because a control on
                // a disabled form cannot take the focus, so Focus would do nothing if it came
                // before. The field is focused while the dialog is still open, and only then does
                // the dialog close.
                if (this.Text == "Customer Profile")
                {
                    // Owner must be set by the caller, for example through Show(owner) or the
                    // Owner property. If it is null, this line throws, the general catch below
                    // takes the exception, and the dialog stays open.
                    Owner.Enabled = true;
                    // The ownerForm field for the title in use must have been assigned before the
                    // dialog is shown. If it is null, the owner is already enabled by the line
                    // above but the dialog does not close, because the exception skips Close.
                    ownerForm.cmbCustCode.Focus();
                    this.Close();
                }
                // "POS Billing" and "Code" both send the focus back to ownerForm1.txtCode. Both
                // titles must stay in step if that field is renamed or moved.
                if (this.Text == "POS Billing")
                {
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "PARTY LEDGER HELP")
                {
                    Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    this.Close();
                }
                // "Customer Code for Bill Modify" and "Item Code for Bill Modify" both return to
                // ownerForm9.txtCode.
                if (this.Text == "Customer Code for Bill Modify")
                {
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                // "Order Booking" and "Item Code" share ownerForm2.txtCode in the same way.
                if (this.Text == "Order Booking")
                {
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();

                }
                if (this.Text == "Code")
                {
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Change Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Modify")
                {
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help")
                {
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code Help Combo")
                {
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Category")
                {
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code on Item Master")
                {
                    Owner.Enabled = true;
                    ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Settlement Mode")
                {
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Category Code")
                {
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on UOM Code")
                {
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Category Code")
                {
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Supplier Code")
                {
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                // Bill Operation focuses cmbCCode, while Bill Cancellation on the same owner,
                // ownerForm10, focuses txtBCId. The title alone picks which of the two fields is
                // used.
                if (this.Text == "Customer Code for Bill Operation")
                {
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                // For this title only the owner is enabled; no field is focused before closing.
                // The owner form then decides where the focus lands.
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Refund")
                {
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Reference No")
                {
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code Help for AR Settlement")
                {
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Physical Stock")
                {
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                // As with Undo Bill, the owner is only enabled and no field is focused.
                if (this.Text == "Help for MRN")
                {
                    Owner.Enabled = true;
                    this.Close();
                }
                // Owner enabled only; no field is focused here either.
                if (this.Text == "Help for Gate Entry")
                {
                    Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Wastage")
                {
                    Owner.Enabled = true;
                    ownerForm18.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Wastage")
                {
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Return")
                {
                    Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    this.Close();
                }
                // The Employee title returns to ownerForm18, the Wastage screen. The Supplier
                // title below returns to ownerForm19, the Return screen. The screen comes from the
                // field used here, not from the wording of the title.
                if (this.Text == "Help for Employee")
                {
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Supplier")
                {
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Return")
                {
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Bar Printing")
                {
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Received Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Receipt")
                {
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Issue")
                {
                    Owner.Enabled = true;
                    ownerForm24.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "From Customer Help")
                {
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if (this.Text == "To Customer Help")
                {
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Ledger Help")
                {
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtCode.Focus();
                    this.Close();
                }
                // Two titles lead to the same field. The Purchase Entry variant of the title still
                // returns to ownerForm27.txtRefNo and not to ownerForm28, so the caller that uses
                // it must have set ownerForm27.
                if (this.Text == "Reference No Help for Purchase Order" || this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    ownerForm28.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Non Entry")
                {
                    Owner.Enabled = true;
                    ownerForm44.txtCode.Focus();
                    this.Close();
                }
                // This one uses ownerForm28.txtRefNo. It is a different screen from the two-title
                // branch above, even though the captions are alike.
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                // The report screen uses a combo, cmbRefNo on ownerForm46, rather than a text box.
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    this.Close();
                }
                // This title is shared by two stock screens, so the field pos picks the screen.
                // "Stock Status" goes to ownerForm29 and "Stock Status On Sale Rate" goes to
                // ownerForm43. If pos holds any other value, including null, neither inner block
                // runs, and the dialog stays open with the owner disabled.
                if (this.Text == "From Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // Same split on pos as the From branch above, this time for the To field,
                // cmbtoCode.
                if (this.Text == "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }

                }
                if (this.Text == "From Code Help for Quantity on Hand")
                {
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Item")
                {
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Register")
                {
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For Sale/Purchase")
                {
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Supplier Code")
                {
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Item Wise Ledger")
                {
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Item Wise Ledger")
                {
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Status on Date")
                {
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                // Both the From and To customer captions for GC land on the one field,
                // ownerForm38.cmbCustomer.
                if (this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC")
                {
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Help for Item Quantity")
                {
                    Owner.Enabled = true;
                    ownerForm39.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                // FCUSTAMT and TCUSTAMT map to the From and To customer combos of ownerForm40.
                if (this.Text == "Cust Code Help For FCUSTAMT")
                {
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For TCUSTAMT")
                {
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                if (this.Text == "Help Purchase From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Purchase To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    this.Close();
                }
                // The SR captions pick between the customer field and the item code field of
                // ownerForm49.
                if (this.Text == "SR CUST")
                {
                    Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }

                if (this.Text == "SR Code")
                {
                    Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code From MM Stock")
                {
                    Owner.Enabled = true;
                    ownerForm51.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code To MM Stock")
                {
                    Owner.Enabled = true;
                    ownerForm51.cmbToItem.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for EmpAtt")
                {
                    Owner.Enabled = true;
                    ownerForm52.txtEMPID.Focus();
                    this.Close();
                }
                if (this.Text == "Help BH From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm53.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help BH To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm53.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm54.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TH To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm54.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm55.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help TR To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm55.cmbToCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help II From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm56.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help II To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm56.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IR To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm58.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help IEH To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm58.cmbToCode.Focus();
                    this.Close();
                }
                // The employee-master branch uses the employeeMaster field instead of a numbered
                // ownerForm, so that field must be assigned by the caller that sets this title.
                if (this.Text == "Employee Id help for EM")
                {
                    Owner.Enabled = true;
                    employeeMaster.cmbEMPID.Focus();
                    this.Close();
                }
            }
            catch (SqlException ex)
            {
                // Any exception thrown while enabling, focusing or closing ends the handler here.
                // No further title is tested, and the dialog stays open if Close was not reached.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a null Owner or a null ownerForm field, end up here
                // with the same result. The owner may already be enabled while the dialog is still
                // showing.
                ex.ToString();
            }

        }
        #endregion
    }
}
