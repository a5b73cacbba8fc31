using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CustomerReportForm (customer information, points or membership list).
    /// </summary>
    public class CustomerReport : ReportFilter
    {
        ComboBox cmbRpt, cmbSource;

        public CustomerReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbRpt = Choice("REPORT", "CRF", "CPR", "CMSR");
            // Blank is every source for the CRF list (which reads this as Cust_Source); All/Active
            // are the CMSR membership choices.
            cmbSource = Choice("CUSTOMERS", "", "All", "Active");
            Finish("CUSTOMER REPORT");
        }

        protected override void ShowReport()
        {
            Report.CustomerReportForm rf = new Report.CustomerReportForm();
            rf.CRFDATA(cmbRpt.Text, cmbSource, firm, session);
            rf.Show();
        }
    }
}
