/*
 * Takes a POS code and two dates and opens the sale return report. It uses the daily viewer when
 * Daily is set and the periodic viewer otherwise, and both get the same arguments in the same
 * order.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ReturnSaleForm (daily) and Report.ReturnSalePDForm (periodic).
    /// </summary>
    public class ReturnSale : ReportFilter
    {
        ComboBox cmbPOS;

        public ReturnSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("SALE RETURN REPORT");
        }

        protected override void ShowReport()
        {
            if (Daily)
            {
                Report.ReturnSaleForm rf = new Report.ReturnSaleForm();
                rf.DPDTData(D1, cmbPOS.Text, D2, session, firm);
                rf.Show();
            }
            else
            {
                Report.ReturnSalePDForm rp = new Report.ReturnSalePDForm();
                rp.DPDTData(D1, cmbPOS.Text, D2, session, firm);
                rp.Show();
            }
        }
    }
}
