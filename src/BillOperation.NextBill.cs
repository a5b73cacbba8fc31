/*
 * Handles the Next Bill button by checking that a bill number is chosen and that a settlement mode
 * is chosen or chkMSMode is checked, then writing the settlement into row 0 of dataGridView1 and
 * moving focus to btnSave. For the Loyality Card mode it also needs a card number in label42 and a
 * balance in label43 that covers the amount, and it stores the balance left after paying in
 * setmemval. For other modes setmemval keeps the balance unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Text;
using System.Windows.Forms;


namespace POS
{
    public partial class BillOperation : Form
    {
        private void btnNextBill_Click(object sender, EventArgs e)
        {

            if (String.IsNullOrEmpty(cmbBillNo.Text.Trim()))
            {
                MessageBox.Show("Please Select Bill No.");
                cmbBillNo.Focus();
                return;
            }
            if (String.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked == false)
            {
                MessageBox.Show("Please select settlement Mode");
                txtTSBAmt.Focus();
                return;
            }

            // Stops when the grid already holds exactly one row.
            if (dataGridView1.Rows.Count == 1)
            {
                MessageBox.Show("You can't Settled more than one bill at a time");
                return;
            }

            // The mode name is matched ignoring case, so "loyality card" also takes this branch.
            if (cmbSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
            {
                if (String.IsNullOrEmpty(label42.Text.Trim()))
                {
                    MessageBox.Show("Card No. Should Not Empty");
                    cmbSMode.Focus();
                    return;
                }
                if (Convert.ToDouble(txtTSBAmt.Text.Trim()) > Convert.ToDouble(label43.Text.Trim()))
                {
                    MessageBox.Show("You can't pay through Loyalty Card because you have not enough balance");
                    cmbSMode.Focus();
                    return;
                }
                if (!String.IsNullOrEmpty(label43.Text.Trim()))
                {
                    // Remaining balance, for example 500 - 200 gives 300.
                    setmemval = Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtTSBAmt.Text.Trim());
                }

                // The added row is filled through index 0, so the columns are bill type, amount,
                // mode, voucher, date, cheque number and remark.
                dataGridView1.Rows.Add();
                dataGridView1[0, 0].Value = "Bill";
                dataGridView1[1, 0].Value = txtTSBAmt.Text.Trim();
                dataGridView1[2, 0].Value = cmbSMode.Text.Trim();
                dataGridView1[3, 0].Value = txtVoucher.Text.Trim();
                dataGridView1[4, 0].Value = date;
                dataGridView1[5, 0].Value = txtChequeNo.Text.Trim();
                dataGridView1[6, 0].Value = txtRemark.Text.Trim();

                btnSave.Focus();
            }
            else
            {
                if (!String.IsNullOrEmpty(label43.Text.Trim()))
                {
                    // No card payment is made here, so the full balance is kept.
                    setmemval = Convert.ToDouble(label43.Text.Trim());
                }
                dataGridView1.Rows.Add();
                dataGridView1[0, 0].Value = "Bill";
                dataGridView1[1, 0].Value = txtTSBAmt.Text.Trim();
                dataGridView1[2, 0].Value = cmbSMode.Text.Trim();
                dataGridView1[3, 0].Value = txtVoucher.Text.Trim();
                dataGridView1[4, 0].Value = date;
                dataGridView1[5, 0].Value = txtChequeNo.Text.Trim();
                dataGridView1[6, 0].Value = txtRemark.Text.Trim();
                btnSave.Focus();
            }
        }
      
    }
}
