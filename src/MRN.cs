using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Material receipt note screen; holds the members ListofUser uses.
    /// </summary>
    public partial class MRN : Form
    {
        public MRN()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }
    }
}
