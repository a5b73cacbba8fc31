/*
 * Collects a POS code, a from and to bill number typed as free text, and dates. It opens the daily
 * sale register when Daily is set and the periodic one otherwise. The bill number text goes to the
 * viewer exactly as typed, and both viewers get the same arguments.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SaleRegisterForm (daily) and Report.SaleRegisterPDForm (periodic).
    /// </summary>
    public class SaleRegister : ReportFilter
    {
        ComboBox cmbPOS;
        TextBox txtFBill, txtTBill;

        public SaleRegister()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            txtFBill = Entry("FROM BILL NO");
            txtTBill = Entry("TO BILL NO");
            Dates(true);
            Finish("SALE REGISTER");
        }

        protected override void ShowReport()
        {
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
