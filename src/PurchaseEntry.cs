/*
 * Copies code and description pairs into the purchase entry form's supplier, item, reference and
 * PO boxes; each PassValue method only overwrites its boxes' text.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Purchase entry screen (gate: AdminLogin 'PE-Purchase Entry'). Holds the members ListofUser uses.
    /// </summary>
    public partial class PurchaseEntry : Form
    {
        public PurchaseEntry()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtSupCode.Text = code;
            txtSupName.Text = desc;
        }

        /// <summary>
        /// Fills the item code and description boxes as one pair.
        /// </summary>
        public void PassValue2(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        public void PassValue3(string code, string desc)
        {
            txtRefNo.Text = code;
        }

        public void PassValue4(string code, string desc)
        {
            txtPONO.Text = code;
        }
    }
}
