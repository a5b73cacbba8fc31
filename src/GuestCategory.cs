using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Guest category screen opened from the customer profile; the caller only opens it.
    /// </summary>
    public partial class GuestCategory : Form
    {
        public GuestCategory()
        {
            InitializeComponent();
        }
    }
}
