using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Guest credit screen opened from the customer profile; the caller only opens it.
    /// </summary>
    public partial class Guest__Credit : Form
    {
        public Guest__Credit()
        {
            InitializeComponent();
        }
    }
}
