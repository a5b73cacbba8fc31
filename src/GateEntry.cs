using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Gate entry screen; holds the members ListofUser uses.
    /// </summary>
    public partial class GateEntry : Form
    {
        public GateEntry()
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
