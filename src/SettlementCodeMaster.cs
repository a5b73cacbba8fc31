using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Settlement head master; holds the members ListofUser uses.
    /// </summary>
    public partial class SettlementCodeMaster : Form
    {
        public SettlementCodeMaster()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtSCode.Text = code;
            txtDescription.Text = desc;
        }
    }
}
