/*
 * Takes a POS code and dates and opens the tax sale register. Period is passed along with D1 and
 * D2 to a single viewer, rather than a viewer being picked by Daily.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SaleRegisterTaxFrom.
    /// </summary>
    public class SaleRegisterTaxReport : ReportFilter
    {
        ComboBox cmbPOS;

        public SaleRegisterTaxReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("SALE REGISTER (TAX)");
        }

        protected override void ShowReport()
        {
            Report.SaleRegisterTaxFrom rf = new Report.SaleRegisterTaxFrom();
            rf.STAXData(cmbPOS.Text, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
