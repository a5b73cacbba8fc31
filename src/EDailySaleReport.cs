/*
 * Lets the user pick a POS code and either one date or a date range, then opens one of two report
 * forms with those choices. On load it takes session, firm and the starting date from the owner
 * window's title text, and fills the POS list from APOS_SaleInfo rows for that firm. On OK it
 * copies the picker and combo text into public fields, then passes them with session and firm to
 * the chosen report form through delPassData before showing it. The form must be shown with a
 * Login owner whose title holds those parts, because Load reads Owner.Text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using POS.Report;
using System.Text.RegularExpressions;

namespace POS
{
    public class EDailySaleReport : Form
    {
        /// <summary>
        /// Matches PDData on both report forms; the arguments are date, POS code, to-date, session
        /// and firm in that order.
        /// </summary>
        public delegate void delPassData(string date, string pcode, string tdate, string ssn, string fm);

        public string date;
        public string pcode;
        public string tdate;
        /// <summary>
        /// Set in Load from the owner's title; empty strings when their patterns do not match.
        /// </summary>
        public string session, firm;

        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private RadioButton rbtnDaily;
        private RadioButton rbtnPeriodically;
        private Button btnCLOSE;
        private Button btnOK;
        private GroupBox groupBox1;
        private Label label3;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private ComboBox cmbPOS;
        private Label label1;
        private Label label2;

        public EDailySaleReport()
        {
            // CreateConnection has to run before SqlCon is read on the next line.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        private void EDailySaleReport_Load(object sender, EventArgs e)
        {
            // Requires the owner to be a Login form, or the cast throws.
            Login lgn = (Login)this.Owner;

            this.label3.Visible = false;
            this.dateTimePicker2.Visible = false;

            String ownerText = this.Owner.Text;
            // Takes the text from one character after "--", so the regex below scans from the
            // second dash onward. For "--12-13" the match is "12-13". If "--" is absent, IndexOf
            // gives -1 and the whole title is scanned.
            String afterDash = ownerText.Substring(ownerText.IndexOf("--") + 1);
            Regex rx = new Regex(@"(\d+)[-](\d+)");
            Match mch = rx.Match(afterDash);
             this.session = mch.Value;

            // Firm is the trimmed text between "->" and "-@-". For example, "-> Main -@-" gives
            // "Main".
            String pattern = @"->(.*?)-@-";
            Match mat = Regex.Match(ownerText, pattern);
            this.firm = mat.Groups[1].Value.Trim();

            // Takes the first day/month/year date in the title, read day first: "5/3/2024" becomes
            // 5 March 2024. Both pickers start on that date. This runs before the try block, so a
            // title with no such date throws out of Load.
            Regex crx = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match cmch = crx.Match(ownerText);
            this.dateTimePicker1.Value = DateTime.ParseExact(cmch.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            this.dateTimePicker2.Value = DateTime.ParseExact(cmch.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);

            try
            {
                string msd = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(msd, this.con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();

                // With no rows the combo stays empty, and OK then passes an empty POS code.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    this.cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    this.cmbPOS.DisplayMember = "POS_Code";
                    this.cmbPOS.SelectedIndex = 0;
                }
            }
            catch (SqlException ex)
            {
                // SQL and other errors show the same message; the finally block closes the
                // connection even when Fill throws.
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.rbtnDaily.Checked == true)
            {
                // Picker Text follows the custom format "dd MMMM yyyy", so the report forms
                // receive strings such as "05 March 2024".
                date = this.dateTimePicker1.Text;
                pcode = this.cmbPOS.Text;
                // In daily mode this reads the hidden second picker, which still holds the
                // load-time date unless it was changed in periodic mode.
                tdate = this.dateTimePicker2.Text;

                ESaleReportForm Dls = new ESaleReportForm();
                delPassData del = new delPassData(Dls.PDData);
                del(date, pcode,tdate,this.session,this.firm);
                Dls.Show();
            }

            // The two radio buttons are in the same container, so only one of these branches runs.
            if (this.rbtnPeriodically.Checked == true)
            {
                date = this.dateTimePicker1.Text;
                pcode = this.cmbPOS.Text;
                tdate = this.dateTimePicker2.Text;

                ESaleReportFormPD Dls = new ESaleReportFormPD();
                delPassData del = new delPassData(Dls.PDData);
                del(date, pcode, tdate,this.session,this.firm);
                Dls.Show();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dialogResult == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dialogResult == DialogResult.OK)
            {
                Close();
            }
        }

        private void EDailySaleReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.OK)
                {
                    this.Close();
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // KeyPreview lets the form see Enter first. The key is suppressed so the focused
            // control never gets it, and focus moves to the next control in tab order.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Switches to single-date mode by hiding the to-date label and picker.
        /// </summary>
        private void rbtnDaily_CheckedChanged(object sender, EventArgs e)
        {
            this.label2.Text = "Selected Date";
            this.label3.Visible = false;
            this.dateTimePicker2.Visible = false;
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            this.label2.Text = "From Date";
            this.label3.Visible = true;
            this.dateTimePicker2.Visible = true;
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
        /// Builds the layout with Daily checked at start and wires the Load, KeyDown, button and
        /// radio handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.rbtnDaily = new RadioButton();
            this.rbtnPeriodically = new RadioButton();
            this.btnCLOSE = new Button();
            this.btnOK = new Button();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.cmbPOS = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.toolStrip1.Size = new Size(391, 25);
            this.toolStrip1.TabIndex = 23;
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
            // rbtnDaily
            // 
            this.rbtnDaily.AutoSize = true;
            this.rbtnDaily.Checked = true;
            this.rbtnDaily.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDaily.ForeColor = Color.Black;
            this.rbtnDaily.Location = new Point(81, 33);
            this.rbtnDaily.Margin = new Padding(3, 4, 3, 4);
            this.rbtnDaily.Name = "rbtnDaily";
            this.rbtnDaily.Size = new Size(62, 23);
            this.rbtnDaily.TabIndex = 21;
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
            this.rbtnPeriodically.Location = new Point(221, 33);
            this.rbtnPeriodically.Margin = new Padding(3, 4, 3, 4);
            this.rbtnPeriodically.Name = "rbtnPeriodically";
            this.rbtnPeriodically.Size = new Size(108, 23);
            this.rbtnPeriodically.TabIndex = 22;
            this.rbtnPeriodically.Text = "Periodically";
            this.rbtnPeriodically.UseVisualStyleBackColor = true;
            this.rbtnPeriodically.CheckedChanged += new EventHandler(this.rbtnPeriodically_CheckedChanged);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(270, 193);
            this.btnCLOSE.Margin = new Padding(3, 4, 3, 4);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 20;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(186, 193);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.cmbPOS);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.SteelBlue;
            this.groupBox1.Location = new Point(5, 67);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(380, 122);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sale Report";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(31, 83);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "TO DATE";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(181, 78);
            this.dateTimePicker2.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(170, 26);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(181, 51);
            this.dateTimePicker1.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(170, 26);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(181, 23);
            this.cmbPOS.Margin = new Padding(3, 4, 3, 4);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(110, 27);
            this.cmbPOS.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(31, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "POS CODE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(31, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(124, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "SELECTED DATE";
            // 
            // EDailySaleReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(391, 254);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.rbtnDaily);
            this.Controls.Add(this.rbtnPeriodically);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EDailySaleReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SALE REPORT(DAILY/PERIODICALLY/E)";
            this.Load += new EventHandler(this.EDailySaleReport_Load);
            this.KeyDown += new KeyEventHandler(this.EDailySaleReport_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
