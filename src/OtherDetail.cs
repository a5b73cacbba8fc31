/*
 * Collects optional cheque, transfer, payment-due and buyer-order values and hands them, trimmed,
 * to the POSBilling form that created it. ODDATA only stores the caller's form name, session and
 * firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Cheque, transfer, payment-due and buyer-order details of a bill. Ok hands them to billing
    /// through PassOtherDetail, which then saves the bill.
    /// </summary>
    public partial class OtherDetail : Form
    {
        private POSBilling ownerForm;
        private string frmname, session, firm;

        public OtherDetail(POSBilling ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void ODDATA(string frmname, string ssn, string fm)
        {
            this.frmname = frmname;
            session = ssn;
            firm = fm;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
            // The form is closed before its controls are read. Each date goes out as text only
            // when its paired amount or order-number box is non-blank, so a blank box sends an
            // empty string instead of the picker's date.
            ownerForm.PassOtherDetail(txtChequeNo.Text.Trim(), txtChqBank.Text.Trim(), txtTransactionNo.Text.Trim(), txtTranBank.Text.Trim(),
                txtPaymentDue.Text.Trim(), string.IsNullOrEmpty(txtPaymentDue.Text.Trim()) ? "" : dtpDueDate.Value.ToString(),
                txtBuyerOrderNo.Text.Trim(), string.IsNullOrEmpty(txtBuyerOrderNo.Text.Trim()) ? "" : dtpBuyerOrderDate.Value.ToString());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
