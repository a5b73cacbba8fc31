/*
 * Replaces a customer's card identifier in the APOS_Customer table. On load, CARDBIND fills the
 * current-card box's autocomplete list with every Cust_Identifier, and each edit of that box looks
 * up the matching customer name. The update button checks that both boxes are filled, that the
 * current card exists and that the new card is unused, then rewrites the identifier and stores the
 * previous one in Old_Card. All database work shares the one connection field con and reuses the
 * da, cmd, reader, ds and dt fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
	public class UPDATECARD : Form
	{
		public UPDATECARD()
		{
			// con takes only the connection string of dlac.SqlCon, which is read after
			// CreateConnection has been called.
			dlac.CreateConnection();
			con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}

		private void UPDATECARD_Load(object sender, EventArgs e)
		{
			try
			{
				this.CARDBIND();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		private void CARDBIND()
		{
			try
			{
				AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();
				// Fill opens the closed connection itself and closes it again, so no explicit Open
				// is needed here.
				this.da = new SqlDataAdapter("select Cust_Identifier from APOS_Customer", this.con);
				this.dt = new DataTable();
				this.da.Fill(this.dt);
				for (int i = 0; i < this.dt.Rows.Count; i++)
				{
					autoCompleteStringCollection.Add(this.dt.Rows[i][0].ToString());
				}
				// A new suggestion source is built on every call, so calling this again after an
				// update drops the old identifier and adds the new one.
				this.txtCURRENT.AutoCompleteMode = AutoCompleteMode.Suggest;
				this.txtCURRENT.AutoCompleteSource = AutoCompleteSource.CustomSource;
				this.txtCURRENT.AutoCompleteCustomSource = autoCompleteStringCollection;
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		private void btnUPDATE_Click(object sender, EventArgs e)
		{
			try
			{
				// The text is trimmed first, so a box holding only spaces counts as empty.
				if (string.IsNullOrEmpty(this.txtCURRENT.Text.Trim()))
				{
					this.tooltip.ToolTipTitle = "Empty";
					this.tooltip.Show("CURRENT CARD NO. SHOULD NOT EMPTY", this.txtCURRENT);
					this.txtCURRENT.Focus();
				}
				else if (string.IsNullOrEmpty(this.txtNEW.Text.Trim()))
				{
					this.tooltip.ToolTipTitle = "Empty";
					this.tooltip.Show("NEW CARD NO. SHOULD NOT EMPTY", this.txtNEW);
					this.txtNEW.Focus();
				}
				else
				{
					this.con.Open();
					this.cmd = new SqlCommand("select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier", this.con);
					this.cmd.Parameters.AddWithValue("@Cust_Identifier", this.txtCURRENT.Text.Trim());
					this.reader = this.cmd.ExecuteReader();
					// Only HasRows is needed, so the connection is closed straight away and
					// reopened for the next query.
					bool flag = this.reader != null && this.reader.HasRows;
					this.con.Close();
					if (flag)
					{
						this.con.Open();
						bool flag2 = false;
						this.cmd = new SqlCommand("select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier", this.con);
						this.cmd.Parameters.AddWithValue("@Cust_Identifier", this.txtNEW.Text.Trim());
						this.reader = this.cmd.ExecuteReader();
						flag2 = (this.reader != null && this.reader.HasRows);
						this.con.Close();
						// Example: current "A100" and unused new "B200" make the A100 row read
						// Cust_Identifier "B200" and Old_Card "A100".
						if (!flag2)
						{
							this.cmd = new SqlCommand("update APOS_Customer set Cust_Identifier=@NewCard,Old_Card=@OldCard where Cust_Identifier=@OldCard", this.con);
							this.cmd.Parameters.AddWithValue("@NewCard", this.txtNEW.Text.Trim());
							this.cmd.Parameters.AddWithValue("@OldCard", this.txtCURRENT.Text.Trim());
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
							MessageBox.Show("CARD UPDATED SUCCESSFULLY");
							this.txtCURRENT.Text = "";
							this.txtCUSTOMER.Text = "";
							this.txtNEW.Text = "";
							this.txtCURRENT.Focus();
							// Rebinding refreshes the suggestions to match the changed
							// identifiers.
							this.CARDBIND();
						}
						// flag2 is not changed by the update branch, so exactly one of these two
						// branches runs.
						if (flag2)
						{
							MessageBox.Show("CARD ALREADY ASSIGNED ANOTHER CUSTOMER");
							this.txtNEW.Focus();
						}
					}
					else
					{
						MessageBox.Show("CARD DOESN'T EXIST");
						this.txtCURRENT.Focus();
					}
				}
			}
			catch (SqlException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message);
			}
			finally
			{
				// Closing again here covers every path, including exceptions thrown while the
				// connection was open; Close on an already closed connection does nothing.
				this.con.Close();
			}
		}

		private void btnRESET_Click(object sender, EventArgs e)
		{
			this.txtCURRENT.Text = "";
			this.txtCUSTOMER.Text = "";
			this.txtNEW.Text = "";
			this.txtCURRENT.Focus();
		}

		private void btnCLOSE_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				base.Close();
			}
		}

		private void UPDATECARD_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so the form sees Enter first and moves focus along the tab order;
			// SuppressKeyPress keeps the key from reaching the focused control.
			if (e.KeyCode == Keys.Return)
			{
				e.SuppressKeyPress = true;
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
			if (e.KeyCode == Keys.Escape)
			{
				if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					base.Close();
				}
				return;
			}
		}

		/// <summary>
		/// Runs one query on every change of the text. The name box is only written when a row
		/// matches, so a partial or unknown number leaves the last shown name in place.
		/// </summary>
		private void txtCURRENT_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string selectCommandText = "select Cust_Name from APOS_Customer where Cust_Identifier=@Cust_Identifier";
				this.da = new SqlDataAdapter(selectCommandText, this.con);
				this.da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", this.txtCURRENT.Text.Trim());
				this.ds = new DataSet();
				this.da.Fill(this.ds);
				if (this.ds.Tables[0].Rows.Count > 0)
				{
					this.txtCUSTOMER.Text = this.ds.Tables[0].Rows[0]["Cust_Name"].ToString();
				}
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			finally
			{
				this.con.Close();
			}
		}

		private void txtCURRENT_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Hides the validation tooltip as soon as the user starts typing a correction.
			this.tooltip.Hide(this.txtCURRENT);
		}

		private void txtNEW_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.tooltip.Hide(this.txtNEW);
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
			this.txtCURRENT.Text = "";
			this.txtCUSTOMER.Text = "";
			this.txtNEW.Text = "";
			this.txtCURRENT.Focus();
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
		/// Both card boxes accept at most 16 characters, and the form-level Load and KeyDown
		/// handlers are wired at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.toolStripClose = new ToolStripButton();
			this.toolStripNew = new ToolStripButton();
			this.toolStripAlert = new ToolStripButton();
			this.toolStripPrint = new ToolStripButton();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.txtCURRENT = new TextBox();
			this.txtCUSTOMER = new TextBox();
			this.txtNEW = new TextBox();
			this.btnUPDATE = new Button();
			this.btnRESET = new Button();
			this.btnCLOSE = new Button();
			this.toolStrip1.SuspendLayout();
			base.SuspendLayout();
			this.toolStrip1.BackColor = SystemColors.ActiveCaption;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripClose,
				this.toolStripNew,
				this.toolStripAlert,
				this.toolStripPrint
			});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(453, 25);
			this.toolStrip1.TabIndex = 20;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripClose.Image = Properties.Resources.close_icon;
			this.toolStripClose.ImageTransparentColor = Color.Magenta;
			this.toolStripClose.Name = "toolStripClose";
			this.toolStripClose.Size = new Size(23, 22);
			this.toolStripClose.Text = "toolStripButton1";
			this.toolStripClose.ToolTipText = "Close";
			this.toolStripClose.Click += this.toolStripClose_Click;
			this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripNew.Image = Properties.Resources._new;
			this.toolStripNew.ImageTransparentColor = Color.Magenta;
			this.toolStripNew.Name = "toolStripNew";
			this.toolStripNew.Size = new Size(23, 22);
			this.toolStripNew.Text = "toolStripButton2";
			this.toolStripNew.ToolTipText = "New";
			this.toolStripNew.Click += this.toolStripNew_Click;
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
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(30, 58);
			this.label1.Name = "label1";
			this.label1.Size = new Size(149, 19);
			this.label1.TabIndex = 21;
			this.label1.Text = "CURRENT CARD NO.";
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label2.Location = new Point(30, 86);
			this.label2.Name = "label2";
			this.label2.Size = new Size(134, 19);
			this.label2.TabIndex = 22;
			this.label2.Text = "CUSTOMER NAME";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(30, 114);
			this.label3.Name = "label3";
			this.label3.Size = new Size(116, 19);
			this.label3.TabIndex = 23;
			this.label3.Text = "NEW CARD NO.";
			this.txtCURRENT.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtCURRENT.Location = new Point(182, 55);
			this.txtCURRENT.MaxLength = 16;
			this.txtCURRENT.Name = "txtCURRENT";
			this.txtCURRENT.Size = new Size(199, 27);
			this.txtCURRENT.TabIndex = 1;
			this.txtCURRENT.TextChanged += this.txtCURRENT_TextChanged;
			this.txtCURRENT.KeyPress += this.txtCURRENT_KeyPress;
			this.txtCUSTOMER.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtCUSTOMER.Location = new Point(182, 83);
			this.txtCUSTOMER.Name = "txtCUSTOMER";
			this.txtCUSTOMER.Size = new Size(199, 27);
			this.txtCUSTOMER.TabIndex = 2;
			this.txtNEW.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtNEW.Location = new Point(182, 111);
			this.txtNEW.MaxLength = 16;
			this.txtNEW.Name = "txtNEW";
			this.txtNEW.Size = new Size(199, 27);
			this.txtNEW.TabIndex = 3;
			this.txtNEW.KeyPress += this.txtNEW_KeyPress;
			this.btnUPDATE.BackColor = SystemColors.ControlLightLight;
			this.btnUPDATE.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnUPDATE.Image = Properties.Resources.edit;
			this.btnUPDATE.ImageAlign = ContentAlignment.TopCenter;
			this.btnUPDATE.Location = new Point(180, 163);
			this.btnUPDATE.Name = "btnUPDATE";
			this.btnUPDATE.Size = new Size(85, 45);
			this.btnUPDATE.TabIndex = 4;
			this.btnUPDATE.Text = "UPDATE";
			this.btnUPDATE.TextAlign = ContentAlignment.BottomCenter;
			this.btnUPDATE.UseVisualStyleBackColor = false;
			this.btnUPDATE.Click += this.btnUPDATE_Click;
			this.btnRESET.BackColor = SystemColors.ControlLightLight;
			this.btnRESET.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnRESET.Image = Properties.Resources.refresh;
			this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
			this.btnRESET.Location = new Point(264, 163);
			this.btnRESET.Name = "btnRESET";
			this.btnRESET.Size = new Size(85, 45);
			this.btnRESET.TabIndex = 5;
			this.btnRESET.Text = "RESET";
			this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
			this.btnRESET.UseVisualStyleBackColor = false;
			this.btnRESET.Click += this.btnRESET_Click;
			this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
			this.btnCLOSE.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnCLOSE.Image = Properties.Resources.close_icon1;
			this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
			this.btnCLOSE.Location = new Point(348, 163);
			this.btnCLOSE.Name = "btnCLOSE";
			this.btnCLOSE.Size = new Size(85, 45);
			this.btnCLOSE.TabIndex = 6;
			this.btnCLOSE.Text = "CLOSE";
			this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
			this.btnCLOSE.UseVisualStyleBackColor = false;
			this.btnCLOSE.Click += this.btnCLOSE_Click;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ButtonHighlight;
			base.ClientSize = new Size(453, 239);
			base.Controls.Add(this.btnCLOSE);
			base.Controls.Add(this.btnRESET);
			base.Controls.Add(this.btnUPDATE);
			base.Controls.Add(this.txtNEW);
			base.Controls.Add(this.txtCUSTOMER);
			base.Controls.Add(this.txtCURRENT);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.toolStrip1);
			this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.Name = "UPDATECARD";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "UPDATE CARD";
			base.Load += this.UPDATECARD_Load;
			base.KeyDown += this.UPDATECARD_KeyDown;
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Replaced in the constructor by a connection built from dlac's connection string.
		/// </summary>
		private SqlConnection con = new SqlConnection();

		private SqlDataAdapter da;

		private SqlCommand cmd;

		private SqlDataReader reader;

		private DataSet ds;

		private DataTable dt;

		private DataLAccess dlac = new DataLAccess();

		/// <summary>
		/// One tooltip serves both card boxes; its title is set before each Show, and it is hidden
		/// per box on a key press.
		/// </summary>
		private ToolTip tooltip = new ToolTip();

		private IContainer components;

		private ToolStrip toolStrip1;

		private ToolStripButton toolStripClose;

		private ToolStripButton toolStripNew;

		private ToolStripButton toolStripAlert;

		private ToolStripButton toolStripPrint;

		private Label label1;

		private Label label2;

		private Label label3;

		private TextBox txtCURRENT;

		private TextBox txtCUSTOMER;

		private TextBox txtNEW;

		private Button btnUPDATE;

		private Button btnRESET;

		private Button btnCLOSE;
	}
}
