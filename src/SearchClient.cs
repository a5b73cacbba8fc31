using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Client search screen opened from the customer profile; the caller only opens it.
    /// </summary>
    public partial class SearchClient : Form
    {
        public SearchClient()
        {
            InitializeComponent();
        }
    }
}
