using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemMarginForm (margins of all item lots; it takes no filter).
    /// </summary>
    public class BillWiseLOTMargin : ReportFilter
    {
        public BillWiseLOTMargin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Finish("LOT MARGIN REPORT");
        }

        protected override void ShowReport()
        {
            Report.ItemMarginForm rf = new Report.ItemMarginForm();
            rf.Show();
        }
    }
}
