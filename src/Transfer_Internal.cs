using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Internal transfer screen (gate: AdminLogin 'TIN-Transfer Internal'). Holds the members ListofUser uses.
    /// </summary>
    public partial class Transfer_Internal : Form
    {
        public Transfer_Internal()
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
            txtReceived.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtRefNo.Text = code;
        }
    }
}
