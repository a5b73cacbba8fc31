/*
 * Reads a POS code and dates and opens one of two discount register viewers, chosen by Daily.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.DiscountRegisterForm (daily) and Report.DiscountRegsiterPDForm (periodic).
    /// </summary>
    public class DiscountRegister : ReportFilter
    {
        ComboBox cmbPOS;

        public DiscountRegister()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("DISCOUNT REGISTER");
        }

        protected override void ShowReport()
        {
            // Both forms take the same DPData arguments, the second date included. The two
            // branches differ only in the form type.
            if (Daily)
            {
                Report.DiscountRegisterForm rf = new Report.DiscountRegisterForm();
                rf.DPData(D1, cmbPOS.Text, D2, session, firm);
                rf.Show();
            }
            else
            {
                Report.DiscountRegsiterPDForm rp = new Report.DiscountRegsiterPDForm();
                rp.DPData(D1, cmbPOS.Text, D2, session, firm);
                rp.Show();
            }
        }
    }
}
