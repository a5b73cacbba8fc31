/*
 * Shows a fixed dialog that collects a location, a date range and a single-or-all-location choice,
 * then hands them to PHYSTOCKFORM. On load it parses a firm name and a session out of the owner
 * window's title. It then fills the location combo from APOS_DefaultLocation, with the firm's
 * default location first and its other locations after it. OK reads the pickers' formatted text
 * and the radio choice and passes them, with the combo itself, to a new form through the
 * delPASSPHY delegate before showing it. The window cannot be moved, and the combo accepts only
 * list selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using POS.Report;

namespace POS
{
    public class PhysicalStockReport : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private string loctype;
        private string frmdate;
        private string todate;
        /// <summary>
        /// session and firm are parsed once during load and forwarded unchanged by OK; either one
        /// is empty when its pattern finds no match.
        /// </summary>
        private string session;
        private string firm;

        private IContainer components;
        private ComboBox cmbLocation;
        private Button btnClose;
        private Button btnOk;
        private Label label6;
        private Label label5;
        private Label label1;
        private RadioButton rbtnAPOS;
        private RadioButton rbtnSPOS;
        private Panel panel1;
        private RadioButton rbtnPSTW;
        private RadioButton rbtnPSV;
        private RadioButton rbtnPSH;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;

        DataLAccess dlac = new DataLAccess();

        public PhysicalStockReport()
        {
            InitializeComponent();
        }
        private void cmbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Matches the signature of PHYSTOCKFORM.DATA, so btnOk can bind it to a new form instance
        /// and deliver every parameter in one call.
        /// </summary>
        public delegate void delPASSPHY(ComboBox loc, string fdate, string tdate, string type, string fm, string ssn);


        private void PhysicalStock_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set when the form is shown; otherwise the NullReferenceException
                // falls into the general catch and appears as a message box.
                string firmnamesession = Owner.Text;
                // Example: with a title of "Shop->Acme-@- --4-5", IndexOf("--") finds the pair
                // after the space, so sub is "-4-5" and the first digits-dash-digits match gives
                // session "4-5"; with no "--", IndexOf returns -1 and the whole title is searched.
                string sub = firmnamesession.Substring(firmnamesession.IndexOf("--") + 1);
                string pattern1 = @"(\d+)[-](\d+)";
                Regex myRegex = new Regex(pattern1);
                Match m = myRegex.Match(sub);
                session = m.Value;
                // The lazy group takes the text between the first "->" and the next "-@-", which
                // is "Acme" in the example above.
                string pattern = "->(.*?)-@-";
                Match match = Regex.Match(firmnamesession, pattern);
                firm = match.Groups[1].Value.Trim();
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                string str = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Fill opens and closes the connection itself because it is closed at this point.
                da.Fill(ds, "APOS_DefaultLocation");
                // The combo is filled only when the firm has a default location; with none, it
                // stays empty and OK passes an empty combo.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string str1 = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    SqlDataAdapter da1 = new SqlDataAdapter(str1, con);
                    da1.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ds1 = new DataSet();
                    con.Open();
                    da1.Fill(ds1, "APOS_DefaultLocation");
                    con.Close();
                    // With no primary keys, Merge appends the non-default rows after the default
                    // rows, so index 0 below selects the default location.
                    ds.Tables[0].Merge(ds1.Tables[0]);
                    // The combo displays this copied column rather than Location directly.
                    ds.Tables[0].Columns.Add("All Location", typeof(string));
                    foreach (DataRow ro in ds.Tables[0].Rows)
                    {
                        ro["All Location"] = ro["Location"].ToString();   
                    }
                    foreach (DataRow ro in ds.Tables[0].Rows)
                    {
                        if (ro["All Location"].ToString() == "")
                        {
                            ro["All Location"] = ro["Location"].ToString();
                        }
                    }
                    cmbLocation.DataSource = ds.Tables[0];
                    cmbLocation.DisplayMember = "All Location";

                    cmbLocation.SelectedIndex = 0;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and failure, so the connection never stays open after load.
                if (con != null)
                {
                    con.Close();
                }
            }
        
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0112: // WM_SYSCOMMAND
                    // The system uses the low four bits of wParam, so they are masked before
                    // comparing; 0xF010 is SC_MOVE, and returning without calling base stops the
                    // dialog from being moved.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == 0xF010) // Move
                        return;
                    break;
            }

            base.WndProc(ref m);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                
                MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is true, so this handler sees keys before the focused control does.
        /// </summary>
        private void PhysicalStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information);
                if (dr == DialogResult.OK)
                {
                    Close();
                }

                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true; // this is used to stop the 'ting' sound
                // Enter behaves like Tab, wrapping to the first control after the last one.
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // These are display strings in the "dd MMMM yyyy" format, not DateTime values, so the
            // receiving form must parse them.
            frmdate = dateTimePicker1.Text;
            todate = dateTimePicker2.Text;
            // "ALL" only when All Location is checked; otherwise "SINGLE", which is the default
            // radio choice.
            loctype = rbtnAPOS.Checked == true ? "ALL" : "SINGLE";
            PHYSTOCKFORM obj = new PHYSTOCKFORM();
            delPASSPHY delpass = obj.DATA;
            // The combo itself is passed, so the receiver reads its current selection and data
            // source.
            delpass(cmbLocation, frmdate, todate, loctype, firm, session);
            obj.Show();
        }

        /// <summary>
        /// Suppressing Delete and Backspace here, and every character in KeyPress, keeps the combo
        /// text limited to list items.
        /// </summary>
        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {

                e.Handled = true;
            }
        }

        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Releases the designer's components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets KeyPreview so the form's key handler runs, starts with Single Location and Physical
        /// stock history checked, and wires the load, key and click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PhysicalStockReport));
            this.cmbLocation = new ComboBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.btnOk = new Button();
            this.rbtnAPOS = new RadioButton();
            this.rbtnSPOS = new RadioButton();
            this.panel1 = new Panel();
            this.rbtnPSTW = new RadioButton();
            this.rbtnPSV = new RadioButton();
            this.rbtnPSH = new RadioButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbLocation
            // 
            this.cmbLocation.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new Point(121, 173);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new Size(157, 24);
            this.cmbLocation.TabIndex = 6;
            this.cmbLocation.SelectedIndexChanged += new EventHandler(this.cmbLocation_SelectedIndexChanged);
            this.cmbLocation.KeyDown += new KeyEventHandler(this.cmbLocation_KeyDown);
            this.cmbLocation.KeyPress += new KeyPressEventHandler(this.cmbLocation_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(41, 229);
            this.label6.Name = "label6";
            this.label6.Size = new Size(52, 15);
            this.label6.TabIndex = 23;
            this.label6.Text = "To Date";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(41, 203);
            this.label5.Name = "label5";
            this.label5.Size = new Size(70, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "From Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(41, 177);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "Location";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(198, 259);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 43);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = global::POS.Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(121, 259);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(78, 43);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // rbtnAPOS
            // 
            this.rbtnAPOS.AutoSize = true;
            this.rbtnAPOS.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnAPOS.ForeColor = Color.Black;
            this.rbtnAPOS.Location = new Point(196, 42);
            this.rbtnAPOS.Name = "rbtnAPOS";
            this.rbtnAPOS.Size = new Size(95, 19);
            this.rbtnAPOS.TabIndex = 2;
            this.rbtnAPOS.TabStop = true;
            this.rbtnAPOS.Text = "All Location";
            this.rbtnAPOS.UseVisualStyleBackColor = true;
            // 
            // rbtnSPOS
            // 
            this.rbtnSPOS.AutoSize = true;
            this.rbtnSPOS.Checked = true;
            this.rbtnSPOS.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSPOS.ForeColor = Color.Black;
            this.rbtnSPOS.Location = new Point(44, 42);
            this.rbtnSPOS.Name = "rbtnSPOS";
            this.rbtnSPOS.Size = new Size(116, 19);
            this.rbtnSPOS.TabIndex = 1;
            this.rbtnSPOS.TabStop = true;
            this.rbtnSPOS.Text = "Single Location";
            this.rbtnSPOS.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.rbtnPSTW);
            this.panel1.Controls.Add(this.rbtnPSV);
            this.panel1.Controls.Add(this.rbtnPSH);
            this.panel1.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new Point(18, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(297, 88);
            this.panel1.TabIndex = 35;
            // 
            // rbtnPSTW
            // 
            this.rbtnPSTW.AutoSize = true;
            this.rbtnPSTW.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPSTW.ForeColor = Color.Black;
            this.rbtnPSTW.Location = new Point(9, 11);
            this.rbtnPSTW.Name = "rbtnPSTW";
            this.rbtnPSTW.Size = new Size(220, 19);
            this.rbtnPSTW.TabIndex = 3;
            this.rbtnPSTW.TabStop = true;
            this.rbtnPSTW.Text = "Physical stock taking Worksheet";
            this.rbtnPSTW.UseVisualStyleBackColor = true;
            // 
            // rbtnPSV
            // 
            this.rbtnPSV.AutoSize = true;
            this.rbtnPSV.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPSV.ForeColor = Color.Black;
            this.rbtnPSV.Location = new Point(10, 35);
            this.rbtnPSV.Name = "rbtnPSV";
            this.rbtnPSV.Size = new Size(165, 19);
            this.rbtnPSV.TabIndex = 4;
            this.rbtnPSV.TabStop = true;
            this.rbtnPSV.Text = "Physical stock variance";
            this.rbtnPSV.UseVisualStyleBackColor = true;
            // 
            // rbtnPSH
            // 
            this.rbtnPSH.AutoSize = true;
            this.rbtnPSH.Checked = true;
            this.rbtnPSH.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPSH.ForeColor = Color.Black;
            this.rbtnPSH.Location = new Point(10, 59);
            this.rbtnPSH.Name = "rbtnPSH";
            this.rbtnPSH.Size = new Size(156, 19);
            this.rbtnPSH.TabIndex = 5;
            this.rbtnPSH.TabStop = true;
            this.rbtnPSH.Text = "Physical stock history";
            this.rbtnPSH.UseVisualStyleBackColor = true;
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
            this.toolStrip1.Size = new Size(334, 25);
            this.toolStrip1.TabIndex = 36;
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
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(121, 199);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(157, 23);
            this.dateTimePicker1.TabIndex = 7;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(121, 224);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(157, 23);
            this.dateTimePicker2.TabIndex = 8;
            // 
            // PhysicalStockReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(334, 314);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rbtnAPOS);
            this.Controls.Add(this.rbtnSPOS);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "PhysicalStockReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PHYSICAL STOCK REPORT";
            this.Load += new EventHandler(this.PhysicalStock_Load);
            this.KeyDown += new KeyEventHandler(this.PhysicalStock_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
