using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// New sale price for one billing line. DATA receives the line as billing reads it from the grid (row, quantity, tax code,
    /// rate, discount, cess, unit conversion, unit type, mode), and Ok hands it back through
    /// PassValueQOVER, which redoes the line.
    /// </summary>
    public partial class PRICEOVERRIDE : Form
    {
        private POSBilling ownerForm;
        private int currindex;
        private string currqty, currgst, currrate, currdisc, currcper, currunittype, fmode;
        private double curruc;

        public PRICEOVERRIDE(POSBilling ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void DATA(int currindex, string currqty, string currgst, string currrate, string currdisc, string currcper, double curruc, string currunittype, string fmode)
        {
            this.currindex = currindex;
            this.currqty = currqty;
            this.currgst = currgst;
            this.currrate = currrate;
            this.currdisc = currdisc;
            this.currcper = currcper;
            this.curruc = curruc;
            this.currunittype = currunittype;
            this.fmode = fmode;
        }

        private void PRICEOVERRIDE_Load(object sender, EventArgs e)
        {
            txtCurrent.Text = currrate;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(txtNew.Text.Trim(), out value) || value <= 0)
            {
                MessageBox.Show("Enter a valid Rate", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNew.Focus();
                return;
            }
            ownerForm.PassValueQOVER(currindex, currqty, currgst, txtNew.Text.Trim(), currdisc, currcper, curruc, currunittype);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
