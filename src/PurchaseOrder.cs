/*
 * Copies code and description pairs into the purchase order form's supplier, employee, item and
 * reference boxes; each PassValue method only overwrites its boxes' text.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Purchase order screen (gate: ADMINSUPERLOGIN 'PO-Purchase Order'). Holds the members ListofUser uses.
    /// </summary>
    public partial class PurchaseOrder : Form
    {
        public PurchaseOrder()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtSupplier.Text = code;
            txtSupplierName.Text = desc;
        }

        /// <summary>
        /// Employee code and name go to their own pair of boxes, apart from the supplier pair.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            txtEmpCode.Text = code;
            txtEmpName.Text = desc;
        }

        public void PassValue2(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        public void PassValue3(string code, string desc)
        {
            txtRefNo.Text = code;
        }
    }
}
