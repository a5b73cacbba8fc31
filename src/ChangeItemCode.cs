using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item code change screen; holds the members ListofUser uses.
    /// </summary>
    public partial class ChangeItemCode : Form
    {
        public ChangeItemCode()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbICode.Text = code;
            txtDescription.Text = desc;
        }
    }
}
