/*
 * Lets the cashier choose between an item's main and alternate unit and passes that choice back to
 * the billing form. SSNODATA must run before the form is shown, since the Load handler puts the
 * two unit names on the buttons and builds the conversion text. Each button closes the form first
 * and then calls the matching billing method; Escape closes it without calling either.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Asks whether a new billing line is sold in the main unit or the alternate unit, and hands
    /// the unit back through PassMUOMDetail or PassSUOMDetail.
    /// </summary>
    public partial class MUOMSELECTION : Form
    {
        private POSBilling ownerForm;
        private string frmname, fuom, suom, actserialno;
        private double cunit;

        public MUOMSELECTION(POSBilling ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void SSNODATA(string frmname, string fuom, string suom, double cunit, string actserialno)
        {
            this.frmname = frmname;
            this.fuom = fuom;
            this.suom = suom;
            this.cunit = cunit;
            this.actserialno = actserialno;
        }

        private void MUOMSELECTION_Load(object sender, EventArgs e)
        {
            btnMUOM.Text = fuom;
            btnSUOM.Text = suom;
            // For example, fuom "BOX", suom "PCS" and cunit 12 give "1 BOX = 12 PCS".
            lblConversion.Text = "1 " + fuom + " = " + cunit + " " + suom;
        }

        private void btnMUOM_Click(object sender, EventArgs e)
        {
            Close();
            ownerForm.PassMUOMDetail(fuom);
        }

        private void btnSUOM_Click(object sender, EventArgs e)
        {
            Close();
            ownerForm.PassSUOMDetail(suom);
        }

        private void MUOMSELECTION_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form without calling PassMUOMDetail or PassSUOMDetail.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
