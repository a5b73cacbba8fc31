/*
 * Edits one firm number that is kept encrypted in the AUTO_FirmNo table. On load, SELECTFIRMNO
 * reads the first row, decrypts it and shows it in txtFirm. Save clears the table, inserts the
 * encrypted text box value and reads it back through the same method. Every database call uses the
 * one connection built in the constructor, which is opened per statement and closed in finally
 * blocks. The text box takes only digits and control keys, and the form itself handles Enter and
 * Escape.
 */
namespace POS
{
    using POS.CLASS;
    using POS.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class FIRMNO : Form
    {
        private SqlCommand cmd;
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripButton3;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private Label label1;
        private TextBox txtFirm;
        private Button btnSave;
        private Button btnClose;

        /// <summary>
        /// CreateConnection must run before SqlCon's connection string is copied. The copy gives
        /// this form its own SqlConnection, which must exist before the Load event queries through
        /// it.
        /// </summary>
        public FIRMNO()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting every row first leaves at most one firm number in the table. If the
                // insert then fails, the table stays empty until the next successful save.
                this.cmd = new SqlCommand("delete from AUTO_FirmNo", this.con);
                this.con.Open();
                this.cmd.ExecuteNonQuery();
                this.con.Close();
                this.cmd = new SqlCommand("insert into AUTO_FirmNo(Firm_No)values(@Firm_No)", this.con);
                // Blank input after trimming falls back to "1". For example, "  " trims to "" and
                // stores the encryption of "1", while "12 " stores the encryption of "12".
                this.cmd.Parameters.AddWithValue("@Firm_No", EDEncryptEnroll.Encrypt((this.txtFirm.Text.Trim().Length > 0) ? this.txtFirm.Text.Trim() : "1"));
                this.con.Open();
                this.cmd.ExecuteNonQuery();
                this.con.Close();
                // Reloading decrypts what was just stored, so the box shows the saved value after
                // the round trip.
                this.SELECTFIRMNO();
                this.txtFirm.Focus();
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
                this.con.Close();
            }
        }

        private void FIRMNO_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps Enter from reaching the focused control. Focus then moves
            // forward through tab stops and wraps at the end.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                base.SelectNextControl(base.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    base.Close();
                }
            }
        }

        private void FIRMNO_Load(object sender, EventArgs e)
        {
            try
            {
                Login owner = (Login)base.Owner;
                this.SELECTFIRMNO();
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
                this.con.Close();
            }
        }

        private void SELECTFIRMNO()
        {
            try
            {
                // Fill opens and closes the connection itself when it is closed, so no Open call
                // is needed here.
                this.da = new SqlDataAdapter("select Firm_No from AUTO_FirmNo", this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_FirmNo");
                // Only the first row is read. A missing row or an empty Firm_No (DBNull converts
                // to "") leaves the box's current text in place.
                if ((this.ds.Tables["AUTO_FirmNo"].Rows.Count > 0) && !string.IsNullOrEmpty(this.ds.Tables["AUTO_FirmNo"].Rows[0]["Firm_No"].ToString()))
                {
                    this.txtFirm.Text = EDEncryptEnroll.Decrypt(this.ds.Tables["AUTO_FirmNo"].Rows[0]["Firm_No"].ToString());
                }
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
                this.con.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            this.txtFirm.Text = "";
        }

        private void txtFirm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so Backspace still works, and every other non-digit key is
            // dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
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
        /// KeyPreview, set here, lets FIRMNO_KeyDown see keys before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIRMNO));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.label1 = new Label();
            this.txtFirm = new TextBox();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripButton3, this.toolStripDropDownButton1 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x13d, 0x19);
            this.toolStrip1.TabIndex = 0x55;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(0x17, 0x16);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(0x17, 0x16);
            this.toolStripNew.Text = "New";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = Resources.alert;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(0x17, 0x16);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.Image = Resources.print;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(0x1d, 0x16);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Print";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x11, 0x3b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x59, 0x11);
            this.label1.TabIndex = 0x56;
            this.label1.Text = "NO. OF FIRM";
            this.txtFirm.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtFirm.Location = new Point(0x7c, 0x37);
            this.txtFirm.Name = "txtFirm";
            this.txtFirm.Size = new Size(0xa9, 0x1a);
            this.txtFirm.TabIndex = 1;
            this.txtFirm.KeyPress += new KeyPressEventHandler(this.txtFirm_KeyPress);
            this.btnSave.BackColor = SystemColors.ButtonHighlight;
            this.btnSave.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSave.Image = Resources.save1;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new Point(0x7c, 0x61);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x55, 0x2d);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(0xd0, 0x61);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x55, 0x2d);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(0x13d, 0xab);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.txtFirm);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "FIRMNO";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FIRM NO";
            base.Load += new EventHandler(this.FIRMNO_Load);
            base.KeyDown += new KeyEventHandler(this.FIRMNO_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
