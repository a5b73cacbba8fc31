/*
 * Collects a location, an item-code range and a date range, then opens ItemReceiptForm with them.
 * On load it parses a session, a firm and a date from the owning form's title, and fills the
 * location list from APOS_DefaultLocation. F1 and F2, and the two help icons, open a ListofUser
 * lookup in a from-code or to-code mode. PassFCode and PassTCode are public so other code can set
 * the code boxes. Enter moves focus through the tab order, and Escape and both close buttons ask
 * before closing.
 */
namespace POS
{
    using POS.Report;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class ItemReceipt : Form
    {
        private SqlDataAdapter da;
        private DataSet ds;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private IContainer components;
        /// <summary>
        /// Mode text sent to ListofUser; it is set again before every lookup.
        /// </summary>
        private string str;
        private ToolStripButton toolStripPrint;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripClose;
        private string fdate;
        private string tdate;
        /// <summary>
        /// Session and firm stay null until Load parses them from the owner's title, and are then
        /// passed to every lookup and to the report.
        /// </summary>
        private string session;
        private string firm;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripAlert;
        private PictureBox pbFHELP;
        private PictureBox pbTHELP;
        private DateTimePicker toDate;
        private DateTimePicker frmDate;
        public ComboBox cmbTICode;
        public ComboBox cmbFICode;
        private ComboBox cmbPOS;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnClose;
        private Button btnOK;

        public ItemReceipt()
        {
            this.dlac.CreateConnection();
            // The connection string is taken from dlac after CreateConnection, so Load must run
            // after this constructor.
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        private void ItemReceipt_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the focused control; suppressing the
            // key stops the control from acting on it.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                base.SelectNextControl(base.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {
                this.str = "Help IR From Item Code";
                ListofUser form = new ListofUser(this);
                // The delegate wraps TXTSSNData and calls it at once, before Show, with the mode
                // text, the location combo, the firm and the session.
                new delPassData1(form.TXTSSNData)(this.str, this.cmbPOS, this.firm, this.session);
                form.Owner = this;
                form.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                this.str = "Help IR To Item Code";
                ListofUser user = new ListofUser(this);
                new delPassData1(user.TXTSSNData)(this.str, this.cmbPOS, this.firm, this.session);
                user.Owner = this;
                user.Show();
            }
        }

        private void ItemReceipt_Load(object sender, EventArgs e)
        {
            try
            {
                Login owner = (Login)this.Owner;
                string text = this.Owner.Text;
                // The text starts at the second dash of the first "--"; if there is no "--",
                // IndexOf gives -1 and the whole title is searched.
                string input = text.Substring(text.IndexOf("--") + 1);
                // The first digits-dash-digits run becomes the session; for "--12-13" it is
                // "12-13", and it is empty if nothing matches.
                Match match = new Regex(@"(\d+)[-](\d+)").Match(input);
                this.session = match.Value;
                string str4 = "->(.*?)-@-";
                // The firm is the text between "->" and "-@-", trimmed; it is empty when either
                // marker is missing.
                this.firm = Regex.Match(text, str4).Groups[1].Value.Trim();
                Match match2 = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(text);
                // Both pickers start on the first d/M/yyyy date in the title. If none is found,
                // ParseExact throws, the general catch shows the message, and the location list is
                // never filled.
                this.frmDate.Value = DateTime.ParseExact(match2.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                this.toDate.Value = DateTime.ParseExact(match2.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // Fill opens and closes the connection itself when it is closed, so this first
                // query needs no Open.
                this.da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                // Non-default locations are added only when a default exists; otherwise the
                // location combo stays empty.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    string str6 = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    this.da = new SqlDataAdapter(str6, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    DataSet dataSet = new DataSet();
                    this.con.Open();
                    this.da.Fill(dataSet, "APOS_DefaultLocation");
                    this.con.Close();
                    // The table has no primary key, so Merge appends the non-default rows after
                    // the default ones, and SelectedIndex 0 below picks the default location.
                    this.ds.Tables[0].Merge(dataSet.Tables[0]);
                    // This copy of Location is what the combo shows through DisplayMember.
                    this.ds.Tables[0].Columns.Add("All Location", typeof(string));
                    foreach (DataRow row in this.ds.Tables[0].Rows)
                    {
                        row["All Location"] = row["Location"].ToString();
                    }
                    foreach (DataRow row2 in this.ds.Tables[0].Rows)
                    {
                        if (row2["All Location"].ToString() == "")
                        {
                            row2["All Location"] = row2["Location"].ToString();
                        }
                    }
                    this.cmbPOS.DataSource = this.ds.Tables[0];
                    this.cmbPOS.DisplayMember = "All Location";
                    this.cmbPOS.SelectedIndex = 0;
                }
                base.ActiveControl = this.cmbPOS;
            }
            catch (SqlException exception)
            {
                MessageBox.Show(exception.Message);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message);
            }
            finally
            {
                // This runs even when the second Fill fails after Open, so the connection is not
                // left open.
                this.con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text follows the pickers' "dd MMMM yyyy" custom format, so the report gets display
            // strings, not DateTime values.
            this.fdate = this.frmDate.Text;
            this.tdate = this.toDate.Text;
            ItemReceiptForm form = new ItemReceiptForm();
            // The combos themselves are passed, not their text, in the order of delPassData's
            // signature.
            new delPassData(form.DATA)(this.cmbPOS, this.fdate, this.tdate, this.cmbFICode, this.cmbTICode, this.session, this.firm);
            form.Show();
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
            {
                // Delete and Backspace are swallowed so the chosen location cannot be erased.
                e.Handled = true;
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so the location changes only by picking from the
            // list.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets tab order location 1, from code 2, to code 3, from date 4, to date 5, OK 6, Close
        /// 7, which Enter follows. It also turns on KeyPreview and hooks Load and KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripPrint = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripClose = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripAlert = new ToolStripButton();
            this.pbFHELP = new PictureBox();
            this.pbTHELP = new PictureBox();
            this.toDate = new DateTimePicker();
            this.frmDate = new DateTimePicker();
            this.cmbTICode = new ComboBox();
            this.cmbFICode = new ComboBox();
            this.cmbPOS = new ComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.btnOK = new Button();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize) this.pbFHELP).BeginInit();
            ((ISupportInitialize) this.pbTHELP).BeginInit();
            base.SuspendLayout();
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x18a, 0x19);
            this.toolStrip1.TabIndex = 0x2e;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.pbFHELP.Image = POS.Properties.Resources.help;
            this.pbFHELP.Location = new Point(0x13a, 0x53);
            this.pbFHELP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbFHELP.Name = "pbFHELP";
            this.pbFHELP.Size = new Size(0x17, 0x19);
            this.pbFHELP.TabIndex = 0x2d;
            this.pbFHELP.TabStop = false;
            this.pbFHELP.Click += new EventHandler(this.pbFHELP_Click);
            this.pbTHELP.Image = POS.Properties.Resources.help;
            this.pbTHELP.Location = new Point(0x13a, 0x6f);
            this.pbTHELP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbTHELP.Name = "pbTHELP";
            this.pbTHELP.Size = new Size(0x17, 0x19);
            this.pbTHELP.TabIndex = 0x2c;
            this.pbTHELP.TabStop = false;
            this.pbTHELP.Click += new EventHandler(this.pbTHELP_Click);
            this.toDate.CustomFormat = "dd MMMM yyyy";
            this.toDate.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toDate.Format = DateTimePickerFormat.Custom;
            this.toDate.Location = new Point(0xb2, 0xa6);
            this.toDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toDate.Name = "toDate";
            this.toDate.Size = new Size(0xa7, 0x1a);
            this.toDate.TabIndex = 5;
            this.frmDate.CustomFormat = "dd MMMM yyyy";
            this.frmDate.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.frmDate.Format = DateTimePickerFormat.Custom;
            this.frmDate.Location = new Point(0xb2, 0x8b);
            this.frmDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.frmDate.Name = "frmDate";
            this.frmDate.Size = new Size(0xa7, 0x1a);
            this.frmDate.TabIndex = 4;
            this.cmbTICode.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbTICode.FormattingEnabled = true;
            this.cmbTICode.Location = new Point(0xb2, 0x6f);
            this.cmbTICode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTICode.Name = "cmbTICode";
            this.cmbTICode.Size = new Size(0x87, 0x1b);
            this.cmbTICode.TabIndex = 3;
            this.cmbFICode.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbFICode.FormattingEnabled = true;
            this.cmbFICode.Location = new Point(0xb2, 0x53);
            this.cmbFICode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFICode.Name = "cmbFICode";
            this.cmbFICode.Size = new Size(0x87, 0x1b);
            this.cmbFICode.TabIndex = 2;
            this.cmbPOS.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(0xb2, 0x37);
            this.cmbPOS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(0x87, 0x1b);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(0x25, 0x73);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x6f, 0x13);
            this.label5.TabIndex = 0x2b;
            this.label5.Text = "TO ITEM CODE";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(0x25, 0x57);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x86, 0x13);
            this.label4.TabIndex = 0x2a;
            this.label4.Text = "FROM ITEM CODE";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(0x25, 171);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 0x13);
            this.label3.TabIndex = 0x29;
            this.label3.Text = "TO DATE";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x25, 144);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5d, 0x13);
            this.label2.TabIndex = 40;
            this.label2.Text = "FROM DATE";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x25, 0x3b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x51, 0x13);
            this.label1.TabIndex = 0x27;
            this.label1.Text = "LOCATION";
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = (Image) POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(0x105, 0xcd);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x55, 0x2d);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Image = (Image) POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(0xb1, 0xcd);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x55, 0x2d);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x18a, 0x124);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.pbFHELP);
            base.Controls.Add(this.pbTHELP);
            base.Controls.Add(this.toDate);
            base.Controls.Add(this.frmDate);
            base.Controls.Add(this.cmbTICode);
            base.Controls.Add(this.cmbFICode);
            base.Controls.Add(this.cmbPOS);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "ItemReceipt";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM RECEIPT REPORT";
            base.Load += new EventHandler(this.ItemReceipt_Load);
            base.KeyDown += new KeyEventHandler(this.ItemReceipt_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize) this.pbFHELP).EndInit();
            ((ISupportInitialize) this.pbTHELP).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Same lookup as F1.
        /// </summary>
        private void pbFHELP_Click(object sender, EventArgs e)
        {
            this.str = "Help IR From Item Code";
            ListofUser form = new ListofUser(this);
            new delPassData1(form.TXTSSNData)(this.str, this.cmbPOS, this.firm, this.session);
            form.Owner = this;
            form.Show();
        }

        /// <summary>
        /// Same lookup as F2.
        /// </summary>
        private void pbTHELP_Click(object sender, EventArgs e)
        {
            this.str = "Help IR To Item Code";
            ListofUser form = new ListofUser(this);
            new delPassData1(form.TXTSSNData)(this.str, this.cmbPOS, this.firm, this.session);
            form.Owner = this;
            form.Show();
        }

        public void PassFCode(string id, string nm)
        {
            // When the to-code is blank it gets the same code, so one pick of "A1" gives the range
            // A1 to A1.
            this.cmbFICode.Text = id;
            if (string.IsNullOrEmpty(this.cmbTICode.Text.Trim()))
            {
                this.cmbTICode.Text = id;
            }
        }

        public void PassTCode(string id, string nm)
        {
            // Sets only the to-code; the from-code is left unchanged.
            this.cmbTICode.Text = id;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as btnClose.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Signature of ItemReceiptForm.DATA, taking location, from date, to date, from code, to
        /// code, session and firm in that order.
        /// </summary>
        public delegate void delPassData(ComboBox pos, string fdate, string tdate, ComboBox fcode, ComboBox tcode, string ssn, string fm);

        /// <summary>
        /// Signature of ListofUser.TXTSSNData, taking mode text, location combo, firm and session.
        /// </summary>
        public delegate void delPassData1(string strpara, ComboBox pos, string fm, string ssn);
    }
}
