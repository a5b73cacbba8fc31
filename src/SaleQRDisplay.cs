/*
 * Shows a borderless window with a copy of another form's payment QR image, inside a panel centred
 * over a gradient background. The QR code only appears if the constructor that takes the source
 * form was used and COPYQRCODE is then called. The caption text box swallows typed keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public partial class SaleQRDisplay : Form
    {
        public PAYMENTQRCODE pAYMENTQRCODE;
        public SaleQRDisplay()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The parameterless constructor leaves pAYMENTQRCODE null, and COPYQRCODE then throws.
        /// </summary>
        public SaleQRDisplay(PAYMENTQRCODE pAYMENTQRCODE)
        {
            this.pAYMENTQRCODE = pAYMENTQRCODE;            
            InitializeComponent();
        }
        private void set_background(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            // Paints black to blue at 65 degrees over the whole window size.
            Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.FromArgb(0, 0, 0),
                                                                  Color.FromArgb(57, 128, 227), 65.0f);
            g.FillRectangle(b, r);
        }
        private void SaleQRDisplay_Load(object sender, EventArgs e)
        {
            this.Paint += new PaintEventHandler(this.set_background);
            // At the design size, client 933x485 and panel 305x289 give (466-152, 242-144) = (314,
            // 98).
            pbPANEL.Location = new Point(this.ClientSize.Width / 2 - this.pbPANEL.Size.Width / 2, this.ClientSize.Height / 2 - this.pbPANEL.Size.Height / 2);
        }
        public void COPYQRCODE()
        {
            // Shares the same Image object as the source picture box.
            pbPAYMENTQRCODE.Image = pAYMENTQRCODE.pbPAYMENTQRCODE.Image;
        }

        /// <summary>
        /// Marking every typed character handled keeps the caption from being edited.
        /// </summary>
        private void txtTEXT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete produces no character, so it has to be caught on KeyDown.
        /// </summary>
        private void txtTEXT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
    }
}
