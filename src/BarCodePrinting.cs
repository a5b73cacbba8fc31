using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Barcode printing screen; holds the members ListofUser uses.
    /// </summary>
    public partial class BarCodePrinting : Form
    {
        public BarCodePrinting()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            textBox1.Text = code;
            txtDescription.Text = desc;
        }
    }
}
