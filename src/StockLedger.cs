/*
 * Shows a fixed dialog that collects a POS location, a date range and a from/to item pair, then
 * opens a StockLedgerForm with those choices. On load it takes the default dates from a
 * day/month/year pattern in the owner window's title. It then fills the POS list, and fills both
 * item lists with item codes purchased at the first POS. Every query shares one SqlConnection and
 * the da and ds fields, opening and closing the connection around each fill. OK hands the two item
 * combo boxes, the date texts and the company name from PCS_INFO to the report form through
 * delPassData.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using POS.Report;

namespace POS
{
    public class StockLedger : Form
    {
        /// <summary>
        /// Replaced in the constructor by a new connection built from the connection string of
        /// dlac, so this form opens and closes its own connection object.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused by every query in this form; each fill replaces both, so ds.Tables[0] refers to
        /// the latest result.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Holds the first PCS_INFO row read by btnOk_Click.
        /// </summary>
        DataRow dr;

        /// <summary>
        /// Signature of StockLedgerForm.GETDATA as called from btnOk_Click; it receives the combo
        /// box controls themselves, so the report form reads their selections from the controls
        /// rather than from strings.
        /// </summary>
        public delegate void delPassData(ComboBox cmbFrmItem, ComboBox cmbToItem, string frmdate, string todate, string cmpnm);

        #region Constructor
        public StockLedger()
        {
            // CreateConnection has to run before its SqlCon is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112) // WM_SYSCOMMAND
            {
                // The low four bits of the command word are used by the system, so they are masked
                // off before comparing with SC_MOVE (0xF010); returning without calling
                // base.WndProc drops the move command, so the dialog cannot be moved.
                if ((m.WParam.ToInt32() & 0xFFF0) == 61456) // SC_MOVE
                {
                    return;// The window is being moved
                }
            }
            base.WndProc(ref m);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Windows reads these styles when the handle is created, so the change takes
                // effect at creation.
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }
        #endregion


        #region Events
        private void StockLedger_Load(object sender, EventArgs e)
        {
            try
            {
                Login frm = (Login)Owner;
                string s = Owner.Text;
                // Takes the first run of three digit groups separated by slashes in the owner's
                // title. ParseExact then needs day/month/four-digit-year; with no match or a
                // two-digit year it throws, the general catch shows the message, and the POS and
                // item lists are left unfilled.
                Regex regex = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match = regex.Match(s);
                string frmDt = match.ToString();
                fromdtp.Value = DateTime.ParseExact(frmDt, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                todtp.Value = DateTime.ParseExact(frmDt, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                string str = "select POS_Description from APOS_SaleInfo order by POS_Description";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();
                // With no rows cmbPOS stays empty, so the item queries below get an empty
                // location.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Description";
                    cmbPOS.SelectedIndex = 0;
                }

                // Compared case-insensitively; the designer sets the text to Item Code, so this
                // branch normally runs on load.
                if(cmbLedger.Text.Trim().Equals("Item Code", StringComparison.InvariantCultureIgnoreCase))
                {
                    string str2 = "select distinct Item_Code from APOS_PurchaseMaster where Location=@Location order by Item_Code";
                    da = new SqlDataAdapter(str2, con);
                    // Location is matched against the displayed POS description, which after load
                    // is the first one in sorted order.
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbFrmItem.DataSource = ds.Tables[0];
                        cmbFrmItem.DisplayMember = "Item_Code";
                        // -1 leaves no item selected until the user picks one.
                        cmbFrmItem.SelectedIndex = -1;
                    }

                    // Same query filled into a separate table so the two combos get separate
                    // binding positions; bound to one table, choosing an item in one would move
                    // the other.
                    string str3 = "select distinct Item_Code from APOS_PurchaseMaster where Location=@Location order by Item_Code";
                    da = new SqlDataAdapter(str3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbToItem.DataSource = ds.Tables[0];
                        cmbToItem.DisplayMember = "Item_Code";
                        cmbToItem.SelectedIndex = -1;
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                string strErrMsg = sqlEx.ToString();
                MessageBox.Show(sqlEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.ToString();
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks the key as handled. With KeyPreview on, StockLedger_KeyDown sees the key
            // first, so Escape still reaches the close prompt.
            e.Handled = true;
        }
        private void cmbLedger_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbLedger_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Exact, case-sensitive match after trimming; any other text leaves the labels as
                // they were.
                if(cmbLedger.Text.Trim().Equals("Item Code"))
                {
                    label5.Text = "From Item Code";
                    label6.Text = "To Item Code";
                }
                if(cmbLedger.Text.Trim().Equals("Item Category"))
                {
                    label5.Text = "From Category Code";
                    label6.Text = "To Category Code";
                }
            }
            catch (SqlException sqlEx)
            {
                string strErrMsg = sqlEx.ToString();
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.ToString();
            }
        }
        public string frmdate;
        public string todate;
        public string cmpnm;
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Only Item Code opens a report; with Item Category the click does nothing.
                if(cmbLedger.Text.Trim().Equals("Item Code"))
                {
                    string str = "select Company_Name from PCS_INFO";
                    da = new SqlDataAdapter(str, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "PCS_INFO");
                    con.Close();
                    // With an empty PCS_INFO, cmpnm keeps its previous value, which is null before
                    // the first successful read.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["PCS_INFO"].Rows[0];
                        cmpnm = dr["Company_Name"].ToString();
                    }

                    // The picker text follows the dd MMMM yyyy custom format, so the report
                    // receives a two-digit day, the full month name and the year.
                    frmdate = fromdtp.Text;
                    todate = todtp.Text;

                    StockLedgerForm frmLedger = new StockLedgerForm();
                    delPassData del = frmLedger.GETDATA;
                    del(cmbFrmItem,cmbToItem,frmdate,todate,cmpnm);
                    // Show is modeless, so each click opens another report form.
                    frmLedger.Show();
                }
            }
            catch (SqlException sqlEx)
            {
                string strErrMsg = sqlEx.ToString();
                MessageBox.Show(sqlEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.ToString();
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel leaves it open. The toolbar close button and Escape
            // use the same prompt.
            DialogResult dlgRes = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dlgRes == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dlgRes = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dlgRes == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so this sees Escape before the focused control does.
        /// </summary>
        private void StockLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlgRes = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dlgRes == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
        private void StockLedger_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region Designer
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnOk;
        private Button btnClose;
        private ComboBox cmbPOS;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private DateTimePicker fromdtp;
        private DateTimePicker todtp;
        private ComboBox cmbLedger;
        private Label label5;
        private Label label6;
        private ComboBox cmbFrmItem;
        private ComboBox cmbToItem;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; the item combos, their labels and help icons sit in panel1, and
        /// cmbLedger starts as Item Code with TextChanged and KeyDown wired to this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.cmbPOS = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.fromdtp = new DateTimePicker();
            this.todtp = new DateTimePicker();
            this.cmbLedger = new ComboBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.cmbFrmItem = new ComboBox();
            this.cmbToItem = new ComboBox();
            this.panel1 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(187, 240);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 45);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(271, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(187, 38);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(140, 27);
            this.cmbPOS.TabIndex = 2;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(39, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "POS CODE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(39, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "FROM DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(39, 99);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "TO DATE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(39, 124);
            this.label4.Name = "label4";
            this.label4.Size = new Size(92, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "LEDGER ON";
            // 
            // fromdtp
            // 
            this.fromdtp.CustomFormat = "dd MMMM yyyy";
            this.fromdtp.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fromdtp.Format = DateTimePickerFormat.Custom;
            this.fromdtp.Location = new Point(187, 66);
            this.fromdtp.Name = "fromdtp";
            this.fromdtp.Size = new Size(168, 26);
            this.fromdtp.TabIndex = 7;
            // 
            // todtp
            // 
            this.todtp.CustomFormat = "dd MMMM yyyy";
            this.todtp.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.todtp.Format = DateTimePickerFormat.Custom;
            this.todtp.Location = new Point(187, 93);
            this.todtp.Name = "todtp";
            this.todtp.Size = new Size(168, 26);
            this.todtp.TabIndex = 8;
            // 
            // cmbLedger
            // 
            this.cmbLedger.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLedger.FormattingEnabled = true;
            this.cmbLedger.Items.AddRange(new object[] {
            "Item Code",
            "Item Category"});
            this.cmbLedger.Location = new Point(187, 120);
            this.cmbLedger.Name = "cmbLedger";
            this.cmbLedger.Size = new Size(140, 27);
            this.cmbLedger.TabIndex = 9;
            this.cmbLedger.Text = "Item Code";
            this.cmbLedger.TextChanged += new EventHandler(this.cmbLedger_TextChanged);
            this.cmbLedger.KeyDown += new KeyEventHandler(this.cmbLedger_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(35, 13);
            this.label5.Name = "label5";
            this.label5.Size = new Size(134, 19);
            this.label5.TabIndex = 10;
            this.label5.Text = "FROM ITEM CODE";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(35, 41);
            this.label6.Name = "label6";
            this.label6.Size = new Size(111, 19);
            this.label6.TabIndex = 11;
            this.label6.Text = "TO ITEM CODE";
            // 
            // cmbFrmItem
            // 
            this.cmbFrmItem.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrmItem.FormattingEnabled = true;
            this.cmbFrmItem.Location = new Point(183, 10);
            this.cmbFrmItem.Name = "cmbFrmItem";
            this.cmbFrmItem.Size = new Size(136, 27);
            this.cmbFrmItem.TabIndex = 12;
            // 
            // cmbToItem
            // 
            this.cmbToItem.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbToItem.FormattingEnabled = true;
            this.cmbToItem.Location = new Point(183, 38);
            this.cmbToItem.Name = "cmbToItem";
            this.cmbToItem.Size = new Size(136, 27);
            this.cmbToItem.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbFrmItem);
            this.panel1.Controls.Add(this.cmbToItem);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new Point(1, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(394, 80);
            this.panel1.TabIndex = 16;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.help;
            this.pictureBox2.Location = new Point(320, 41);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(24, 23);
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.help;
            this.pictureBox1.Location = new Point(320, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(24, 23);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(397, 25);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // StockLedger
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(397, 303);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbLedger);
            this.Controls.Add(this.todtp);
            this.Controls.Add(this.fromdtp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "StockLedger";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LEDGER REPORT";
            this.FormClosed += new FormClosedEventHandler(this.StockLedger_FormClosed);
            this.Load += new EventHandler(this.StockLedger_Load);
            this.KeyDown += new KeyEventHandler(this.StockLedger_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
