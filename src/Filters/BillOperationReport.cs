using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for no viewer: nothing in Report lists bill operations, so OK opens nothing.
    /// </summary>
    public class BillOperationReport : ReportFilter
    {
        ComboBox cmbPOS;

        public BillOperationReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(false);
            Finish("BILL OPERATION REPORT");
        }

        protected override void ShowReport()
        {
            // No viewer in Report lists bill operations or bill modifications, so OK opens nothing.
        }
    }
}
