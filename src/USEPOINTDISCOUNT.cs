/*
 * Records how many loyalty points a customer spends as a discount, and the discount amount, in
 * APOS_USEDPoint, keyed by card number plus mobile number. On load it reads firm and session text
 * from the owner form's caption, builds its own SqlConnection from DataLAccess, fills
 * mobile-number autocomplete from APOS_Customer and binds the grid of saved rows. Typing a mobile
 * number looks up the customer's card, name and total points, then any saved used-point row. Save
 * updates or inserts that pair, and Delete removes it; both then rebind the grid and blank the
 * inputs. Every query shares the one connection field, which each handler closes in its finally
 * block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// The form's only working state is the text box contents; the fields below are scratch objects
    /// reused by whichever handler runs next.
    /// </summary>
    public class USEPOINTDISCOUNT : Form
    {
        /// <summary>
        /// Shared by every query; handlers open it only around their own commands and always close
        /// it in finally, so no handler can assume it is open on entry.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        /// <summary>
        /// Set by the existence checks in Save and Delete; it is never closed directly and ends
        /// when the connection closes.
        /// </summary>
        private SqlDataReader reader;
        private DataSet ds;
        private DataTable dt;
        private string firm;
        private string session;
        /// <summary>
        /// Parsed from the point text box in Save; an empty box gives 0.
        /// </summary>
        private double point;
        /// <summary>
        /// Parsed from the discount text box in Save; an empty box gives 0.
        /// </summary>
        private double damt;
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txtCONTACT;
        private TextBox txtCARD;
        private TextBox txtCUSTNAME;
        private TextBox txtTPOINT;
        private TextBox txtUPOINT;
        private TextBox txtDISCOUNT;
        private Button btnSAVE;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private DataGridView dgvPDISC;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        /// <summary>
        /// Used only in Load, to obtain the connection string.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip instance for the empty-mobile warning, so the mobile box's KeyPress handler
        /// can hide it again.
        /// </summary>
        private ToolTip tooltip = new ToolTip();

        public USEPOINTDISCOUNT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown; an exception anywhere, including a form opened with no
        /// owner, skips both bind calls and is swallowed.
        /// </summary>
        private void USEPOINTDISCOUNT_Load(object sender, EventArgs e)
        {
            try
            {
                string ownerText = Owner.Text;
                // If "--" is absent, IndexOf gives -1 and the substring starts at 0, so the whole
                // caption is searched. For a caption "Shop--5-7", afterDash is "-5-7".
                string afterDash = ownerText.Substring(ownerText.IndexOf("--") + 1);
                // Takes the first digits-dash-digits run; with "-5-7" the match is "5-7". No match
                // leaves session as an empty string.
                Regex sessionRegex = new Regex("(\\d+)[-](\\d+)");
                Match sessionMatch = sessionRegex.Match(afterDash);
                session = sessionMatch.Value;
                string firmPattern = "->(.*?)-@-";
                // The lazy group captures the shortest text between "->" and the next "-@-"; with
                // no match, Groups[1].Value is empty, so firm becomes "".
                Match firmMatch = Regex.Match(ownerText, firmPattern);
                firm = firmMatch.Groups[1].Value.Trim();
                dlac.CreateConnection();
                // A separate connection object is made from the same string, so this form's opens
                // and closes do not touch dlac's own connection.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                contactBIND();
                dgvBIND();
            }
            catch (SqlException ex)
            {
                // The text is built and discarded, so load failures are silent.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Loads every customer mobile number into the mobile box's suggestion list; Fill opens and
        /// closes the connection itself when it is closed.
        /// </summary>
        private void contactBIND()
        {
            try
            {
                AutoCompleteStringCollection mobiles = new AutoCompleteStringCollection();
                string query = "select Cust_MobileNo from APOS_Customer";
                da = new SqlDataAdapter(query, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    mobiles.Add(dt.Rows[i][0].ToString());
                }
                // Suggest shows a drop-down without completing the text, so TextChanged still
                // fires per typed digit.
                txtCONTACT.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCONTACT.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCONTACT.AutoCompleteCustomSource = mobiles;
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
                con.Close();
            }
        }

        /// <summary>
        /// Reloads all saved used-point rows into the grid, sorted by customer name; called after
        /// every save or delete.
        /// </summary>
        private void dgvBIND()
        {
            try
            {
                string query = "select Customer_Name,Card_No,Mobile_No,UPoint,DAmt from APOS_USEDPoint order by Customer_Name";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds);
                // The designer columns are renamed and mapped before DataSource is set, so the
                // five selected fields bind to the existing read-only columns and no extra columns
                // are generated for them.
                dgvPDISC.Columns[0].Name = "Customer_Name";
                dgvPDISC.Columns[0].DataPropertyName = "Customer_Name";
                dgvPDISC.Columns[1].Name = "Card_No";
                dgvPDISC.Columns[1].DataPropertyName = "Card_No";
                dgvPDISC.Columns[2].Name = "Mobile_No";
                dgvPDISC.Columns[2].DataPropertyName = "Mobile_No";
                dgvPDISC.Columns[3].Name = "Point";
                dgvPDISC.Columns[3].DataPropertyName = "UPoint";
                dgvPDISC.Columns[4].Name = "Amount";
                dgvPDISC.Columns[4].DataPropertyName = "DAmt";
                dgvPDISC.DataSource = ds.Tables[0];
                // Leaves no row highlighted after a rebind.
                dgvPDISC.ClearSelection();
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
                con.Close();
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCONTACT.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Mobile No. Shouldn't Empty", txtCONTACT);
                    txtCONTACT.Focus();
                }
                else
                {
                    if (string.IsNullOrEmpty(txtUPOINT.Text.Trim()))
                    {
                        point = 0d;
                    }
                    else
                    {
                        point = Convert.ToDouble(txtUPOINT.Text.Trim());
                    }
                    if (string.IsNullOrEmpty(txtDISCOUNT.Text.Trim()))
                    {
                        damt = 0d;
                    }
                    else
                    {
                        damt = Convert.ToDouble(txtDISCOUNT.Text.Trim());
                    }
                    // Checks for an existing pair first; the connection must be closed again
                    // before the update or insert command reuses it.
                    con.Open();
                    string selectQuery = "select Card_No from APOS_USEDPoint where Card_No=@Card_No and Mobile_No=@Mobile_No";
                    cmd = new SqlCommand(selectQuery, con);
                    cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                    reader = cmd.ExecuteReader();
                    // Only the card and mobile pair decide existence, so a different card on the
                    // same mobile number inserts a second row.
                    bool exists = reader != null && reader.HasRows;
                    con.Close();
                    if (exists)
                    {
                        // The update leaves Customer_Name unchanged; only the insert writes the
                        // name.
                        string updateQuery = "update APOS_USEDPoint set UPoint=@UPoint,DAmt=@DAmt where Card_No=@Card_No and Mobile_No=@Mobile_No";
                        cmd = new SqlCommand(updateQuery, con);
                        cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                        // Values are sent as two-decimal strings, so 12.5 is passed as "12.50".
                        cmd.Parameters.AddWithValue("@UPoint", point.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@DAmt", damt.ToString("0.00"));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Point As Discount Updated Successfully");
                        dgvBIND();
                        // Clearing the mobile box first fires its TextChanged lookup, which may
                        // write "0.00" into the point boxes; the lines after it blank them again,
                        // so this order leaves every box empty.
                        txtCONTACT.Text = "";
                        txtCARD.Text = "";
                        txtCUSTNAME.Text = "";
                        txtTPOINT.Text = "";
                        txtUPOINT.Text = "";
                        txtDISCOUNT.Text = "";
                        txtCONTACT.Focus();
                    }
                    else
                    {
                        string insertQuery = "insert into APOS_USEDPoint(Mobile_No,Card_No,Customer_Name,UPoint,DAmt)values(@Mobile_No,@Card_No,@Customer_Name,@UPoint,@DAmt)";
                        cmd = new SqlCommand(insertQuery, con);
                        cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Customer_Name", txtCUSTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@UPoint", point.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@DAmt", damt.ToString("0.00"));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Point As Discount Saved Successfully");
                        dgvBIND();
                        txtCONTACT.Text = "";
                        txtCARD.Text = "";
                        txtCUSTNAME.Text = "";
                        txtTPOINT.Text = "";
                        txtUPOINT.Text = "";
                        txtDISCOUNT.Text = "";
                        txtCONTACT.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Unlike the other handlers, Save shows failures to the user.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blanks every input in the same order as after a save, so the lookup triggered by
        /// clearing the mobile box is overwritten.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtCONTACT.Text = "";
            txtCARD.Text = "";
            txtCUSTNAME.Text = "";
            txtTPOINT.Text = "";
            txtUPOINT.Text = "";
            txtDISCOUNT.Text = "";
            txtCONTACT.Focus();
        }

        /// <summary>
        /// Deletes the row for the shown card and mobile pair after confirming it exists; errors
        /// are swallowed without a message.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCONTACT.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Mobile No. Shouldn't Empty", txtCONTACT);
                    txtCONTACT.Focus();
                }
                else
                {
                    // The same existence check as Save, run on the shared connection and closed
                    // before the delete reuses it.
                    con.Open();
                    string selectQuery = "select Card_No from APOS_USEDPoint where Card_No=@Card_No and Mobile_No=@Mobile_No";
                    cmd = new SqlCommand(selectQuery, con);
                    cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                    reader = cmd.ExecuteReader();
                    bool exists = reader != null && reader.HasRows;
                    con.Close();
                    if (exists)
                    {
                        string deleteQuery = "delete from APOS_USEDPoint  where Card_No=@Card_No and Mobile_No=@Mobile_No";
                        cmd = new SqlCommand(deleteQuery, con);
                        cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Point As Discount Deleted Successfully");
                        dgvBIND();
                        txtCONTACT.Text = "";
                        txtCARD.Text = "";
                        txtCUSTNAME.Text = "";
                        txtTPOINT.Text = "";
                        txtUPOINT.Text = "";
                        txtDISCOUNT.Text = "";
                        txtCONTACT.Focus();
                    }
                    else
                    {
                        // A missing pair still rebinds the grid and blanks the inputs, as a
                        // successful delete does.
                        MessageBox.Show("RECORD NOT FOUND");
                        dgvBIND();
                        txtCONTACT.Text = "";
                        txtCARD.Text = "";
                        txtCUSTNAME.Text = "";
                        txtTPOINT.Text = "";
                        txtUPOINT.Text = "";
                        txtDISCOUNT.Text = "";
                        txtCONTACT.Focus();
                    }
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
                con.Close();
            }
        }

        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Same clearing as Reset.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            txtCONTACT.Text = "";
            txtCARD.Text = "";
            txtCUSTNAME.Text = "";
            txtTPOINT.Text = "";
            txtUPOINT.Text = "";
            txtDISCOUNT.Text = "";
            txtCONTACT.Focus();
        }

        /// <summary>
        /// Any key hides the empty-mobile tooltip; only digits and control keys such as Backspace
        /// are accepted.
        /// </summary>
        private void txtCONTACT_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCONTACT);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys and a single decimal point: with "12." already typed, a
        /// second '.' is rejected. The number of decimals is not limited, but MaxLength caps the
        /// box at 15 characters.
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
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the point box: digits, control keys and one decimal point.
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
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on every change to the mobile box, including programmatic clearing, and issues two
        /// queries each time.
        /// </summary>
        private void txtCONTACT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string customerQuery = "select Cust_Identifier,Cust_Name,Point from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                da = new SqlDataAdapter(customerQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtCONTACT.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                // Only the first matching customer row is used. With no match, card and name keep
                // their previous text, so the second query runs with whatever card number is
                // already shown.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtCARD.Text = ds.Tables[0].Rows[0]["Cust_Identifier"].ToString();
                    txtCUSTNAME.Text = ds.Tables[0].Rows[0]["Cust_Name"].ToString();
                    // A database null converts to an empty string, so a customer with no Point
                    // value shows "0.00".
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Point"].ToString()))
                    {
                        txtTPOINT.Text = "0.00";
                    }
                    else
                    {
                        txtTPOINT.Text = ds.Tables[0].Rows[0]["Point"].ToString();
                    }
                }
                else
                {
                    txtTPOINT.Text = "0.00";
                }
                // Loads the saved used points and discount for the mobile number and card now
                // shown; without a saved row, both show "0.00".
                string usedQuery = "select UPoint,DAmt from APOS_USEDPoint where Mobile_No=@Mobile_No and Card_No=@Card_No";
                da = new SqlDataAdapter(usedQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["UPoint"].ToString()))
                    {
                        txtUPOINT.Text = "0.00";
                    }
                    else
                    {
                        txtUPOINT.Text = ds.Tables[0].Rows[0]["UPoint"].ToString();
                    }
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["DAmt"].ToString()))
                    {
                        txtDISCOUNT.Text = "0.00";
                    }
                    else
                    {
                        txtDISCOUNT.Text = ds.Tables[0].Rows[0]["DAmt"].ToString();
                    }
                }
                else
                {
                    txtUPOINT.Text = "0.00";
                    txtDISCOUNT.Text = "0.00";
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
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// control.
        /// </summary>
        private void USEPOINTDISCOUNT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key keeps Enter from reaching the control. SelectNextControl
                // then moves forward over tab stops only, into nested controls, wrapping at the
                // end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same confirmation as the close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposes its controls.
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
        /// Builds the layout. The tab order runs card (1), mobile (2), then points and discount.
        /// Name and total points have TabStop off, so Enter skips them. The grid is read-only and
        /// cannot add rows. The Alert and Print tool buttons have no Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(USEPOINTDISCOUNT));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtCONTACT = new TextBox();
            this.txtCARD = new TextBox();
            this.txtCUSTNAME = new TextBox();
            this.txtTPOINT = new TextBox();
            this.txtUPOINT = new TextBox();
            this.txtDISCOUNT = new TextBox();
            this.btnSAVE = new Button();
            this.btnRESET = new Button();
            this.btnDELETE = new Button();
            this.btnCLOSE = new Button();
            this.dgvPDISC = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.dgvPDISC).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(664, 25);
            this.toolStrip1.TabIndex = 19;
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
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(137, 64);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 19);
            this.label1.TabIndex = 20;
            this.label1.Text = "MOBILE NO.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(137, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 19);
            this.label2.TabIndex = 21;
            this.label2.Text = "CARD NO.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(137, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(134, 19);
            this.label3.TabIndex = 22;
            this.label3.Text = "CUSTOMER NAME";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(137, 122);
            this.label4.Name = "label4";
            this.label4.Size = new Size(103, 19);
            this.label4.TabIndex = 23;
            this.label4.Text = "TOTAL POINT";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(137, 151);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 19);
            this.label5.TabIndex = 24;
            this.label5.Text = "USE POINT";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(137, 180);
            this.label6.Name = "label6";
            this.label6.Size = new Size(82, 19);
            this.label6.TabIndex = 25;
            this.label6.Text = "DISCOUNT";
            // 
            // txtCONTACT
            // 
            this.txtCONTACT.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCONTACT.Location = new Point(275, 61);
            this.txtCONTACT.Name = "txtCONTACT";
            this.txtCONTACT.Size = new Size(169, 27);
            this.txtCONTACT.TabIndex = 2;
            this.txtCONTACT.TextChanged += new EventHandler(this.txtCONTACT_TextChanged);
            this.txtCONTACT.KeyPress += new KeyPressEventHandler(this.txtCONTACT_KeyPress);
            // 
            // txtCARD
            // 
            this.txtCARD.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCARD.Location = new Point(275, 32);
            this.txtCARD.Name = "txtCARD";
            this.txtCARD.Size = new Size(244, 27);
            this.txtCARD.TabIndex = 1;
            // 
            // txtCUSTNAME
            // 
            this.txtCUSTNAME.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCUSTNAME.Location = new Point(275, 90);
            this.txtCUSTNAME.Name = "txtCUSTNAME";
            this.txtCUSTNAME.Size = new Size(244, 27);
            this.txtCUSTNAME.TabIndex = 3;
            this.txtCUSTNAME.TabStop = false;
            // 
            // txtTPOINT
            // 
            this.txtTPOINT.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTPOINT.Location = new Point(275, 119);
            this.txtTPOINT.Name = "txtTPOINT";
            this.txtTPOINT.Size = new Size(115, 27);
            this.txtTPOINT.TabIndex = 4;
            this.txtTPOINT.TabStop = false;
            this.txtTPOINT.TextAlign = HorizontalAlignment.Right;
            // 
            // txtUPOINT
            // 
            this.txtUPOINT.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtUPOINT.Location = new Point(275, 148);
            this.txtUPOINT.MaxLength = 15;
            this.txtUPOINT.Name = "txtUPOINT";
            this.txtUPOINT.Size = new Size(115, 27);
            this.txtUPOINT.TabIndex = 5;
            this.txtUPOINT.TextAlign = HorizontalAlignment.Right;
            this.txtUPOINT.KeyPress += new KeyPressEventHandler(this.txtUPOINT_KeyPress);
            // 
            // txtDISCOUNT
            // 
            this.txtDISCOUNT.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDISCOUNT.Location = new Point(275, 177);
            this.txtDISCOUNT.MaxLength = 15;
            this.txtDISCOUNT.Name = "txtDISCOUNT";
            this.txtDISCOUNT.Size = new Size(115, 27);
            this.txtDISCOUNT.TabIndex = 6;
            this.txtDISCOUNT.TextAlign = HorizontalAlignment.Right;
            this.txtDISCOUNT.KeyPress += new KeyPressEventHandler(this.txtDISCOUNT_KeyPress);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ControlLightLight;
            this.btnSAVE.Font = new Font("Cambria", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSAVE.Image = POS.Properties.Resources.save1;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(275, 212);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 45);
            this.btnSAVE.TabIndex = 7;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ControlLightLight;
            this.btnRESET.Font = new Font("Cambria", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnRESET.Image = POS.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(359, 212);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 45);
            this.btnRESET.TabIndex = 8;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = SystemColors.ControlLightLight;
            this.btnDELETE.Font = new Font("Cambria", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnDELETE.Image = POS.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELETE.Location = new Point(443, 212);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new Size(85, 45);
            this.btnDELETE.TabIndex = 9;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new Font("Cambria", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCLOSE.Image = POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(527, 212);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 10;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // dgvPDISC
            // 
            this.dgvPDISC.AllowUserToAddRows = false;
            this.dgvPDISC.BackgroundColor = SystemColors.ButtonHighlight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Highlight;
            headerStyle.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvPDISC.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvPDISC.ColumnHeadersHeight = 30;
            this.dgvPDISC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPDISC.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5 });
            this.dgvPDISC.EnableHeadersVisualStyles = false;
            this.dgvPDISC.Location = new Point(6, 263);
            this.dgvPDISC.Name = "dgvPDISC";
            this.dgvPDISC.Size = new Size(652, 203);
            this.dgvPDISC.TabIndex = 36;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Customer Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 170;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Card No";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Mobile No";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Point";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Disc. Amount";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 130;
            // 
            // USEPOINTDISCOUNT
            // 
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(664, 474);
            this.Controls.Add(this.dgvPDISC);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtDISCOUNT);
            this.Controls.Add(this.txtUPOINT);
            this.Controls.Add(this.txtTPOINT);
            this.Controls.Add(this.txtCUSTNAME);
            this.Controls.Add(this.txtCARD);
            this.Controls.Add(this.txtCONTACT);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "USEPOINTDISCOUNT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "USE POINT AS DISCOUNT";
            this.Load += new EventHandler(this.USEPOINTDISCOUNT_Load);
            this.KeyDown += new KeyEventHandler(this.USEPOINTDISCOUNT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.dgvPDISC).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
