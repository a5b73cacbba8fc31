/*
 * Window for setting up POS discount definitions for one firm. On load it reads the firm name, a
 * session and a date from the owner window's title, then fills the category, POS code, discount
 * code and group combo boxes from SQL Server. Two radio buttons switch the single grid dgvDISCOUNT
 * between two layouts: group codes with editable percentage and amount columns, or items with
 * their discount fields. Every query is filtered by the firm parsed at load, and all but the
 * category list also use the POS code shown in cmbPCode, so Load must run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Used only to get a connection string: CreateConnection is called in Load before SqlCon
        /// is read, and the form then builds its own SqlConnection from that string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by every query in the form; it stays null until Load creates it. Adapters open
        /// and close it themselves when it is closed, and only radioButton14_CheckedChanged opens
        /// it explicitly.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Reassigned by every query, so da, ds and dt hold only the most recent result; dt is the
        /// table the grid is bound to after either radio button handler runs.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        ToolTip tooltip = new ToolTip();
        TextBox tb;

        /// <summary>
        /// firm and session are set in Load from the owner title, and firm then filters every query
        /// in the form.
        /// </summary>
        public string discounttype, flag, status, disctype, type, chkitem, day, grpcode, disc, discamt, itemcode, catcode, billed, fqty, fitem, hrate, code, catname, appon, session, firm;
        public string offbilled, offdiscount, offdiscamt,offbilleds, offdiscounts, offdiscamts;

        private IContainer components;
        private TextBox textBox2;
        private TextBox textBox5;
        private TextBox textBox4;
        private TextBox textBox3;
        /// <summary>
        /// One grid serves both layouts. The radio button handlers rewrite headers, widths,
        /// visibility and DataPropertyName of its designer columns by index, so the grid needs at
        /// least sixteen columns.
        /// </summary>
        private DataGridView dgvDISCOUNT;
        private Panel panel1;
        private GroupBox grbRange;
        private TextBox txtTo;
        private TextBox txtFrom;
        private Label label14;
        private Label label15;
        private GroupBox grbType;
        private RadioButton rbtnFixed;
        private RadioButton rbtnOpen;
        private GroupBox grbAppOn;
        private RadioButton radioButton10;
        private RadioButton radioButton11;
        private RadioButton radioButton12;
        private TextBox txtDiscount;
        private GroupBox grbFilter;
        private Label label16;
        private ComboBox cmbGrp;
        private Label label17;
        private ComboBox cmbCat;
        private ComboBox cmbStatus;
        private Panel panel5;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker6;
        private DateTimePicker dateTimePicker7;
        private DateTimePicker dateTimePicker8;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private GroupBox grbDW;
        private CheckedListBox checkedListBox2;
        private TextBox txtDescription;
        private CheckBox chkAllItems;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private ComboBox cmbDisc;
        private ComboBox cmbPCode;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Button btnSave;
        private Button btnReset;
        private Button btnClose;
        private Button btnDelete;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private RadioButton rbtnIDESC;
        private RadioButton rbtnITEMCODE;
        private TextBox txtGRIDSEARCH;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton rbtnIBARCODE;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewCheckBoxColumn Column16;

        public DiscountMaster()
        {
            // Designer setup has to finish before Load touches any control.
            InitializeComponent();
        }

        /// <summary>
        /// Stops the form from being maximized by swallowing that one system command; every other
        /// message and system command goes on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //for disabling maximize
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Windows uses the low four bits of a WM_SYSCOMMAND wParam internally, so they
                    // are masked off before the compare; a raw wParam of 0xF032 still becomes
                    // 0xF030 and is swallowed.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == SC_MAXIMIZE)
                        return;
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Loads the form's context and lookup lists. The order matters: the discount-code and
        /// group queries read cmbPCode.Text, which is set only after the POS code list is bound
        /// with SelectedIndex 0. Any exception is shown in a message box, and the lists after the
        /// failing step stay unfilled.
        /// </summary>
        private void discount_master_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set when the form is shown. If it is null this line throws, the
                // generic catch reports it, and con is still null, so the finally block skips
                // Close.
                string pc_config_nm = this.Owner.Text;                                                     //Extracting Firm Name and 
                // IndexOf returns -1 when "--" is absent, so the +1 makes Substring start at 0 and
                // the whole title is searched. When "--" is present, only its first dash is
                // skipped, which does not affect the regex below.
                string posline = pc_config_nm.Substring(pc_config_nm.IndexOf("--") + 1);                  //Session Year from Title
                Regex regexses = new Regex(@"(\d+)[-](\d+)");
                Match matchses = regexses.Match(posline);
                // Takes the first digits-hyphen-digits run after that point. For example, a title
                // segment "-- 7-8" leaves posline as "- 7-8", and session becomes "7-8".
                session = matchses.Value;
                string theString = "->(.*?)-@-";
                // The lazy group captures the text between the first "->" and the next "-@-". A
                // title containing "->Main Branch -@-" gives firm "Main Branch" after Trim.
                Match idMatch = Regex.Match(pc_config_nm, theString);
                firm = idMatch.Groups[1].Value.Trim();

                dlac.CreateConnection();
                // con is not opened here, because SqlDataAdapter.Fill opens a closed connection
                // and closes it again afterwards.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                Regex regex1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                // The first number/number/number run in the whole title is copied as text into
                // both date pickers, so its format must be one the pickers can parse.
                Match match1 = regex1.Match(pc_config_nm);
                dateTimePicker8.Text = match1.Value;
                dateTimePicker7.Text = match1.Value;
                // The form starts with only the application-on options showing; the type and range
                // boxes appear when a mode radio button is chosen.
                grbAppOn.Visible = true;
                grbType.Visible = false;
                grbRange.Visible = false;
                cmbPCode.Focus();

                string q = "select Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                // Each list is bound only when its query returns rows; with none, the combo box
                // keeps whatever items it already had.
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbCat.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbCat.DisplayMember = "Item_Description";
                    // SelectedIndex -1 leaves the category box blank, so no category is
                    // preselected.
                    cmbCat.SelectedIndex = -1;
                }



                string r = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(r, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPCode.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPCode.DisplayMember = "POS_Code";
                    // Selecting the first POS code is what fills cmbPCode.Text, which the next two
                    // queries use as @POS_Code. With no POS rows they run with whatever text the
                    // box already had.
                    cmbPCode.SelectedIndex = 0;
                }

                // distinct is needed because one Discount_Code appears on many rows of the
                // discount master: radioButton14_CheckedChanged joins those rows to items one per
                // Code.
                string t = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm order by Discount_Code";
                da = new SqlDataAdapter(t, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Discount_Master");
                if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                {
                    // Bound but left unselected, so cmbDisc.Text stays blank until the user picks
                    // or types a code; radioButton14_CheckedChanged then looks that code up.
                    cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                    cmbDisc.DisplayMember = "Discount_Code";
                    cmbDisc.SelectedIndex = -1;
                }

                string s = "select GroupCode from APOS_Group_Master where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Group_Master");
                if (ds.Tables["APOS_Group_Master"].Rows.Count > 0)
                {
                    cmbGrp.DataSource = ds.Tables["APOS_Group_Master"];
                    cmbGrp.DisplayMember = "GroupCode";
                    cmbGrp.SelectedIndex = -1;
                }

                // Ticks every entry of checkedListBox2 so all its options start selected.
                for (int a = 0; a < checkedListBox2.Items.Count; a++)
                {
                    checkedListBox2.SetItemChecked(a, true);
                }
            }
            catch (SqlException sqlEx)
            {
                // Load shows the full exception text, stack trace included, titled by exception
                // kind.
                MessageBox.Show(sqlEx.ToString(), "Error 133", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "Error 137", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Guarded because con is still null if the failure happened before the connection
                // was built.
                if (con != null)
                    con.Close();
            }
        }

        private void discount_master_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the range inputs in grbRange.
            grbRange.Visible = false;
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the range inputs in grbRange.
            grbRange.Visible = true;
        }

        /// <summary>
        /// Switches to group mode. It shows all discount inputs, presets the application-on and
        /// type options, and rebinds the grid to the distinct group codes of the current POS code
        /// and firm. Only the checked transition does work, since CheckedChanged also fires when
        /// the button is cleared.
        /// </summary>
        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton13.Checked == true)
                {
                    cmbCat.Text = ""; cmbGrp.Text = "";
                    grbAppOn.Visible = true;
                    grbType.Visible = true;
                    grbRange.Visible = true;
                    label18.Visible = true;
                    label21.Visible = true;
                    dateTimePicker6.Visible = true;
                    dateTimePicker5.Visible = true;
                    label22.Visible = true;
                    txtDiscount.Visible = true;
                    chkAllItems.Visible = true;
                    // Group mode always starts with radioButton10 and the open type selected; item
                    // mode instead clears all three application-on buttons.
                    radioButton10.Checked = true;
                    rbtnOpen.Checked = true;

                    // Unlike the group query in Load, this one uses distinct, so each group code
                    // appears once in the grid even if the group master repeats it.
                    string s = "select distinct GroupCode from APOS_Group_Master where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    //DataGridView Columns Rename
                    dgvDISCOUNT.AutoGenerateColumns = false;
                    // With AutoGenerateColumns off, only the designer columns appear, and they
                    // bind by DataPropertyName. Column 0 is bound to GroupCode, the only field
                    // this query returns.
                    dgvDISCOUNT.Columns[0].HeaderText = "Group Name";
                    dgvDISCOUNT.Columns[0].Width = 130;
                    dgvDISCOUNT.Columns[0].DataPropertyName = "GroupCode";
                    // Columns 1 and 2 are made editable for a percentage and an amount per group.
                    // Their DataPropertyName is left as it was.
                    dgvDISCOUNT.Columns[1].HeaderText = "Disc.(%)";
                    dgvDISCOUNT.Columns[1].Width = 70;
                    dgvDISCOUNT.Columns[1].ReadOnly = false;
                    dgvDISCOUNT.Columns[2].HeaderText = "Disc.(Amt.)";
                    dgvDISCOUNT.Columns[2].Width = 80;
                    dgvDISCOUNT.Columns[2].ReadOnly = false;
                    // Indices 3 to 15 hide every item-mode column, including index 15, which item
                    // mode never makes visible again.
                    dgvDISCOUNT.Columns[3].Visible = false;
                    dgvDISCOUNT.Columns[4].Visible = false;
                    dgvDISCOUNT.Columns[5].Visible = false;
                    dgvDISCOUNT.Columns[6].Visible = false;
                    dgvDISCOUNT.Columns[7].Visible = false;
                    dgvDISCOUNT.Columns[8].Visible = false;
                    dgvDISCOUNT.Columns[9].Visible = false;
                    dgvDISCOUNT.Columns[10].Visible = false;
                    dgvDISCOUNT.Columns[11].Visible = false;
                    dgvDISCOUNT.Columns[12].Visible = false;
                    dgvDISCOUNT.Columns[13].Visible = false;
                    dgvDISCOUNT.Columns[14].Visible = false;
                    dgvDISCOUNT.Columns[15].Visible = false;

                    // The new table replaces the grid's source even when it has no rows, so the
                    // grid empties when the POS code has no groups.
                    dgvDISCOUNT.DataSource = dt;
                }
            }
            catch (SqlException sqlEx)
            {
                // Group-mode errors are shown as full text without a title; the connection is
                // closed in finally either way.
                MessageBox.Show(sqlEx.ToString());
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString());
            }
            finally
            {
                // Closing an SqlConnection that is already closed has no effect, so this is
                // harmless after Fill has closed it.
                con.Close();
            }
        }

        /// <summary>
        /// Switches to item mode. If the code in cmbDisc already exists for the POS code and firm,
        /// the grid shows that code's saved item rows. Otherwise it lists every item of the POS
        /// code, with only code, description and rate coming from the database, ready for a new
        /// discount code.
        /// </summary>
        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton14.Checked == true)
                {
                    grbAppOn.Visible = true;
                    grbType.Visible = true;
                    grbRange.Visible = true;
                    label18.Visible = true;
                    label21.Visible = true;
                    dateTimePicker6.Visible = true;
                    dateTimePicker5.Visible = true;
                    label22.Visible = true;
                    txtDiscount.Visible = true;
                    chkAllItems.Visible = true;
                    // Clearing all application-on buttons means item mode starts with none of them
                    // chosen.
                    radioButton10.Checked = false;
                    radioButton11.Checked = false;
                    radioButton12.Checked = false;
                    // Enables and clears the category and group filters so no earlier filter text
                    // carries over.
                    cmbGrp.Enabled = true;
                    cmbCat.Enabled = true;
                    cmbCat.Text = ""; cmbGrp.Text = "";

                    // Opened explicitly because ExecuteReader, unlike Fill, needs an open
                    // connection.
                    con.Open();
                    string s = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(s, con);
                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Only whether rows exist is needed. HasRows is read before the connection is
                    // closed, because the reader cannot be used after that. Closing here also
                    // means the Fill below opens and closes the connection on its own.
                    Boolean rowexists = dr.HasRows;
                    con.Close();
                    if (rowexists == true)
                    {
                        // The join pairs each discount row with the item whose Item_Code equals
                        // its Code under the same POS code. The WHERE clause tests
                        // APOS_Discount_Master columns, so items without a discount row have NULLs
                        // there and drop out. Only items already in this discount code are listed.
                        string q = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt,APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed,APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                        da = new SqlDataAdapter(q, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // With no rows, the grid keeps its previous source and layout.
                        if (dt.Rows.Count > 0)
                        {
                            //DataGridView Columns Rename
                            dgvDISCOUNT.AutoGenerateColumns = false;
                            // Columns 0 to 14 are each mapped to a field of the query. Index 15 is
                            // not touched, so it stays hidden if group mode ran earlier.
                            dgvDISCOUNT.Columns[0].HeaderText = "Code";
                            dgvDISCOUNT.Columns[0].Width = 70;
                            dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                            dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                            dgvDISCOUNT.Columns[1].Width = 130;
                            dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                            // Visible is set to true again because group mode hides these columns.
                            dgvDISCOUNT.Columns[2].Visible = true;
                            dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                            dgvDISCOUNT.Columns[2].Width = 80;
                            dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                            dgvDISCOUNT.Columns[3].Visible = true;
                            dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                            dgvDISCOUNT.Columns[3].Width = 70;
                            dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                            dgvDISCOUNT.Columns[4].Visible = true;
                            dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                            dgvDISCOUNT.Columns[4].Width = 80;
                            dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                            dgvDISCOUNT.Columns[5].Visible = true;
                            dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                            dgvDISCOUNT.Columns[5].Width = 60;
                            dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                            dgvDISCOUNT.Columns[6].Visible = true;
                            dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                            dgvDISCOUNT.Columns[6].Width = 55;
                            dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                            dgvDISCOUNT.Columns[7].Visible = true;
                            dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                            dgvDISCOUNT.Columns[7].Width = 70;
                            dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                            dgvDISCOUNT.Columns[8].Visible = true;
                            dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                            dgvDISCOUNT.Columns[8].Width = 80;
                            dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                            dgvDISCOUNT.Columns[9].Visible = true;
                            dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED";
                            dgvDISCOUNT.Columns[9].Width = 55;
                            dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                            dgvDISCOUNT.Columns[10].Visible = true;
                            dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)";
                            dgvDISCOUNT.Columns[10].Width = 70;
                            dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                            dgvDISCOUNT.Columns[11].Visible = true;
                            dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)";
                            dgvDISCOUNT.Columns[11].Width = 80;
                            dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                            dgvDISCOUNT.Columns[12].Visible = true;
                            dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)";
                            dgvDISCOUNT.Columns[12].Width = 75;
                            dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                            dgvDISCOUNT.Columns[13].Visible = true;
                            dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)";
                            dgvDISCOUNT.Columns[13].Width = 75;
                            dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                            dgvDISCOUNT.Columns[14].Visible = true;
                            dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)";
                            dgvDISCOUNT.Columns[14].Width = 80;
                            dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                            dgvDISCOUNT.DataSource = dt;
                        }
                    }
                    else
                    {
                        // For a new discount code, only Item_Code, Description and Rate come back,
                        // so columns 3 to 14 below name fields this table lacks and get no
                        // database values.
                        string m = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                        da = new SqlDataAdapter(m, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            //DataGridView Columns Rename
                            dgvDISCOUNT.AutoGenerateColumns = false;
                            // Same layout as the existing-code branch, so the grid columns match
                            // whichever branch ran.
                            dgvDISCOUNT.Columns[0].HeaderText = "Code";
                            dgvDISCOUNT.Columns[0].Width = 70;
                            dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                            dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                            dgvDISCOUNT.Columns[1].Width = 130;
                            dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                            dgvDISCOUNT.Columns[2].Visible = true;
                            dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                            dgvDISCOUNT.Columns[2].Width = 80;
                            dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                            dgvDISCOUNT.Columns[3].Visible = true;
                            dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                            dgvDISCOUNT.Columns[3].Width = 70;
                            dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                            dgvDISCOUNT.Columns[4].Visible = true;
                            dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                            dgvDISCOUNT.Columns[4].Width = 80;
                            dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                            dgvDISCOUNT.Columns[5].Visible = true;
                            dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                            dgvDISCOUNT.Columns[5].Width = 60;
                            dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                            dgvDISCOUNT.Columns[6].Visible = true;
                            dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                            dgvDISCOUNT.Columns[6].Width = 55;
                            dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                            dgvDISCOUNT.Columns[7].Visible = true;
                            dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                            dgvDISCOUNT.Columns[7].Width = 70;
                            dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                            dgvDISCOUNT.Columns[8].Visible = true;
                            dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                            dgvDISCOUNT.Columns[8].Width = 80;
                            dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                            dgvDISCOUNT.Columns[9].Visible = true;
                            dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED";
                            dgvDISCOUNT.Columns[9].Width = 55;
                            dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                            dgvDISCOUNT.Columns[10].Visible = true;
                            dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)";
                            dgvDISCOUNT.Columns[10].Width = 70;
                            dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                            dgvDISCOUNT.Columns[11].Visible = true;
                            dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)";
                            dgvDISCOUNT.Columns[11].Width = 80;
                            dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                            dgvDISCOUNT.Columns[12].Visible = true;
                            dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)";
                            dgvDISCOUNT.Columns[12].Width = 75;
                            dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                            dgvDISCOUNT.Columns[13].Visible = true;
                            dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)";
                            dgvDISCOUNT.Columns[13].Width = 75;
                            dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                            dgvDISCOUNT.Columns[14].Visible = true;
                            dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)";
                            dgvDISCOUNT.Columns[14].Width = 80;
                            dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                            dgvDISCOUNT.DataSource = dt;
                        }
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // Item mode shows only the exception message, under a fixed error title.
                MessageBox.Show(sqlEx.Message, "Error 399", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error 403", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also runs after the explicit Close above; closing an already closed connection
                // has no effect.
                con.Close();
            }
        }
    }
}
