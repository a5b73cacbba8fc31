/*
 * Runs a dialog where the user picks a POS code, a daily date or a date range, and top or bottom
 * item sales, then opens one of four report forms. On load it reads the session, firm and default
 * date from the owner window's title and fills the POS list from the sale table. Clicking OK
 * copies the choices into the public fields and hands them, with session and firm, to the chosen
 * report form through a delPassData delegate before showing that form. The title-bar close is
 * blocked, so the window closes only through the confirmation prompts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace POS
{
    public class TopBottomItemSaleReport : Form
    {
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Matches the TOPData and BOTTOMData methods of the report forms; the arguments always go
        /// in the order pcode, from-date text, to-date text, session, firm.
        /// </summary>
        public delegate void delPassData(string pcode, string date, string tdate, string ssn, string fm);
        SqlDataAdapter da;
        DataSet ds;
        public string pcode;
        public string date;
        public string tdate;
        public string session;
        public string firm;

        private IContainer components;
        private RadioButton rbtnDaily;
        private RadioButton rbtnPeriodically;
        private RadioButton rbtntItemsale;
        private RadioButton rbtnBItemSale;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cmbPOS;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button btnOK;
        private Button btnClose;
        private GroupBox groupBox1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;

        public TopBottomItemSaleReport()
        {
            dlac.CreateConnection();
            // CreateConnection must run before this line because the new connection copies its
            // connection string from dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void TopBottomItemSaleReport_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a Login owner: any other owner type makes the cast
                // throw, and no owner makes Owner.Text throw; either way the general handler shows
                // the error box.
                Login login =(Login)this.Owner;
                this.label3.Visible = false;
                this.dateTimePicker2.Visible = false;
                string data = this.Owner.Text;
                // IndexOf finds the first "--" and +1 skips only one dash, so a title ending
                // "--5-6" gives "-5-6", and the regex below takes "5-6" as the session; with no
                // "--" the whole title is searched.
                string data2 = data.Substring(data.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match match = r.Match(data2);
                this.session = match.Value;
                // Firm is the text between "->" and the next "-@-", trimmed; with no match,
                // Groups[1].Value is an empty string.
                string pattern = @"->(.*?)-@-";
                System.Text.RegularExpressions.Match match1 = System.Text.RegularExpressions.Regex.Match(data, pattern);
                firm = match1.Groups[1].Value.Trim();


                // Takes the first slash-separated number triple in the whole title and reads it
                // day first; if none is found, ParseExact gets an empty string and throws, leaving
                // both pickers at their defaults.
                System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                System.Text.RegularExpressions.Match match2 = r1.Match(data);
                // Both pickers start on the same date, so daily mode passes equal from and to
                // values.
                this.dateTimePicker1.Value = DateTime.ParseExact(match2.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                this.dateTimePicker2.Value = DateTime.ParseExact(match2.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                // Returns POS_Code for every sale row, so the same code can appear many times in
                // the list.
                string data1 = "select POS_Code from APOS_SaleInfo";
                this.da = new System.Data.SqlClient.SqlDataAdapter(data1, con);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(ds, "APOS_SaleInfo");
                con.Close();
                // With no rows the combo stays unbound and empty, and OK then sends an empty
                // pcode.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    this.cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    this.cmbPOS.DisplayMember = "POS_Code";
                    this.cmbPOS.SelectedIndex = 0;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                exp.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection again when Fill threw while it was still open.
                con.Close();
            }
        }
        /// <summary>
        /// WM_SYSCOMMAND with SC_CLOSE is dropped, which disables the title-bar close button and
        /// Alt+F4; the low four bits are masked because the system uses them internally.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {  // WM_SYSCOMMAND
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF060)
                { // SC_CLOSE
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            pcode = cmbPOS.Text;
            // The picker's Text uses its custom "dd MMMM yyyy" format, so the reports receive
            // formatted text, not DateTime values.
            date = dateTimePicker1.Text;
            tdate = dateTimePicker2.Text;
            // Daily/Periodically share the form and Top/Bottom share groupBox1, so the user can
            // check only one of each pair, and one report form opens per click.
            if (rbtnDaily.Checked == true)
            {
                if (rbtntItemsale.Checked == true)
                {
                    POS.Report.TopSaleForm TSF = new POS.Report.TopSaleForm();
                    delPassData del = new delPassData(TSF.TOPData);
                    del(pcode, date, tdate, session, firm);
                    TSF.Show();                   
                }
                if (rbtnBItemSale.Checked == true)
                {
                    POS.Report.BottomSaleForm BSF = new POS.Report.BottomSaleForm();
                    delPassData del = new delPassData(BSF.BOTTOMData);
                    del(pcode, date, tdate, session, firm);
                    BSF.Show();                   
                }
            }
            if (rbtnPeriodically.Checked == true)
            {
                if (rbtntItemsale.Checked == true)
                {
                    POS.Report.TopSalePDForm TSPDF = new POS.Report.TopSalePDForm();
                    delPassData del = new delPassData(TSPDF.TOPData);
                    del(pcode, date, tdate, session, firm);
                    TSPDF.Show();                    
                }
                if (rbtnBItemSale.Checked == true)
                {
                    POS.Report.BottomSalePDForm BSPDF = new POS.Report.BottomSalePDForm();
                    delPassData del = new delPassData(BSPDF.BOTTOMData);
                    del(pcode, date, tdate, session, firm);
                    BSPDF.Show();                    
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Only hides the to-date picker; OK still reads its value into tdate.
        /// </summary>
        private void rbtnDaily_CheckedChanged(object sender, EventArgs e)
        {
            this.label2.Text = "SELECTED DATE";
            this.label3.Visible = false;
            this.dateTimePicker2.Visible = false;
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            label2.Text = "FROM DATE";
            label3.Visible =true;
            dateTimePicker2.Visible =true;
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects every typed key, so the POS code can only be chosen from the list.
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches this handler even when a
        /// child control has focus.
        /// </summary>
        private void TopBottomItemSaleReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        private void TopBottomItemSaleReport_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets Daily and Top Item Sale as the initially checked options and wires the event
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtnDaily = new RadioButton();
            this.rbtnPeriodically = new RadioButton();
            this.rbtntItemsale = new RadioButton();
            this.rbtnBItemSale = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmbPOS = new ComboBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.groupBox1 = new GroupBox();
            this.btnClose = new Button();
            this.btnOK = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnDaily
            // 
            this.rbtnDaily.AutoSize = true;
            this.rbtnDaily.Checked = true;
            this.rbtnDaily.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDaily.ForeColor = Color.Black;
            this.rbtnDaily.Location = new Point(75, 35);
            this.rbtnDaily.Margin = new Padding(3, 4, 3, 4);
            this.rbtnDaily.Name = "rbtnDaily";
            this.rbtnDaily.Size = new Size(62, 23);
            this.rbtnDaily.TabIndex = 0;
            this.rbtnDaily.TabStop = true;
            this.rbtnDaily.Text = "Daily";
            this.rbtnDaily.UseVisualStyleBackColor = true;
            this.rbtnDaily.CheckedChanged += new EventHandler(this.rbtnDaily_CheckedChanged);
            // 
            // rbtnPeriodically
            // 
            this.rbtnPeriodically.AutoSize = true;
            this.rbtnPeriodically.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPeriodically.ForeColor = Color.Black;
            this.rbtnPeriodically.Location = new Point(197, 35);
            this.rbtnPeriodically.Margin = new Padding(3, 4, 3, 4);
            this.rbtnPeriodically.Name = "rbtnPeriodically";
            this.rbtnPeriodically.Size = new Size(108, 23);
            this.rbtnPeriodically.TabIndex = 1;
            this.rbtnPeriodically.Text = "Periodically";
            this.rbtnPeriodically.UseVisualStyleBackColor = true;
            this.rbtnPeriodically.CheckedChanged += new EventHandler(this.rbtnPeriodically_CheckedChanged);
            // 
            // rbtntItemsale
            // 
            this.rbtntItemsale.AutoSize = true;
            this.rbtntItemsale.Checked = true;
            this.rbtntItemsale.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtntItemsale.ForeColor = Color.Black;
            this.rbtntItemsale.Location = new Point(20, 29);
            this.rbtntItemsale.Margin = new Padding(3, 4, 3, 4);
            this.rbtntItemsale.Name = "rbtntItemsale";
            this.rbtntItemsale.Size = new Size(120, 23);
            this.rbtntItemsale.TabIndex = 3;
            this.rbtntItemsale.TabStop = true;
            this.rbtntItemsale.Text = "Top Item Sale";
            this.rbtntItemsale.UseVisualStyleBackColor = true;
            // 
            // rbtnBItemSale
            // 
            this.rbtnBItemSale.AutoSize = true;
            this.rbtnBItemSale.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnBItemSale.ForeColor = Color.Black;
            this.rbtnBItemSale.Location = new Point(200, 29);
            this.rbtnBItemSale.Margin = new Padding(3, 4, 3, 4);
            this.rbtnBItemSale.Name = "rbtnBItemSale";
            this.rbtnBItemSale.Size = new Size(145, 23);
            this.rbtnBItemSale.TabIndex = 4;
            this.rbtnBItemSale.Text = "Bottom Item Sale";
            this.rbtnBItemSale.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(45, 150);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "POS CODE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(45, 180);
            this.label2.Name = "label2";
            this.label2.Size = new Size(124, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "SELECTED DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(45, 207);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "TO DATE";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(175, 147);
            this.cmbPOS.Margin = new Padding(3, 4, 3, 4);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(139, 27);
            this.cmbPOS.TabIndex = 8;
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(175, 175);
            this.dateTimePicker1.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(166, 26);
            this.dateTimePicker1.TabIndex = 9;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(175, 202);
            this.dateTimePicker2.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(166, 26);
            this.dateTimePicker2.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtntItemsale);
            this.groupBox1.Controls.Add(this.rbtnBItemSale);
            this.groupBox1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(12, 72);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(355, 71);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Catgory";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(259, 237);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(175, 237);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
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
            this.toolStrip1.Size = new Size(375, 25);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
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
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // TopBottomItemSaleReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(375, 296);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnPeriodically);
            this.Controls.Add(this.rbtnDaily);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "TopBottomItemSaleReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TOP BOTTOM ITEM SALE REPORT";
            this.FormClosed += new FormClosedEventHandler(this.TopBottomItemSaleReport_FormClosed);
            this.Load += new EventHandler(this.TopBottomItemSaleReport_Load);
            this.KeyDown += new KeyEventHandler(this.TopBottomItemSaleReport_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
