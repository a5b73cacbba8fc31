using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Purchase return screen (gate: ADMINSUPERLOGIN 'RE-Return'). Holds the members ListofUser uses.
    /// </summary>
    public partial class ReturnForm : Form
    {
        public ReturnForm()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        public void PassValue1(string code, string desc)
        {
            cmbSCode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtRefNo.Text = code;
        }
    }
}
