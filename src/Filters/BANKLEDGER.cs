/*
 * Asks for a bank and a date range and opens Report.BANKLEDGERFORM. The screen is laid out with
 * the inherited ReportFilter helpers.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.BANKLEDGERFORM.
    /// </summary>
    public class BANKLEDGER : ReportFilter
    {
        ComboBox cmbBank;

        public BANKLEDGER()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbBank = Combo("BANK", "select Bank_Name from AUTO_Bank");
            Dates(false);
            Finish("BANK LEDGER");
        }

        protected override void ShowReport()
        {
            // When Need returns false the report is not opened. Note that POSDATA takes the bank
            // first and the dates last.
            if (!Need(cmbBank, "BANK")) { return; }
            Report.BANKLEDGERFORM rf = new Report.BANKLEDGERFORM();
            rf.POSDATA(cmbBank.Text, session, firm, D1, D2);
            rf.Show();
        }
    }
}
