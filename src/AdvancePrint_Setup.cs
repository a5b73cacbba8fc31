using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Advance print setup opened from ReportSetup; the caller only opens it.
    /// </summary>
    public partial class AdvancePrint_Setup : Form
    {
        public AdvancePrint_Setup()
        {
            InitializeComponent();
        }
    }
}
