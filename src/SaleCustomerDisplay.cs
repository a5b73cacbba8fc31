using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer-facing display of the bill being keyed in billing, on the screen billing chooses.
    /// Billing sets pOSBilling and calls LOADITEMLISTVALUE and LOADVALUE whenever the bill changes.
    /// </summary>
    public partial class SaleCustomerDisplay : Form
    {
        public POSBilling pOSBilling;

        public SaleCustomerDisplay()
        {
            InitializeComponent();
            dgvItems.Columns.Add("Item", "ITEM");
            dgvItems.Columns.Add("Qty", "QTY");
            dgvItems.Columns.Add("Rate", "RATE");
            dgvItems.Columns.Add("Amount", "AMOUNT");
        }

        /// <summary>
        /// Copies description, quantity, rate and net amount of every bill line (grid columns 3,
        /// 8, 7 and 13).
        /// </summary>
        public void LOADITEMLISTVALUE()
        {
            dgvItems.Rows.Clear();
            foreach (DataGridViewRow r in pOSBilling.dgvBILL.Rows)
            {
                if (r.IsNewRow) continue;
                dgvItems.Rows.Add(r.Cells[3].FormattedValue, r.Cells[8].FormattedValue, r.Cells[7].FormattedValue, r.Cells[13].FormattedValue);
            }
        }

        public void LOADVALUE()
        {
            txtCustName.Text = pOSBilling.txtCustName.Text;
            txtSTotal.Text = pOSBilling.txtSTotal.Text;
            txtDiscount.Text = pOSBilling.txtDiscount.Text;
            txtTaxAmt.Text = pOSBilling.txtTaxAmt.Text;
            txtNAmount.Text = pOSBilling.txtNAmount.Text;
        }
    }
}
