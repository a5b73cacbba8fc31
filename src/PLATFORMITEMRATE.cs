using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Platform rate screen opened from the item master (ItemMaster.SaveChecks.cs) for one item.
    /// Holds the members the caller uses: the constructor and ODDATA.
    /// </summary>
    public partial class PLATFORMITEMRATE : Form
    {
        private ItemMaster ownerForm;
        private string action, session, firm;

        public PLATFORMITEMRATE(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void ODDATA(string action, TextBox icode, TextBox iname, ComboBox pcode, string ssn, string fm)
        {
            this.action = action;
            txtICode.Text = icode.Text.Trim();
            txtDescription.Text = iname.Text.Trim();
            txtPOS.Text = pcode.Text.Trim();
            session = ssn;
            firm = fm;
        }
    }
}
