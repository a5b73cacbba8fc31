using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Unit master; holds the members ListofUser uses.
    /// </summary>
    public partial class UnitofMeasurement : Form
    {
        public UnitofMeasurement()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbUOMCode.Text = code;
            txtDescription.Text = desc;
        }
    }
}
