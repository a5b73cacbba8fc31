using MANTRA.MFS100;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZXing.QrCode;

namespace POS
{
    public class PAYMENTQRCODE : Form
    {
        System.Data.SqlClient.SqlConnection con;
        System.Data.SqlClient.SqlDataAdapter da;
        System.Data.DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Form state shared by Load and the checkbox handlers. If no data method is called first,
        /// the QR uses amount "0.00" and the secondary display stays off, because cdactivate is
        /// "False".
        /// </summary>
        string formtype = "", accountname = "", accountno = "", ifsccode = "", upi = "", upiencodedsign = "",
            upiorgid = "", defqr = "ACCOUNT QR", amount = "0.00", tranremark = "", mobileno = "",
            qrcodetext = "", cdactivate = "False", billqrdisplay = "False";
        /// <summary>
        /// Each checkbox handler replaces these options before it renders a code.
        /// </summary>
        QrCodeEncodingOptions optionqrcode = new QrCodeEncodingOptions();
        private POSBilling pOS_Billing;
        private OrderBooking orderBooking;
        private SaleQRDisplay saleQRDisplay;
        private MSMODE mSMODE;
        private string firm, session;
        private int screenno;
        private System.ComponentModel.IContainer components;
        private PictureBox pbPAYBYUPI;
        private TextBox txtAccName;
        private TextBox txtAccDetail;
        private CheckBox chkAltDisplay;
        private PictureBox pbSHARE;
        private CheckBox chkACCOUNTQR;
        private CheckBox chkUPIQR;
        public PictureBox pbPAYMENTQRCODE;


        /// <summary>
        /// Used without a parent form, so the gradient Paint handler is not attached here.
        /// </summary>
        public PAYMENTQRCODE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Paint handler is attached before InitializeComponent, so the first paint already
        /// draws the gradient.
        /// </summary>
        public PAYMENTQRCODE(POSBilling pOS_Billing)
        {
            this.pOS_Billing = pOS_Billing;
            this.Paint += set_background;
            InitializeComponent();
        }

        public PAYMENTQRCODE(OrderBooking order_Booking)
        {
            this.orderBooking = order_Booking;
            this.Paint += set_background;
            InitializeComponent();
        }

        public PAYMENTQRCODE(MSMODE mSMODE)
        {
            this.mSMODE = mSMODE;
            this.Paint += set_background;
            InitializeComponent();
        }

        /// <summary>
        /// Only copies values into fields, so it must run before Show for Load and the handlers to
        /// see them. The remark is always "NO REMARK". Only the exact string "True" counts as on
        /// for cdactive and qrdisplay.
        /// </summary>
        public void FMSSNDATA(string frmtype, TextBox gamt, TextBox bno, TextBox contactno, string cdactive,
            string qrdisplay, int scrnno, string fm, string ssn)
        {
            formtype = frmtype;
            amount = gamt.Text.Trim();
            tranremark = "NO REMARK";
            mobileno = contactno.Text.Trim();
            cdactivate = cdactive;
            billqrdisplay = qrdisplay;
            screenno = scrnno;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Same as FMSSNDATA, except the contact number comes as a plain string.
        /// </summary>
        public void MSMODEFMSSNDATA(string frmtype, TextBox gamt, Label bno, string contactno, string cdactive,
            string qrdisplay, int scrnno, string fm, string ssn)
        {
            formtype = frmtype;
            amount = gamt.Text.Trim();
            tranremark = "NO REMARK";
            mobileno = contactno;
            cdactivate = cdactive;
            billqrdisplay = qrdisplay;
            screenno = scrnno;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Repaints the whole client area with a 65-degree gradient from black to blue on every
        /// Paint event.
        /// </summary>
        void set_background(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);

            Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.FromArgb(0, 0, 0),
                  Color.FromArgb(57, 128, 227), 65.0f);
            g.FillRectangle(b, r);
        }

        private void PAYMENTQRCODE_Load(object sender, EventArgs e)
        {
            try
            {
                // The form uses its own connection built from the connection string of the one
                // DataLAccess creates.
                dlac.CreateConnection();
                con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
                // The secondary-display option is available only when both flags are "True". The
                // display window created here gets this form as its back-reference, but it is not
                // shown until chkAltDisplay is checked.
                if (cdactivate.Equals("True") && billqrdisplay.Equals("True"))
                {
                    chkAltDisplay.Enabled = true;
                    saleQRDisplay = new SaleQRDisplay();
                    saleQRDisplay.pAYMENTQRCODE = this;
                }

                string str = "Select Bank_Name,AccountName,AccountNo,IFSCCode,UPI,UPIENCODEDSIGN,UPIORGID,DefQR " +
                    "from AUTO_Bank where DefBank=@DefBank";
                da = new System.Data.SqlClient.SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@DefBank", 1);
                ds = new System.Data.DataSet();
                // Fill opens and closes the connection itself, so no explicit Open is needed.
                da.Fill(ds, "AUTO_Bank");
                // Only the first matching row is used. With no row, the fields stay empty and
                // neither checkbox is checked, so no QR is drawn.
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    accountname = ds.Tables["AUTO_Bank"].Rows[0]["AccountName"].ToString();
                    accountno = ds.Tables["AUTO_Bank"].Rows[0]["AccountNo"].ToString();
                    ifsccode = ds.Tables["AUTO_Bank"].Rows[0]["IFSCCode"].ToString();
                    upi = ds.Tables["AUTO_Bank"].Rows[0]["UPI"].ToString();
                    upiencodedsign = ds.Tables["AUTO_Bank"].Rows[0]["UPIENCODEDSIGN"].ToString();
                    upiorgid = ds.Tables["AUTO_Bank"].Rows[0]["UPIORGID"].ToString();
                    defqr = ds.Tables["AUTO_Bank"].Rows[0]["DefQR"].ToString();

                    // The account fields must be set before either checkbox is checked, because
                    // checking one raises its CheckedChanged handler, which reads them straight
                    // away.
                    txtAccName.Text = accountname;
                    // Any DefQR value other than exactly "ACCOUNT QR", including an empty one,
                    // selects the UPI QR.
                    if (defqr.Equals("ACCOUNT QR"))
                    {
                        chkACCOUNTQR.Checked = true;
                    }
                    else
                    {
                        chkUPIQR.Checked = true;
                    }
                }
            }
            catch (Exception qe)
            {
                MessageBox.Show(qe.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void PAYMENTQRCODE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even when a
            // child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // "MSMODE" and "OB" route to their own parents. Every other formtype, including
                // "PB" and an empty one, goes to pOS_Billing.
                if (formtype == "MSMODE")
                {
                    if (cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
                    {
                        saleQRDisplay.Close();
                    }
                    this.mSMODE.chkPaymentQR.Checked = false;
                    this.mSMODE.chkPaymentQR.Focus();
                    this.Close();
                }
                else if (formtype == "OB")
                {
                    if (cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
                    {
                        saleQRDisplay.Close();
                    }
                    this.orderBooking.chkPaymentQR.Checked = false;
                    this.orderBooking.chkPaymentQR.Focus();
                    this.Close();
                }
                else
                {
                    if (cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
                    {
                        saleQRDisplay.Close();
                    }
                    this.pOS_Billing.chkPaymentQR.Checked = false;
                    this.pOS_Billing.chkPaymentQR.Focus();
                    this.Close();
                }
            }
        }

        private void chkUPIQR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking does nothing here, so the last rendered QR stays in the picture box.
                if (chkUPIQR.Checked == true)
                {
                    optionqrcode = new QrCodeEncodingOptions
                    {
                        Width = 236,
                        Height = 236,
                        DisableECI = true,
                        CharacterSet = "UTF-8"
                    };
                    var writer = new ZXing.BarcodeWriter();
                    writer.Format = ZXing.BarcodeFormat.QR_CODE;
                    writer.Options = optionqrcode;
                    if (!string.IsNullOrEmpty(upi))
                    {
                        // This unchecks the account option so only one option stays checked. Its
                        // handler does nothing while unchecked.
                        chkACCOUNTQR.Checked = false;
                        txtAccDetail.Text = "UPI ID - " + upi + " , IFSC Code - " + ifsccode;
                        qrcodetext = "";
                        qrcodetext = "upi://pay?pa=" + upi + "&pn=" + accountname + "&am=" + amount;
                        qrcodetext += "&tn=" + tranremark + "&cu=INR&mode=02";
                        // The orgid and sign parameters are added only when the bank row has
                        // values for them.
                        if (!string.IsNullOrEmpty(upiorgid))
                        {
                            qrcodetext += "&orgid=" + upiorgid;
                        }
                        if (!string.IsNullOrEmpty(upiencodedsign))
                        {
                            qrcodetext += "&sign=" + upiencodedsign;
                        }
                        var writer1 = new ZXing.BarcodeWriter();
                        writer1.Options = optionqrcode;
                        writer1.Format = ZXing.BarcodeFormat.QR_CODE;
                        var result = writer1.Write(qrcodetext);
                        var barcodeBitmap = new Bitmap(result);
                        pbPAYMENTQRCODE.Image = barcodeBitmap;
                        // Refreshes the mirrored code only while the secondary window is open.
                        if (cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
                        {
                            saleQRDisplay.COPYQRCODE();
                        }
                    }
                }
            }
            catch (Exception qe)
            {
                MessageBox.Show(qe.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void chkACCOUNTQR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                optionqrcode = new QrCodeEncodingOptions
                {
                    Width = 236,
                    Height = 236,
                    DisableECI = true,
                    CharacterSet = "UTF-8"
                };
                var writer = new ZXing.BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options = optionqrcode;
                // Nothing is rendered unless an account number was loaded.
                if (chkACCOUNTQR.Checked == true && !string.IsNullOrEmpty(accountno))
                {
                    chkUPIQR.Checked = false;
                    txtAccDetail.Text = "Account No. - " + accountno + " , IFSC Code - " + ifsccode;
                    var writer1 = new ZXing.BarcodeWriter();
                    writer1.Options = optionqrcode;
                    writer1.Format = ZXing.BarcodeFormat.QR_CODE;
                    var result = writer1.Write("upi://pay?pa=" + accountno + "@" + ifsccode +
                        ".ifsc.npci&pn=" + accountname + "&am=" + amount + "&tn=" + tranremark + "&cu=INR&mode=02");
                    var barcodeBitmap = new Bitmap(result);
                    pbPAYMENTQRCODE.Image = barcodeBitmap;
                    if (cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
                    {
                        saleQRDisplay.COPYQRCODE();
                    }
                }
            }
            catch (Exception qe)
            {
                MessageBox.Show(qe.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void chkAltDisplay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAltDisplay.Checked == true)
                {
                    // A fresh window is created on every check, replacing the one made in Load.
                    saleQRDisplay = new SaleQRDisplay();
                    saleQRDisplay.pAYMENTQRCODE = this;
                    Screen[] scrn = Screen.AllScreens;
                    saleQRDisplay.StartPosition = FormStartPosition.Manual;
                    // screenno indexes Screen.AllScreens. If it is past the last screen, the
                    // lookup throws, the empty catch ignores it, and no window is shown.
                    this.setFormLocation(saleQRDisplay, scrn[screenno]);
                    // The QR is copied before Show, so the window opens with the current code.
                    saleQRDisplay.COPYQRCODE();
                    saleQRDisplay.Show();
                }
                // Unchecking closes the window that is currently referenced.
                if (chkAltDisplay.Checked == false)
                {
                    saleQRDisplay.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void setFormLocation(Form form, Screen screen)
        {
            try
            {
                Rectangle bound = screen.Bounds;
                // The form is sized to the full screen Bounds, which include any taskbar area.
                // Failures are ignored.
                form.SetBounds(bound.X, bound.Y, bound.Width, bound.Height);
            }
            catch (Exception e)
            {
            }
        }

        private void PAYMENTQRCODE_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the mirrored window when this form closes by any route. The three checks
            // differ only in formtype.
            if (formtype == "PB" && cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
            {
                saleQRDisplay.Close();
            }
            if (formtype == "OB" && cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
            {
                saleQRDisplay.Close();
            }
            if (formtype == "MSMODE" && cdactivate.Equals("True") && billqrdisplay.Equals("True") && chkAltDisplay.Checked == true)
            {
                saleQRDisplay.Close();
            }
        }

        /// <summary>
        /// Disposes the designer components container, then lets the Form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the Load, KeyDown, FormClosed and checkbox handlers, starts
        /// chkAltDisplay disabled until Load enables it, and turns on KeyPreview.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAYMENTQRCODE));
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccDetail = new System.Windows.Forms.TextBox();
            this.chkAltDisplay = new System.Windows.Forms.CheckBox();
            this.chkACCOUNTQR = new System.Windows.Forms.CheckBox();
            this.chkUPIQR = new System.Windows.Forms.CheckBox();
            this.pbSHARE = new System.Windows.Forms.PictureBox();
            this.pbPAYBYUPI = new System.Windows.Forms.PictureBox();
            this.pbPAYMENTQRCODE = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbSHARE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYBYUPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYMENTQRCODE)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAccName
            // 
            this.txtAccName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccName.Enabled = false;
            this.txtAccName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccName.ForeColor = System.Drawing.Color.DarkGray;
            this.txtAccName.Location = new System.Drawing.Point(8, 9);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.Size = new System.Drawing.Size(331, 14);
            this.txtAccName.TabIndex = 6;
            this.txtAccName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAccDetail
            // 
            this.txtAccDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccDetail.Enabled = false;
            this.txtAccDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccDetail.ForeColor = System.Drawing.Color.DarkGray;
            this.txtAccDetail.Location = new System.Drawing.Point(8, 252);
            this.txtAccDetail.Name = "txtAccDetail";
            this.txtAccDetail.Size = new System.Drawing.Size(331, 14);
            this.txtAccDetail.TabIndex = 7;
            this.txtAccDetail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAltDisplay
            // 
            this.chkAltDisplay.AutoSize = true;
            this.chkAltDisplay.BackColor = System.Drawing.Color.Transparent;
            this.chkAltDisplay.Enabled = false;
            this.chkAltDisplay.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAltDisplay.ForeColor = System.Drawing.Color.White;
            this.chkAltDisplay.Location = new System.Drawing.Point(217, 272);
            this.chkAltDisplay.Name = "chkAltDisplay";
            this.chkAltDisplay.Size = new System.Drawing.Size(123, 19);
            this.chkAltDisplay.TabIndex = 8;
            this.chkAltDisplay.Text = "Secondary Display";
            this.chkAltDisplay.UseVisualStyleBackColor = false;
            this.chkAltDisplay.CheckedChanged += new System.EventHandler(this.chkAltDisplay_CheckedChanged);
            // 
            // chkACCOUNTQR
            // 
            this.chkACCOUNTQR.AutoSize = true;
            this.chkACCOUNTQR.BackColor = System.Drawing.Color.Transparent;
            this.chkACCOUNTQR.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkACCOUNTQR.ForeColor = System.Drawing.Color.White;
            this.chkACCOUNTQR.Location = new System.Drawing.Point(4, 272);
            this.chkACCOUNTQR.Name = "chkACCOUNTQR";
            this.chkACCOUNTQR.Size = new System.Drawing.Size(89, 19);
            this.chkACCOUNTQR.TabIndex = 10;
            this.chkACCOUNTQR.Text = "Account QR";
            this.chkACCOUNTQR.UseVisualStyleBackColor = false;
            this.chkACCOUNTQR.CheckedChanged += new System.EventHandler(this.chkACCOUNTQR_CheckedChanged);
            // 
            // chkUPIQR
            // 
            this.chkUPIQR.AutoSize = true;
            this.chkUPIQR.BackColor = System.Drawing.Color.Transparent;
            this.chkUPIQR.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUPIQR.ForeColor = System.Drawing.Color.White;
            this.chkUPIQR.Location = new System.Drawing.Point(124, 272);
            this.chkUPIQR.Name = "chkUPIQR";
            this.chkUPIQR.Size = new System.Drawing.Size(63, 19);
            this.chkUPIQR.TabIndex = 11;
            this.chkUPIQR.Text = "UPI QR";
            this.chkUPIQR.UseVisualStyleBackColor = false;
            this.chkUPIQR.CheckedChanged += new System.EventHandler(this.chkUPIQR_CheckedChanged);
            // 
            // pbSHARE
            // 
            this.pbSHARE.BackColor = System.Drawing.Color.Transparent;
            this.pbSHARE.Image = global::POS.Properties.Resources.share_icon;
            this.pbSHARE.Location = new System.Drawing.Point(294, 115);
            this.pbSHARE.Name = "pbSHARE";
            this.pbSHARE.Size = new System.Drawing.Size(45, 48);
            this.pbSHARE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSHARE.TabIndex = 9;
            this.pbSHARE.TabStop = false;
            // 
            // pbPAYBYUPI
            // 
            this.pbPAYBYUPI.Image = global::POS.Properties.Resources.paybyupi;
            this.pbPAYBYUPI.Location = new System.Drawing.Point(8, 293);
            this.pbPAYBYUPI.Name = "pbPAYBYUPI";
            this.pbPAYBYUPI.Size = new System.Drawing.Size(331, 150);
            this.pbPAYBYUPI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPAYBYUPI.TabIndex = 5;
            this.pbPAYBYUPI.TabStop = false;
            // 
            // pbPAYMENTQRCODE
            // 
            this.pbPAYMENTQRCODE.Location = new System.Drawing.Point(55, 30);
            this.pbPAYMENTQRCODE.Name = "pbPAYMENTQRCODE";
            this.pbPAYMENTQRCODE.Size = new System.Drawing.Size(236, 216);
            this.pbPAYMENTQRCODE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPAYMENTQRCODE.TabIndex = 2;
            this.pbPAYMENTQRCODE.TabStop = false;
            // 
            // PAYMENTQRCODE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(347, 450);
            this.Controls.Add(this.chkUPIQR);
            this.Controls.Add(this.chkACCOUNTQR);
            this.Controls.Add(this.pbSHARE);
            this.Controls.Add(this.chkAltDisplay);
            this.Controls.Add(this.txtAccDetail);
            this.Controls.Add(this.txtAccName);
            this.Controls.Add(this.pbPAYBYUPI);
            this.Controls.Add(this.pbPAYMENTQRCODE);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PAYMENTQRCODE";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT QR CODE";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PAYMENTQRCODE_FormClosed);
            this.Load += new System.EventHandler(this.PAYMENTQRCODE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PAYMENTQRCODE_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbSHARE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYBYUPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYMENTQRCODE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
