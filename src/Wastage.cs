using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Wastage entry screen (gate: ADMINSUPERLOGIN 'WS-Wastage'). Holds the members ListofUser uses.
    /// </summary>
    public partial class Wastage : Form
    {
        public Wastage()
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
            cmbECode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtRefNo.Text = code;
        }
    }
}
