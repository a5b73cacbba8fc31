/*
 * Reads and writes store-wide point-of-sale defaults in SQL Server tables, with one tab page for
 * each group of settings. Changing tabs runs tabControl1_SelectedIndexChanged, which loads the
 * newly selected tab's stored values into its controls. The Save button runs btnSave_Click, which
 * checks which tab is selected and writes only that tab's values. Every statement goes through the
 * shared connection con, which is opened just around each command and closed again in a finally
 * block if an error occurs. Default_Load parses the firm name from the owner window's title, and
 * the mail setup rows are keyed by it. After each insert, update or delete, helper methods
 * re-query the table and rebind a combo box or grid.
 */
using POS.CLASS;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Fixed-size dialog. Its ADO.NET fields are scratch objects that each method recreates, so no
    /// query result is expected to survive from one event to the next.
    /// </summary>
    public class Default : Form
    {
        /// <summary>
        /// Single connection used by every query in the form. Commands open it just before
        /// executing and close it right after. SqlDataAdapter.Fill opens and closes it by itself
        /// when it finds it closed.
        /// </summary>
        private SqlConnection con;

        /// <summary>
        /// Reassigned for every statement, so parameters never carry over from one command to the
        /// next.
        /// </summary>
        private SqlCommand cmd;

        /// <summary>
        /// Replaced by each load, so the same adapter is never filled twice with different
        /// commands.
        /// </summary>
        private SqlDataAdapter da;

        /// <summary>
        /// Shared result set that each method overwrites. A value read from it is valid only until
        /// the next query fills it again.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// Discount names that ITEMDISCORDER binds to cmbDiscType. The combo keeps using this set
        /// as its DataSource until the next call replaces it.
        /// </summary>
        private DataSet dsDISCNAME;

        /// <summary>
        /// Filled only when the Disc. Margin Priority tab is shown, to choose which radio button
        /// starts checked.
        /// </summary>
        private DataSet dsDISCMARGIN;

        /// <summary>
        /// Customer types ordered by TypeSequence, bound to cmbCustomerType by CUSTOMERTYPE.
        /// </summary>
        private DataSet dsCUSTOMERTYPE;

        /// <summary>
        /// Backing table of dgvDEFMESSAGE, replaced on every BINDDEFMSG call.
        /// </summary>
        private DataTable dtDEFMSG;

        /// <summary>
        /// Backing table of dgvTITLE, replaced on every BINDDGVTITLE call.
        /// </summary>
        private DataTable dtTITLE;

        /// <summary>
        /// Backing table of dgvInvoiceType, replaced on every BINDINVOICETYPE call.
        /// </summary>
        private DataTable dtINVTYPE;

        /// <summary>
        /// Backing table of dgvReportPath, replaced on every BINDREPORTPATH call.
        /// </summary>
        private DataTable dtRPTPATH;

        /// <summary>
        /// Backing table of dgvCUSTOMERTYPE, ordered by TypeSequence.
        /// </summary>
        private DataTable dtCUSTOMERTYPE;

        /// <summary>
        /// Either "Code" or "Description", depending on whether rbtnCode is checked when the User
        /// Help tab is saved.
        /// </summary>
        private string helpText;

        /// <summary>
        /// Value read back from APOS_UserHelp. Only the exact string "Code" selects rbtnCode; any
        /// other stored value selects rbtnDesc.
        /// </summary>
        private string gettext;

        /// <summary>
        /// Firm name parsed from the owner's title in Default_Load. It is the key for deleting,
        /// inserting and reading AUTO_MailSetup rows and for the APOS_DefaultPOS fallback lookup.
        /// </summary>
        private string firm;

        /// <summary>
        /// First run of digits, a dash and digits found after the owner title's "--" marker; set in
        /// Default_Load.
        /// </summary>
        private string session;

        /// <summary>
        /// Key of the grid row being deleted. The message type, invoice type and customer type
        /// grids all share it.
        /// </summary>
        private int id;

        /// <summary>
        /// Title_Id of the row removed from dgvTITLE.
        /// </summary>
        private int titleid;

        /// <summary>
        /// Supplies the connection string: the constructor calls CreateConnection and then reads
        /// SqlCon.ConnectionString.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// One tooltip shared by all empty-field warnings. Its title is set to "Empty" before each
        /// Show, and the warned control's KeyPress or MouseClick handler hides it again.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Last value this form wrote to AUTO_DefDiscMargin, either "Percentage" or "Amount".
        /// </summary>
        private string defdiscmargin = "Percentage";

        /// <summary>
        /// Designer container; Dispose releases it together with the form.
        /// </summary>
        private IContainer components;

        private TabControl tabControl1;

        private TabPage tbParameter;

        private TabPage tbTiming;

        private TabPage tbRefNo;

        private TabPage tbTSClass;

        private TabPage tbBLSetup;

        private Button btnClose;

        private Button btnSave;

        private GroupBox gbROParameter;

        private ComboBox cmbROFBill;

        private ComboBox cmbROTax;

        private TextBox txtROFBill;

        private TextBox txtROTax;

        private Label label8;

        private Label label7;

        private NumericUpDown numericUpDown1;

        private TextBox txtDPMO;

        private ComboBox cmbPCTV;

        private TextBox txtISCWidth;

        private TextBox txtICWidth;

        private ComboBox cmbIHelp;

        private Label label6;

        private Label label5;

        private Label label4;

        private Label label3;

        private Label label2;

        private Label label1;

        private GroupBox gbTSReport;

        private TextBox txtTS7;

        private TextBox txtTS6;

        private TextBox txtTS5;

        private TextBox txtTS4;

        private TextBox txtTS3;

        private TextBox txtTS2;

        private TextBox txtTS1;

        private Label label18;

        private Label label17;

        private Label label16;

        private Label label15;

        private Label label14;

        private Label label13;

        private Label label12;

        private GroupBox gbTimingSetup;

        private Label label21;

        private Label label20;

        private TextBox txtS3To;

        private TextBox txtST3;

        private TextBox txtS2To;

        private TextBox txtST2;

        private TextBox txtS1To;

        private TextBox txtST1;

        private Label label19;

        private Label label11;

        private Label label10;

        private Label label9;

        private CheckBox chkCAutoGenerate;

        private CheckBox chkICAutoGenerate;

        private TextBox txtARRefNo;

        private TextBox txtPOSOrder;

        private ComboBox cmbGCCode;

        private TextBox txtPOSBal;

        private TextBox txtPRefNo;

        private TextBox txtRRefNo;

        private ComboBox cmbOBSeries;

        private ComboBox cmbILoc;

        private Label label29;

        private Label label28;

        private Label label27;

        private Label label26;

        private Label label25;

        private Label label24;

        private Label label23;

        private Label label22;

        private TextBox txtCAutoGenerate;

        private TextBox txtICAutoGenerate;

        private DataGridView dataGridView1;

        private ComboBox cmbSNIS;

        private Label label30;

        private CheckBox chkExpiryDate;

        private GroupBox gbLOTSOn;

        private TextBox txtAutomatic;

        private RadioButton rbtnAutomatic;

        private RadioButton rbtnManual;

        private CheckBox chkActivate;

        private Button btnReset;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column3;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column4;

        private TabPage tbTitleSetup;

        private CheckBox chkDefaultTitle;

        private Label label31;

        private ComboBox cmbTitle;

        private TabPage tbItemHelp;

        private GroupBox groupBox1;

        private RadioButton rbtnDesc;

        private RadioButton rbtnCode;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripClose;

        private ToolStripButton toolStripNew;

        private ToolStripButton toolStripAlert;

        private ToolStripButton toolStripPrint;

        private Label label32;

        private ComboBox cmbSCMCARD;

        private TabPage tbMailSetup;

        private TextBox txtDefPOS;

        private TextBox txtReceiverMId;

        private TextBox txtSenderMPwd;

        private TextBox txtSenderMId;

        private Label label36;

        private Label label35;

        private Label label34;

        private Label label33;

        private TabPage tbDiscountSetup;

        private TabPage tbDiscMarginPriority;

        private TextBox txtDiscOrder;

        private ComboBox cmbDiscType;

        private Label label38;

        private Label label37;

        private RadioButton rbtnA;

        private RadioButton rbtnP;

        private TabPage tbMessageSetup;

        private DataGridView dgvDEFMESSAGE;

        private CheckBox chkDefMsg;

        private ComboBox cmbMessagType;

        private Label label39;

        private DataGridView dgvTITLE;

        private DataGridViewTextBoxColumn Column9;

        private DataGridViewTextBoxColumn Column10;

        private DataGridViewImageColumn Column11;

        private TabPage tbInvoiceType;

        private DataGridView dgvInvoiceType;

        private CheckBox chkDefInvType;

        private ComboBox cmbInvoiceType;

        private Label label40;

        private DataGridViewTextBoxColumn Column5;

        private DataGridViewTextBoxColumn Column6;

        private DataGridViewTextBoxColumn Column7;

        private DataGridViewImageColumn Column8;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private DataGridViewImageColumn dataGridViewImageColumn1;

        private CheckBox chkYNTSsnProduct;

        private TabPage tbReportPath;

        private DataGridView dgvReportPath;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        private DataGridViewImageColumn dataGridViewImageColumn2;

        private Label label41;

        private TextBox txtReportPath;

        private Button btnBrowse;

        private TabPage tbCustomerTypeSetup;

        private DataGridView dgvCUSTOMERTYPE;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

        private DataGridViewImageColumn dataGridViewImageColumn3;

        private TextBox txtTypeSequence;

        private ComboBox cmbCustomerType;

        private Label label42;

        private Label label43;

        /// <summary>
        /// Builds a separate SqlConnection from the connection string that DataLAccess prepares.
        /// Every later query here uses that connection rather than dlac.SqlCon. The connection is
        /// created before InitializeComponent, so it exists before any control event can fire.
        /// </summary>
        public Default()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Filters window messages before default processing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // Masking WParam with 65520 clears its low four bits, so any WParam from 61456 to
            // 61471 matches. A matching message with Msg 274 is dropped and never reaches
            // base.WndProc; every other message is handled normally.
            if (msg == 274 && (m.WParam.ToInt32() & 65520) == 61456)
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs once when the form is shown. It reads firm and session from the owner's title,
        /// hides some tab pages, and fills the Parameter tab. It fills that tab directly because
        /// tabControl1_SelectedIndexChanged only runs when the selection changes. The form needs an
        /// Owner, because Owner.Text is read outside the try block.
        /// </summary>
        private void Default_Load(object sender, EventArgs e)
        {
            string text = Owner.Text;
            // When the title has no "--", IndexOf returns -1, so the substring starts at 0 and the
            // whole title is searched.
            string str = text.Substring(text.IndexOf("--") + 1);
            // Worked example: with the title "Menu->Shop1 -@- Session--5-6", the substring is
            // "-5-6" and the first match is "5-6".
            Match match = new Regex("(\\d+)[-](\\d+)").Match(str);
            session = match.Value;
            // Lazy match between "->" and the first "-@-". In the same example it captures " Shop1
            // ", which Trim turns into "Shop1". With no match, Groups[1].Value is empty, so firm
            // becomes "".
            Match match2 = Regex.Match(text, "->(.*?)-@-");
            firm = match2.Groups[1].Value.Trim();
            // Takes these four pages off the tab strip. The page objects and their controls still
            // exist, so btnSave_Click and tabControl1_SelectedIndexChanged can still refer to
            // them.
            tabControl1.TabPages.Remove(tbTiming);
            tabControl1.TabPages.Remove(tbTSClass);
            tabControl1.TabPages.Remove(tbBLSetup);
            tabControl1.TabPages.Remove(tbReportPath);
            try
            {
                // Only the first row of APOS_RoundOff is shown. btnSave_Click keeps it to one row
                // when exactly one row exists before a save.
                da = new SqlDataAdapter("select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff", con);
                ds = new DataSet();
                da.Fill(ds, "APOS_RoundOff");
                if (ds.Tables["APOS_RoundOff"].Rows.Count > 0)
                {
                    txtROFBill.Text = ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffValue"].ToString();
                    txtROTax.Text = ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffTax"].ToString();
                    cmbROTax.Text = ds.Tables["APOS_RoundOff"].Rows[0]["Tax_Type"].ToString();
                    cmbROFBill.Text = ds.Tables["APOS_RoundOff"].Rows[0]["Value_Type"].ToString();
                }
                else
                {
                    // With no stored row, the fields fall back to blank values and "Low"/"Both",
                    // the same values btnSave_Click restores after a save.
                    txtROFBill.Text = "";
                    txtROTax.Text = "";
                    cmbROTax.Text = "Low";
                    cmbROFBill.Text = "Both";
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
                // Fill closes the connection itself; this Close is a no-op on a closed connection
                // and guards the error path.
                con.Close();
            }
        }

        /// <summary>
        /// Saves only the selected tab's settings. Each tab has its own if block, and the selected
        /// tab matches exactly one of them. Validation failures show the shared toolTip next to the
        /// empty control and return without writing. Every database or other exception goes to the
        /// catch blocks, which show its message. The finally block closes con, so a throw between
        /// Open and Close does not leave the connection open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tbParameter)
                {
                    // Both round-off values are required; the tax value is checked first, so its
                    // warning wins when both are empty.
                    if (string.IsNullOrEmpty(txtROTax.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "Empty";
                        toolTip.Show("Round Off Tax Shouldn't Empty", txtROTax);
                        txtROTax.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtROFBill.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "Empty";
                        toolTip.Show("Round Off Bill Shouldn't Empty", txtROFBill);
                        txtROFBill.Focus();
                    }
                    else
                    {
                        // Counts rows to decide between replacing and appending.
                        cmd = new SqlCommand("select Count(*) from APOS_RoundOff", con);
                        con.Open();
                        int num = (int)cmd.ExecuteScalar();
                        con.Close();
                        // Comparing the string form is the same as num == 1. Only a count of
                        // exactly one runs the truncate; with zero rows, or with two or more, the
                        // new row is appended without clearing.
                        if (num.ToString() == "1")
                        {
                            // Empties the table before the insert, so after this branch
                            // APOS_RoundOff holds just the new row that Default_Load will read.
                            cmd = new SqlCommand("truncate table APOS_RoundOff", con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            cmd = new SqlCommand("insert into APOS_RoundOff(RoundOffTax,RoundOffValue,Tax_Type,Value_Type)values(@RoundOffTax,@RoundOffValue,@Tax_Type,@Value_Type)", con);
                            cmd.Parameters.AddWithValue("@RoundOffTax", txtROTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@RoundOffValue", txtROFBill.Text.Trim());
                            cmd.Parameters.AddWithValue("@Tax_Type", cmbROTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Value_Type", cmbROFBill.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Round Off Parameter set Successfully");
                            // Resets the fields to the same defaults Default_Load uses for an
                            // empty table. The saved values show again only after the tab is
                            // reselected.
                            txtROTax.Text = "";
                            txtROFBill.Text = "";
                            cmbROTax.Text = "Low";
                            cmbROFBill.Text = "Both";
                        }
                        else
                        {
                            // Append path for a table that does not hold exactly one row; same
                            // columns and parameters as the replace path above.
                            cmd = new SqlCommand("insert into APOS_RoundOff(RoundOffTax,RoundOffValue,Tax_Type,Value_Type)values(@RoundOffTax,@RoundOffValue,@Tax_Type,@Value_Type)", con);
                            cmd.Parameters.AddWithValue("@RoundOffTax", txtROTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@RoundOffValue", txtROFBill.Text.Trim());
                            cmd.Parameters.AddWithValue("@Tax_Type", cmbROTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Value_Type", cmbROFBill.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Round Off Parameter set Successfully");
                            txtROTax.Text = "";
                            txtROFBill.Text = "";
                            cmbROTax.Text = "Low";
                            cmbROFBill.Text = "Both";
                        }
                    }
                }
                // The Reference No tab is stored as one row that is fully replaced on every save.
                // No field is validated, so blank text is stored as an empty string.
                if (tabControl1.SelectedTab == tbRefNo)
                {
                    // Runs as its own command before the insert. If the insert then throws, the
                    // catch shows the error and the table stays empty.
                    cmd = new SqlCommand("truncate table APOS_DefaultReference", con);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    cmd = new SqlCommand("insert into APOS_DefaultReference(InvLoc,OBS,RecRefNo,PmtRefNo,POSBalRefNo,POSOrderRefNo,GenCustCode,ItemCodeAutoGenCheck,ItemCodeAutoGen,CatAutoGenCheck,CatAutoGen,ARRefNo,SerCustMobCard,YNTSsnProduct)values(@InvLoc,@OBS,@RecRefNo,@PmtRefNo,@POSBalRefNo,@POSOrderRefNo,@GenCustCode,@ItemCodeAutoGenCheck,@ItemCodeAutoGen,@CatAutoGenCheck,@CatAutoGen,@ARRefNo,@SerCustMobCard,@YNTSsnProduct)", con);
                    cmd.Parameters.AddWithValue("@InvLoc", cmbILoc.Text.Trim());
                    cmd.Parameters.AddWithValue("@OBS", cmbOBSeries.Text.Trim());
                    cmd.Parameters.AddWithValue("@RecRefNo", txtRRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@PmtRefNo", txtPRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POSBalRefNo", txtPOSBal.Text.Trim());
                    cmd.Parameters.AddWithValue("@POSOrderRefNo", txtPOSOrder.Text.Trim());
                    cmd.Parameters.AddWithValue("@GenCustCode", cmbGCCode.Text.Trim());
                    // CheckState goes in as its enum value, where Unchecked is 0. The loading code
                    // treats "0" as unchecked and any other stored value as checked.
                    cmd.Parameters.AddWithValue("@ItemCodeAutoGenCheck", chkICAutoGenerate.CheckState);
                    cmd.Parameters.AddWithValue("@ItemCodeAutoGen", txtICAutoGenerate.Text.Trim());
                    cmd.Parameters.AddWithValue("@CatAutoGenCheck", chkCAutoGenerate.CheckState);
                    cmd.Parameters.AddWithValue("@CatAutoGen", txtCAutoGenerate.Text.Trim());
                    cmd.Parameters.AddWithValue("@ARRefNo", txtARRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@SerCustMobCard", cmbSCMCARD.Text.Trim());
                    // Unlike the two CheckState flags above, this one is stored as a plain
                    // Boolean, and the loading code reads it back with Convert.ToBoolean.
                    cmd.Parameters.AddWithValue("@YNTSsnProduct", chkYNTSsnProduct.Checked);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("REFERENCE DETAIL SAVED SUCCESSFULLY");
                    cmbILoc.Focus();
                }
                // Adds a new title only if no row with the same text exists yet.
                if (tabControl1.SelectedTab == tbTitleSetup)
                {
                    if (string.IsNullOrEmpty(cmbTitle.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "Empty";
                        toolTip.Show("Title Shouldn't Empty", cmbTitle);
                        cmbTitle.Focus();
                    }
                    else
                    {
                        // The connection is opened here because ExecuteReader, unlike Fill, needs
                        // an already open connection.
                        con.Open();
                        cmd = new SqlCommand("select Title from APOS_Title where Title=@Title", con);
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        SqlDataReader sqlDataReader = cmd.ExecuteReader();
                        // HasRows is read before con.Close because closing the connection also
                        // closes the reader.
                        bool hasRows = sqlDataReader?.HasRows ?? false;
                        con.Close();
                        if (hasRows)
                        {
                            // A duplicate title is rejected and the combo is cleared, so the user
                            // must type or pick again.
                            MessageBox.Show("Title Already Exist");
                            cmbTitle.Text = "";
                            cmbTitle.Focus();
                        }
                        else
                        {
                            cmd = new SqlCommand("insert into APOS_Title(Title)values(@Title)", con);
                            cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Title Saved Successfully");
                            // Rebinds the combo box and the grid so the new title appears in both.
                            // BINDTITLE also clears cmbTitle.Text, which the next line repeats.
                            BINDTITLE();
                            BINDDGVTITLE();
                            cmbTitle.Text = "";
                            cmbTitle.Focus();
                        }
                    }
                }
                // Stores the single User Help choice, using the same exactly-one-row rule as the
                // Parameter tab.
                if (tabControl1.SelectedTab == tbItemHelp)
                {
                    helpText = rbtnCode.Checked ? "Code" : "Description";
                    cmd = new SqlCommand("select Count(*) from APOS_UserHelp", con);
                    con.Open();
                    int num2 = (int)cmd.ExecuteScalar();
                    con.Close();
                    // Only a count of one deletes the old row first; with zero or several rows the
                    // new value is appended.
                    if (num2 == 1)
                    {
                        cmd = new SqlCommand("delete from APOS_UserHelp", con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        cmd = new SqlCommand("insert into APOS_UserHelp(User_Help)values(@User_Help)", con);
                        cmd.Parameters.AddWithValue("@User_Help", helpText);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Default Set Successfully");
                    }
                    else
                    {
                        cmd = new SqlCommand("insert into APOS_UserHelp(User_Help)values(@User_Help)", con);
                        cmd.Parameters.AddWithValue("@User_Help", helpText);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Default Set Successfully");
                    }
                }
                // Replaces the mail settings row for the current firm only; rows of other firms
                // are left alone. If firm is empty, rows with an empty Firm are the ones replaced.
                // This branch shows no success message.
                if (tabControl1.SelectedTab == tbMailSetup)
                {
                    cmd = new SqlCommand("delete from AUTO_MailSetup where Firm=@Firm", con);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    cmd = new SqlCommand("insert into AUTO_MailSetup(SMailId,SMailPWD,RMailId,DefPOS,Firm)values(@SMailId,@SMailPWD,@RMailId,@DefPOS,@Firm)", con);
                    cmd.Parameters.AddWithValue("@SMailId", txtSenderMId.Text.Trim());
                    // The password is passed through EDMPassword.Encrypt before storing; the tab
                    // loader reads it back through EDMPassword.Decrypt.
                    cmd.Parameters.AddWithValue("@SMailPWD", EDMPassword.Encrypt(txtSenderMPwd.Text.Trim()));
                    cmd.Parameters.AddWithValue("@RMailId", txtReceiverMId.Text.Trim());
                    cmd.Parameters.AddWithValue("@DefPOS", txtDefPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Insert-or-update keyed on the discount name. txtDiscOrder_KeyPress limits the
                // order to digits, and MaxLength limits it to five characters.
                if (tabControl1.SelectedTab == tbDiscountSetup)
                {
                    // Checks whether this discount name already has a row.
                    da = new SqlDataAdapter("select * from AUTO_ItemDiscOrder where DiscName=@DiscName", con);
                    da.SelectCommand.Parameters.AddWithValue("@DiscName", cmbDiscType.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_ItemDiscOrder");
                    if (ds.Tables["AUTO_ItemDiscOrder"].Rows.Count > 0)
                    {
                        // Only DiscOrder changes; the name is the key, so renaming a discount type
                        // here creates a new row instead.
                        cmd = new SqlCommand("update AUTO_ItemDiscOrder set DiscOrder=@DiscOrder where DiscName=@DiscName", con);
                        cmd.Parameters.AddWithValue("@DiscName", cmbDiscType.Text.Trim());
                        cmd.Parameters.AddWithValue("@DiscOrder", txtDiscOrder.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Item Discount Order Updated Successfully");
                        // Clearing cmbDiscType.Text fires cmbDiscType_TextChanged, which runs a
                        // lookup for an empty name. txtDiscOrder is then cleared explicitly
                        // anyway.
                        cmbDiscType.Text = "";
                        txtDiscOrder.Text = "";
                        cmbDiscType.Focus();
                    }
                    else
                    {
                        cmd = new SqlCommand("insert into AUTO_ItemDiscOrder(DiscName,DiscOrder)values(@DiscName,@DiscOrder)", con);
                        cmd.Parameters.AddWithValue("@DiscName", cmbDiscType.Text.Trim());
                        cmd.Parameters.AddWithValue("@DiscOrder", txtDiscOrder.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Item Discount Order Saved Successfully");
                        // Only the insert path rebinds the combo; an update leaves the name list
                        // unchanged, so a refresh is not needed there.
                        ITEMDISCORDER();
                        cmbDiscType.Text = "";
                        txtDiscOrder.Text = "";
                        cmbDiscType.Focus();
                    }
                }
                // Keeps a single AUTO_DefDiscMargin row: all rows are deleted, then the one chosen
                // value is inserted.
                if (tabControl1.SelectedTab == tbDiscMarginPriority)
                {
                    cmd = new SqlCommand("delete from AUTO_DefDiscMargin", con);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // rbtnA is the only other button in the group, so an unchecked rbtnP means
                    // "Amount".
                    defdiscmargin = rbtnP.Checked ? "Percentage" : "Amount";
                    cmd = new SqlCommand("insert into AUTO_DefDiscMargin(DefDiscMargin)values(@DefDiscMargin)", con);
                    cmd.Parameters.AddWithValue("@DefDiscMargin", defdiscmargin);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Saves a message type and its default flag. When the box is checked, this keeps
                // at most one row marked as default.
                if (tabControl1.SelectedTab == tbMessageSetup)
                {
                    if (string.IsNullOrEmpty(cmbMessagType.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "Empty";
                        toolTip.Show("Message Type Shouldn't Empty", cmbMessagType);
                        cmbMessagType.Focus();
                    }
                    else
                    {
                        con.Open();
                        // The lookup is an exact match on MessageType. cmbMessagType_KeyPress
                        // blocks typing, so the text comes from the fixed list or from a grid
                        // click.
                        cmd = new SqlCommand("select MessageType from AUTO_DefaultMsgType where MessageType=@MessageType", con);
                        cmd.Parameters.AddWithValue("@MessageType", cmbMessagType.Text.Trim());
                        SqlDataReader sqlDataReader2 = cmd.ExecuteReader();
                        bool hasRows2 = sqlDataReader2?.HasRows ?? false;
                        con.Close();
                        if (hasRows2)
                        {
                            // Worked example: with rows Text=1 and Whats App=0, saving Whats App
                            // with the box checked first sets both rows to 0, then sets Whats App
                            // to 1. When the box is unchecked, only the target row is changed.
                            if (chkDefMsg.Checked)
                            {
                                cmd = new SqlCommand("update AUTO_DefaultMsgType set DefMsg=@DefMsg", con);
                                cmd.Parameters.AddWithValue("@DefMsg", 0);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Writes the check box state as the row's flag; the update is keyed by
                            // the message type text.
                            cmd = new SqlCommand("update AUTO_DefaultMsgType set DefMsg=@DefMsg where MessageType=@MessageType", con);
                            cmd.Parameters.AddWithValue("@DefMsg", chkDefMsg.Checked);
                            cmd.Parameters.AddWithValue("@MessageType", cmbMessagType.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            BINDDEFMSG();
                            cmbMessagType.Focus();
                        }
                        else
                        {
                            // A new type added as default also first clears the flag on every
                            // existing row.
                            if (chkDefMsg.Checked)
                            {
                                cmd = new SqlCommand("update AUTO_DefaultMsgType set DefMsg=@DefMsg", con);
                                cmd.Parameters.AddWithValue("@DefMsg", 0);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Inserts the new type with its flag. The refresh that follows shows
                            // it in the grid at once.
                            cmd = new SqlCommand("insert into AUTO_DefaultMsgType(MessageType,DefMsg)values(@MessageType,@DefMsg)", con);
                            cmd.Parameters.AddWithValue("@DefMsg", chkDefMsg.Checked);
                            cmd.Parameters.AddWithValue("@MessageType", cmbMessagType.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            BINDDEFMSG();
                            cmbMessagType.Focus();
                        }
                    }
                }
                // Insert-or-update keyed on the customer type name. TypeSequence decides the
                // display order in both the combo and the grid.
                if (tabControl1.SelectedTab == tbCustomerTypeSetup)
                {
                    da = new SqlDataAdapter("select * from AUTO_CustomerType where CustomerType=@CustomerType", con);
                    da.SelectCommand.Parameters.AddWithValue("@CustomerType", cmbCustomerType.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CustomerType");
                    // A matching row means this is an update of its sequence only.
                    if (ds.Tables["AUTO_CustomerType"].Rows.Count > 0)
                    {
                        cmd = new SqlCommand("update AUTO_CustomerType set TypeSequence=@TypeSequence where CustomerType=@CustomerType", con);
                        cmd.Parameters.AddWithValue("@CustomerType", cmbCustomerType.Text.Trim());
                        cmd.Parameters.AddWithValue("@TypeSequence", txtTypeSequence.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Customer Type Order Updated Successfully");
                        // Both the combo list and the grid are re-queried, since either the order
                        // or the membership may have changed.
                        CUSTOMERTYPE();
                        BINDCUSTOMERTYPE();
                        cmbCustomerType.Text = "";
                        txtTypeSequence.Text = "";
                        cmbCustomerType.Focus();
                    }
                    else
                    {
                        cmd = new SqlCommand("insert into AUTO_CustomerType(CustomerType,TypeSequence)values(@CustomerType,@TypeSequence)", con);
                        cmd.Parameters.AddWithValue("@CustomerType", cmbCustomerType.Text.Trim());
                        cmd.Parameters.AddWithValue("@TypeSequence", txtTypeSequence.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Customer Type Saved Successfully");
                        CUSTOMERTYPE();
                        BINDCUSTOMERTYPE();
                        cmbCustomerType.Text = "";
                        txtTypeSequence.Text = "";
                        cmbCustomerType.Focus();
                    }
                }
                // Same single-default pattern as the message setup tab, applied to invoice types.
                // cmbInvoiceType_KeyPress uppercases typed characters, so names are stored in
                // upper case.
                if (tabControl1.SelectedTab == tbInvoiceType)
                {
                    if (string.IsNullOrEmpty(cmbInvoiceType.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "Empty";
                        toolTip.Show("Invoice Type Shouldn't Empty", cmbInvoiceType);
                        cmbInvoiceType.Focus();
                    }
                    else
                    {
                        con.Open();
                        cmd = new SqlCommand("select InvoiceType from AUTO_InvoiceType where InvoiceType=@InvoiceType", con);
                        cmd.Parameters.AddWithValue("@InvoiceType", cmbInvoiceType.Text.Trim());
                        SqlDataReader sqlDataReader3 = cmd.ExecuteReader();
                        bool hasRows3 = sqlDataReader3?.HasRows ?? false;
                        con.Close();
                        if (hasRows3)
                        {
                            // Clears DefInvType on every row first, so the saved type ends up as
                            // the only default.
                            if (chkDefInvType.Checked)
                            {
                                cmd = new SqlCommand("update AUTO_InvoiceType set DefInvType=@DefInvType", con);
                                cmd.Parameters.AddWithValue("@DefInvType", 0);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Updates the existing row's flag, then clears the combo for the next
                            // entry.
                            cmd = new SqlCommand("update AUTO_InvoiceType set DefInvType=@DefInvType where InvoiceType=@InvoiceType", con);
                            cmd.Parameters.AddWithValue("@DefInvType", chkDefInvType.Checked);
                            cmd.Parameters.AddWithValue("@InvoiceType", cmbInvoiceType.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            BINDINVOICETYPE();
                            cmbInvoiceType.Text = "";
                            cmbInvoiceType.Focus();
                        }
                        else
                        {
                            if (chkDefInvType.Checked)
                            {
                                cmd = new SqlCommand("update AUTO_InvoiceType set DefInvType=@DefInvType", con);
                                cmd.Parameters.AddWithValue("@DefInvType", 0);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // New invoice type, stored with the state of the default check box.
                            cmd = new SqlCommand("insert into AUTO_InvoiceType(InvoiceType,DefInvType)values(@InvoiceType,@DefInvType)", con);
                            cmd.Parameters.AddWithValue("@DefInvType", chkDefInvType.Checked);
                            cmd.Parameters.AddWithValue("@InvoiceType", cmbInvoiceType.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            BINDINVOICETYPE();
                            cmbInvoiceType.Text = "";
                            cmbInvoiceType.Focus();
                        }
                    }
                }
                // The report path table holds one path: it is cleared and the new path inserted on
                // each save.
                if (tabControl1.SelectedTab == tbReportPath)
                {
                    if (string.IsNullOrEmpty(txtReportPath.Text.Trim()))
                    {
                        MessageBox.Show("Report Path Shouldn't Empty", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The folder is created before the table is touched, so an invalid path
                        // throws into the catch while the old row is still in place.
                        // CreateDirectory also creates any missing parent folders.
                        if (!new DirectoryInfo(txtReportPath.Text.Trim()).Exists)
                        {
                            Directory.CreateDirectory(txtReportPath.Text.Trim());
                        }
                        // Clears every stored path; the insert below leaves exactly one row.
                        cmd = new SqlCommand("delete from APOS_ReportPath", con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        cmd = new SqlCommand("insert into APOS_ReportPath(ReportPath)values(@ReportPath)", con);
                        cmd.Parameters.AddWithValue("@ReportPath", txtReportPath.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        BINDREPORTPATH();
                        txtReportPath.Text = "";
                        txtReportPath.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Shows the database error; whatever statements already ran before the failure
                // stay applied.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closes a connection left open if a command threw between Open and Close.
                con.Close();
            }
        }

        /// <summary>
        /// Loads the stored values for the tab that just became selected. Each tab has its own if
        /// block, and only the block for the selected tab runs. When a tab's table has no row, most
        /// blocks leave the controls as they were.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tbParameter)
                {
                    // Same load as Default_Load, repeated so that returning to the Parameter tab
                    // shows the stored row.
                    da = new SqlDataAdapter("select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff", con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_RoundOff");
                    if (ds.Tables["APOS_RoundOff"].Rows.Count > 0)
                    {
                        txtROFBill.Text = ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffValue"].ToString();
                        txtROTax.Text = ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffTax"].ToString();
                        cmbROTax.Text = ds.Tables["APOS_RoundOff"].Rows[0]["Tax_Type"].ToString();
                        cmbROFBill.Text = ds.Tables["APOS_RoundOff"].Rows[0]["Value_Type"].ToString();
                    }
                    else
                    {
                        txtROFBill.Text = "";
                        txtROTax.Text = "";
                        cmbROTax.Text = "Low";
                        cmbROFBill.Text = "Both";
                    }
                }
                if (tabControl1.SelectedTab == tbRefNo)
                {
                    // Fill without a table name puts the result in Tables[0], which is why the
                    // lines below index by position.
                    da = new SqlDataAdapter("select InvLoc,OBS,RecRefNo,PmtRefNo,POSBalRefNo,POSOrderRefNo,GenCustCode,ItemCodeAutoGenCheck,ItemCodeAutoGen,CatAutoGenCheck,CatAutoGen,ARRefNo,SerCustMobCard,YNTSsnProduct from APOS_DefaultReference", con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbILoc.Text = ds.Tables[0].Rows[0]["InvLoc"].ToString();
                        cmbOBSeries.Text = ds.Tables[0].Rows[0]["OBS"].ToString();
                        txtRRefNo.Text = ds.Tables[0].Rows[0]["RecRefNo"].ToString();
                        txtPRefNo.Text = ds.Tables[0].Rows[0]["PmtRefNo"].ToString();
                        txtPOSBal.Text = ds.Tables[0].Rows[0]["POSBalRefNo"].ToString();
                        txtPOSOrder.Text = ds.Tables[0].Rows[0]["POSOrderRefNo"].ToString();
                        cmbGCCode.Text = ds.Tables[0].Rows[0]["GenCustCode"].ToString();
                        // Any stored value other than "0" checks the box, matching the CheckState
                        // values btnSave_Click writes.
                        if (ds.Tables[0].Rows[0]["ItemCodeAutoGenCheck"].ToString().Equals("0"))
                        {
                            chkICAutoGenerate.Checked = false;
                        }
                        else
                        {
                            chkICAutoGenerate.Checked = true;
                        }
                        txtICAutoGenerate.Text = ds.Tables[0].Rows[0]["ItemCodeAutoGen"].ToString();
                        if (ds.Tables[0].Rows[0]["CatAutoGenCheck"].ToString().Equals("0"))
                        {
                            chkCAutoGenerate.Checked = false;
                        }
                        else
                        {
                            chkCAutoGenerate.Checked = true;
                        }
                        txtCAutoGenerate.Text = ds.Tables[0].Rows[0]["CatAutoGen"].ToString();
                        txtARRefNo.Text = ds.Tables[0].Rows[0]["ARRefNo"].ToString();
                        cmbSCMCARD.Text = ds.Tables[0].Rows[0]["SerCustMobCard"].ToString();
                        // Convert.ToBoolean accepts the bit column's Boolean value directly.
                        chkYNTSsnProduct.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0]["YNTSsnProduct"]);
                    }
                }
                // Rebinds both the title combo and its grid from APOS_Title.
                if (tabControl1.SelectedTab == tbTitleSetup)
                {
                    BINDTITLE();
                    BINDDGVTITLE();
                    cmbTitle.Focus();
                }
                // With no stored row, or a stored "Code", the Code radio button is selected; any
                // other stored text selects Description.
                if (tabControl1.SelectedTab == tbItemHelp)
                {
                    da = new SqlDataAdapter("select User_Help from APOS_UserHelp", con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_UserHelp");
                    if (ds.Tables["APOS_UserHelp"].Rows.Count > 0)
                    {
                        gettext = ds.Tables["APOS_UserHelp"].Rows[0]["User_Help"].ToString();
                        if (gettext == "Code")
                        {
                            rbtnCode.Checked = true;
                        }
                        else
                        {
                            rbtnDesc.Checked = true;
                        }
                    }
                    else
                    {
                        rbtnCode.Checked = true;
                    }
                }
                // Mail fields are loaded per firm. When the firm has no mail row, only txtDefPOS
                // is filled, taken from the firm's APOS_DefaultPOS row if one exists. The other
                // mail boxes keep their current text.
                if (tabControl1.SelectedTab == tbMailSetup)
                {
                    da = new SqlDataAdapter("select SMailId,SMailPWD,RMailId,DefPOS from AUTO_MailSetup where Firm=@Firm", con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_MailSetup");
                    if (ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                    {
                        txtSenderMId.Text = ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                        // The stored password is decrypted back into the masked text box.
                        txtSenderMPwd.Text = EDMPassword.Decrypt(ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                        txtReceiverMId.Text = ds.Tables["AUTO_MailSetup"].Rows[0]["RMailId"].ToString();
                        txtDefPOS.Text = ds.Tables["AUTO_MailSetup"].Rows[0]["DefPOS"].ToString();
                    }
                    else
                    {
                        da = new SqlDataAdapter("select POS_Code from APOS_DefaultPOS where Firm=@Firm", con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_DefaultPOS");
                        if (ds.Tables["APOS_DefaultPOS"].Rows.Count > 0)
                        {
                            txtDefPOS.Text = ds.Tables["APOS_DefaultPOS"].Rows[0]["POS_Code"].ToString();
                        }
                    }
                }
                if (tabControl1.SelectedTab == tbDiscountSetup)
                {
                    // Clearing the text first triggers cmbDiscType_TextChanged, which blanks
                    // txtDiscOrder before the list is rebound.
                    cmbDiscType.Text = "";
                    ITEMDISCORDER();
                    cmbDiscType.Focus();
                }
                if (tabControl1.SelectedTab == tbDiscMarginPriority)
                {
                    da = new SqlDataAdapter("select DefDiscMargin from AUTO_DefDiscMargin", con);
                    dsDISCMARGIN = new DataSet();
                    da.Fill(dsDISCMARGIN, "AUTO_DefDiscMargin");
                    // If no row is stored, the radio buttons keep their current state; at start-up
                    // the designer checks rbtnP.
                    if (dsDISCMARGIN.Tables["AUTO_DefDiscMargin"].Rows.Count > 0)
                    {
                        if (dsDISCMARGIN.Tables["AUTO_DefDiscMargin"].Rows[0]["DefDiscMargin"].ToString().Equals("Percentage"))
                        {
                            rbtnP.Checked = true;
                        }
                        else
                        {
                            rbtnA.Checked = true;
                        }
                    }
                    rbtnP.Focus();
                }
                if (tabControl1.SelectedTab == tbMessageSetup)
                {
                    BINDDEFMSG();
                    cmbMessagType.Focus();
                }
                if (tabControl1.SelectedTab == tbCustomerTypeSetup)
                {
                    CUSTOMERTYPE();
                    BINDCUSTOMERTYPE();
                    cmbCustomerType.Focus();
                }
                if (tabControl1.SelectedTab == tbInvoiceType)
                {
                    BINDINVOICETYPE();
                    cmbInvoiceType.Focus();
                }
                if (tabControl1.SelectedTab == tbReportPath)
                {
                    BINDREPORTPATH();
                    txtReportPath.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rebinds cmbTitle to all titles in Title_Id order, with nothing selected. DataSource is
        /// set to null first so a new binding can replace the old one. When the table is empty, the
        /// combo is left unbound with no items.
        /// </summary>
        private void BINDTITLE()
        {
            try
            {
                cmbTitle.Text = "";
                cmbTitle.DataSource = null;
                da = new SqlDataAdapter("select Title from APOS_Title order by Title_Id", con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Title");
                if (ds.Tables["APOS_Title"].Rows.Count > 0)
                {
                    cmbTitle.DataSource = ds.Tables["APOS_Title"];
                    cmbTitle.DisplayMember = "Title";
                    // SelectedIndex -1 leaves the combo empty after binding instead of showing the
                    // first title.
                    cmbTitle.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Refreshes dgvTITLE. Clearing DataSource first means that once the last title is deleted,
        /// the grid stays empty, because the binding below is skipped.
        /// </summary>
        private void BINDDGVTITLE()
        {
            try
            {
                dgvTITLE.DataSource = null;
                da = new SqlDataAdapter("select Title_Id,Title from APOS_Title order by Title_Id", con);
                dtTITLE = new DataTable();
                da.Fill(dtTITLE);
                if (dtTITLE.Rows.Count > 0)
                {
                    // AutoGenerateColumns is off, so the designer's three columns are kept. Only
                    // columns 0 and 1 are bound, by name; column 2 is the unbound remove icon that
                    // dgvTITLE_CellClick reacts to.
                    dgvTITLE.AutoGenerateColumns = false;
                    dgvTITLE.Columns[0].Name = "Title_Id";
                    dgvTITLE.Columns[0].DataPropertyName = "Title_Id";
                    dgvTITLE.Columns[1].Name = "Title";
                    dgvTITLE.Columns[1].DataPropertyName = "Title";
                    dgvTITLE.DataSource = dtTITLE;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Refreshes dgvDEFMESSAGE from AUTO_DefaultMsgType. Columns 0 to 2 are bound to the id,
        /// the type and the flag; column 3 is the delete icon handled in
        /// dgvDEFMESSAGE_CellContentClick.
        /// </summary>
        private void BINDDEFMSG()
        {
            try
            {
                dgvDEFMESSAGE.DataSource = null;
                da = new SqlDataAdapter("select DefMsgId,MessageType,DefMsg from AUTO_DefaultMsgType order by DefMsgId", con);
                dtDEFMSG = new DataTable();
                da.Fill(dtDEFMSG);
                if (dtDEFMSG.Rows.Count > 0)
                {
                    dgvDEFMESSAGE.AutoGenerateColumns = false;
                    dgvDEFMESSAGE.Columns[0].Name = "DefMsgId";
                    dgvDEFMESSAGE.Columns[0].DataPropertyName = "DefMsgId";
                    dgvDEFMESSAGE.Columns[1].Name = "MessageType";
                    dgvDEFMESSAGE.Columns[1].DataPropertyName = "MessageType";
                    dgvDEFMESSAGE.Columns[2].Name = "DefMsg";
                    dgvDEFMESSAGE.Columns[2].DataPropertyName = "DefMsg";
                    dgvDEFMESSAGE.DataSource = dtDEFMSG;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Binds cmbCustomerType to the type names in TypeSequence order, with nothing selected.
        /// DataSource is not cleared first, so with zero rows the combo keeps whatever binding it
        /// already had. This method is public, unlike the other binders.
        /// </summary>
        public void CUSTOMERTYPE()
        {
            try
            {
                da = new SqlDataAdapter("select CustomerType from AUTO_CustomerType order by TypeSequence", con);
                dsCUSTOMERTYPE = new DataSet();
                da.Fill(dsCUSTOMERTYPE, "AUTO_CustomerType");
                if (dsCUSTOMERTYPE.Tables["AUTO_CustomerType"].Rows.Count > 0)
                {
                    cmbCustomerType.DataSource = dsCUSTOMERTYPE.Tables["AUTO_CustomerType"];
                    cmbCustomerType.DisplayMember = "CustomerType";
                    cmbCustomerType.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Refreshes dgvCUSTOMERTYPE. Hidden column 0 holds CTypeId, which
        /// dgvCUSTOMERTYPE_CellContentClick reads to delete a row; column 3 is the delete icon.
        /// </summary>
        private void BINDCUSTOMERTYPE()
        {
            try
            {
                dgvCUSTOMERTYPE.DataSource = null;
                da = new SqlDataAdapter("select CTypeId,CustomerType,TypeSequence from AUTO_CustomerType order by TypeSequence", con);
                dtCUSTOMERTYPE = new DataTable();
                da.Fill(dtCUSTOMERTYPE);
                if (dtCUSTOMERTYPE.Rows.Count > 0)
                {
                    dgvCUSTOMERTYPE.AutoGenerateColumns = false;
                    dgvCUSTOMERTYPE.Columns[0].Name = "CTypeId";
                    dgvCUSTOMERTYPE.Columns[0].DataPropertyName = "CTypeId";
                    dgvCUSTOMERTYPE.Columns[1].Name = "CustomerType";
                    dgvCUSTOMERTYPE.Columns[1].DataPropertyName = "CustomerType";
                    dgvCUSTOMERTYPE.Columns[2].Name = "TypeSequence";
                    dgvCUSTOMERTYPE.Columns[2].DataPropertyName = "TypeSequence";
                    dgvCUSTOMERTYPE.DataSource = dtCUSTOMERTYPE;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Refreshes dgvInvoiceType. Hidden column 0 holds InvTypeId for deletes; column 2 shows
        /// the DefInvType flag, which dgvInvoiceType_CellClick turns back into a Boolean.
        /// </summary>
        private void BINDINVOICETYPE()
        {
            try
            {
                dgvInvoiceType.DataSource = null;
                da = new SqlDataAdapter("select InvTypeId,InvoiceType,DefInvType from AUTO_InvoiceType order by InvTypeId", con);
                dtINVTYPE = new DataTable();
                da.Fill(dtINVTYPE);
                if (dtINVTYPE.Rows.Count > 0)
                {
                    dgvInvoiceType.AutoGenerateColumns = false;
                    dgvInvoiceType.Columns[0].Name = "InvTypeId";
                    dgvInvoiceType.Columns[0].DataPropertyName = "InvTypeId";
                    dgvInvoiceType.Columns[1].Name = "InvoiceType";
                    dgvInvoiceType.Columns[1].DataPropertyName = "InvoiceType";
                    dgvInvoiceType.Columns[2].Name = "DefInvType";
                    dgvInvoiceType.Columns[2].DataPropertyName = "DefInvType";
                    dgvInvoiceType.DataSource = dtINVTYPE;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Refreshes dgvReportPath. It has one bound column, the path itself, which also serves as
        /// the delete key, plus the delete icon in column 1.
        /// </summary>
        private void BINDREPORTPATH()
        {
            try
            {
                dgvReportPath.DataSource = null;
                da = new SqlDataAdapter("select ReportPath from APOS_ReportPath", con);
                dtRPTPATH = new DataTable();
                da.Fill(dtRPTPATH);
                if (dtRPTPATH.Rows.Count > 0)
                {
                    dgvReportPath.AutoGenerateColumns = false;
                    dgvReportPath.Columns[0].Name = "ReportPath";
                    dgvReportPath.Columns[0].DataPropertyName = "ReportPath";
                    dgvReportPath.DataSource = dtRPTPATH;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fires on every change to the discount type text, including typing, list selection and
        /// the clears done in code. It looks up the stored order for that exact name and shows it.
        /// When no row matches, including an empty name, txtDiscOrder is blanked.
        /// </summary>
        private void cmbDiscType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                da = new SqlDataAdapter("select DiscOrder from AUTO_ItemDiscOrder where DiscName=@DiscName", con);
                da.SelectCommand.Parameters.AddWithValue("@DiscName", cmbDiscType.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "AUTO_ItemDiscOrder");
                txtDiscOrder.Text = ((ds.Tables["AUTO_ItemDiscOrder"].Rows.Count <= 0) ? "" : ds.Tables["AUTO_ItemDiscOrder"].Rows[0]["DiscOrder"].ToString());
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 530", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, "ERROR 534", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtDiscOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters such as Backspace reach the box; every other key
            // press is swallowed.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills cmbDiscType with all stored discount names, with nothing selected. Setting
        /// SelectedIndex to -1 changes the text, which fires cmbDiscType_TextChanged. With zero
        /// rows the existing binding is left as it was.
        /// </summary>
        public void ITEMDISCORDER()
        {
            try
            {
                da = new SqlDataAdapter("select DiscName from AUTO_ItemDiscOrder", con);
                dsDISCNAME = new DataSet();
                da.Fill(dsDISCNAME, "AUTO_ItemDiscOrder");
                if (dsDISCNAME.Tables["AUTO_ItemDiscOrder"].Rows.Count > 0)
                {
                    cmbDiscType.DataSource = dsDISCNAME.Tables["AUTO_ItemDiscOrder"];
                    cmbDiscType.DisplayMember = "DiscName";
                    cmbDiscType.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reset only clears the Mail Setup fields; on any other tab the button does nothing.
        /// Nothing is deleted from the database.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tbMailSetup)
            {
                txtSenderMId.Text = "";
                txtSenderMPwd.Text = "";
                txtReceiverMId.Text = "";
                txtDefPOS.Text = "";
                txtSenderMId.Focus();
            }
        }

        private void cmbMessagType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so a message type can only be picked from the list
            // or set by a grid click.
            e.Handled = true;
        }

        private void cmbMessagType_MouseClick(object sender, MouseEventArgs e)
        {
            // Hides the empty-field warning once the user clicks the combo.
            toolTip.Hide(cmbMessagType);
        }

        /// <summary>
        /// Clicking the type cell (column 1) of a data row copies the type and its default flag
        /// into the editors for re-saving. RowIndex -1 is the header row and is ignored. The flag
        /// column's formatted text is "True" or "False", which Convert.ToBoolean parses.
        /// </summary>
        private void dgvDEFMESSAGE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                cmbMessagType.Text = dgvDEFMESSAGE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                chkDefMsg.Checked = Convert.ToBoolean(dgvDEFMESSAGE.Rows[e.RowIndex].Cells[2].FormattedValue.ToString());
            }
        }

        /// <summary>
        /// Clicking the delete icon in column 3 removes the row whose id is in hidden column 0,
        /// then rebinds. There is no confirmation prompt, and the delete runs outside any try
        /// block.
        /// </summary>
        private void dgvDEFMESSAGE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                id = Convert.ToInt32(dgvDEFMESSAGE.Rows[e.RowIndex].Cells[0].FormattedValue);
                cmd = new SqlCommand("delete from AUTO_DefaultMsgType where DefMsgId=@DefMsgId", con);
                cmd.Parameters.AddWithValue("@DefMsgId", id);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                BINDDEFMSG();
            }
        }

        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press in the title box hides the empty-title warning.
            toolTip.Hide(cmbTitle);
        }

        /// <summary>
        /// A click in column 2, the remove icon, deletes that title by its hidden Title_Id. Both
        /// bindings are then refreshed so the combo and the grid agree.
        /// </summary>
        private void dgvTITLE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    titleid = Convert.ToInt32(dgvTITLE.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from APOS_Title where Title_Id=@Title_Id", con);
                    cmd.Parameters.AddWithValue("@Title_Id", titleid);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    BINDTITLE();
                    BINDDGVTITLE();
                    cmbTitle.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR 624", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR 628", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Hides the warning on the first key press. Only digits and control keys are accepted;
        /// together with MaxLength 5 from InitializeComponent, that allows at most five digits.
        /// </summary>
        private void txtROTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtROTax);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter for the final-bill round-off value.
        /// </summary>
        private void txtROFBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtROFBill);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The tax round-off mode combo cannot be typed into; KeyDown also blocks the Delete key.
        /// The value therefore comes only from the dropdown or from code.
        /// </summary>
        private void cmbROTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbROTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same typing block for the bill round-off mode combo.
        /// </summary>
        private void cmbROFBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbROFBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking the invoice type cell copies its name and its default flag back into the
        /// editors.
        /// </summary>
        private void dgvInvoiceType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                cmbInvoiceType.Text = dgvInvoiceType.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                chkDefInvType.Checked = Convert.ToBoolean(dgvInvoiceType.Rows[e.RowIndex].Cells[2].FormattedValue.ToString());
            }
        }

        /// <summary>
        /// The delete icon in column 3 removes the invoice type by the id in hidden column 0, then
        /// rebinds the grid.
        /// </summary>
        private void dgvInvoiceType_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                id = Convert.ToInt32(dgvInvoiceType.Rows[e.RowIndex].Cells[0].FormattedValue);
                cmd = new SqlCommand("delete from AUTO_InvoiceType where InvTypeId=@InvTypeId", con);
                cmd.Parameters.AddWithValue("@InvTypeId", id);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                BINDINVOICETYPE();
            }
        }

        /// <summary>
        /// Clears the selection after each rebind, so no row looks selected after a refresh.
        /// </summary>
        private void dgvInvoiceType_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvInvoiceType.ClearSelection();
        }

        private void dgvDEFMESSAGE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDEFMESSAGE.ClearSelection();
        }

        /// <summary>
        /// The delete icon in column 1 removes every row whose ReportPath equals the text in column
        /// 0, then rebinds.
        /// </summary>
        private void dgvReportPath_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                cmd = new SqlCommand("delete from APOS_ReportPath where ReportPath=@ReportPath", con);
                cmd.Parameters.AddWithValue("@ReportPath", dgvReportPath.Rows[e.RowIndex].Cells[0].FormattedValue.ToString());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                BINDREPORTPATH();
                txtReportPath.Focus();
            }
        }

        /// <summary>
        /// Clicking either the name or the sequence cell loads both values into the editors, so
        /// Save then updates that type's order.
        /// </summary>
        private void dgvCUSTOMERTYPE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 2) && e.RowIndex >= 0)
            {
                cmbCustomerType.Text = dgvCUSTOMERTYPE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                txtTypeSequence.Text = dgvCUSTOMERTYPE.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Deletes the customer type by the CTypeId in hidden column 0, then refreshes both the
        /// combo and the grid.
        /// </summary>
        private void dgvCUSTOMERTYPE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                id = Convert.ToInt32(dgvCUSTOMERTYPE.Rows[e.RowIndex].Cells[0].FormattedValue);
                cmd = new SqlCommand("delete from AUTO_CustomerType where CTypeId=@CTypeId", con);
                cmd.Parameters.AddWithValue("@CTypeId", id);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                CUSTOMERTYPE();
                BINDCUSTOMERTYPE();
            }
        }

        private void dgvCUSTOMERTYPE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCUSTOMERTYPE.ClearSelection();
        }

        /// <summary>
        /// Column 1 is the delete icon, so this copy into txtReportPath runs on the same click that
        /// dgvReportPath_CellContentClick handles as a delete.
        /// </summary>
        private void dgvReportPath_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                txtReportPath.Text = dgvReportPath.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
            }
        }

        private void dgvReportPath_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvReportPath.ClearSelection();
        }

        /// <summary>
        /// Lets the user pick or create a folder. A backslash is appended so the stored path always
        /// ends with a separator.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.ShowNewFolderButton = true;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtReportPath.Text = folderBrowserDialog.SelectedPath + "\\";
            }
        }

        private void dgvTITLE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTITLE.ClearSelection();
        }

        private void cmbTitle_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbTitle);
        }

        /// <summary>
        /// Checking the box stores the current title as the single default, in one row that is
        /// updated if present and inserted if not. Unchecking it empties the table. If the box is
        /// checked while the title is empty, a message appears, nothing is stored, and the box
        /// stays checked.
        /// </summary>
        private void chkDefaultTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkDefaultTitle.Checked)
                {
                    if (string.IsNullOrEmpty(cmbTitle.Text.Trim()))
                    {
                        MessageBox.Show("Please Select Title");
                    }
                    else
                    {
                        cmd = new SqlCommand("select Count(*) from APOS_DefaultTitle", con);
                        con.Open();
                        int num = (int)cmd.ExecuteScalar();
                        con.Close();
                        // Any count above zero updates every row to the new title rather than
                        // adding another.
                        if (num > 0)
                        {
                            cmd = new SqlCommand("update APOS_DefaultTitle set Default_Title=@Default_Title", con);
                            cmd.Parameters.AddWithValue("@Default_Title", cmbTitle.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmd = new SqlCommand("insert into APOS_DefaultTitle(Default_Title)values(@Default_Title)", con);
                            cmd.Parameters.AddWithValue("@Default_Title", cmbTitle.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        MessageBox.Show("Default Title Set Successfully");
                        cmbTitle.Focus();
                    }
                }
                // A separate test rather than else: it runs whenever the box ends up unchecked,
                // clearing the stored default.
                if (!chkDefaultTitle.Checked)
                {
                    cmd = new SqlCommand("truncate table APOS_DefaultTitle", con);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR 624", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "ERROR 628", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
        /// control does.
        /// </summary>
        private void Default_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                switch (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                {
                    case DialogResult.OK:
                        Close();
                        break;
                    case DialogResult.Cancel:
                        break;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress stops Enter from also reaching the focused control. Focus then
                // moves to the next tab stop, wrapping from the last control back to the first.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, forward: true, tabStopOnly: true, nested: true, wrap: true);
            }
        }

        private void cmbSCMCARD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The card-search combo accepts no typed characters; KeyDown below also blocks Delete
            // and Backspace.
            e.Handled = true;
        }

        private void cmbSCMCARD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handler for the Close button; same confirmation as the toolbar close.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void cmbInvoiceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Replaces each typed character with its upper-case form, so stored invoice types are
            // upper case.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Releases the designer container when disposing; the base Form handles the rest.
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
        /// Creates and lays out every control and wires its event handlers. These include
        /// tabControl1.SelectedIndexChanged, the Save, Reset, Close and Browse clicks, the grid
        /// click and binding handlers, and the form's Load and KeyDown. It also sets KeyPreview and
        /// the MaxLength limits that the key handlers rely on.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Default));
            tabControl1 = new TabControl();
            tbParameter = new TabPage();
            gbROParameter = new GroupBox();
            cmbROFBill = new ComboBox();
            cmbROTax = new ComboBox();
            txtROFBill = new TextBox();
            txtROTax = new TextBox();
            label8 = new Label();
            label7 = new Label();
            numericUpDown1 = new NumericUpDown();
            txtDPMO = new TextBox();
            cmbPCTV = new ComboBox();
            txtISCWidth = new TextBox();
            txtICWidth = new TextBox();
            cmbIHelp = new ComboBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            tbTiming = new TabPage();
            gbTSReport = new GroupBox();
            txtTS7 = new TextBox();
            txtTS6 = new TextBox();
            txtTS5 = new TextBox();
            txtTS4 = new TextBox();
            txtTS3 = new TextBox();
            txtTS2 = new TextBox();
            txtTS1 = new TextBox();
            label18 = new Label();
            label17 = new Label();
            label16 = new Label();
            label15 = new Label();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            gbTimingSetup = new GroupBox();
            label21 = new Label();
            label20 = new Label();
            txtS3To = new TextBox();
            txtST3 = new TextBox();
            txtS2To = new TextBox();
            txtST2 = new TextBox();
            txtS1To = new TextBox();
            txtST1 = new TextBox();
            label19 = new Label();
            label11 = new Label();
            label10 = new Label();
            label9 = new Label();
            tbRefNo = new TabPage();
            chkYNTSsnProduct = new CheckBox();
            cmbSCMCARD = new ComboBox();
            label32 = new Label();
            txtCAutoGenerate = new TextBox();
            txtICAutoGenerate = new TextBox();
            chkCAutoGenerate = new CheckBox();
            chkICAutoGenerate = new CheckBox();
            txtARRefNo = new TextBox();
            txtPOSOrder = new TextBox();
            cmbGCCode = new ComboBox();
            txtPOSBal = new TextBox();
            txtPRefNo = new TextBox();
            txtRRefNo = new TextBox();
            cmbOBSeries = new ComboBox();
            cmbILoc = new ComboBox();
            label29 = new Label();
            label28 = new Label();
            label27 = new Label();
            label26 = new Label();
            label25 = new Label();
            label24 = new Label();
            label23 = new Label();
            label22 = new Label();
            tbTSClass = new TabPage();
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            cmbSNIS = new ComboBox();
            label30 = new Label();
            tbBLSetup = new TabPage();
            chkExpiryDate = new CheckBox();
            gbLOTSOn = new GroupBox();
            txtAutomatic = new TextBox();
            rbtnAutomatic = new RadioButton();
            rbtnManual = new RadioButton();
            chkActivate = new CheckBox();
            tbTitleSetup = new TabPage();
            dgvTITLE = new DataGridView();
            Column9 = new DataGridViewTextBoxColumn();
            Column10 = new DataGridViewTextBoxColumn();
            Column11 = new DataGridViewImageColumn();
            label31 = new Label();
            cmbTitle = new ComboBox();
            chkDefaultTitle = new CheckBox();
            tbItemHelp = new TabPage();
            groupBox1 = new GroupBox();
            rbtnDesc = new RadioButton();
            rbtnCode = new RadioButton();
            tbMailSetup = new TabPage();
            txtDefPOS = new TextBox();
            txtReceiverMId = new TextBox();
            txtSenderMPwd = new TextBox();
            txtSenderMId = new TextBox();
            label36 = new Label();
            label35 = new Label();
            label34 = new Label();
            label33 = new Label();
            tbDiscountSetup = new TabPage();
            txtDiscOrder = new TextBox();
            cmbDiscType = new ComboBox();
            label38 = new Label();
            label37 = new Label();
            tbDiscMarginPriority = new TabPage();
            rbtnA = new RadioButton();
            rbtnP = new RadioButton();
            tbMessageSetup = new TabPage();
            dgvDEFMESSAGE = new DataGridView();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewImageColumn();
            chkDefMsg = new CheckBox();
            cmbMessagType = new ComboBox();
            label39 = new Label();
            tbInvoiceType = new TabPage();
            dgvInvoiceType = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewImageColumn1 = new DataGridViewImageColumn();
            chkDefInvType = new CheckBox();
            cmbInvoiceType = new ComboBox();
            label40 = new Label();
            tbReportPath = new TabPage();
            label41 = new Label();
            txtReportPath = new TextBox();
            btnBrowse = new Button();
            dgvReportPath = new DataGridView();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewImageColumn2 = new DataGridViewImageColumn();
            btnClose = new Button();
            btnSave = new Button();
            btnReset = new Button();
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripPrint = new ToolStripButton();
            tbCustomerTypeSetup = new TabPage();
            dgvCUSTOMERTYPE = new DataGridView();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            dataGridViewImageColumn3 = new DataGridViewImageColumn();
            txtTypeSequence = new TextBox();
            cmbCustomerType = new ComboBox();
            label42 = new Label();
            label43 = new Label();
            tabControl1.SuspendLayout();
            tbParameter.SuspendLayout();
            gbROParameter.SuspendLayout();
            ((ISupportInitialize)numericUpDown1).BeginInit();
            tbTiming.SuspendLayout();
            gbTSReport.SuspendLayout();
            gbTimingSetup.SuspendLayout();
            tbRefNo.SuspendLayout();
            tbTSClass.SuspendLayout();
            ((ISupportInitialize)dataGridView1).BeginInit();
            tbBLSetup.SuspendLayout();
            gbLOTSOn.SuspendLayout();
            tbTitleSetup.SuspendLayout();
            ((ISupportInitialize)dgvTITLE).BeginInit();
            tbItemHelp.SuspendLayout();
            groupBox1.SuspendLayout();
            tbMailSetup.SuspendLayout();
            tbDiscountSetup.SuspendLayout();
            tbDiscMarginPriority.SuspendLayout();
            tbMessageSetup.SuspendLayout();
            ((ISupportInitialize)dgvDEFMESSAGE).BeginInit();
            tbInvoiceType.SuspendLayout();
            ((ISupportInitialize)dgvInvoiceType).BeginInit();
            tbReportPath.SuspendLayout();
            ((ISupportInitialize)dgvReportPath).BeginInit();
            toolStrip1.SuspendLayout();
            tbCustomerTypeSetup.SuspendLayout();
            ((ISupportInitialize)dgvCUSTOMERTYPE).BeginInit();
            SuspendLayout();
            tabControl1.Controls.Add(tbParameter);
            tabControl1.Controls.Add(tbTiming);
            tabControl1.Controls.Add(tbRefNo);
            tabControl1.Controls.Add(tbTSClass);
            tabControl1.Controls.Add(tbBLSetup);
            tabControl1.Controls.Add(tbTitleSetup);
            tabControl1.Controls.Add(tbItemHelp);
            tabControl1.Controls.Add(tbMailSetup);
            tabControl1.Controls.Add(tbDiscountSetup);
            tabControl1.Controls.Add(tbDiscMarginPriority);
            tabControl1.Controls.Add(tbMessageSetup);
            tabControl1.Controls.Add(tbCustomerTypeSetup);
            tabControl1.Controls.Add(tbInvoiceType);
            tabControl1.Controls.Add(tbReportPath);
            tabControl1.Location = new Point(3, 31);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(805, 345);
            tabControl1.TabIndex = 0;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            tbParameter.BackColor = SystemColors.ButtonHighlight;
            tbParameter.Controls.Add(gbROParameter);
            tbParameter.Controls.Add(numericUpDown1);
            tbParameter.Controls.Add(txtDPMO);
            tbParameter.Controls.Add(cmbPCTV);
            tbParameter.Controls.Add(txtISCWidth);
            tbParameter.Controls.Add(txtICWidth);
            tbParameter.Controls.Add(cmbIHelp);
            tbParameter.Controls.Add(label6);
            tbParameter.Controls.Add(label5);
            tbParameter.Controls.Add(label4);
            tbParameter.Controls.Add(label3);
            tbParameter.Controls.Add(label2);
            tbParameter.Controls.Add(label1);
            tbParameter.Location = new Point(4, 25);
            tbParameter.Name = "tbParameter";
            tbParameter.Padding = new Padding(3);
            tbParameter.Size = new Size(797, 316);
            tbParameter.TabIndex = 0;
            tbParameter.Text = "Parameter";
            gbROParameter.Controls.Add(cmbROFBill);
            gbROParameter.Controls.Add(cmbROTax);
            gbROParameter.Controls.Add(txtROFBill);
            gbROParameter.Controls.Add(txtROTax);
            gbROParameter.Controls.Add(label8);
            gbROParameter.Controls.Add(label7);
            gbROParameter.ForeColor = Color.DarkBlue;
            gbROParameter.Location = new Point(27, 192);
            gbROParameter.Name = "gbROParameter";
            gbROParameter.Size = new Size(393, 93);
            gbROParameter.TabIndex = 7;
            gbROParameter.TabStop = false;
            gbROParameter.Text = "Round Off Parameters";
            cmbROFBill.FormattingEnabled = true;
            cmbROFBill.Items.AddRange(new object[3] { "High", "Low", "Both " });
            cmbROFBill.Location = new Point(282, 48);
            cmbROFBill.Name = "cmbROFBill";
            cmbROFBill.Size = new Size(67, 24);
            cmbROFBill.TabIndex = 10;
            cmbROFBill.Text = "Both ";
            cmbROFBill.KeyDown += cmbROFBill_KeyDown;
            cmbROFBill.KeyPress += cmbROFBill_KeyPress;
            cmbROTax.FormattingEnabled = true;
            cmbROTax.Items.AddRange(new object[3] { "High", "Low", "Both" });
            cmbROTax.Location = new Point(282, 23);
            cmbROTax.Name = "cmbROTax";
            cmbROTax.Size = new Size(67, 24);
            cmbROTax.TabIndex = 8;
            cmbROTax.Text = "Low";
            cmbROTax.KeyDown += cmbROTax_KeyDown;
            cmbROTax.KeyPress += cmbROTax_KeyPress;
            txtROFBill.Location = new Point(180, 48);
            txtROFBill.MaxLength = 5;
            txtROFBill.Name = "txtROFBill";
            txtROFBill.Size = new Size(100, 23);
            txtROFBill.TabIndex = 9;
            txtROFBill.KeyPress += txtROFBill_KeyPress;
            txtROTax.Location = new Point(180, 23);
            txtROTax.MaxLength = 5;
            txtROTax.Name = "txtROTax";
            txtROTax.Size = new Size(100, 23);
            txtROTax.TabIndex = 7;
            txtROTax.KeyPress += txtROTax_KeyPress;
            label8.AutoSize = true;
            label8.ForeColor = Color.Black;
            label8.Location = new Point(15, 51);
            label8.Name = "label8";
            label8.Size = new Size(134, 16);
            label8.TabIndex = 19;
            label8.Text = "Round off for Final Bill";
            label7.AutoSize = true;
            label7.ForeColor = Color.Black;
            label7.Location = new Point(15, 26);
            label7.Name = "label7";
            label7.Size = new Size(108, 16);
            label7.TabIndex = 18;
            label7.Text = "Round off for Tax";
            numericUpDown1.Location = new Point(207, 145);
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(62, 23);
            numericUpDown1.TabIndex = 6;
            txtDPMO.Location = new Point(207, 120);
            txtDPMO.Name = "txtDPMO";
            txtDPMO.Size = new Size(104, 23);
            txtDPMO.TabIndex = 5;
            cmbPCTV.FormattingEnabled = true;
            cmbPCTV.Items.AddRange(new object[3] { "On Per Item", "On %", "On Amount" });
            cmbPCTV.Location = new Point(207, 94);
            cmbPCTV.Name = "cmbPCTV";
            cmbPCTV.Size = new Size(104, 24);
            cmbPCTV.TabIndex = 4;
            txtISCWidth.Location = new Point(207, 69);
            txtISCWidth.Name = "txtISCWidth";
            txtISCWidth.Size = new Size(104, 23);
            txtISCWidth.TabIndex = 3;
            txtICWidth.Location = new Point(207, 44);
            txtICWidth.Name = "txtICWidth";
            txtICWidth.Size = new Size(104, 23);
            txtICWidth.TabIndex = 2;
            cmbIHelp.FormattingEnabled = true;
            cmbIHelp.Items.AddRange(new object[4] { "Code-001", "Category-002", "Group-003", "BarCode-004" });
            cmbIHelp.Location = new Point(207, 18);
            cmbIHelp.Name = "cmbIHelp";
            cmbIHelp.Size = new Size(104, 24);
            cmbIHelp.TabIndex = 1;
            label6.AutoSize = true;
            label6.ForeColor = Color.Black;
            label6.Location = new Point(24, 147);
            label6.Name = "label6";
            label6.Size = new Size(158, 16);
            label6.TabIndex = 5;
            label6.Text = "POS Billing Screen Format";
            label5.AutoSize = true;
            label5.ForeColor = Color.Black;
            label5.Location = new Point(24, 123);
            label5.Name = "label5";
            label5.Size = new Size(183, 16);
            label5.TabIndex = 4;
            label5.Text = "Date Period for Modified Order";
            label4.AutoSize = true;
            label4.ForeColor = Color.Black;
            label4.Location = new Point(24, 97);
            label4.Name = "label4";
            label4.Size = new Size(177, 16);
            label4.TabIndex = 3;
            label4.Text = "Packing Charge Type && Value";
            label3.AutoSize = true;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(24, 72);
            label3.Name = "label3";
            label3.Size = new Size(139, 16);
            label3.TabIndex = 2;
            label3.Text = "Item Short Code Width";
            label2.AutoSize = true;
            label2.ForeColor = Color.Black;
            label2.Location = new Point(24, 47);
            label2.Name = "label2";
            label2.Size = new Size(104, 16);
            label2.TabIndex = 1;
            label2.Text = "Item Code Width";
            label1.AutoSize = true;
            label1.ForeColor = Color.Black;
            label1.Location = new Point(24, 21);
            label1.Name = "label1";
            label1.Size = new Size(83, 16);
            label1.TabIndex = 0;
            label1.Text = "Item Help On";
            tbTiming.BackColor = SystemColors.ButtonHighlight;
            tbTiming.Controls.Add(gbTSReport);
            tbTiming.Controls.Add(gbTimingSetup);
            tbTiming.Location = new Point(4, 25);
            tbTiming.Name = "tbTiming";
            tbTiming.Padding = new Padding(3);
            tbTiming.Size = new Size(797, 316);
            tbTiming.TabIndex = 1;
            tbTiming.Text = "Timing";
            gbTSReport.Controls.Add(txtTS7);
            gbTSReport.Controls.Add(txtTS6);
            gbTSReport.Controls.Add(txtTS5);
            gbTSReport.Controls.Add(txtTS4);
            gbTSReport.Controls.Add(txtTS3);
            gbTSReport.Controls.Add(txtTS2);
            gbTSReport.Controls.Add(txtTS1);
            gbTSReport.Controls.Add(label18);
            gbTSReport.Controls.Add(label17);
            gbTSReport.Controls.Add(label16);
            gbTSReport.Controls.Add(label15);
            gbTSReport.Controls.Add(label14);
            gbTSReport.Controls.Add(label13);
            gbTSReport.Controls.Add(label12);
            gbTSReport.ForeColor = Color.DarkBlue;
            gbTSReport.Location = new Point(15, 110);
            gbTSReport.Name = "gbTSReport";
            gbTSReport.Size = new Size(416, 199);
            gbTSReport.TabIndex = 7;
            gbTSReport.TabStop = false;
            gbTSReport.Text = "Time Slot for Report";
            txtTS7.Location = new Point(145, 167);
            txtTS7.Name = "txtTS7";
            txtTS7.Size = new Size(72, 23);
            txtTS7.TabIndex = 13;
            txtTS6.Location = new Point(145, 142);
            txtTS6.Name = "txtTS6";
            txtTS6.Size = new Size(72, 23);
            txtTS6.TabIndex = 12;
            txtTS5.Location = new Point(145, 117);
            txtTS5.Name = "txtTS5";
            txtTS5.Size = new Size(72, 23);
            txtTS5.TabIndex = 11;
            txtTS4.Location = new Point(145, 92);
            txtTS4.Name = "txtTS4";
            txtTS4.Size = new Size(72, 23);
            txtTS4.TabIndex = 10;
            txtTS3.Location = new Point(145, 67);
            txtTS3.Name = "txtTS3";
            txtTS3.Size = new Size(72, 23);
            txtTS3.TabIndex = 9;
            txtTS2.Location = new Point(145, 42);
            txtTS2.Name = "txtTS2";
            txtTS2.Size = new Size(72, 23);
            txtTS2.TabIndex = 8;
            txtTS1.Location = new Point(145, 17);
            txtTS1.Name = "txtTS1";
            txtTS1.Size = new Size(72, 23);
            txtTS1.TabIndex = 7;
            label18.AutoSize = true;
            label18.ForeColor = Color.Black;
            label18.Location = new Point(51, 170);
            label18.Name = "label18";
            label18.Size = new Size(74, 16);
            label18.TabIndex = 6;
            label18.Text = "Time Slot 7";
            label17.AutoSize = true;
            label17.ForeColor = Color.Black;
            label17.Location = new Point(51, 145);
            label17.Name = "label17";
            label17.Size = new Size(74, 16);
            label17.TabIndex = 5;
            label17.Text = "Time Slot 6";
            label16.AutoSize = true;
            label16.ForeColor = Color.Black;
            label16.Location = new Point(51, 120);
            label16.Name = "label16";
            label16.Size = new Size(74, 16);
            label16.TabIndex = 4;
            label16.Text = "Time Slot 5";
            label15.AutoSize = true;
            label15.ForeColor = Color.Black;
            label15.Location = new Point(51, 95);
            label15.Name = "label15";
            label15.Size = new Size(74, 16);
            label15.TabIndex = 3;
            label15.Text = "Time Slot 4";
            label14.AutoSize = true;
            label14.ForeColor = Color.Black;
            label14.Location = new Point(51, 70);
            label14.Name = "label14";
            label14.Size = new Size(74, 16);
            label14.TabIndex = 2;
            label14.Text = "Time Slot 3";
            label13.AutoSize = true;
            label13.ForeColor = Color.Black;
            label13.Location = new Point(51, 45);
            label13.Name = "label13";
            label13.Size = new Size(74, 16);
            label13.TabIndex = 1;
            label13.Text = "Time Slot 2";
            label12.AutoSize = true;
            label12.ForeColor = Color.Black;
            label12.Location = new Point(51, 20);
            label12.Name = "label12";
            label12.Size = new Size(74, 16);
            label12.TabIndex = 0;
            label12.Text = "Time Slot 1";
            gbTimingSetup.Controls.Add(label21);
            gbTimingSetup.Controls.Add(label20);
            gbTimingSetup.Controls.Add(txtS3To);
            gbTimingSetup.Controls.Add(txtST3);
            gbTimingSetup.Controls.Add(txtS2To);
            gbTimingSetup.Controls.Add(txtST2);
            gbTimingSetup.Controls.Add(txtS1To);
            gbTimingSetup.Controls.Add(txtST1);
            gbTimingSetup.Controls.Add(label19);
            gbTimingSetup.Controls.Add(label11);
            gbTimingSetup.Controls.Add(label10);
            gbTimingSetup.Controls.Add(label9);
            gbTimingSetup.ForeColor = Color.DarkBlue;
            gbTimingSetup.Location = new Point(15, 6);
            gbTimingSetup.Name = "gbTimingSetup";
            gbTimingSetup.Size = new Size(416, 100);
            gbTimingSetup.TabIndex = 0;
            gbTimingSetup.TabStop = false;
            gbTimingSetup.Text = "Timing Setup";
            label21.AutoSize = true;
            label21.ForeColor = Color.Black;
            label21.Location = new Point(226, 69);
            label21.Name = "label21";
            label21.Size = new Size(23, 16);
            label21.TabIndex = 14;
            label21.Text = "To";
            label20.AutoSize = true;
            label20.ForeColor = Color.Black;
            label20.Location = new Point(226, 44);
            label20.Name = "label20";
            label20.Size = new Size(23, 16);
            label20.TabIndex = 13;
            label20.Text = "To";
            txtS3To.Location = new Point(255, 66);
            txtS3To.Name = "txtS3To";
            txtS3To.Size = new Size(72, 23);
            txtS3To.TabIndex = 6;
            txtST3.Location = new Point(145, 66);
            txtST3.Name = "txtST3";
            txtST3.Size = new Size(72, 23);
            txtST3.TabIndex = 5;
            txtS2To.Location = new Point(255, 41);
            txtS2To.Name = "txtS2To";
            txtS2To.Size = new Size(72, 23);
            txtS2To.TabIndex = 4;
            txtST2.Location = new Point(145, 41);
            txtST2.Name = "txtST2";
            txtST2.Size = new Size(72, 23);
            txtST2.TabIndex = 3;
            txtS1To.Location = new Point(255, 16);
            txtS1To.Name = "txtS1To";
            txtS1To.Size = new Size(72, 23);
            txtS1To.TabIndex = 2;
            txtST1.Location = new Point(145, 16);
            txtST1.Name = "txtST1";
            txtST1.Size = new Size(72, 23);
            txtST1.TabIndex = 1;
            label19.AutoSize = true;
            label19.ForeColor = Color.Black;
            label19.Location = new Point(225, 19);
            label19.Name = "label19";
            label19.Size = new Size(23, 16);
            label19.TabIndex = 4;
            label19.Text = "To";
            label11.AutoSize = true;
            label11.ForeColor = Color.Black;
            label11.Location = new Point(50, 70);
            label11.Name = "label11";
            label11.Size = new Size(88, 16);
            label11.TabIndex = 2;
            label11.Text = "Shift Timing 3";
            label10.AutoSize = true;
            label10.ForeColor = Color.Black;
            label10.Location = new Point(51, 44);
            label10.Name = "label10";
            label10.Size = new Size(88, 16);
            label10.TabIndex = 1;
            label10.Text = "Shift Timing 2";
            label9.AutoSize = true;
            label9.ForeColor = Color.Black;
            label9.Location = new Point(51, 19);
            label9.Name = "label9";
            label9.Size = new Size(88, 16);
            label9.TabIndex = 0;
            label9.Text = "Shift Timing 1";
            tbRefNo.BackColor = SystemColors.ButtonHighlight;
            tbRefNo.Controls.Add(chkYNTSsnProduct);
            tbRefNo.Controls.Add(cmbSCMCARD);
            tbRefNo.Controls.Add(label32);
            tbRefNo.Controls.Add(txtCAutoGenerate);
            tbRefNo.Controls.Add(txtICAutoGenerate);
            tbRefNo.Controls.Add(chkCAutoGenerate);
            tbRefNo.Controls.Add(chkICAutoGenerate);
            tbRefNo.Controls.Add(txtARRefNo);
            tbRefNo.Controls.Add(txtPOSOrder);
            tbRefNo.Controls.Add(cmbGCCode);
            tbRefNo.Controls.Add(txtPOSBal);
            tbRefNo.Controls.Add(txtPRefNo);
            tbRefNo.Controls.Add(txtRRefNo);
            tbRefNo.Controls.Add(cmbOBSeries);
            tbRefNo.Controls.Add(cmbILoc);
            tbRefNo.Controls.Add(label29);
            tbRefNo.Controls.Add(label28);
            tbRefNo.Controls.Add(label27);
            tbRefNo.Controls.Add(label26);
            tbRefNo.Controls.Add(label25);
            tbRefNo.Controls.Add(label24);
            tbRefNo.Controls.Add(label23);
            tbRefNo.Controls.Add(label22);
            tbRefNo.Location = new Point(4, 25);
            tbRefNo.Name = "tbRefNo";
            tbRefNo.Size = new Size(797, 316);
            tbRefNo.TabIndex = 3;
            tbRefNo.Text = "Reference No";
            chkYNTSsnProduct.AutoSize = true;
            chkYNTSsnProduct.ForeColor = Color.Black;
            chkYNTSsnProduct.Location = new Point(26, 287);
            chkYNTSsnProduct.Name = "chkYNTSsnProduct";
            chkYNTSsnProduct.RightToLeft = RightToLeft.Yes;
            chkYNTSsnProduct.Size = new Size(205, 20);
            chkYNTSsnProduct.TabIndex = 14;
            chkYNTSsnProduct.Text = "               YNT Session Product";
            chkYNTSsnProduct.UseVisualStyleBackColor = true;
            cmbSCMCARD.FormattingEnabled = true;
            cmbSCMCARD.Items.AddRange(new object[3] { "Mobile", "Member Card", "Both" });
            cmbSCMCARD.Location = new Point(244, 259);
            cmbSCMCARD.Name = "cmbSCMCARD";
            cmbSCMCARD.Size = new Size(121, 24);
            cmbSCMCARD.TabIndex = 13;
            cmbSCMCARD.Text = "Mobile";
            cmbSCMCARD.KeyDown += cmbSCMCARD_KeyDown;
            cmbSCMCARD.KeyPress += cmbSCMCARD_KeyPress;
            label32.AutoSize = true;
            label32.ForeColor = Color.Black;
            label32.Location = new Point(26, 262);
            label32.Name = "label32";
            label32.Size = new Size(203, 16);
            label32.TabIndex = 13;
            label32.Text = "Search Customer Mob./Card Wise";
            txtCAutoGenerate.Location = new Point(244, 209);
            txtCAutoGenerate.Name = "txtCAutoGenerate";
            txtCAutoGenerate.Size = new Size(121, 23);
            txtCAutoGenerate.TabIndex = 11;
            txtICAutoGenerate.Location = new Point(244, 184);
            txtICAutoGenerate.Name = "txtICAutoGenerate";
            txtICAutoGenerate.Size = new Size(121, 23);
            txtICAutoGenerate.TabIndex = 9;
            chkCAutoGenerate.AutoSize = true;
            chkCAutoGenerate.ForeColor = Color.Black;
            chkCAutoGenerate.Location = new Point(24, 211);
            chkCAutoGenerate.Name = "chkCAutoGenerate";
            chkCAutoGenerate.RightToLeft = RightToLeft.Yes;
            chkCAutoGenerate.Size = new Size(208, 20);
            chkCAutoGenerate.TabIndex = 10;
            chkCAutoGenerate.Text = "            Category AutoGenerate";
            chkCAutoGenerate.UseVisualStyleBackColor = true;
            chkICAutoGenerate.AutoSize = true;
            chkICAutoGenerate.ForeColor = Color.Black;
            chkICAutoGenerate.Location = new Point(24, 186);
            chkICAutoGenerate.Name = "chkICAutoGenerate";
            chkICAutoGenerate.RightToLeft = RightToLeft.Yes;
            chkICAutoGenerate.Size = new Size(208, 20);
            chkICAutoGenerate.TabIndex = 8;
            chkICAutoGenerate.Text = "          Item Code AutoGenerate";
            chkICAutoGenerate.UseVisualStyleBackColor = true;
            txtARRefNo.Location = new Point(244, 234);
            txtARRefNo.Name = "txtARRefNo";
            txtARRefNo.Size = new Size(121, 23);
            txtARRefNo.TabIndex = 12;
            txtPOSOrder.Location = new Point(244, 133);
            txtPOSOrder.Name = "txtPOSOrder";
            txtPOSOrder.Size = new Size(121, 23);
            txtPOSOrder.TabIndex = 6;
            cmbGCCode.FormattingEnabled = true;
            cmbGCCode.Items.AddRange(new object[3] { "Auto Code", "Manual", "Phone" });
            cmbGCCode.Location = new Point(244, 158);
            cmbGCCode.Name = "cmbGCCode";
            cmbGCCode.Size = new Size(121, 24);
            cmbGCCode.TabIndex = 7;
            txtPOSBal.Location = new Point(244, 108);
            txtPOSBal.Name = "txtPOSBal";
            txtPOSBal.Size = new Size(121, 23);
            txtPOSBal.TabIndex = 5;
            txtPRefNo.Location = new Point(244, 83);
            txtPRefNo.Name = "txtPRefNo";
            txtPRefNo.Size = new Size(121, 23);
            txtPRefNo.TabIndex = 4;
            txtRRefNo.Location = new Point(244, 58);
            txtRRefNo.Name = "txtRRefNo";
            txtRRefNo.Size = new Size(121, 23);
            txtRRefNo.TabIndex = 3;
            cmbOBSeries.FormattingEnabled = true;
            cmbOBSeries.Items.AddRange(new object[3] { "POS Wise", "POS-IP Wise", "Common" });
            cmbOBSeries.Location = new Point(244, 32);
            cmbOBSeries.Name = "cmbOBSeries";
            cmbOBSeries.Size = new Size(150, 24);
            cmbOBSeries.TabIndex = 2;
            cmbILoc.FormattingEnabled = true;
            cmbILoc.Items.AddRange(new object[2] { "Common", "POS Wise" });
            cmbILoc.Location = new Point(244, 6);
            cmbILoc.Name = "cmbILoc";
            cmbILoc.Size = new Size(150, 24);
            cmbILoc.TabIndex = 1;
            label29.AutoSize = true;
            label29.ForeColor = Color.Black;
            label29.Location = new Point(26, 237);
            label29.Name = "label29";
            label29.Size = new Size(102, 16);
            label29.TabIndex = 7;
            label29.Text = "AR Refrence No.";
            label28.AutoSize = true;
            label28.ForeColor = Color.Black;
            label28.Location = new Point(26, 136);
            label28.Name = "label28";
            label28.Size = new Size(115, 16);
            label28.TabIndex = 6;
            label28.Text = "POS Order Ref No.";
            label27.AutoSize = true;
            label27.ForeColor = Color.Black;
            label27.Location = new Point(26, 161);
            label27.Name = "label27";
            label27.Size = new Size(169, 16);
            label27.TabIndex = 5;
            label27.Text = "Generate Customer Code By";
            label26.AutoSize = true;
            label26.ForeColor = Color.Black;
            label26.Location = new Point(26, 111);
            label26.Name = "label26";
            label26.Size = new Size(103, 16);
            label26.TabIndex = 4;
            label26.Text = "POS Bal. Ref No.";
            label25.AutoSize = true;
            label25.ForeColor = Color.Black;
            label25.Location = new Point(26, 86);
            label25.Name = "label25";
            label25.Size = new Size(138, 16);
            label25.TabIndex = 3;
            label25.Text = "Payment Reference No";
            label24.AutoSize = true;
            label24.ForeColor = Color.Black;
            label24.Location = new Point(26, 61);
            label24.Name = "label24";
            label24.Size = new Size(135, 16);
            label24.TabIndex = 2;
            label24.Text = "Receipt Reference No.";
            label23.AutoSize = true;
            label23.ForeColor = Color.Black;
            label23.Location = new Point(26, 35);
            label23.Name = "label23";
            label23.Size = new Size(121, 16);
            label23.TabIndex = 1;
            label23.Text = "Order Bill Series On";
            label22.AutoSize = true;
            label22.ForeColor = Color.Black;
            label22.Location = new Point(26, 9);
            label22.Name = "label22";
            label22.Size = new Size(112, 16);
            label22.TabIndex = 0;
            label22.Text = "Inventory Location";
            tbTSClass.BackColor = SystemColors.ButtonHighlight;
            tbTSClass.Controls.Add(dataGridView1);
            tbTSClass.Controls.Add(cmbSNIS);
            tbTSClass.Controls.Add(label30);
            tbTSClass.ForeColor = Color.FromArgb(192, 64, 0);
            tbTSClass.Location = new Point(4, 25);
            tbTSClass.Name = "tbTSClass";
            tbTSClass.Size = new Size(797, 316);
            tbTSClass.TabIndex = 4;
            tbTSClass.Text = "Item Sub Class";
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle.BackColor = Color.FromArgb(255, 224, 192);
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            dataGridView1.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView1.ColumnHeadersHeight = 30;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[4] { Column1, Column3, Column2, Column4 });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.Azure;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(192, 64, 0);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.GridColor = Color.LightBlue;
            dataGridView1.Location = new Point(68, 71);
            dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.Azure;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.Tan;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = Color.Azure;
            dataGridViewCellStyle5.SelectionBackColor = Color.Tan;
            dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridView1.Size = new Size(451, 155);
            dataGridView1.TabIndex = 2;
            dataGridView1.TabStop = false;
            Column1.HeaderText = "Item SubClass";
            Column1.Name = "Column1";
            Column1.Width = 120;
            Column3.HeaderText = "Title";
            Column3.Name = "Column3";
            Column2.HeaderText = "Width";
            Column2.Name = "Column2";
            Column2.Width = 80;
            Column4.HeaderText = "Input";
            Column4.Name = "Column4";
            cmbSNIS.FormattingEnabled = true;
            cmbSNIS.Location = new Point(340, 29);
            cmbSNIS.Name = "cmbSNIS";
            cmbSNIS.Size = new Size(93, 24);
            cmbSNIS.TabIndex = 1;
            label30.AutoSize = true;
            label30.ForeColor = Color.Black;
            label30.Location = new Point(143, 32);
            label30.Name = "label30";
            label30.Size = new Size(176, 16);
            label30.TabIndex = 0;
            label30.Text = "Select No of Item SubClasses";
            tbBLSetup.BackColor = SystemColors.ButtonHighlight;
            tbBLSetup.Controls.Add(chkExpiryDate);
            tbBLSetup.Controls.Add(gbLOTSOn);
            tbBLSetup.Controls.Add(chkActivate);
            tbBLSetup.Location = new Point(4, 25);
            tbBLSetup.Name = "tbBLSetup";
            tbBLSetup.Size = new Size(797, 316);
            tbBLSetup.TabIndex = 5;
            tbBLSetup.Text = "Batch\\Lot Setup";
            chkExpiryDate.AutoSize = true;
            chkExpiryDate.ForeColor = Color.Black;
            chkExpiryDate.Location = new Point(47, 187);
            chkExpiryDate.Name = "chkExpiryDate";
            chkExpiryDate.Size = new Size(140, 20);
            chkExpiryDate.TabIndex = 5;
            chkExpiryDate.Text = "Activate Expiry Date";
            chkExpiryDate.UseVisualStyleBackColor = true;
            gbLOTSOn.Controls.Add(txtAutomatic);
            gbLOTSOn.Controls.Add(rbtnAutomatic);
            gbLOTSOn.Controls.Add(rbtnManual);
            gbLOTSOn.ForeColor = Color.DarkBlue;
            gbLOTSOn.Location = new Point(47, 72);
            gbLOTSOn.Name = "gbLOTSOn";
            gbLOTSOn.Size = new Size(304, 92);
            gbLOTSOn.TabIndex = 1;
            gbLOTSOn.TabStop = false;
            gbLOTSOn.Text = "Lot Stock On";
            txtAutomatic.Location = new Point(119, 52);
            txtAutomatic.Name = "txtAutomatic";
            txtAutomatic.Size = new Size(126, 23);
            txtAutomatic.TabIndex = 4;
            rbtnAutomatic.AutoSize = true;
            rbtnAutomatic.ForeColor = Color.Black;
            rbtnAutomatic.Location = new Point(34, 53);
            rbtnAutomatic.Name = "rbtnAutomatic";
            rbtnAutomatic.Size = new Size(83, 20);
            rbtnAutomatic.TabIndex = 3;
            rbtnAutomatic.TabStop = true;
            rbtnAutomatic.Text = "Automatic";
            rbtnAutomatic.UseVisualStyleBackColor = true;
            rbtnManual.AutoSize = true;
            rbtnManual.ForeColor = Color.Black;
            rbtnManual.Location = new Point(34, 22);
            rbtnManual.Name = "rbtnManual";
            rbtnManual.Size = new Size(67, 20);
            rbtnManual.TabIndex = 2;
            rbtnManual.TabStop = true;
            rbtnManual.Text = "Manual";
            rbtnManual.UseVisualStyleBackColor = true;
            chkActivate.AutoSize = true;
            chkActivate.ForeColor = Color.Black;
            chkActivate.Location = new Point(47, 39);
            chkActivate.Name = "chkActivate";
            chkActivate.Size = new Size(135, 20);
            chkActivate.TabIndex = 0;
            chkActivate.Text = "Activate LOT/Batch";
            chkActivate.UseVisualStyleBackColor = true;
            tbTitleSetup.BackColor = SystemColors.ButtonHighlight;
            tbTitleSetup.Controls.Add(dgvTITLE);
            tbTitleSetup.Controls.Add(label31);
            tbTitleSetup.Controls.Add(cmbTitle);
            tbTitleSetup.Controls.Add(chkDefaultTitle);
            tbTitleSetup.Location = new Point(4, 25);
            tbTitleSetup.Name = "tbTitleSetup";
            tbTitleSetup.Padding = new Padding(3);
            tbTitleSetup.Size = new Size(797, 316);
            tbTitleSetup.TabIndex = 6;
            tbTitleSetup.Text = "Title Setup";
            dgvTITLE.AllowUserToAddRows = false;
            dgvTITLE.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle6.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            dgvTITLE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dgvTITLE.BackgroundColor = Color.AntiqueWhite;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle7.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgvTITLE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvTITLE.ColumnHeadersHeight = 28;
            dgvTITLE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvTITLE.Columns.AddRange(new DataGridViewColumn[3] { Column9, Column10, Column11 });
            dgvTITLE.EnableHeadersVisualStyles = false;
            dgvTITLE.Location = new Point(251, 123);
            dgvTITLE.Name = "dgvTITLE";
            dgvTITLE.Size = new Size(282, 150);
            dgvTITLE.TabIndex = 19;
            dgvTITLE.TabStop = false;
            dgvTITLE.CellClick += dgvTITLE_CellClick;
            dgvTITLE.DataBindingComplete += dgvTITLE_DataBindingComplete;
            Column9.HeaderText = "Title Id";
            Column9.Name = "Column9";
            Column9.ReadOnly = true;
            Column9.Visible = false;
            Column10.HeaderText = "Title";
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            Column10.Width = 150;
            Column11.HeaderText = "Remove";
            Column11.Image = POS.Properties.Resources.delete_dgv_icon;
            Column11.Name = "Column11";
            Column11.Width = 70;
            label31.AutoSize = true;
            label31.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label31.ForeColor = Color.Black;
            label31.Location = new Point(275, 58);
            label31.Name = "label31";
            label31.Size = new Size(36, 18);
            label31.TabIndex = 16;
            label31.Text = "Title";
            cmbTitle.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbTitle.FormattingEnabled = true;
            cmbTitle.Location = new Point(349, 55);
            cmbTitle.MaxLength = 10;
            cmbTitle.Name = "cmbTitle";
            cmbTitle.Size = new Size(142, 26);
            cmbTitle.TabIndex = 17;
            cmbTitle.KeyPress += cmbTitle_KeyPress;
            cmbTitle.MouseClick += cmbTitle_MouseClick;
            chkDefaultTitle.AutoSize = true;
            chkDefaultTitle.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkDefaultTitle.ForeColor = Color.Black;
            chkDefaultTitle.Location = new Point(349, 88);
            chkDefaultTitle.Name = "chkDefaultTitle";
            chkDefaultTitle.Size = new Size(127, 22);
            chkDefaultTitle.TabIndex = 18;
            chkDefaultTitle.Text = "Set Default Title";
            chkDefaultTitle.UseVisualStyleBackColor = true;
            chkDefaultTitle.CheckedChanged += chkDefaultTitle_CheckedChanged;
            tbItemHelp.BackColor = SystemColors.ButtonHighlight;
            tbItemHelp.Controls.Add(groupBox1);
            tbItemHelp.Location = new Point(4, 25);
            tbItemHelp.Name = "tbItemHelp";
            tbItemHelp.Padding = new Padding(3);
            tbItemHelp.Size = new Size(797, 316);
            tbItemHelp.TabIndex = 7;
            tbItemHelp.Text = "User Help ";
            groupBox1.Controls.Add(rbtnDesc);
            groupBox1.Controls.Add(rbtnCode);
            groupBox1.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupBox1.ForeColor = Color.Purple;
            groupBox1.Location = new Point(274, 75);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(200, 103);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "User Help";
            rbtnDesc.AutoSize = true;
            rbtnDesc.ForeColor = Color.Black;
            rbtnDesc.Location = new Point(47, 64);
            rbtnDesc.Name = "rbtnDesc";
            rbtnDesc.Size = new Size(132, 22);
            rbtnDesc.TabIndex = 1;
            rbtnDesc.Text = "Description Wise";
            rbtnDesc.UseVisualStyleBackColor = true;
            rbtnCode.AutoSize = true;
            rbtnCode.Checked = true;
            rbtnCode.ForeColor = Color.Black;
            rbtnCode.Location = new Point(47, 25);
            rbtnCode.Name = "rbtnCode";
            rbtnCode.Size = new Size(93, 22);
            rbtnCode.TabIndex = 0;
            rbtnCode.TabStop = true;
            rbtnCode.Text = "Code Wise";
            rbtnCode.UseVisualStyleBackColor = true;
            tbMailSetup.Controls.Add(txtDefPOS);
            tbMailSetup.Controls.Add(txtReceiverMId);
            tbMailSetup.Controls.Add(txtSenderMPwd);
            tbMailSetup.Controls.Add(txtSenderMId);
            tbMailSetup.Controls.Add(label36);
            tbMailSetup.Controls.Add(label35);
            tbMailSetup.Controls.Add(label34);
            tbMailSetup.Controls.Add(label33);
            tbMailSetup.Location = new Point(4, 25);
            tbMailSetup.Name = "tbMailSetup";
            tbMailSetup.Padding = new Padding(3);
            tbMailSetup.Size = new Size(797, 316);
            tbMailSetup.TabIndex = 8;
            tbMailSetup.Text = "Mail Setup";
            tbMailSetup.UseVisualStyleBackColor = true;
            txtDefPOS.Location = new Point(299, 164);
            txtDefPOS.MaxLength = 6;
            txtDefPOS.Name = "txtDefPOS";
            txtDefPOS.Size = new Size(78, 23);
            txtDefPOS.TabIndex = 7;
            txtReceiverMId.Location = new Point(299, 139);
            txtReceiverMId.MaxLength = 140;
            txtReceiverMId.Name = "txtReceiverMId";
            txtReceiverMId.Size = new Size(357, 23);
            txtReceiverMId.TabIndex = 6;
            txtSenderMPwd.Location = new Point(299, 114);
            txtSenderMPwd.MaxLength = 55;
            txtSenderMPwd.Name = "txtSenderMPwd";
            txtSenderMPwd.Size = new Size(277, 23);
            txtSenderMPwd.TabIndex = 5;
            txtSenderMPwd.UseSystemPasswordChar = true;
            txtSenderMId.Location = new Point(299, 89);
            txtSenderMId.MaxLength = 140;
            txtSenderMId.Name = "txtSenderMId";
            txtSenderMId.Size = new Size(357, 23);
            txtSenderMId.TabIndex = 4;
            label36.AutoSize = true;
            label36.Location = new Point(198, 167);
            label36.Name = "label36";
            label36.Size = new Size(76, 16);
            label36.TabIndex = 3;
            label36.Text = "Default POS";
            label35.AutoSize = true;
            label35.Location = new Point(175, 142);
            label35.Name = "label35";
            label35.Size = new Size(99, 16);
            label35.TabIndex = 2;
            label35.Text = "Receiver Mail Id";
            label34.AutoSize = true;
            label34.Location = new Point(139, 117);
            label34.Name = "label34";
            label34.Size = new Size(135, 16);
            label34.TabIndex = 1;
            label34.Text = "Sender Mail Password";
            label33.AutoSize = true;
            label33.Location = new Point(183, 92);
            label33.Name = "label33";
            label33.Size = new Size(91, 16);
            label33.TabIndex = 0;
            label33.Text = "Sender Mail Id";
            tbDiscountSetup.Controls.Add(txtDiscOrder);
            tbDiscountSetup.Controls.Add(cmbDiscType);
            tbDiscountSetup.Controls.Add(label38);
            tbDiscountSetup.Controls.Add(label37);
            tbDiscountSetup.Location = new Point(4, 25);
            tbDiscountSetup.Name = "tbDiscountSetup";
            tbDiscountSetup.Padding = new Padding(3);
            tbDiscountSetup.Size = new Size(797, 316);
            tbDiscountSetup.TabIndex = 9;
            tbDiscountSetup.Text = "Item Disc. Level";
            tbDiscountSetup.UseVisualStyleBackColor = true;
            txtDiscOrder.Location = new Point(334, 137);
            txtDiscOrder.MaxLength = 5;
            txtDiscOrder.Name = "txtDiscOrder";
            txtDiscOrder.Size = new Size(88, 23);
            txtDiscOrder.TabIndex = 3;
            txtDiscOrder.KeyPress += txtDiscOrder_KeyPress;
            cmbDiscType.FormattingEnabled = true;
            cmbDiscType.Location = new Point(334, 111);
            cmbDiscType.MaxLength = 22;
            cmbDiscType.Name = "cmbDiscType";
            cmbDiscType.Size = new Size(215, 24);
            cmbDiscType.TabIndex = 2;
            cmbDiscType.TextChanged += cmbDiscType_TextChanged;
            label38.AutoSize = true;
            label38.Location = new Point(230, 140);
            label38.Name = "label38";
            label38.Size = new Size(93, 16);
            label38.TabIndex = 1;
            label38.Text = "Discount Order";
            label37.AutoSize = true;
            label37.Location = new Point(230, 114);
            label37.Name = "label37";
            label37.Size = new Size(88, 16);
            label37.TabIndex = 0;
            label37.Text = "Discount Type";
            tbDiscMarginPriority.Controls.Add(rbtnA);
            tbDiscMarginPriority.Controls.Add(rbtnP);
            tbDiscMarginPriority.Location = new Point(4, 25);
            tbDiscMarginPriority.Name = "tbDiscMarginPriority";
            tbDiscMarginPriority.Padding = new Padding(3);
            tbDiscMarginPriority.Size = new Size(797, 316);
            tbDiscMarginPriority.TabIndex = 10;
            tbDiscMarginPriority.Text = "Disc. Margin Priority";
            tbDiscMarginPriority.UseVisualStyleBackColor = true;
            rbtnA.AutoSize = true;
            rbtnA.Location = new Point(412, 136);
            rbtnA.Name = "rbtnA";
            rbtnA.Size = new Size(70, 20);
            rbtnA.TabIndex = 3;
            rbtnA.Text = "Amount";
            rbtnA.UseVisualStyleBackColor = true;
            rbtnP.AutoSize = true;
            rbtnP.Checked = true;
            rbtnP.Location = new Point(272, 136);
            rbtnP.Name = "rbtnP";
            rbtnP.Size = new Size(90, 20);
            rbtnP.TabIndex = 2;
            rbtnP.TabStop = true;
            rbtnP.Text = "Percentage";
            rbtnP.UseVisualStyleBackColor = true;
            tbMessageSetup.Controls.Add(dgvDEFMESSAGE);
            tbMessageSetup.Controls.Add(chkDefMsg);
            tbMessageSetup.Controls.Add(cmbMessagType);
            tbMessageSetup.Controls.Add(label39);
            tbMessageSetup.Location = new Point(4, 25);
            tbMessageSetup.Name = "tbMessageSetup";
            tbMessageSetup.Padding = new Padding(3);
            tbMessageSetup.Size = new Size(797, 316);
            tbMessageSetup.TabIndex = 11;
            tbMessageSetup.Text = "Message Setup";
            tbMessageSetup.UseVisualStyleBackColor = true;
            dgvDEFMESSAGE.AllowUserToAddRows = false;
            dgvDEFMESSAGE.AllowUserToDeleteRows = false;
            dgvDEFMESSAGE.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle8.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            dgvDEFMESSAGE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dgvDEFMESSAGE.ColumnHeadersHeight = 30;
            dgvDEFMESSAGE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvDEFMESSAGE.Columns.AddRange(new DataGridViewColumn[4] { Column5, Column6, Column7, Column8 });
            dgvDEFMESSAGE.EnableHeadersVisualStyles = false;
            dgvDEFMESSAGE.Location = new Point(212, 113);
            dgvDEFMESSAGE.Name = "dgvDEFMESSAGE";
            dgvDEFMESSAGE.Size = new Size(372, 163);
            dgvDEFMESSAGE.TabIndex = 3;
            dgvDEFMESSAGE.TabStop = false;
            dgvDEFMESSAGE.CellClick += dgvDEFMESSAGE_CellClick;
            dgvDEFMESSAGE.CellContentClick += dgvDEFMESSAGE_CellContentClick;
            dgvDEFMESSAGE.DataBindingComplete += dgvDEFMESSAGE_DataBindingComplete;
            Column5.HeaderText = "Default Msg Id";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Visible = false;
            Column6.HeaderText = "Message Type";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 150;
            Column7.HeaderText = "Default ";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column8.HeaderText = "Delete";
            Column8.Image = POS.Properties.Resources.delete_dgv_icon;
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            Column8.Resizable = DataGridViewTriState.True;
            Column8.Width = 55;
            chkDefMsg.AutoSize = true;
            chkDefMsg.ForeColor = Color.Black;
            chkDefMsg.Location = new Point(236, 77);
            chkDefMsg.Name = "chkDefMsg";
            chkDefMsg.RightToLeft = RightToLeft.Yes;
            chkDefMsg.Size = new Size(193, 20);
            chkDefMsg.TabIndex = 2;
            chkDefMsg.Text = "          Default Message Type";
            chkDefMsg.UseVisualStyleBackColor = true;
            cmbMessagType.FormattingEnabled = true;
            cmbMessagType.Items.AddRange(new object[3] { "Whats App Automation", "Whats App", "Text" });
            cmbMessagType.Location = new Point(413, 47);
            cmbMessagType.MaxLength = 45;
            cmbMessagType.Name = "cmbMessagType";
            cmbMessagType.Size = new Size(171, 24);
            cmbMessagType.TabIndex = 1;
            cmbMessagType.Text = "Text";
            cmbMessagType.KeyPress += cmbMessagType_KeyPress;
            cmbMessagType.MouseClick += cmbMessagType_MouseClick;
            label39.AutoSize = true;
            label39.ForeColor = Color.Black;
            label39.Location = new Point(238, 50);
            label39.Name = "label39";
            label39.Size = new Size(90, 16);
            label39.TabIndex = 19;
            label39.Text = "Message Type";
            tbInvoiceType.Controls.Add(dgvInvoiceType);
            tbInvoiceType.Controls.Add(chkDefInvType);
            tbInvoiceType.Controls.Add(cmbInvoiceType);
            tbInvoiceType.Controls.Add(label40);
            tbInvoiceType.Location = new Point(4, 25);
            tbInvoiceType.Name = "tbInvoiceType";
            tbInvoiceType.Padding = new Padding(3);
            tbInvoiceType.Size = new Size(797, 316);
            tbInvoiceType.TabIndex = 12;
            tbInvoiceType.Text = "Invoice Type";
            tbInvoiceType.UseVisualStyleBackColor = true;
            dgvInvoiceType.AllowUserToAddRows = false;
            dgvInvoiceType.AllowUserToDeleteRows = false;
            dgvInvoiceType.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle9.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvInvoiceType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvInvoiceType.ColumnHeadersHeight = 30;
            dgvInvoiceType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvInvoiceType.Columns.AddRange(new DataGridViewColumn[4] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewImageColumn1 });
            dgvInvoiceType.EnableHeadersVisualStyles = false;
            dgvInvoiceType.Location = new Point(221, 114);
            dgvInvoiceType.Name = "dgvInvoiceType";
            dgvInvoiceType.Size = new Size(372, 163);
            dgvInvoiceType.TabIndex = 3;
            dgvInvoiceType.TabStop = false;
            dgvInvoiceType.CellClick += dgvInvoiceType_CellClick;
            dgvInvoiceType.CellContentClick += dgvInvoiceType_CellContentClick;
            dgvInvoiceType.DataBindingComplete += dgvInvoiceType_DataBindingComplete;
            dataGridViewTextBoxColumn1.HeaderText = "Default InvType Id";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Visible = false;
            dataGridViewTextBoxColumn2.HeaderText = "Invoice Type";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 150;
            dataGridViewTextBoxColumn3.HeaderText = "Default ";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewImageColumn1.HeaderText = "Delete";
            dataGridViewImageColumn1.Image = POS.Properties.Resources.delete_dgv_icon;
            dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            dataGridViewImageColumn1.ReadOnly = true;
            dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewImageColumn1.Width = 55;
            chkDefInvType.AutoSize = true;
            chkDefInvType.ForeColor = Color.Black;
            chkDefInvType.Location = new Point(245, 78);
            chkDefInvType.Name = "chkDefInvType";
            chkDefInvType.RightToLeft = RightToLeft.Yes;
            chkDefInvType.Size = new Size(191, 20);
            chkDefInvType.TabIndex = 2;
            chkDefInvType.Text = "            Default Invoice Type";
            chkDefInvType.UseVisualStyleBackColor = true;
            cmbInvoiceType.FormattingEnabled = true;
            cmbInvoiceType.Location = new Point(422, 48);
            cmbInvoiceType.MaxLength = 12;
            cmbInvoiceType.Name = "cmbInvoiceType";
            cmbInvoiceType.Size = new Size(171, 24);
            cmbInvoiceType.TabIndex = 1;
            cmbInvoiceType.KeyPress += cmbInvoiceType_KeyPress;
            label40.AutoSize = true;
            label40.ForeColor = Color.Black;
            label40.Location = new Point(247, 51);
            label40.Name = "label40";
            label40.Size = new Size(80, 16);
            label40.TabIndex = 23;
            label40.Text = "Invoice Type";
            tbReportPath.Controls.Add(label41);
            tbReportPath.Controls.Add(txtReportPath);
            tbReportPath.Controls.Add(btnBrowse);
            tbReportPath.Controls.Add(dgvReportPath);
            tbReportPath.Location = new Point(4, 25);
            tbReportPath.Name = "tbReportPath";
            tbReportPath.Padding = new Padding(3);
            tbReportPath.Size = new Size(797, 316);
            tbReportPath.TabIndex = 13;
            tbReportPath.Text = "Report Path";
            tbReportPath.UseVisualStyleBackColor = true;
            label41.AutoSize = true;
            label41.ForeColor = Color.Black;
            label41.Location = new Point(214, 82);
            label41.Name = "label41";
            label41.Size = new Size(75, 16);
            label41.TabIndex = 9;
            label41.Text = "Report Path";
            txtReportPath.Location = new Point(306, 79);
            txtReportPath.Margin = new Padding(3, 4, 3, 4);
            txtReportPath.MaxLength = 48;
            txtReportPath.Name = "txtReportPath";
            txtReportPath.Size = new Size(232, 23);
            txtReportPath.TabIndex = 1;
            btnBrowse.BackColor = Color.Azure;
            btnBrowse.Location = new Point(544, 76);
            btnBrowse.Margin = new Padding(3, 4, 3, 4);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(45, 28);
            btnBrowse.TabIndex = 2;
            btnBrowse.TabStop = false;
            btnBrowse.Text = ".....";
            btnBrowse.UseVisualStyleBackColor = false;
            btnBrowse.Click += btnBrowse_Click;
            dgvReportPath.AllowUserToAddRows = false;
            dgvReportPath.AllowUserToDeleteRows = false;
            dgvReportPath.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle10.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            dgvReportPath.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            dgvReportPath.ColumnHeadersHeight = 30;
            dgvReportPath.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvReportPath.Columns.AddRange(new DataGridViewColumn[2] { dataGridViewTextBoxColumn5, dataGridViewImageColumn2 });
            dgvReportPath.EnableHeadersVisualStyles = false;
            dgvReportPath.Location = new Point(217, 110);
            dgvReportPath.Name = "dgvReportPath";
            dgvReportPath.Size = new Size(372, 119);
            dgvReportPath.TabIndex = 3;
            dgvReportPath.TabStop = false;
            dgvReportPath.CellClick += dgvReportPath_CellClick;
            dgvReportPath.CellContentClick += dgvReportPath_CellContentClick;
            dgvReportPath.DataBindingComplete += dgvReportPath_DataBindingComplete;
            dataGridViewTextBoxColumn5.HeaderText = "Report Path";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Width = 260;
            dataGridViewImageColumn2.HeaderText = "Delete";
            dataGridViewImageColumn2.Image = POS.Properties.Resources.delete_dgv_icon;
            dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            dataGridViewImageColumn2.ReadOnly = true;
            dataGridViewImageColumn2.Resizable = DataGridViewTriState.True;
            dataGridViewImageColumn2.Width = 55;
            btnClose.BackColor = SystemColors.ButtonHighlight;
            btnClose.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.Image = POS.Properties.Resources.close_icon;
            btnClose.ImageAlign = ContentAlignment.TopCenter;
            btnClose.Location = new Point(734, 378);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(73, 45);
            btnClose.TabIndex = 17;
            btnClose.Text = "Clos&e";
            btnClose.TextAlign = ContentAlignment.BottomCenter;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnExit_Click;
            btnSave.BackColor = SystemColors.ButtonHighlight;
            btnSave.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.Image = POS.Properties.Resources.save1;
            btnSave.ImageAlign = ContentAlignment.TopCenter;
            btnSave.Location = new Point(590, 378);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(73, 45);
            btnSave.TabIndex = 15;
            btnSave.Text = "Save";
            btnSave.TextAlign = ContentAlignment.BottomCenter;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            btnReset.BackColor = SystemColors.ButtonHighlight;
            btnReset.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnReset.Image = POS.Properties.Resources.refresh;
            btnReset.ImageAlign = ContentAlignment.TopCenter;
            btnReset.Location = new Point(662, 378);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(73, 45);
            btnReset.TabIndex = 16;
            btnReset.Text = "Reset";
            btnReset.TextAlign = ContentAlignment.BottomCenter;
            btnReset.UseVisualStyleBackColor = false;
            btnReset.Click += btnReset_Click;
            toolStrip1.BackColor = SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new ToolStripItem[4] { toolStripClose, toolStripNew, toolStripAlert, toolStripPrint });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(812, 25);
            toolStrip1.TabIndex = 17;
            toolStrip1.Text = "toolStrip1";
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = POS.Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new Size(23, 22);
            toolStripClose.Text = "toolStripButton1";
            toolStripClose.ToolTipText = "Close";
            toolStripClose.Click += toolStripClose_Click;
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = POS.Properties.Resources._new;
            toolStripNew.ImageTransparentColor = Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new Size(23, 22);
            toolStripNew.Text = "toolStripButton2";
            toolStripNew.ToolTipText = "New";
            toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = POS.Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new Size(23, 22);
            toolStripAlert.Text = "toolStripButton3";
            toolStripAlert.ToolTipText = "Alert";
            toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = POS.Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new Size(23, 22);
            toolStripPrint.Text = "toolStripButton4";
            toolStripPrint.ToolTipText = "Print";
            tbCustomerTypeSetup.Controls.Add(dgvCUSTOMERTYPE);
            tbCustomerTypeSetup.Controls.Add(txtTypeSequence);
            tbCustomerTypeSetup.Controls.Add(cmbCustomerType);
            tbCustomerTypeSetup.Controls.Add(label42);
            tbCustomerTypeSetup.Controls.Add(label43);
            tbCustomerTypeSetup.Location = new Point(4, 25);
            tbCustomerTypeSetup.Name = "tbCustomerTypeSetup";
            tbCustomerTypeSetup.Padding = new Padding(3);
            tbCustomerTypeSetup.Size = new Size(797, 316);
            tbCustomerTypeSetup.TabIndex = 14;
            tbCustomerTypeSetup.Text = "Customer Type Setup";
            tbCustomerTypeSetup.UseVisualStyleBackColor = true;
            dgvCUSTOMERTYPE.AllowUserToAddRows = false;
            dgvCUSTOMERTYPE.AllowUserToDeleteRows = false;
            dgvCUSTOMERTYPE.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle11.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            dgvCUSTOMERTYPE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            dgvCUSTOMERTYPE.ColumnHeadersHeight = 38;
            dgvCUSTOMERTYPE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvCUSTOMERTYPE.Columns.AddRange(new DataGridViewColumn[4] { dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn7, dataGridViewImageColumn3 });
            dgvCUSTOMERTYPE.EnableHeadersVisualStyles = false;
            dgvCUSTOMERTYPE.Location = new Point(217, 98);
            dgvCUSTOMERTYPE.Name = "dgvCUSTOMERTYPE";
            dgvCUSTOMERTYPE.Size = new Size(372, 176);
            dgvCUSTOMERTYPE.TabIndex = 8;
            dgvCUSTOMERTYPE.TabStop = false;
            dgvCUSTOMERTYPE.CellClick += dgvCUSTOMERTYPE_CellClick;
            dgvCUSTOMERTYPE.CellContentClick += dgvCUSTOMERTYPE_CellContentClick;
            dgvCUSTOMERTYPE.DataBindingComplete += dgvCUSTOMERTYPE_DataBindingComplete;
            dataGridViewTextBoxColumn4.HeaderText = "Default Type Id";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Visible = false;
            dataGridViewTextBoxColumn6.HeaderText = "Customer Type";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Width = 150;
            dataGridViewTextBoxColumn7.HeaderText = "Type Sequence";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewImageColumn3.HeaderText = "Delete";
            dataGridViewImageColumn3.Image = POS.Properties.Resources.delete_dgv_icon;
            dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            dataGridViewImageColumn3.ReadOnly = true;
            dataGridViewImageColumn3.Resizable = DataGridViewTriState.True;
            dataGridViewImageColumn3.Width = 55;
            txtTypeSequence.Location = new Point(356, 70);
            txtTypeSequence.MaxLength = 5;
            txtTypeSequence.Name = "txtTypeSequence";
            txtTypeSequence.Size = new Size(66, 23);
            txtTypeSequence.TabIndex = 7;
            cmbCustomerType.FormattingEnabled = true;
            cmbCustomerType.Location = new Point(356, 44);
            cmbCustomerType.MaxLength = 22;
            cmbCustomerType.Name = "cmbCustomerType";
            cmbCustomerType.Size = new Size(215, 24);
            cmbCustomerType.TabIndex = 6;
            label42.AutoSize = true;
            label42.Location = new Point(252, 72);
            label42.Name = "label42";
            label42.Size = new Size(73, 16);
            label42.TabIndex = 10;
            label42.Text = "Type Order";
            label43.AutoSize = true;
            label43.Location = new Point(252, 47);
            label43.Name = "label43";
            label43.Size = new Size(95, 16);
            label43.TabIndex = 9;
            label43.Text = "Customer Type";
            AutoScaleDimensions = new SizeF(7f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(812, 428);
            Controls.Add(toolStrip1);
            Controls.Add(btnReset);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            Controls.Add(tabControl1);
            Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            Name = "Default";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DEFAULTS";
            Load += Default_Load;
            KeyDown += Default_KeyDown;
            tabControl1.ResumeLayout(false);
            tbParameter.ResumeLayout(false);
            tbParameter.PerformLayout();
            gbROParameter.ResumeLayout(false);
            gbROParameter.PerformLayout();
            ((ISupportInitialize)numericUpDown1).EndInit();
            tbTiming.ResumeLayout(false);
            gbTSReport.ResumeLayout(false);
            gbTSReport.PerformLayout();
            gbTimingSetup.ResumeLayout(false);
            gbTimingSetup.PerformLayout();
            tbRefNo.ResumeLayout(false);
            tbRefNo.PerformLayout();
            tbTSClass.ResumeLayout(false);
            tbTSClass.PerformLayout();
            ((ISupportInitialize)dataGridView1).EndInit();
            tbBLSetup.ResumeLayout(false);
            tbBLSetup.PerformLayout();
            gbLOTSOn.ResumeLayout(false);
            gbLOTSOn.PerformLayout();
            tbTitleSetup.ResumeLayout(false);
            tbTitleSetup.PerformLayout();
            ((ISupportInitialize)dgvTITLE).EndInit();
            tbItemHelp.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tbMailSetup.ResumeLayout(false);
            tbMailSetup.PerformLayout();
            tbDiscountSetup.ResumeLayout(false);
            tbDiscountSetup.PerformLayout();
            tbDiscMarginPriority.ResumeLayout(false);
            tbDiscMarginPriority.PerformLayout();
            tbMessageSetup.ResumeLayout(false);
            tbMessageSetup.PerformLayout();
            ((ISupportInitialize)dgvDEFMESSAGE).EndInit();
            tbInvoiceType.ResumeLayout(false);
            tbInvoiceType.PerformLayout();
            ((ISupportInitialize)dgvInvoiceType).EndInit();
            tbReportPath.ResumeLayout(false);
            tbReportPath.PerformLayout();
            ((ISupportInitialize)dgvReportPath).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tbCustomerTypeSetup.ResumeLayout(false);
            tbCustomerTypeSetup.PerformLayout();
            ((ISupportInitialize)dgvCUSTOMERTYPE).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
