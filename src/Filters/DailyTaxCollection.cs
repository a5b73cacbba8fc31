/*
 * Reads a POS code and dates and opens one of two tax collection viewers, picked by Daily.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.TaxCollectionDailyForm (daily) and Report.TaxCollectionPDForm (periodic).
    /// </summary>
    public class DailyTaxCollection : ReportFilter
    {
        ComboBox cmbPOS;

        public DailyTaxCollection()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("TAX COLLECTION REPORT");
        }

        protected override void ShowReport()
        {
            // Both forms take TXTDATA with the POS text first and the same arguments after it.
            // Only the form type differs between the branches.
            if (Daily)
            {
                Report.TaxCollectionDailyForm rf = new Report.TaxCollectionDailyForm();
                rf.TXTDATA(cmbPOS.Text, D1, D2, session, firm);
                rf.Show();
            }
            else
            {
                Report.TaxCollectionPDForm rp = new Report.TaxCollectionPDForm();
                rp.TXTDATA(cmbPOS.Text, D1, D2, session, firm);
                rp.Show();
            }
        }
    }
}
