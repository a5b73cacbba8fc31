/*
 * A dialog that collects a location, a from/to item code range and a from/to date range, then
 * opens an item-wise purchase report with them. On load it reads the session, firm and start date
 * from the owner form's title text. It then fills the location list for that firm from
 * APOS_DefaultLocation, putting default rows first. PassValue and PassValue1 let another form set
 * the from and to code text. OK copies the fields, plus session and firm, into the report through
 * SummaryData before showing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public class ITEMPURCHASE : Form
    {
        #region----------Declare Varable-------------
        private SqlDataAdapter da;
        private DataSet ds;
        private string str;
        /// <summary>
        /// Set from the owner's title in the load handler and forwarded unchanged to the report on
        /// OK.
        /// </summary>
        private string session;
        private string firm;
        /// <summary>
        /// Snapshot of the form fields, taken in btnOK_Click just before the report form is
        /// created.
        /// </summary>
        private string pcode;
        private string date;
        private string tdate;
        private string ficode;
        private string ticode;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        public ComboBox cmbTICode;
        public ComboBox cmbFICode;
        private ComboBox cmbLOC;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnClose;
        private Button btnOK;
        #endregion
        #region---------Method------------------------
        public ITEMPURCHASE()
        {
            // CreateConnection runs before SqlCon is read, and con is replaced with a new
            // connection built from the same connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Hands a caption and the location box to a help list's TXTData before that list is shown.
        /// </summary>
        public delegate void delPassData(string str, ComboBox pos);
        public void PassValue(string code, string desc)
        {
            cmbFICode.Text = code;
        }
        public void PassValue1(string code, string desc)
        {
            cmbTICode.Text = code;
        }
        #endregion
        #region------------Events-------------------
        private void ITEMPURCHASE_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast throws InvalidCastException when the owner is not a Login form, and a
                // missing owner throws NullReferenceException; the general catch below shows
                // either in a message box.
                var loginForm = (Login)Owner;
                string ownerText = Owner.Text;
                // IndexOf returns -1 when "--" is absent, so the search then starts at 0 and
                // covers the whole title. For a title "ab--12-34", afterDash is "-12-34", and the
                // session regex below takes "12-34".
                string afterDash = ownerText.Substring(ownerText.IndexOf("--") + 1);
                Regex rex = new Regex(@"(\d+)[-](\d+)");
                Match nm = rex.Match(afterDash);
                session = nm.Value;
                // Captures the text between "->" and the nearest following "-@-", then trims it;
                // with no match the firm is an empty string.
                string sPattern = @"->(.*?)-@-";
                Match m = System.Text.RegularExpressions.Regex.Match(ownerText, sPattern);
                firm = m.Groups[1].Value.Trim();
                Regex rex1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match nm1 = rex1.Match(ownerText);
                // Both pickers get the first d/M/yyyy match in the title. With no match, Value is
                // empty and ParseExact throws FormatException, which aborts the load before any
                // location query.
                dateTimePicker1.Value = DateTime.ParseExact(nm1.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dateTimePicker2.Value = DateTime.ParseExact(nm1.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                string cmd = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
                ds = new DataSet();
                // Fill opens and closes the connection itself when it is closed, so no explicit
                // Open is needed here.
                da.Fill(ds, "APOS_DefaultLocation");

                // The list is filled only when the firm has a default location; otherwise cmbLOC
                // stays empty.
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    string cmd1 = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    da = new SqlDataAdapter(cmd1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ds1 = new DataSet();
                    con.Open();
                    da.Fill(ds1, "APOS_DefaultLocation");
                    con.Close();
                    // The tables have no primary key, so Merge appends the non-default rows after
                    // the default ones, and the default stays at index 0.
                    ds.Tables["APOS_DefaultLocation"].Merge(ds1.Tables["APOS_DefaultLocation"]);
                    // Added column used as the combo's DisplayMember, holding a copy of Location
                    // for each row.
                    ds.Tables["APOS_DefaultLocation"].Columns.Add("All Location", typeof(string));

                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        r["All Location"] = r["Location"].ToString();
                    }
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        if (r["All Location"].ToString() == "")
                        {
                            r["All Location"] = r["Location"].ToString();
                        }
                        else
                        {
                            continue;
                        }
                    }

                    cmbLOC.DataSource = ds.Tables[0];
                    cmbLOC.DisplayMember = "All Location";
                    // Preselects the first row, which is a default location.
                    cmbLOC.SelectedIndex = 0;
                }
                ActiveControl = cmbFICode;
                return;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
                return;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Closes the connection even when the Fill at the explicit Open throws before its
                // own Close runs.
                con.Close();
            }
        }
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Caption passed with the location box to the new ListofUser form's TXTData.
            str = "Help Purchase From Item Code";
            ListofUser frm = new ListofUser(this);
            delPassData del = new delPassData(frm.TXTData);
            del.Invoke(str, cmbLOC);
            frm.Owner = this;
            frm.Show();
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            str = "Help Purchase To Item Code";
            ListofUser frm = new ListofUser(this);
            delPassData del = new delPassData(frm.TXTData);
            del.Invoke(str, cmbLOC);
            frm.Owner = this;
            frm.Show();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            pcode = cmbLOC.Text;
            // Text follows the pickers' custom format "dd MMMM yyyy", so the report receives
            // formatted strings rather than DateTime values.
            date = dateTimePicker1.Text;
            tdate = dateTimePicker2.Text;
            ficode = cmbFICode.Text;
            ticode = cmbTICode.Text;

            Report.ITEMPURCHASEFORM pp = new Report.ITEMPURCHASEFORM();
            delPassData1 Del = new delPassData1(pp.SummaryData);
            // SummaryData gets the values before Show, in the order pcode, from date, to date,
            // from code, to code, session, firm.
            Del.Invoke(pcode,date,tdate,ficode,ticode, session, firm);
            pp.Show();
        }
        public delegate void delPassData1(string pcode, string date, string tdate, string ficode, string ticode, string ssn, string fm);
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing only happens on OK; Cancel leaves the form open.
            DialogResult ans = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if(ans == DialogResult.OK)
            {
                Close();
            }
            else
            {
                return;
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult ans = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (ans == DialogResult.OK)
            {
                Close();
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when a child
        /// control has focus.
        /// </summary>
        private void ITEMPURCHASE_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                DialogResult ans = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (ans == DialogResult.OK)
                {
                    Close();
                }
                else if (ans == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops Enter from reaching the focused control.
                // SelectNextControl then moves forward in tab order and wraps from the last stop
                // to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(ActiveControl, true, true, true, true);
                
            }
            // F1 and F2 open the same help lists as the two picture boxes, for the from and to
            // codes.
            if(e.KeyCode == Keys.F1)
            {
                str = "Help Purchase From Item Code";
                ListofUser frm = new ListofUser(this);
                delPassData del = new delPassData(frm.TXTData);
                del.Invoke(str, cmbLOC);
                frm.Owner = this;
                frm.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                str = "Help Purchase To Item Code";
                ListofUser frm = new ListofUser(this);
                delPassData del = new delPassData(frm.TXTData);
                del.Invoke(str, cmbLOC);
                frm.Owner = this;
                frm.Show();
            }
        }
        #endregion
        #region------------Designer-------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and places the controls and wires the Click, Load and KeyDown handlers.
        /// toolStripNew, toolStripAlert and toolStripPrint get no click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.cmbTICode = new ComboBox();
            this.cmbFICode = new ComboBox();
            this.cmbLOC = new ComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.btnOK = new Button();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.toolStrip1.Size = new Size(369, 25);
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
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.help;
            this.pictureBox2.Location = new Point(314, 73);
            this.pictureBox2.Margin = new Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(23, 25);
            this.pictureBox2.TabIndex = 32;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.help;
            this.pictureBox1.Location = new Point(314, 103);
            this.pictureBox1.Margin = new Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(23, 25);
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(163, 159);
            this.dateTimePicker2.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(174, 26);
            this.dateTimePicker2.TabIndex = 5;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(163, 131);
            this.dateTimePicker1.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(174, 26);
            this.dateTimePicker1.TabIndex = 4;
            // 
            // cmbTICode
            // 
            this.cmbTICode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTICode.FormattingEnabled = true;
            this.cmbTICode.Location = new Point(163, 102);
            this.cmbTICode.Margin = new Padding(3, 4, 3, 4);
            this.cmbTICode.Name = "cmbTICode";
            this.cmbTICode.Size = new Size(149, 27);
            this.cmbTICode.TabIndex = 3;
            // 
            // cmbFICode
            // 
            this.cmbFICode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFICode.FormattingEnabled = true;
            this.cmbFICode.Location = new Point(163, 73);
            this.cmbFICode.Margin = new Padding(3, 4, 3, 4);
            this.cmbFICode.Name = "cmbFICode";
            this.cmbFICode.Size = new Size(149, 27);
            this.cmbFICode.TabIndex = 2;
            // 
            // cmbLOC
            // 
            this.cmbLOC.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLOC.FormattingEnabled = true;
            this.cmbLOC.Location = new Point(163, 44);
            this.cmbLOC.Margin = new Padding(3, 4, 3, 4);
            this.cmbLOC.Name = "cmbLOC";
            this.cmbLOC.Size = new Size(174, 27);
            this.cmbLOC.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(22, 106);
            this.label5.Name = "label5";
            this.label5.Size = new Size(111, 19);
            this.label5.TabIndex = 30;
            this.label5.Text = "TO ITEM CODE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(22, 77);
            this.label4.Name = "label4";
            this.label4.Size = new Size(134, 19);
            this.label4.TabIndex = 29;
            this.label4.Text = "FROM ITEM CODE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(22, 162);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 27;
            this.label3.Text = "TO DATE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(22, 134);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 25;
            this.label2.Text = "FROM DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(22, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 19);
            this.label1.TabIndex = 23;
            this.label1.Text = "LOCATION";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(246, 195);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(162, 195);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // ITEMPURCHASE
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(369, 264);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.cmbTICode);
            this.Controls.Add(this.cmbFICode);
            this.Controls.Add(this.cmbLOC);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ITEMPURCHASE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM WISE PURCHASE";
            this.Load += new EventHandler(this.ITEMPURCHASE_Load);
            this.KeyDown += new KeyEventHandler(this.ITEMPURCHASE_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
