/*
 * A Windows Forms screen that keeps the rows of the APOS_CustomerLevel table, where each row holds
 * a membership type name with a minimum amount, a maximum amount, a points value and a discount.
 * On load it fills the grid and the type name suggestion list from the table. Typing a type name
 * triggers a lookup on every text change, which fills the four value boxes when a row matches and
 * clears them when none does. Save either inserts a new row or, after confirmation, updates the
 * existing one; Delete removes a matching row; after each write the boxes are cleared and both the
 * grid and the suggestion list are rebuilt. Every query goes through the one shared connection
 * `con` and the reused fields `da`, `ds` and `cmd`.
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
    /// <summary>
    /// Each handler builds its own SQL and its own adapter or command, and only the connection
    /// object is kept between calls.
    /// </summary>
    public class CUSTOMERLEVELMASTER : Form
    {
        SqlDataAdapter da;
        /// <summary>
        /// This empty connection is replaced in the constructor by one built from the data access
        /// object's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataReader reader;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The form copies only the connection string from `dlac.SqlCon` into its own `con`, so
        /// that `con` is opened and closed apart from `dlac`'s object.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Both values are set in the save handler and sent as text formatted with two decimals, so
        /// a points entry of 5 is stored as "5.00".
        /// </summary>
        double damt, point;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Button btnCLOSE;
        private Button btnDELETE;
        private Button btnRESET;
        private Button btnSAVE;
        private TextBox txtMemType;
        private Label label2;
        private Label label1;
        private TextBox txtAmount;
        private DataGridView dgvMember;
        private TextBox txtDISCOUNT;
        private TextBox txtUPOINT;
        private Label label6;
        private Label label5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private TextBox txtMAMOUNT;
        private Label label3;

        public CUSTOMERLEVELMASTER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The connection is built before the controls exist, so the Load handler can query as
            // soon as the form is shown.
            InitializeComponent();
        }
        /// <summary>
        /// This one tooltip shows the empty type warning in the save handler, and any key typed
        /// into the type box hides it again.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        private void CUSTOMERLEVELMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Each helper has its own try and catch, so a failure in the suggestion query does
                // not stop the grid from loading.
                memberBIND();
                dgvMEMBERBIND();
            }

            catch (SqlException er) { er.ToString(); }
            catch (Exception er) { er.ToString(); }
        }
        /// <summary>
        /// Each call builds a new suggestion collection from every Member_Type value and swaps it
        /// in whole, so names added or deleted by this form show up at once. `Fill` opens and
        /// closes the connection by itself when the connection is closed, so no Open call is needed
        /// here.
        /// </summary>
        private void memberBIND()
        {
            try
            {
                AutoCompleteStringCollection strr = new AutoCompleteStringCollection();
                string cs = "select Member_Type from APOS_CustomerLevel";
                da = new SqlDataAdapter(cs, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strr.Add(dt.Rows[i][0].ToString());
                }
                // Suggest mode shows matching names in a drop-down but leaves the typed text as it
                // is, and choosing one still raises TextChanged, which loads that row.
                txtMemType.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtMemType.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtMemType.AutoCompleteCustomSource = strr;
            }
            catch (SqlException er) { er.ToString(); }
            catch (Exception er) { er.ToString(); }
        }
        /// <summary>
        /// The query's five columns are bound to the designer's grid columns by position: index 0
        /// to 4 are Column1, Column2, Column5, Column3 and Column4, whose headers read type, min
        /// amount, max amount, point and discount. When the query returns no rows the DataSource is
        /// left as it was.
        /// </summary>
        private void dgvMEMBERBIND()
        {
            try
            {
                string cs = "select Member_Type,Amount,MAmount,MUPoint,MDAmt from APOS_CustomerLevel order by Member_Type";
                da = new SqlDataAdapter(cs, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dgvMember.Columns[0].Name = "Member_Type";
                    dgvMember.Columns[0].DataPropertyName = "Member_Type";

                    dgvMember.Columns[1].Name = "Amount";
                    dgvMember.Columns[1].DataPropertyName = "Amount";

                    dgvMember.Columns[2].Name = "MAmount";
                    dgvMember.Columns[2].DataPropertyName = "MAmount";

                    dgvMember.Columns[3].Name = "MUPoint";
                    dgvMember.Columns[3].DataPropertyName = "MUPoint";

                    dgvMember.Columns[4].Name = "MDAmt";
                    dgvMember.Columns[4].DataPropertyName = "MDAmt";

                    dgvMember.DataSource = ds.Tables[0];
                    dgvMember.ClearSelection();
                }

            }
            catch (SqlException er) { er.ToString(); }
            catch (Exception er) { er.ToString(); }
        }
        /// <summary>
        /// Points and discount are parsed to numbers and formatted, while both amounts go to the
        /// database as the trimmed box text. The existence check opens and closes `con` by hand,
        /// and the update or insert then opens it again; `finally` closes it on every path, the
        /// Cancel return included.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank box counts as zero here, the same as the Leave handlers, which write "0"
                // when the box loses focus.
                if (string.IsNullOrEmpty(txtUPOINT.Text.Trim()) == true)
                {
                    point = 0;
                }
                else
                {
                    point = Convert.ToDouble(txtUPOINT.Text.Trim());
                }
                if (string.IsNullOrEmpty(txtDISCOUNT.Text.Trim()) == true)
                {
                    damt = 0;
                }
                else
                {
                    damt = Convert.ToDouble(txtDISCOUNT.Text.Trim());
                }
                // The points and discount boxes are parsed before the name is checked. Text that
                // won't convert throws a FormatException, which the catch below reports, so nothing
                // is saved.
                if (string.IsNullOrEmpty(txtMemType.Text.Trim()) == true)
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("MEMBER TYPE SHOULDN'T EMPTY", txtMemType);
                    txtMemType.Focus();
                }
                else
                {
                    // Unlike an adapter's `Fill`, `ExecuteReader` needs a connection that is
                    // already open.
                    con.Open();
                    string cs = "select Member_Type from APOS_CustomerLevel where Member_Type=@Member_Type";
                    cmd = new SqlCommand(cs, con);
                    cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                    reader = cmd.ExecuteReader();
                    // `HasRows` is read into a local before the connection closes, since the
                    // reader cannot be used once the connection is closed.
                    bool hrowsind = reader.HasRows;
                    con.Close();
                    if (hrowsind == true)
                    {
                        // With OK and Cancel buttons the result can only be one of those two,
                        // because closing the dialog box also counts as Cancel.
                        DialogResult dr = MessageBox.Show("MEMBER TYPE ALREADY EXIST. DO YOU WANT TO UPDATE?", "DUPLICATE ENTRY", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.OK)
                        {
                            string csin = "update APOS_CustomerLevel set Amount=@Amount,MAmount=@MAmount,MUPoint=@MUPoint,MDAmt=@MDAmt where Member_Type=@Member_Type";
                            cmd = new SqlCommand(csin, con);
                            cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Amount", txtAmount.Text.Trim());
                            cmd.Parameters.AddWithValue("@MAmount", txtMAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@MUPoint", point.ToString("0.00"));
                            cmd.Parameters.AddWithValue("@MDAmt", damt.ToString("0.00"));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("MEMBERSHIP DETAIL UPDATED SUCCESSFULLY");
                            // Clearing the type box raises its TextChanged handler, which looks up
                            // an empty name and clears the other boxes as well.
                            txtAmount.Text = "";
                            txtMAMOUNT.Text = "";
                            txtMemType.Text = "";
                            txtUPOINT.Text = "";
                            txtDISCOUNT.Text = "";
                            txtMemType.Focus();
                            // The grid is rebuilt first and then the suggestion list, so both show
                            // the row just updated.
                            dgvMEMBERBIND();
                            memberBIND();
                        }
                        if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // The existence check above means this runs only for a type name that has
                        // no row yet.
                        string cs1 = "insert into APOS_CustomerLevel(Member_Type,Amount,MAmount,MUPoint,MDAmt)values(@Member_Type,@Amount,@MAmount,@MUPoint,@MDAmt)";
                        cmd = new SqlCommand(cs1, con);
                        cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Amount", txtAmount.Text.Trim());
                        cmd.Parameters.AddWithValue("@MAmount", txtMAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@MUPoint", point.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@MDAmt", damt.ToString("0.00"));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("MEMBERSHIP DETAIL SAVED SUCCESSFULLY");
                        txtAmount.Text = "";
                        txtMAMOUNT.Text = "";
                        txtMemType.Text = "";
                        txtUPOINT.Text = "";
                        txtDISCOUNT.Text = "";
                        txtMemType.Focus();
                        dgvMEMBERBIND();
                        memberBIND();
                    }
                }
            }

            catch (SqlException er) { MessageBox.Show(er.Message); }
            catch (Exception er) { MessageBox.Show(er.Message); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Blanking the type box also starts the TextChanged lookup, which blanks the value boxes
        /// once more.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtMemType.Text = "";
            txtAmount.Text = "";
            txtMAMOUNT.Text = "";
            txtUPOINT.Text = "";
            txtDISCOUNT.Text = "";
            txtMemType.Focus();
        }

        /// <summary>
        /// The row is first read through an adapter, which opens and closes the connection itself,
        /// and only when it exists is the delete command run with a connection opened by hand.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                string cs = "select * from APOS_CustomerLevel where Member_Type=@Member_Type";
                da = new SqlDataAdapter(cs, con);
                da.SelectCommand.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string cs1 = "delete from APOS_CustomerLevel where Member_Type=@Member_Type";
                    cmd = new SqlCommand(cs1, con);
                    cmd.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("MEMBERSHIP TYPE DELETED SUCCESSFULLY");
                    txtMemType.Text = "";
                    txtAmount.Text = "";
                    txtMAMOUNT.Text = "";
                    txtUPOINT.Text = "";
                    txtDISCOUNT.Text = "";
                    txtMemType.Focus();
                    // As in the save handler, the grid and the suggestion list are reloaded so the
                    // deleted type disappears from both.
                    dgvMEMBERBIND();
                    memberBIND();
                }
                else
                {
                    MessageBox.Show("MEMBERSHIP TYPE DOESN'T EXIST");
                    txtMemType.Focus();
                }
            }

            catch (SqlException er) { er.ToString(); }
            catch (Exception er) { er.ToString(); }
        }

        /// <summary>
        /// The Close button, the toolbar Close button and the Escape key all use this same
        /// OK/Cancel confirmation.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Only digits, control keys such as Backspace, and a single '.' get through. With "12.5"
        /// in the box, a second '.' is marked handled and dropped.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAmount.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The form sets KeyPreview, so it sees these keys before the focused control does. Enter
        /// moves focus in tab order (type, min, max, point, discount, then the buttons), and
        /// suppressing the key stops it from also reaching the control as a key press.
        /// </summary>
        private void CUSTOMERLEVELMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                else { return; }
            }
        }

        private void txtMemType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtMemType);
        }

        /// <summary>
        /// This runs a parameterized query on every keystroke and takes only the first matching
        /// row. Any name that does not match exactly, a partial name included, empties the four
        /// value boxes.
        /// </summary>
        private void txtMemType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string cs = "select Amount,MAmount,MUPoint,MDAmt from APOS_CustomerLevel where Member_Type=@Member_Type";
                da = new SqlDataAdapter(cs, con);
                da.SelectCommand.Parameters.AddWithValue("@Member_Type", txtMemType.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtAmount.Text = ds.Tables[0].Rows[0]["Amount"].ToString();
                    txtMAMOUNT.Text = ds.Tables[0].Rows[0]["MAmount"].ToString();
                    txtUPOINT.Text = ds.Tables[0].Rows[0]["MUPoint"].ToString();
                    txtDISCOUNT.Text = ds.Tables[0].Rows[0]["MDAmt"].ToString();
                }
                else
                {
                    txtAmount.Text = "";
                    txtMAMOUNT.Text = "";
                    txtUPOINT.Text = "";
                    txtDISCOUNT.Text = "";
                }
            }

            catch (SqlException er) { er.ToString(); }
            catch (Exception er) { er.ToString(); }
            finally { con.Close(); }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// This is the same filter as the amount box: digits, control keys and at most one '.'.
        /// </summary>
        private void txtUPOINT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUPOINT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// This is the same filter as the amount box, applied to the discount text.
        /// </summary>
        private void txtDISCOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDISCOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty points box is turned into "0" when the user leaves it, so the field never looks
        /// blank after a Tab or Enter.
        /// </summary>
        private void txtUPOINT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtUPOINT.Text.Trim()) == true)
            {
                txtUPOINT.Text = "0";
            }
        }

        private void txtDISCOUNT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDISCOUNT.Text.Trim()) == true)
            {
                txtDISCOUNT.Text = "0";
            }
        }

        /// <summary>
        /// This does what the Reset button does, including the lookup that clearing the type box
        /// sets off.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            txtMemType.Text = "";
            txtAmount.Text = "";
            txtMAMOUNT.Text = "";
            txtUPOINT.Text = "";
            txtDISCOUNT.Text = "";
            txtMemType.Focus();
        }

        /// <summary>
        /// This is the same numeric filter for the maximum amount box.
        /// </summary>
        private void txtMAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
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
        /// The type box is set to upper case with a limit of 28 characters, the points and discount
        /// boxes to 15, and each amount box is right-aligned. The form's KeyDown, Load and the
        /// boxes' KeyPress, Leave and TextChanged handlers are wired here, so any renamed handler
        /// must be changed here too.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.txtMemType = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtAmount = new TextBox();
            this.dgvMember = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.btnCLOSE = new Button();
            this.btnDELETE = new Button();
            this.btnRESET = new Button();
            this.btnSAVE = new Button();
            this.txtDISCOUNT = new TextBox();
            this.txtUPOINT = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.txtMAMOUNT = new TextBox();
            this.label3 = new Label();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvMember)).BeginInit();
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
            this.toolStrip1.Size = new Size(585, 25);
            this.toolStrip1.TabIndex = 26;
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
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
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
            // txtMemType
            // 
            this.txtMemType.CharacterCasing = CharacterCasing.Upper;
            this.txtMemType.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMemType.Location = new Point(223, 31);
            this.txtMemType.Margin = new Padding(3, 4, 3, 4);
            this.txtMemType.MaxLength = 28;
            this.txtMemType.Name = "txtMemType";
            this.txtMemType.Size = new Size(181, 27);
            this.txtMemType.TabIndex = 1;
            this.txtMemType.TextChanged += new EventHandler(this.txtMemType_TextChanged);
            this.txtMemType.KeyPress += new KeyPressEventHandler(this.txtMemType_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(68, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(146, 19);
            this.label2.TabIndex = 20;
            this.label2.Text = "MEMBERSHIP TYPE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(68, 63);
            this.label1.Name = "label1";
            this.label1.Size = new Size(108, 19);
            this.label1.TabIndex = 27;
            this.label1.Text = "MIN. AMOUNT";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new Point(223, 60);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(114, 27);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // dgvMember
            // 
            this.dgvMember.AllowUserToAddRows = false;
            this.dgvMember.BackgroundColor = SystemColors.ButtonHighlight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Highlight;
            headerStyle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvMember.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvMember.ColumnHeadersHeight = 30;
            this.dgvMember.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column5,
            this.Column3,
            this.Column4});
            this.dgvMember.EnableHeadersVisualStyles = false;
            this.dgvMember.Location = new Point(6, 234);
            this.dgvMember.Name = "dgvMember";
            this.dgvMember.Size = new Size(574, 165);
            this.dgvMember.TabIndex = 28;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "MemberShip Type";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Min. Amount";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Max. Amount";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Point";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 75;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Discount";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(369, 180);
            this.btnCLOSE.Margin = new Padding(3, 4, 3, 4);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 48);
            this.btnCLOSE.TabIndex = 9;
            this.btnCLOSE.Text = "Clos&e";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::POS.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELETE.Location = new Point(285, 180);
            this.btnDELETE.Margin = new Padding(3, 4, 3, 4);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new Size(85, 48);
            this.btnDELETE.TabIndex = 8;
            this.btnDELETE.Text = "Delete";
            this.btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ButtonHighlight;
            this.btnRESET.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::POS.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(201, 180);
            this.btnRESET.Margin = new Padding(3, 4, 3, 4);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 48);
            this.btnRESET.TabIndex = 7;
            this.btnRESET.Text = "Reset";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::POS.Properties.Resources.save1;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(117, 180);
            this.btnSAVE.Margin = new Padding(3, 4, 3, 4);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 48);
            this.btnSAVE.TabIndex = 6;
            this.btnSAVE.Text = "Save";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // txtDISCOUNT
            // 
            this.txtDISCOUNT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDISCOUNT.Location = new Point(223, 147);
            this.txtDISCOUNT.MaxLength = 15;
            this.txtDISCOUNT.Name = "txtDISCOUNT";
            this.txtDISCOUNT.Size = new Size(114, 27);
            this.txtDISCOUNT.TabIndex = 5;
            this.txtDISCOUNT.TextAlign = HorizontalAlignment.Right;
            this.txtDISCOUNT.KeyPress += new KeyPressEventHandler(this.txtDISCOUNT_KeyPress);
            this.txtDISCOUNT.Leave += new EventHandler(this.txtDISCOUNT_Leave);
            // 
            // txtUPOINT
            // 
            this.txtUPOINT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUPOINT.Location = new Point(223, 118);
            this.txtUPOINT.MaxLength = 15;
            this.txtUPOINT.Name = "txtUPOINT";
            this.txtUPOINT.Size = new Size(114, 27);
            this.txtUPOINT.TabIndex = 4;
            this.txtUPOINT.TextAlign = HorizontalAlignment.Right;
            this.txtUPOINT.KeyPress += new KeyPressEventHandler(this.txtUPOINT_KeyPress);
            this.txtUPOINT.Leave += new EventHandler(this.txtUPOINT_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(68, 151);
            this.label6.Name = "label6";
            this.label6.Size = new Size(82, 19);
            this.label6.TabIndex = 32;
            this.label6.Text = "DISCOUNT";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(68, 122);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 19);
            this.label5.TabIndex = 31;
            this.label5.Text = "USE POINT";
            // 
            // txtMAMOUNT
            // 
            this.txtMAMOUNT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMAMOUNT.Location = new Point(223, 89);
            this.txtMAMOUNT.Name = "txtMAMOUNT";
            this.txtMAMOUNT.Size = new Size(114, 27);
            this.txtMAMOUNT.TabIndex = 3;
            this.txtMAMOUNT.TextAlign = HorizontalAlignment.Right;
            this.txtMAMOUNT.KeyPress += new KeyPressEventHandler(this.txtMAMOUNT_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(68, 92);
            this.label3.Name = "label3";
            this.label3.Size = new Size(111, 19);
            this.label3.TabIndex = 34;
            this.label3.Text = "MAX. AMOUNT";
            // 
            // CUSTOMERLEVELMASTER
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(585, 403);
            this.Controls.Add(this.txtMAMOUNT);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDISCOUNT);
            this.Controls.Add(this.txtUPOINT);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dgvMember);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtMemType);
            this.Controls.Add(this.label2);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CUSTOMERLEVELMASTER";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CUSTOMER LEVEL MASTER";
            this.Load += new EventHandler(this.CUSTOMERLEVELMASTER_Load);
            this.KeyDown += new KeyEventHandler(this.CUSTOMERLEVELMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvMember)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
