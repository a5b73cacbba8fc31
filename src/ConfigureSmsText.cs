/*
 * A Windows Forms dialog for editing a stored message template for one message type, one SMS type
 * and the current firm, and for saving it through a stored procedure. On load it reads the firm
 * and a session value from the owner window's title, and it builds a SqlConnection from
 * DataLAccess. Each handler opens and closes that connection for its own work. Choosing an SMS
 * type loads any stored text and status from AUTO_ConfigureSmsText, then enables only the
 * placeholder check boxes that suit that type. Ticking an enabled box appends its brace-wrapped
 * token to the text and unticks the box at once, so each box works like an insert button.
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
    public class ConfigureSmsText : Form
    {
        /// <summary>
        /// Sentinel shown as the SMS type combo's first item and starting text. Save rejects it,
        /// and New and a successful save reset the combo to it. That reset fires
        /// cmbSMSTYPE_TextChanged, which matches none of the listed types and so leaves every
        /// placeholder box disabled.
        /// </summary>
        private const string ChooseSmsTypeText = "-- Choose SMS Type --";

        /// <summary>
        /// Shared by every handler and kept closed between operations. Save opens it explicitly,
        /// while SqlDataAdapter.Fill opens and closes it on its own when it finds it closed.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private SqlDataReader reader;
        private DataSet ds;
        private string firm;
        private string session;
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private Label label1;
        private Button btnSAVE;
        private ComboBox cmbSMSTYPE;
        private TextBox txtSMS;
        private Label label2;
        private Button btnCLOSE;
        private ComboBox cmbStatus;
        private Label label3;
        private CheckBox chkBillNo;
        private CheckBox chkCNM;
        private CheckBox chkPoint;
        private CheckBox chkAmount;
        private CheckBox chkFirm;
        private CheckBox chkRdmPoint;
        private CheckBox chkBillDate;
        private CheckBox chkOldAmt;
        private CheckBox chkNewAmt;
        private CheckBox chkBillCancelAmt;
        private CheckBox chkMemCard;
        private CheckBox chkTotalPoint;
        private Button btnCLEAR;
        private Label label4;
        private ComboBox cmbMessageType;
        private CheckBox chkDate;
        private CheckBox chkTime;
        private CheckBox chkWalletTranNo;
        private CheckBox chkWalletValAdded;
        private CheckBox chkWalletAmount;
        /// <summary>
        /// Load calls CreateConnection on this object and then copies the connection string of its
        /// SqlCon into con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        public ConfigureSmsText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs Owner to be set. Example: for the owner title "Main --12-13 -&gt;X-@-",
        /// IndexOf("--") finds the first dash, and +1 starts the substring at the second dash,
        /// "-12-13 -&gt;X-@-". The first regex then matches "12-13" as session. The second regex
        /// captures " X" between "-&gt;" and "-@-", which is trimmed to "X" for firm. If "--" is
        /// absent, IndexOf gives -1 and the whole title is searched.
        /// </summary>
        private void SETSMSCLASS_Load(object sender, EventArgs e)
        {
            try
            {
                string ownerTitle = Owner.Text;
                string afterDash = ownerTitle.Substring(ownerTitle.IndexOf("--") + 1);
                Regex sessionRegex = new Regex("(\\d+)[-](\\d+)");
                Match sessionMatch = sessionRegex.Match(afterDash);
                session = sessionMatch.Value;

                Match firmMatch = Regex.Match(ownerTitle, "->(.*?)-@-");
                firm = firmMatch.Groups[1].Value.Trim();

                dlac.CreateConnection();
                // A separate SqlConnection object owned by this form, built only from the
                // connection string.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // Puts the caret on the first field in tab order, so Enter then walks message
                // type, SMS type, text and status.
                ActiveControl = cmbMessageType;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Load never opens con; closing a closed SqlConnection does nothing.
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Validation order matters: message type is checked first, then SMS type, and nothing
        /// reaches the database until both differ from their sentinels.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // This literal must match the first item and starting text that
                // InitializeComponent gives cmbMessageType.
                if (cmbMessageType.Text.Trim().Equals("-- Choose Message Type --"))
                {
                    MessageBox.Show("Please Choose valid Message Type", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbMessageType.Focus();
                }
                else if (cmbSMSTYPE.Text.Trim().Equals(ChooseSmsTypeText))
                {
                    MessageBox.Show("Please Choose valid SMS Type", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Sends all five fields to SP_SMSTEXTCHECK and shows whatever message the
                    // procedure writes to @TEXTRETURN. This form makes no insert-or-update
                    // decision itself.
                    cmd = new SqlCommand("SP_SMSTEXTCHECK", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", cmbMessageType.Text.Trim());
                    cmd.Parameters.AddWithValue("@SMSType", cmbSMSTYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@SMSText", txtSMS.Text.Trim());
                    cmd.Parameters.AddWithValue("@SMSStatus", cmbStatus.Text.Trim());
                    cmd.Parameters.AddWithValue("@SMSFirm", firm);
                    // The output parameter holds at most 50 characters of the procedure's reply.
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 50);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // If the procedure leaves the output as NULL, Value is DBNull and ToString
                    // gives an empty message.
                    MessageBox.Show(cmd.Parameters["@TEXTRETURN"].Value.ToString(), "OUTPUT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtSMS.Text = "";
                    cmbStatus.Text = "Active";
                    // Resetting the type fires cmbSMSTYPE_TextChanged, which queries again with
                    // the sentinel and sets the text box and status from that result.
                    cmbSMSTYPE.Text = ChooseSmsTypeText;
                    cmbSMSTYPE.Focus();
                }
            }
            catch (SqlException ex)
            {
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
        /// Runs before the focused control sees the key, because InitializeComponent sets
        /// KeyPreview. F5 clears the template text, and Escape asks before closing.
        /// </summary>
        private void SETSMSCLASS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                txtSMS.Text = "";
            }
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key stops Enter from reaching the focused control, so the
                // multiline txtSMS never gets a line break from it; Enter only moves focus
                // forward.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Swallowing every typed character keeps the SMS type to list items only, which is what
        /// the exact string tests in cmbSMSTYPE_TextChanged rely on.
        /// </summary>
        private void cmbSMSTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSMSTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete and Backspace are blocked here as well, so the selected text cannot be erased
            // into a value outside the list.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same lock as the SMS type combo: status can only be picked from "Active" or "InActive".
        /// </summary>
        private void cmbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Fires on every text change, including the programmatic resets in Save and New, so each
        /// reset also reloads the template and resets the boxes.
        /// </summary>
        private void cmbSMSTYPE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // All three keys are bound as parameters; if several rows match, only the first
                // one is used below.
                string query = "select SMSText,SMSStatus from AUTO_ConfigureSmsText where MessageType=@MessageType and SMSType=@SMSType and SMSFirm=@SMSFirm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@MessageType", cmbMessageType.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SMSType", cmbSMSTYPE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SMSFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_ConfigureSmsText");

                DataTable table = ds.Tables["AUTO_ConfigureSmsText"];
                if (table.Rows.Count > 0)
                {
                    txtSMS.Text = table.Rows[0]["SMSText"].ToString();
                    cmbStatus.Text = table.Rows[0]["SMSStatus"].ToString();
                }
                else
                {
                    // No stored template for this combination, so the editor starts blank with
                    // status "Active".
                    txtSMS.Text = "";
                    cmbStatus.Text = "Active";
                }

                // Every box is disabled first, then the matching branch enables its set.
                // Comparisons are exact and case-sensitive after Trim, so any type not listed
                // here, including the sentinel, leaves all boxes disabled. Example: "SMS Point"
                // enables Customer Name, Point and Firm.
                DISABLETRUE();

                string smsType = cmbSMSTYPE.Text.Trim();
                if (smsType.Equals("SMS Bill Amount") || smsType.Equals("SMS Bill Amount(Admin)"))
                {
                    chkCNM.Enabled = true;
                    chkBillNo.Enabled = true;
                    chkAmount.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Bill Modify Amount(Admin)"))
                {
                    chkCNM.Enabled = true;
                    chkBillNo.Enabled = true;
                    chkOldAmt.Enabled = true;
                    chkNewAmt.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Bill Cancel Amount(Admin)"))
                {
                    chkCNM.Enabled = true;
                    chkBillNo.Enabled = true;
                    chkBillCancelAmt.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Point"))
                {
                    chkCNM.Enabled = true;
                    chkPoint.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Redeem Point"))
                {
                    chkCNM.Enabled = true;
                    chkRdmPoint.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Default") || smsType.Equals("SMS CP"))
                {
                    chkCNM.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Total Point"))
                {
                    chkCNM.Enabled = true;
                    chkMemCard.Enabled = true;
                    chkTotalPoint.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Enquiry"))
                {
                    chkCNM.Enabled = true;
                    chkDate.Enabled = true;
                    chkTime.Enabled = true;
                    chkFirm.Enabled = true;
                }
                if (smsType.Equals("SMS Wallet Amount(Added)") || smsType.Equals("SMS Wallet Amount(Added Admin)"))
                {
                    chkCNM.Enabled = true;
                    chkWalletTranNo.Enabled = true;
                    chkWalletValAdded.Enabled = true;
                    chkWalletAmount.Enabled = true;
                    chkFirm.Enabled = true;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill has already closed the connection it opened, so this only matters if the
                // connection was open beforehand.
                con.Close();
            }
        }

        /// <summary>
        /// Turns off all seventeen placeholder boxes, the baseline that cmbSMSTYPE_TextChanged
        /// builds on.
        /// </summary>
        private void DISABLETRUE()
        {
            chkCNM.Enabled = false;
            chkBillNo.Enabled = false;
            chkBillDate.Enabled = false;
            chkPoint.Enabled = false;
            chkRdmPoint.Enabled = false;
            chkAmount.Enabled = false;
            chkOldAmt.Enabled = false;
            chkNewAmt.Enabled = false;
            chkBillCancelAmt.Enabled = false;
            chkMemCard.Enabled = false;
            chkTotalPoint.Enabled = false;
            chkWalletTranNo.Enabled = false;
            chkWalletValAdded.Enabled = false;
            chkWalletAmount.Enabled = false;
            chkDate.Enabled = false;
            chkTime.Enabled = false;
            chkFirm.Enabled = false;
        }

        /// <summary>
        /// Appends the token at the end of the text, not at the caret. Unticking the box raises
        /// CheckedChanged again; that nested call finds Checked false and does nothing, so each
        /// tick inserts exactly one token. Example: "Dear " becomes "Dear {CustomerName}".
        /// TextBox.MaxLength does not limit text set in code, so appended tokens can take the text
        /// past 500 characters.
        /// </summary>
        private void AppendPlaceholder(CheckBox box, string placeholder)
        {
            if (box.Checked)
            {
                txtSMS.Text += placeholder;
                box.Checked = false;
            }
        }

        private void chkCNM_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkCNM, "{CustomerName}");
        }

        private void chkBillNo_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkBillNo, "{BillNo}");
        }

        private void chkPoint_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkPoint, "{Point}");
        }

        private void chkRdmPoint_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkRdmPoint, "{RdmPoint}");
        }

        private void chkAmount_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkAmount, "{BillAmount}");
        }

        private void chkFirm_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkFirm, "{Firm}");
        }

        private void chkBillDate_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkBillDate, "{BillDate}");
        }

        /// <summary>
        /// Clears the SMS type, text and status but keeps the chosen message type, so several SMS
        /// types can be set up for one message type in a row.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            cmbSMSTYPE.Text = ChooseSmsTypeText;
            txtSMS.Text = "";
            cmbStatus.Text = "Active";
            cmbSMSTYPE.Focus();
        }

        private void chkOldAmt_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkOldAmt, "{BillOldAmount}");
        }

        private void chkNewAmt_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkNewAmt, "{BillNewAmount}");
        }

        private void chkBillCancelAmt_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkBillCancelAmt, "{BillCancelAmount}");
        }

        private void chkMemCard_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkMemCard, "{MemberCard}");
        }

        private void chkTotalPoint_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkTotalPoint, "{TotalPoint}");
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkDate, "{Date}");
        }

        private void chkTime_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkTime, "{Time}");
        }

        private void chkWalletTranNo_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkWalletTranNo, "{WalletTransactionNo}");
        }

        private void chkWalletValAdded_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkWalletValAdded, "{WalletValueAdded}");
        }

        private void chkWalletAmount_CheckedChanged(object sender, EventArgs e)
        {
            AppendPlaceholder(chkWalletAmount, "{WalletAmount}");
        }

        private void btnCLEAR_Click(object sender, EventArgs e)
        {
            txtSMS.Text = "";
        }

        /// <summary>
        /// Only Delete is blocked here; typed characters, including Backspace, are swallowed in
        /// cmbMessageType_KeyPress.
        /// </summary>
        private void cmbMessageType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbMessageType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every placeholder box the same column at x 673 and a height of 18. Each box starts
        /// disabled until an SMS type enables it, and its CheckedChanged event is wired to the
        /// handler given.
        /// </summary>
        private static CheckBox SetupPlaceholderBox(CheckBox box, string name, string text, int y, int width, int tabIndex, EventHandler handler)
        {
            box.AutoSize = true;
            box.Enabled = false;
            box.Location = new Point(673, y);
            box.Name = name;
            box.Size = new Size(width, 18);
            box.TabIndex = tabIndex;
            box.Text = text;
            box.UseVisualStyleBackColor = true;
            box.CheckedChanged += handler;
            return box;
        }

        /// <summary>
        /// Builds and lays out the controls. Tab indexes 1 to 7 run message type, SMS type, text,
        /// status, save, clear and close, the order that Enter follows. Both combos start on their
        /// sentinel items, which Save checks against. KeyPreview is set so that SETSMSCLASS_KeyDown
        /// receives keys first.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigureSmsText));
            Font labelFont = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Font comboFont = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton4 = new ToolStripButton();
            label1 = new Label();
            btnSAVE = new Button();
            cmbSMSTYPE = new ComboBox();
            txtSMS = new TextBox();
            label2 = new Label();
            btnCLOSE = new Button();
            cmbStatus = new ComboBox();
            label3 = new Label();
            chkBillNo = new CheckBox();
            chkCNM = new CheckBox();
            chkPoint = new CheckBox();
            chkAmount = new CheckBox();
            chkFirm = new CheckBox();
            chkRdmPoint = new CheckBox();
            chkBillDate = new CheckBox();
            chkOldAmt = new CheckBox();
            chkNewAmt = new CheckBox();
            chkBillCancelAmt = new CheckBox();
            chkMemCard = new CheckBox();
            chkTotalPoint = new CheckBox();
            btnCLEAR = new Button();
            label4 = new Label();
            cmbMessageType = new ComboBox();
            chkDate = new CheckBox();
            chkTime = new CheckBox();
            chkWalletTranNo = new CheckBox();
            chkWalletValAdded = new CheckBox();
            chkWalletAmount = new CheckBox();
            toolStrip1.SuspendLayout();
            SuspendLayout();

            // toolStrip1
            toolStrip1.BackColor = SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripClose, toolStripNew, toolStripButton3, toolStripButton4 });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(832, 25);
            toolStrip1.TabIndex = 2;
            toolStrip1.Text = "toolStrip1";

            // toolStripClose
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new Size(23, 22);
            toolStripClose.Text = "Close";
            toolStripClose.Click += toolStripClose_Click;

            // toolStripNew
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = Properties.Resources._new;
            toolStripNew.ImageTransparentColor = Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new Size(23, 22);
            toolStripNew.Text = "New";
            toolStripNew.ToolTipText = "New";
            toolStripNew.Click += toolStripNew_Click;

            // toolStripButton3
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = Properties.Resources.alert;
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(23, 22);
            toolStripButton3.Text = "toolStripButton3";
            toolStripButton3.ToolTipText = "Alert";

            // toolStripButton4
            toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton4.Image = Properties.Resources.print;
            toolStripButton4.ImageTransparentColor = Color.Magenta;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Size = new Size(23, 22);
            toolStripButton4.Text = "toolStripButton4";
            toolStripButton4.ToolTipText = "Print";

            // label1
            label1.AutoSize = true;
            label1.Font = labelFont;
            label1.Location = new Point(5, 60);
            label1.Name = "label1";
            label1.Size = new Size(38, 18);
            label1.TabIndex = 3;
            label1.Text = "Type";

            // btnSAVE
            btnSAVE.BackColor = SystemColors.ButtonHighlight;
            btnSAVE.Font = labelFont;
            btnSAVE.Image = Properties.Resources.save1;
            btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            btnSAVE.Location = new Point(435, 396);
            btnSAVE.Name = "btnSAVE";
            btnSAVE.Size = new Size(75, 43);
            btnSAVE.TabIndex = 5;
            btnSAVE.Text = "SAVE";
            btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            btnSAVE.UseVisualStyleBackColor = false;
            btnSAVE.Click += btnSAVE_Click;

            // cmbSMSTYPE
            cmbSMSTYPE.Font = comboFont;
            cmbSMSTYPE.FormattingEnabled = true;
            cmbSMSTYPE.Items.AddRange(new object[]
            {
                "-- Choose SMS Type --",
                "SMS Bill Amount",
                "SMS Bill Amount(Admin)",
                "SMS Bill Modify Amount(Admin)",
                "SMS Bill Cancel Amount(Admin)",
                "SMS Point",
                "SMS Redeem Point",
                "SMS Wallet Amount(Added)",
                "SMS Default",
                "SMS CP",
                "SMS Total Point",
                "SMS Enquiry",
                "SMS Wallet Amount(Added Admin)"
            });
            cmbSMSTYPE.Location = new Point(112, 56);
            cmbSMSTYPE.Name = "cmbSMSTYPE";
            cmbSMSTYPE.Size = new Size(381, 26);
            cmbSMSTYPE.TabIndex = 2;
            cmbSMSTYPE.Text = "-- Choose SMS Type --";
            cmbSMSTYPE.TextChanged += cmbSMSTYPE_TextChanged;
            cmbSMSTYPE.KeyDown += cmbSMSTYPE_KeyDown;
            cmbSMSTYPE.KeyPress += cmbSMSTYPE_KeyPress;

            // txtSMS
            txtSMS.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtSMS.Location = new Point(112, 84);
            txtSMS.MaxLength = 500;
            txtSMS.Multiline = true;
            txtSMS.Name = "txtSMS";
            txtSMS.Size = new Size(546, 310);
            txtSMS.TabIndex = 3;

            // label2
            label2.AutoSize = true;
            label2.Font = labelFont;
            label2.Location = new Point(5, 84);
            label2.Name = "label2";
            label2.Size = new Size(64, 18);
            label2.TabIndex = 7;
            label2.Text = "SMS Text";

            // btnCLOSE
            btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            btnCLOSE.Font = labelFont;
            btnCLOSE.Image = Properties.Resources.close_icon1;
            btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            btnCLOSE.Location = new Point(583, 396);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new Size(75, 43);
            btnCLOSE.TabIndex = 7;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            btnCLOSE.UseVisualStyleBackColor = false;
            btnCLOSE.Click += btnCLOSE_Click;

            // cmbStatus
            cmbStatus.Font = comboFont;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Items.AddRange(new object[] { "Active", "InActive" });
            cmbStatus.Location = new Point(112, 396);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new Size(132, 26);
            cmbStatus.TabIndex = 4;
            cmbStatus.Text = "Active";
            cmbStatus.KeyDown += cmbStatus_KeyDown;
            cmbStatus.KeyPress += cmbStatus_KeyPress;

            // label3
            label3.AutoSize = true;
            label3.Font = labelFont;
            label3.Location = new Point(5, 399);
            label3.Name = "label3";
            label3.Size = new Size(46, 18);
            label3.TabIndex = 9;
            label3.Text = "Status";

            // placeholder check boxes
            SetupPlaceholderBox(chkBillNo, "chkBillNo", "Bill No", 54, 58, 12, chkBillNo_CheckedChanged);
            SetupPlaceholderBox(chkCNM, "chkCNM", "Customer Name", 31, 113, 11, chkCNM_CheckedChanged);
            SetupPlaceholderBox(chkPoint, "chkPoint", "Point", 101, 54, 15, chkPoint_CheckedChanged);
            SetupPlaceholderBox(chkAmount, "chkAmount", "Bill Amount", 147, 87, 17, chkAmount_CheckedChanged);
            SetupPlaceholderBox(chkFirm, "chkFirm", "Firm", 404, 48, 28, chkFirm_CheckedChanged);
            SetupPlaceholderBox(chkRdmPoint, "chkRdmPoint", "Redeem Point", 124, 103, 16, chkRdmPoint_CheckedChanged);
            SetupPlaceholderBox(chkBillDate, "chkBillDate", "Bill Date", 77, 69, 13, chkBillDate_CheckedChanged);
            SetupPlaceholderBox(chkOldAmt, "chkOldAmt", "Bill Old Amount", 170, 109, 18, chkOldAmt_CheckedChanged);
            SetupPlaceholderBox(chkNewAmt, "chkNewAmt", "Bill New Amount", 193, 116, 19, chkNewAmt_CheckedChanged);
            SetupPlaceholderBox(chkBillCancelAmt, "chkBillCancelAmt", "Bill Cancel Amount", 216, 126, 20, chkBillCancelAmt_CheckedChanged);
            SetupPlaceholderBox(chkMemCard, "chkMemCard", "Member Card", 239, 98, 21, chkMemCard_CheckedChanged);
            SetupPlaceholderBox(chkTotalPoint, "chkTotalPoint", "Total Point", 262, 86, 22, chkTotalPoint_CheckedChanged);

            // btnCLEAR
            btnCLEAR.BackColor = SystemColors.ButtonHighlight;
            btnCLEAR.Font = labelFont;
            btnCLEAR.Image = Properties.Resources.reset;
            btnCLEAR.ImageAlign = ContentAlignment.TopCenter;
            btnCLEAR.Location = new Point(509, 396);
            btnCLEAR.Name = "btnCLEAR";
            btnCLEAR.Size = new Size(75, 43);
            btnCLEAR.TabIndex = 6;
            btnCLEAR.Text = "CLEAR";
            btnCLEAR.TextAlign = ContentAlignment.BottomCenter;
            btnCLEAR.UseVisualStyleBackColor = false;
            btnCLEAR.Click += btnCLEAR_Click;

            // label4
            label4.AutoSize = true;
            label4.Font = labelFont;
            label4.Location = new Point(5, 32);
            label4.Name = "label4";
            label4.Size = new Size(96, 18);
            label4.TabIndex = 34;
            label4.Text = "Message Type";

            // cmbMessageType
            cmbMessageType.Font = comboFont;
            cmbMessageType.FormattingEnabled = true;
            cmbMessageType.Items.AddRange(new object[] { "-- Choose Message Type --", "Text", "Whats App", "Whats App Automation" });
            cmbMessageType.Location = new Point(112, 28);
            cmbMessageType.Name = "cmbMessageType";
            cmbMessageType.Size = new Size(239, 26);
            cmbMessageType.TabIndex = 1;
            cmbMessageType.Text = "-- Choose Message Type --";
            cmbMessageType.KeyDown += cmbMessageType_KeyDown;
            cmbMessageType.KeyPress += cmbMessageType_KeyPress;

            SetupPlaceholderBox(chkDate, "chkDate", "Date", 358, 52, 26, chkDate_CheckedChanged);
            SetupPlaceholderBox(chkTime, "chkTime", "Time", 381, 53, 27, chkTime_CheckedChanged);
            SetupPlaceholderBox(chkWalletTranNo, "chkWalletTranNo", "Wallet Transaction No.", 286, 150, 23, chkWalletTranNo_CheckedChanged);
            SetupPlaceholderBox(chkWalletValAdded, "chkWalletValAdded", "Wallet Value(Added)", 310, 140, 24, chkWalletValAdded_CheckedChanged);
            SetupPlaceholderBox(chkWalletAmount, "chkWalletAmount", "Wallet Amount", 334, 108, 25, chkWalletAmount_CheckedChanged);

            // ConfigureSmsText
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(832, 454);
            Controls.Add(chkWalletAmount);
            Controls.Add(chkWalletValAdded);
            Controls.Add(chkWalletTranNo);
            Controls.Add(chkTime);
            Controls.Add(chkDate);
            Controls.Add(label4);
            Controls.Add(cmbMessageType);
            Controls.Add(btnCLEAR);
            Controls.Add(chkTotalPoint);
            Controls.Add(chkMemCard);
            Controls.Add(chkBillCancelAmt);
            Controls.Add(chkNewAmt);
            Controls.Add(chkOldAmt);
            Controls.Add(chkBillDate);
            Controls.Add(chkRdmPoint);
            Controls.Add(chkFirm);
            Controls.Add(chkAmount);
            Controls.Add(chkPoint);
            Controls.Add(chkCNM);
            Controls.Add(chkBillNo);
            Controls.Add(cmbStatus);
            Controls.Add(label3);
            Controls.Add(btnCLOSE);
            Controls.Add(label2);
            Controls.Add(txtSMS);
            Controls.Add(cmbSMSTYPE);
            Controls.Add(btnSAVE);
            Controls.Add(label1);
            Controls.Add(toolStrip1);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            Name = "ConfigureSmsText";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SET SMS CLASS";
            Load += SETSMSCLASS_Load;
            KeyDown += SETSMSCLASS_KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
