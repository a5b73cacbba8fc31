using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Combo item screen opened from the item master. Holds the members that ItemMaster and
    /// ListofUser use.
    /// </summary>
    public partial class ComboItem : Form
    {
        private string str;

        public ComboItem()
        {
            InitializeComponent();
        }

        public void CTData(string str1)
        {
            str = str1;
        }

        public void PassValue(string code, string desc)
        {
            cmbCCode.Text = code;
            txtDescription.Text = desc;
        }
    }
}
