/*
 * Collects a location, a from/to code range and a date range, then hands them to a report form. On
 * load it pulls a session and a firm out of the owner form's title text, sets both date pickers to
 * the first date found there, and fills the location list from APOS_DefaultLocation rows for that
 * firm. The help picture boxes and F1/F2 open a ListofUser lookup with the location, firm and
 * session. PassFCode and PassTCode write a code into the range combos, and OK passes every
 * selection through a delegate to TransferIssueHistoryForm before showing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace POS {
    public class TransferIssueHistory : Form {
        SqlDataAdapter da;
        DataSet ds;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private IContainer components;
        private PictureBox pbTOHELP;
        private PictureBox pbFRMHELP;
        public ComboBox cmbToCode;
        public ComboBox cmbFrmCode;
        private Label label6;
        private Label label5;
        private Button btnClose;
        private Button btnOk;
        private DateTimePicker toDate;
        private DateTimePicker frmDate;
        private ComboBox cmbPOS;
        private Label label3;
        private Label label2;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        public TransferIssueHistory() {
            dlac.CreateConnection();
            // Builds this form's own connection from the connection string of the DataLAccess
            // connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// str holds the lookup mode text sent to ListofUser; session and firm are set in Load and
        /// later passed to the lookups and the report.
        /// </summary>
        string str;
        string fdate, tdate,session,firm;
        /// <summary>
        /// Sets the from code and, when the to code is blank or only whitespace, copies it there as
        /// well, so picking one code gives a one-code range.
        /// </summary>
        public void PassFCode(string id, string nm) {
            cmbFrmCode.Text = id;
            if (string.IsNullOrEmpty(cmbToCode.Text.Trim())) {
                cmbToCode.Text = id;
            }
        }
        public void PassTCode(string id, string nm) {
            cmbToCode.Text = id;
        }
        private void TransferHistory_Load(object sender, EventArgs e) {
            try {
                // The cast throws when the owner is not a Login, and a null owner fails on the
                // next line; both land in the general catch and are shown as a message.
                Login ln = (Login)this.Owner;
                string input = this.Owner.Text;
                // IndexOf returns -1 when "--" is absent, so Substring(0) keeps the whole title;
                // otherwise the text starts at the second dash. For "ab--5-7" the result is "-5-7"
                // and the session match is "5-7".
                string result = input.Substring(input.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match sessionMatch = rex.Match(result);
                session = sessionMatch.Value;
                // firm is the trimmed text between "->" and "-@-", or empty when the pattern is
                // not found.
                string pattern1 = @"->(.*?)-@-";
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(input, pattern1);
                firm = match.Groups[1].Value.Trim();

                string inpdt = this.Owner.Text;
                // Takes the first digits/digits/digits run in the title. If there is none,
                // ParseExact gets an empty string and throws FormatException, so the location list
                // is never filled.
                System.Text.RegularExpressions.Regex rextime = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                System.Text.RegularExpressions.Match MT = rextime.Match(inpdt);

                frmDate.Value = DateTime.ParseExact(MT.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                toDate.Value = DateTime.ParseExact(MT.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // Non-default locations are loaded only when the firm has at least one default
                // row; with none, the location combo stays empty.
                string query = $"select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables[0].Rows.Count > 0) {
                    string query1 = $"select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ds3 = new DataSet();
                    con.Open();
                    da.Fill(ds3, "APOS_DefaultLocation");
                    con.Close();
                    // Appends the non-default rows after the default ones, so index 0 is a default
                    // location.
                    ds.Tables[0].Merge(ds3.Tables[0]);
                    // Adds the column the combo displays, filled from Location.
                    ds.Tables[0].Columns.Add("All Location", typeof(string));
                    foreach (DataRow i in ds.Tables[0].Rows) {
                        i["All Location"] = i["Location"].ToString();
                    }
                    foreach (DataRow i in ds.Tables[0].Rows) {
                        if (i["All Location"].ToString() == "")
                            i["All Location"] = i["Location"].ToString();
                    }
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "All Location";
                    cmbPOS.SelectedIndex = 0;
                }
                this.ActiveControl = cmbPOS;
            } catch (SqlException se) {
                MessageBox.Show(se.Message);
            } catch (Exception se) {
                MessageBox.Show(se.Message);
            } finally { con.Close(); }
        }
        private void btnOk_Click(object sender, EventArgs e) {
            // The dates are sent as the pickers' displayed text in "dd MMMM yyyy" form, not as
            // DateTime values.
            fdate = frmDate.Text; tdate = toDate.Text;
            var THRpt = new POS.Report.TransferIssueHistoryForm();
            // Binds the report form's DATA method and calls it before Show, so the report has its
            // parameters when it appears.
            POS.TransferIssueHistory.delPassData del = THRpt.DATA;
            del(cmbPOS, fdate, tdate, cmbFrmCode, cmbToCode, session, firm);
            THRpt.Show();
        }
        public delegate void delPassData(ComboBox pos, string fdate, string tdate, ComboBox fcode, ComboBox tcode, string ssn, string fm);
        private void btnClose_Click(object sender, EventArgs e) {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK) { this.Close(); }
        }
        private void toolStripClose_Click(object sender, EventArgs e) {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK) { this.Close(); }
        }
        /// <summary>
        /// Together with the KeyPress handler, this blocks deleting and typing, so the location can
        /// only be changed by picking from the list.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) {
                e.Handled = true;
            }
        }
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }



        /// <summary>
        /// Opens the lookup in from-code mode with the current location, firm and session.
        /// </summary>
        private void pbFRMHELP_Click(object sender, EventArgs e) {
            str = "Help TH From Item Code";
            ListofUser listofuser = new ListofUser(this);
            delPassData1 del = listofuser.TXTSSNData;
            del(str, cmbPOS, firm, session);
            listofuser.Owner = this;
            listofuser.Show();
        }
        public delegate void delPassData1(string strpara, ComboBox pos, string fm, string ssn);
        private void pbTOHELP_Click(object sender, EventArgs e) {
            str = "Help TH To Item Code";
            ListofUser listofuser = new ListofUser(this);
            delPassData1 del = listofuser.TXTSSNData;
            del(str, cmbPOS, firm, session);
            listofuser.Owner = this;
            listofuser.Show();
        }

        /// <summary>
        /// Runs before the focused control because KeyPreview is set. Enter moves focus to the next
        /// control in tab order and suppresses the key; Escape asks before closing; F1 and F2 open
        /// the same lookups as the from and to help boxes.
        /// </summary>
        private void TransferHistory_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape) {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK) { this.Close(); }
                if (result == DialogResult.Cancel) { return; }
            }
            if (e.KeyCode == Keys.F1) {
                str = "Help TH From Item Code";
                ListofUser listofuser = new ListofUser(this);
                delPassData1 del = listofuser.TXTSSNData;
                del(str, cmbPOS, firm, session);
                listofuser.Owner = this;
                listofuser.Show();
            }
            if (e.KeyCode == Keys.F2) {
                str = "Help TH To Item Code";
                ListofUser listofuser1 = new ListofUser(this);
                delPassData1 del1 = listofuser1.TXTSSNData;
                del1(str, cmbPOS, firm, session);
                listofuser1.Owner = this;
                listofuser1.Show();
            }
        }

        /// <summary>
        /// Disposes the designer component container, then the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. Tab order runs location, from
        /// code, to code, from date, to date, OK, Close, which is the order Enter follows.
        /// </summary>
        private void InitializeComponent() {
            this.cmbToCode = new ComboBox();
            this.cmbFrmCode = new ComboBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.toDate = new DateTimePicker();
            this.frmDate = new DateTimePicker();
            this.cmbPOS = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.pbTOHELP = new PictureBox();
            this.pbFRMHELP = new PictureBox();
            this.btnClose = new Button();
            this.btnOk = new Button();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.pbTOHELP)).BeginInit();
            ((ISupportInitialize)(this.pbFRMHELP)).BeginInit();
            this.SuspendLayout();
            // cmbToCode
            this.cmbToCode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbToCode.FormattingEnabled = true;
            this.cmbToCode.Location = new Point(140, 96);
            this.cmbToCode.Name = "cmbToCode";
            this.cmbToCode.Size = new Size(135, 27);
            this.cmbToCode.TabIndex = 3;
            // cmbFrmCode
            this.cmbFrmCode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrmCode.FormattingEnabled = true;
            this.cmbFrmCode.Location = new Point(140, 68);
            this.cmbFrmCode.Name = "cmbFrmCode";
            this.cmbFrmCode.Size = new Size(135, 27);
            this.cmbFrmCode.TabIndex = 2;
            // label6
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(22, 99);
            this.label6.Name = "label6";
            this.label6.Size = new Size(71, 19);
            this.label6.TabIndex = 43;
            this.label6.Text = "TO CODE";
            // label5
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(22, 71);
            this.label5.Name = "label5";
            this.label5.Size = new Size(94, 19);
            this.label5.TabIndex = 42;
            this.label5.Text = "FROM CODE";
            // toDate
            this.toDate.CustomFormat = "dd MMMM yyyy";
            this.toDate.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toDate.Format = DateTimePickerFormat.Custom;
            this.toDate.Location = new Point(140, 151);
            this.toDate.Name = "toDate";
            this.toDate.Size = new Size(181, 26);
            this.toDate.TabIndex = 5;
            // frmDate
            this.frmDate.CustomFormat = "dd MMMM yyyy";
            this.frmDate.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.frmDate.Format = DateTimePickerFormat.Custom;
            this.frmDate.Location = new Point(140, 124);
            this.frmDate.Name = "frmDate";
            this.frmDate.Size = new Size(181, 26);
            this.frmDate.TabIndex = 4;
            // cmbPOS
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(140, 40);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(135, 27);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // label3
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(22, 156);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 41;
            this.label3.Text = "TO DATE";
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(22, 129);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 40;
            this.label2.Text = "FROM DATE";
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(22, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 19);
            this.label1.TabIndex = 39;
            this.label1.Text = "LOCATION";
            // toolStrip1
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(344, 25);
            this.toolStrip1.TabIndex = 38;
            this.toolStrip1.Text = "toolStrip1";
            // pbTOHELP
            this.pbTOHELP.Image = POS.Properties.Resources.help;
            this.pbTOHELP.Location = new Point(276, 97);
            this.pbTOHELP.Margin = new Padding(3, 4, 3, 4);
            this.pbTOHELP.Name = "pbTOHELP";
            this.pbTOHELP.Size = new Size(24, 24);
            this.pbTOHELP.TabIndex = 45;
            this.pbTOHELP.TabStop = false;
            this.pbTOHELP.Click += new EventHandler(this.pbTOHELP_Click);
            // pbFRMHELP
            this.pbFRMHELP.Image = POS.Properties.Resources.help;
            this.pbFRMHELP.Location = new Point(276, 69);
            this.pbFRMHELP.Margin = new Padding(3, 4, 3, 4);
            this.pbFRMHELP.Name = "pbFRMHELP";
            this.pbFRMHELP.Size = new Size(24, 24);
            this.pbFRMHELP.TabIndex = 44;
            this.pbFRMHELP.TabStop = false;
            this.pbFRMHELP.Click += new EventHandler(this.pbFRMHELP_Click);
            // btnClose
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(224, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // btnOk
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = POS.Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(140, 190);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 45);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // toolStripClose
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // toolStripNew
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // toolStripAlert
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // toolStripPrint
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // TransferIssueHistory
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(344, 263);
            this.Controls.Add(this.pbTOHELP);
            this.Controls.Add(this.pbFRMHELP);
            this.Controls.Add(this.cmbToCode);
            this.Controls.Add(this.cmbFrmCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.toDate);
            this.Controls.Add(this.frmDate);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TransferIssueHistory";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM TRANSFER ISSUE HISTORY";
            this.Load += new EventHandler(this.TransferHistory_Load);
            this.KeyDown += new KeyEventHandler(this.TransferHistory_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.pbTOHELP)).EndInit();
            ((ISupportInitialize)(this.pbFRMHELP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
