using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item sale filter; holds the members ListofUser uses.
    /// </summary>
    public partial class ItemSale : Form
    {
        public ItemSale()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFICode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbTICode.Text = code;
        }
    }
}
