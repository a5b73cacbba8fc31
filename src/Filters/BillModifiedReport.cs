using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for no viewer: nothing in Report lists bill modifications, so OK opens nothing.
    /// </summary>
    public class BillModifiedReport : ReportFilter
    {
        ComboBox cmbPOS;

        public BillModifiedReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(false);
            Finish("BILL MODIFY REPORT");
        }

        protected override void ShowReport()
        {
            // No viewer in Report lists bill operations or bill modifications, so OK opens nothing.
        }
    }
}
