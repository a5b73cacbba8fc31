/*
 * Holds the bill details the billing form passes in for a split payment and shows the payable
 * amount when the form loads. DATA must be called before the form is shown, since the Load handler
 * reads the stored amount.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Multi-settlement (split payment) screen opened from billing. Holds the members that
    /// POSBilling.CouponsAndMessages and PAYMENTQRCODE use.
    /// </summary>
    public partial class MSMODE : Form
    {
        private POSBilling ownerForm;
        private string bform, tamt, mstval, cdactivate, billqrdisplay, poscode, defloc, session, firm, cnamt;
        private TextBox txtBillNo, txtCard, txtContactNo;
        private Label lblCardValue;
        private int screenno;

        public MSMODE(POSBilling ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void DATA(string bfm, TextBox bno, string tamt, TextBox LCARD, TextBox contactno, Label value, string mst, string cdactive, string qrdisplay, int scrnno, string pcode, string dloc, string ssn, string fm, string cnamt)
        {
            bform = bfm;
            // These keep references to the billing form's own controls, so any change made through
            // them appears on the billing screen.
            txtBillNo = bno;
            this.tamt = tamt;
            txtCard = LCARD;
            txtContactNo = contactno;
            lblCardValue = value;
            mstval = mst;
            cdactivate = cdactive;
            billqrdisplay = qrdisplay;
            screenno = scrnno;
            poscode = pcode;
            defloc = dloc;
            session = ssn;
            firm = fm;
            this.cnamt = cnamt;
        }

        private void MSMODE_Load(object sender, EventArgs e)
        {
            // Shows the amount exactly as the text passed to DATA, with no parsing or formatting.
            txtPayable.Text = tamt;
        }
    }
}
