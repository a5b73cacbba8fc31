using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Transfer receipt screen (gate: AdminLogin 'TR-Transfer Receipt'). Holds the members ListofUser uses.
    /// </summary>
    public partial class Transfer_Receipt : Form
    {
        public Transfer_Receipt()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtICode.Text = code;
            txtDescription.Text = desc;
        }

        public void PassValue1(string code, string desc)
        {
            txtRefNo.Text = code;
        }
    }
}
