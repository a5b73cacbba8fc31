using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Transfer issue screen (gate: AdminLogin 'TI-Transfer Issue'). Holds the members ListofUser uses.
    /// </summary>
    public partial class TransferIssue : Form
    {
        public TransferIssue()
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
