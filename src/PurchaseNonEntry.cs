using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Non-stock purchase screen (gate: AdminLogin 'PE-Purchase Non Entry'). Holds the members ListofUser uses.
    /// </summary>
    public partial class PurchaseNonEntry : Form
    {
        public PurchaseNonEntry()
        {
            InitializeComponent();
        }

        public void PassValue2(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        public void PassValue3(string code, string desc)
        {
            txtRefNo.Text = code;
        }
    }
}
