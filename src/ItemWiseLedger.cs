using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item-wise ledger filter; holds the members ListofUser uses.
    /// </summary>
    public partial class ItemWiseLedger : Form
    {
        public ItemWiseLedger()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoCode.Text = code;
        }
    }
}
