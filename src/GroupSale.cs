/*
 * Builds the parameter screen for a group sales report and hands its choices to a report form. On
 * load it parses the owning Login form's title for a session, a firm and a date. It then fills the
 * POS code list for that firm and two group lists from the group master table. The Daily and
 * Periodically radio buttons show or hide the second date. OK gathers the settings and passes
 * them, with the three combo boxes, through a delPassData delegate bound to the report form's
 * GETDATA.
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
    public class GroupSale : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// These are filled by Load (session, firm) and btnOk_Click (date, date1, type), and are
        /// read only when passed to the report.
        /// </summary>
        public string date, date1, type, session, firm;
        /// <summary>
        /// The parameter order must match GETDATA on the report form, because btnOk_Click binds the
        /// delegate to that method.
        /// </summary>
        public delegate void delPassData(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string type, string ssn, string fm);

        private IContainer components = null;
        private ComboBox cmbFGroup;
        private Label label1;
        private Button btnOk;
        private Button btnClose;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label3;
        private Label label4;
        private RadioButton rbtnDaily;
        private RadioButton rbtnPeriodically;
        private Label label5;
        private ComboBox cmbPOS;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label2;
        private ComboBox cmbTGroup;

        public GroupSale()
        {
            dlac.CreateConnection();
            // The empty connection from the field initializer is replaced with one built from the
            // connection string dlac holds after CreateConnection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GroupSale_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be a Login form. Otherwise the cast or the Text read throws, the
                // general catch takes it, and none of the lists or pickers below are set.
                POS.Login oMainLoginForm = (POS.Login)this.Owner;
                string val = oMainLoginForm.Text;
                // If "--" is absent, k is -1 and Substring(0) keeps the whole title. Otherwise the
                // second dash is kept: for "x--12-13", afterDash is "-12-13" and the regex yields
                // "12-13".
                int k = val.IndexOf("--");
                string afterDash = val.Substring(k + 1);
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match so = re.Match(afterDash);
                session = so.Value;
                // The lazy group takes the text between "->" and the first following "-@-";
                // without a match, Groups[1].Value is empty.
                string pattern = @"->(.*?)-@-";
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(val, pattern);
                firm = match.Groups[1].Value.Trim();

                // This searches the whole title, not afterDash, and takes the first number/number/number
                // run. Both pickers start on that date, and text they can't parse throws, skipping
                // the queries.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                System.Text.RegularExpressions.Match m = r.Match(val);

                // "d/M/yyyy" accepts one- or two-digit day and month but requires a four-digit
                // year.
                dateTimePicker1.Value = DateTime.ParseExact(m.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dateTimePicker2.Value = DateTime.ParseExact(m.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // These three lines put the screen in the Daily layout, matching rbtnDaily being
                // checked by default.
                label3.Text = "DATE";
                label4.Visible = false;
                dateTimePicker2.Visible = false;

                string s = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // The list is bound only when rows exist; with none, cmbPOS stays empty.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                string qry = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Group_Master");
                if (ds.Tables["APOS_Group_Master"].Rows.Count > 0)
                {
                    cmbFGroup.DataSource = ds.Tables["APOS_Group_Master"];
                    cmbFGroup.DisplayMember = "GroupCode";
                    // An index of -1 leaves no group preselected.
                    cmbFGroup.SelectedIndex = -1;
                }

                // The same query is run again so cmbTGroup gets its own DataTable. If both combos
                // were bound to one table, they would share a binding position and choosing in one
                // would move the other.
                string qry1 = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(qry1, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Group_Master");
                if (ds.Tables["APOS_Group_Master"].Rows.Count > 0)
                {
                    cmbTGroup.DataSource = ds.Tables["APOS_Group_Master"];
                    cmbTGroup.DisplayMember = "GroupCode";
                    cmbTGroup.SelectedIndex = -1;
                }
                cmbPOS.Focus();
            }
            catch (SqlException sq)
            { MessageBox.Show(sq.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ee)
            { ee.ToString(); }
            finally
            { con.Close(); }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // If neither button is checked, type keeps its previous value.
                if (rbtnDaily.Checked)
                { type = "Daily"; }
                if (rbtnPeriodically.Checked)
                { type = "Periodically"; }
                // Text returns the picker's "dd MMMM yyyy" display string, not a DateTime. date1
                // is read even in Daily mode, when its picker is hidden.
                date = dateTimePicker1.Text;
                date1 = dateTimePicker2.Text;


                // A new report form opens on each click. It receives the combo boxes themselves,
                // so it reads their current selections.
                Report.GroupSaleForm ss = new Report.GroupSaleForm();
                delPassData passdata = ss.GETDATA;
                passdata(cmbPOS, cmbFGroup, cmbTGroup, date, date1, type, session, firm);

                ss.Show();
            }
            catch (SqlException sq)
            { sq.ToString(); }
            catch (Exception ee)
            { ee.ToString(); }
            finally
            { con.Close(); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbGroup_MouseClick(object sender, MouseEventArgs e)
        { tooltip.Hide(cmbFGroup); }
        private void cmbGroup_KeyPress(object sender, KeyPressEventArgs e)
        { tooltip.Hide(cmbFGroup); }

        private void rbtnDaily_CheckedChanged(object sender, EventArgs e)
        {
            label3.Text = "DATE";
            label4.Visible = false;
            dateTimePicker2.Visible = false;
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            label3.Text = "FROM DATE";
            label4.Visible = true;
            dateTimePicker2.Visible = true;
        }

        /// <summary>
        /// Swallowing every key press, and Delete in cmbPOS_KeyDown, means the POS code can only be
        /// picked from the list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        { e.Handled = true; }
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        { if (e.KeyCode == Keys.Delete) { e.Handled = true; } }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// This handler sees Escape from any focused control because KeyPreview is set to true in
        /// InitializeComponent.
        /// </summary>
        private void GroupSale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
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
        /// Creates and places the controls and wires the event handlers. rbtnDaily starts checked
        /// here, which is why Load sets the single-date layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbFGroup = new ComboBox();
            this.label1 = new Label();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.label3 = new Label();
            this.label4 = new Label();
            this.rbtnDaily = new RadioButton();
            this.rbtnPeriodically = new RadioButton();
            this.label5 = new Label();
            this.cmbPOS = new ComboBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label2 = new Label();
            this.cmbTGroup = new ComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbFGroup
            // 
            this.cmbFGroup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbFGroup.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbFGroup.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFGroup.FormattingEnabled = true;
            this.cmbFGroup.Location = new Point(157, 101);
            this.cmbFGroup.Name = "cmbFGroup";
            this.cmbFGroup.Size = new Size(190, 26);
            this.cmbFGroup.TabIndex = 2;
            this.cmbFGroup.KeyPress += new KeyPressEventHandler(this.cmbGroup_KeyPress);
            this.cmbFGroup.MouseClick += new MouseEventHandler(this.cmbGroup_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(18, 105);
            this.label1.Name = "label1";
            this.label1.Size = new Size(97, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "FROM GROUP";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = POS.Properties.Resources.save1;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(157, 220);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 45);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = POS.Properties.Resources.close_icon1;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(241, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "CLOS&E";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(157, 157);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(190, 26);
            this.dateTimePicker1.TabIndex = 4;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(157, 185);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(190, 26);
            this.dateTimePicker2.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(18, 161);
            this.label3.Name = "label3";
            this.label3.Size = new Size(86, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "FROM DATE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(18, 190);
            this.label4.Name = "label4";
            this.label4.Size = new Size(66, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "TO DATE";
            // 
            // rbtnDaily
            // 
            this.rbtnDaily.AutoSize = true;
            this.rbtnDaily.Checked = true;
            this.rbtnDaily.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDaily.ForeColor = Color.Black;
            this.rbtnDaily.Location = new Point(36, 35);
            this.rbtnDaily.Name = "rbtnDaily";
            this.rbtnDaily.Size = new Size(59, 21);
            this.rbtnDaily.TabIndex = 10;
            this.rbtnDaily.TabStop = true;
            this.rbtnDaily.Text = "Daily";
            this.rbtnDaily.UseVisualStyleBackColor = true;
            this.rbtnDaily.CheckedChanged += new EventHandler(this.rbtnDaily_CheckedChanged);
            // 
            // rbtnPeriodically
            // 
            this.rbtnPeriodically.AutoSize = true;
            this.rbtnPeriodically.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPeriodically.ForeColor = Color.Black;
            this.rbtnPeriodically.Location = new Point(224, 35);
            this.rbtnPeriodically.Name = "rbtnPeriodically";
            this.rbtnPeriodically.Size = new Size(102, 21);
            this.rbtnPeriodically.TabIndex = 11;
            this.rbtnPeriodically.Text = "Periodically";
            this.rbtnPeriodically.UseVisualStyleBackColor = true;
            this.rbtnPeriodically.CheckedChanged += new EventHandler(this.rbtnPeriodically_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(18, 77);
            this.label5.Name = "label5";
            this.label5.Size = new Size(74, 17);
            this.label5.TabIndex = 12;
            this.label5.Text = "POS CODE";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(157, 73);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(103, 26);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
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
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = POS.Properties.Resources.close_icon;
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
            this.toolStripNew.Image = POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(18, 133);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 17);
            this.label2.TabIndex = 19;
            this.label2.Text = "TO GROUP";
            // 
            // cmbTGroup
            // 
            this.cmbTGroup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbTGroup.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbTGroup.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTGroup.FormattingEnabled = true;
            this.cmbTGroup.Location = new Point(157, 129);
            this.cmbTGroup.Name = "cmbTGroup";
            this.cmbTGroup.Size = new Size(190, 26);
            this.cmbTGroup.TabIndex = 3;
            // 
            // GroupSale
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(375, 288);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbTGroup);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rbtnPeriodically);
            this.Controls.Add(this.rbtnDaily);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFGroup);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GroupSale";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GROUP/SALE REPORT";
            this.Load += new EventHandler(this.GroupSale_Load);
            this.KeyDown += new KeyEventHandler(this.GroupSale_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
