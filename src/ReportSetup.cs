/*
 * Lets the user turn report print options on or off and saves each choice in the AUTO_ReportSetup
 * table as one row per option, keyed by the option's display text. On load, each list item's text
 * is looked up, and the item is ticked when its stored Active value is "True". On Ok, every item
 * is written back as "True" or "False", whether ticked or not; an existing row is updated and a
 * missing one is inserted. Both handlers share the single connection built in the constructor,
 * opening and closing it around each command, and pass the current item through the str and check
 * fields. The window cannot be moved, and Escape or either close control asks before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public class ReportSetup : Form
    {
        private SqlCommand cmd;
        /// <summary>
        /// Replaced in the constructor by a connection built from the data layer's connection
        /// string, so this initial instance is not used for queries.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private DataRow dr;
        /// <summary>
        /// Active text read for the current item during load.
        /// </summary>
        private string chkactive;
        /// <summary>
        /// Tick state of the current item during save, later stored as its text form.
        /// </summary>
        private bool check;
        /// <summary>
        /// Text of the current list item, used as the Attributes key in every query.
        /// </summary>
        private string str;
        private IContainer components;
        private Button btnAPSetup;
        private Button btnOk;
        private Button btnClose;
        private GroupBox gbReportSetup;
        private CheckedListBox checkedListBox1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;

        public ReportSetup()
        {
            // CreateConnection must run before SqlCon is read on the next line.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        private void btnAPSetup_Click(object sender, EventArgs e)
        {
            // Opens a separate modeless window on each click, while this form stays open.
            new AdvancePrint_Setup().Show();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Every item is saved, so an unticked item stores "False" instead of being
                // skipped.
                for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
                {
                    if (this.checkedListBox1.GetItemChecked(i))
                    {
                        this.check = true;
                        this.str = this.checkedListBox1.Items[i].ToString();
                    }
                    else
                    {
                        this.check = false;
                        this.str = this.checkedListBox1.Items[i].ToString();
                    }
                    this.con.Open();
                    this.cmd = new SqlCommand("select Attributes from AUTO_ReportSetup where Attributes=@Attributes", this.con);
                    this.cmd.Parameters.AddWithValue("@Attributes", this.str);
                    SqlDataReader reader = this.cmd.ExecuteReader();
                    // HasRows is read before the connection closes, because closing the connection
                    // also ends the reader.
                    bool flag = (reader != null) && reader.HasRows;
                    this.con.Close();
                    // Update when the row exists, otherwise insert. For example, the first save
                    // with "Print Date" ticked inserts ("Print Date", "True"), and a later save
                    // with it unticked updates that row to "False".
                    if (flag)
                    {
                        string str2 = "update AUTO_ReportSetup set Active=@Active where Attributes=@Attributes";
                        this.cmd = new SqlCommand(str2, this.con);
                        // bool.ToString yields "True" or "False", the exact text the load handler
                        // compares against.
                        this.cmd.Parameters.AddWithValue("@Active", this.check.ToString());
                        this.cmd.Parameters.AddWithValue("@Attributes", this.str);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                    }
                    else
                    {
                        this.cmd = new SqlCommand("insert into AUTO_ReportSetup(Attributes,Active)values(@Attributes,@Active)", this.con);
                        this.cmd.Parameters.AddWithValue("@Attributes", this.str);
                        this.cmd.Parameters.AddWithValue("@Active", this.check.ToString());
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                    }
                }
                // Shown only after all items are written; an exception partway through leaves the
                // earlier items saved and the rest unchanged.
                MessageBox.Show("Record Saved Successfully");
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // SQL and other failures both show the same fixed message, and the exception
                // detail is not displayed.
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex2)
            {
                ex2.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void Report_Setup_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void Report_Setup_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so the form receives Escape even when the list box has focus.
            if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void Report_Setup_Load(object sender, EventArgs e)
        {
            try
            {
                Login owner = (Login) base.Owner;
                for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
                {
                    // The cast holds because InitializeComponent adds only string literals to the
                    // list.
                    this.str = (string) this.checkedListBox1.Items[i];
                    this.da = new SqlDataAdapter("select Active from AUTO_ReportSetup where Attributes=@Attributes", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Attributes", this.str);
                    this.ds = new DataSet();
                    this.con.Open();
                    this.da.Fill(this.ds, "AUTO_ReportSetup");
                    this.con.Close();
                    // An item with no stored row keeps its current state, which is unchecked when
                    // the form is first created.
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.dr = this.ds.Tables["AUTO_ReportSetup"].Rows[0];
                        this.chkactive = this.dr["Active"].ToString();
                        // Any stored value other than exactly "True" leaves the item unchecked.
                        if (this.chkactive == "True")
                        {
                            this.checkedListBox1.SetItemCheckState(i, CheckState.Checked);
                        }
                        else
                        {
                            this.checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40040", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex2)
            {
                ex2.ToString();
                MessageBox.Show("RunTime Error 40040", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // 0x112 is WM_SYSCOMMAND and 0xF010 is SC_MOVE; the low four bits of WParam are masked
            // off before comparing. Returning without calling the base handler swallows the move
            // command, so the window cannot be dragged.
            if ((m.Msg == 0x112) && ((m.WParam.ToInt32() & 0xfff0) == 0xf010))
            {
                return;
            }
            base.WndProc(ref m);
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The item strings added here also serve as database keys, so renaming an item leaves its
        /// stored row unmatched and the item starts unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAPSetup = new Button();
            this.gbReportSetup = new GroupBox();
            this.checkedListBox1 = new CheckedListBox();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.gbReportSetup.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.btnAPSetup.BackColor = SystemColors.ButtonHighlight;
            this.btnAPSetup.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnAPSetup.Location = new Point(9, 229);
            this.btnAPSetup.Name = "btnAPSetup";
            this.btnAPSetup.Size = new Size(141, 43);
            this.btnAPSetup.TabIndex = 18;
            this.btnAPSetup.Text = "Advance Print Setup";
            this.btnAPSetup.UseVisualStyleBackColor = false;
            this.btnAPSetup.Click += new EventHandler(this.btnAPSetup_Click);
            this.gbReportSetup.Controls.Add(this.checkedListBox1);
            this.gbReportSetup.ForeColor = Color.DarkBlue;
            this.gbReportSetup.Location = new Point(3, 27);
            this.gbReportSetup.Name = "gbReportSetup";
            this.gbReportSetup.Size = new Size(533, 196);
            this.gbReportSetup.TabIndex = 0;
            this.gbReportSetup.TabStop = false;
            this.gbReportSetup.Text = "Report Setup";
            this.checkedListBox1.BackColor = SystemColors.ButtonHighlight;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.ColumnWidth = 250;
            this.checkedListBox1.ForeColor = Color.Black;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[]
            {
                "Print Company Name",
                "Print Company Address",
                "Print Reg. Office Address",
                "Print Office Phone No.",
                "Print Residence Phone No.",
                "Print Fax No.",
                "Print Email Address",
                "Print WebSite",
                "Print Report Footer",
                "Print Date",
                "Print Time",
                "Page No",
                "Report ID",
                "Page Total",
                "Print VAT",
                "Print Discount",
                "Carry Forward",
                "Printer Type(No. of Column)"
            });
            this.checkedListBox1.Location = new Point(6, 22);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new Size(520, 166);
            this.checkedListBox1.TabIndex = 0;
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOk.Image = Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(384, 229);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(73, 43);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(456, 229);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(73, 43);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(539, 25);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(539, 278);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gbReportSetup);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAPSetup);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Report_Setup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "REPORT PRINTER SETUP";
            this.FormClosed += new FormClosedEventHandler(this.Report_Setup_FormClosed);
            this.Load += new EventHandler(this.Report_Setup_Load);
            this.KeyDown += new KeyEventHandler(this.Report_Setup_KeyDown);
            this.gbReportSetup.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
