using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SupplierRForm (supplier list; it takes no filter).
    /// </summary>
    public class SupplierR : ReportFilter
    {
        public SupplierR()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Finish("SUPPLIER REPORT");
        }

        protected override void ShowReport()
        {
            Report.SupplierRForm rf = new Report.SupplierRForm();
            rf.FSDATA(firm, session);
            rf.Show();
        }
    }
}
