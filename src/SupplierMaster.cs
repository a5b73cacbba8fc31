/*
 * Fills supplier fields from values passed in by a list screen.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Supplier master; holds the members ListofUser uses.
    /// </summary>
    public partial class SupplierMaster : Form
    {
        public SupplierMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the code into the item category box; desc is not used.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtItemCategory.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbSCode.Text = code;
            txtSName.Text = desc;
        }
    }
}
