/*
 * Offers a POS code and the customer types in their TypeSequence order, and hands those combos to
 * the type-wise sale viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CustomerTypeWiseSaleForm.
    /// </summary>
    public class CustomerTypeWiseSale : ReportFilter
    {
        ComboBox cmbPOS, cmbCustType;

        public CustomerTypeWiseSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbCustType = Combo("CUSTOMER TYPE", "select CustomerType from AUTO_CustomerType order by TypeSequence");
            Dates(false);
            Finish("CUSTOMER TYPE WISE SALE REPORT");
        }

        protected override void ShowReport()
        {
            Report.CustomerTypeWiseSaleForm rf = new Report.CustomerTypeWiseSaleForm();
            // Passes the two picker controls dateTimePicker1 and dateTimePicker2 themselves, not
            // D1 and D2 as the other filters do.
            rf.Data(cmbPOS, cmbCustType, dateTimePicker1, dateTimePicker2, session, firm);
            rf.Show();
        }
    }
}
