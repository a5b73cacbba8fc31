/*
 * Takes a POS code and dates and opens the sale return cancel viewer. Period is passed along with
 * D1 and D2 to that one viewer, rather than a viewer being picked by Daily.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SaleReturnCancelFrom.
    /// </summary>
    public class SaleReturnCancel : ReportFilter
    {
        ComboBox cmbPOS;

        public SaleReturnCancel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("SALE RETURN CANCEL REPORT");
        }

        protected override void ShowReport()
        {
            Report.SaleReturnCancelFrom rf = new Report.SaleReturnCancelFrom();
            rf.STAXData(cmbPOS.Text, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
