/*
 * Collects a POS code, a free-text bill range and dates, then opens a sale register viewer with
 * them. The flow matches the sale register screen: the POS text, the bill numbers as typed and D1
 * and D2 go to the daily viewer when Daily is set, or to the periodic one otherwise.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SaleRegisterForm and Report.SaleRegisterPDForm: no viewer is time-wise, the sale register by bill range and dates fits best.
    /// </summary>
    public class SalesRegisterTimeWise : ReportFilter
    {
        ComboBox cmbPOS;
        TextBox txtFBill, txtTBill;

        public SalesRegisterTimeWise()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            txtFBill = Entry("FROM BILL NO");
            txtTBill = Entry("TO BILL NO");
            Dates(true);
            Finish("SALE REGISTER (TIME WISE)");
        }

        protected override void ShowReport()
        {
            // Both branches pass identical arguments; only the viewer class differs.
            if (Daily)
            {
                Report.SaleRegisterForm rf = new Report.SaleRegisterForm();
                rf.DPDTData(D1, cmbPOS.Text, txtFBill.Text, txtTBill.Text, D2, session, firm);
                rf.Show();
            }
            else
            {
                Report.SaleRegisterPDForm rp = new Report.SaleRegisterPDForm();
                rp.DPDTData(D1, cmbPOS.Text, txtFBill.Text, txtTBill.Text, D2, session, firm);
                rp.Show();
            }
        }
    }
}
