/*
 * Runs a point-of-sale bill operation screen that keeps its settings in many public string and
 * double fields and talks to SQL Server through its own SqlConnection. On load it parses the MDI
 * parent's title for a session, firm and date. It then fills the cmbPOS combo from machine and
 * operator rules and uses the chosen POS code to look up the location, the bank lists, attribute
 * flags and the voucher reference. Other forms write customer codes and names back through the
 * public PassValue methods. LData stores the user level that the load handler reads, so it only
 * takes effect if called before the Load event fires.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;
 
using System.Net;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Starts as an empty connection and is replaced in the constructor with one built from the
        /// DataLAccess connection string. Every query in the load handler shares this one object,
        /// opening and closing it around each fill.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// These DataSets are reused: most queries assign a new DataSet to ds, so ds only holds the
        /// result of the latest lookup.
        /// </summary>
        DataSet ds, dsBP, dsCUSTINFO, ds1;
        DataTable dt;
        /// <summary>
        /// Creates the connection whose connection string is copied into con; CreateConnection must
        /// run before SqlCon is read.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Public state shared with other forms; of these, only str-style fields set in the load
        /// handler (date, refno, voucher, session, firm, mip, mname, pcpos, operat, defloc,
        /// assignloc, mscheck, samemrp) are given values here.
        /// </summary>
        public string str, s_no, b_no, code, desc, quan, stoatl, disc, rate, pcode, stotal;
        public string date, refno, voucher, msmode, userlevel,pos,qoh1,cashHand,sdate,bdate,iqoh;
        public string assignloc, session, operat, mip, mname,pcpos,firm,getsettmode,offer;
        public string acr, pbcoupon, staffcredit, mpcredit, llcard, membercredit, billstatus,cash2;
        public string cash3, cash4, mscheck, credit, checksettmode, bchand1, cashpayment;
        public string ccredit, custcredit, cheque1, tranamt, rsltqoh,ifqty1,iqoh1,ifqty;
        public string defloc, settmode, settamount, custsett, arsettmode, getmemcard,getmemamt;
        public string typeb, btype, cmpname,addr,addr1,TIN,OPHNO,city,state,country,pincode,email;
        public string sno;
        /// <summary>
        /// Numeric amounts and quantities held as doubles; none of them is assigned in the code
        /// shown here.
        /// </summary>
        public double cash, crcard, custcrdt, cheque, iqoh2, ifqty2,qoh,qoh2;
        public double trqoh, trfqty, getmemval, setmemval, getcrdval;
        /// <summary>
        /// Stored as the text "True" or "False" rather than a bool; load replaces it with the
        /// Active column of the machine's Same MRP attribute row.
        /// </summary>
        public string samemrp = "False";
        /// <summary>
        /// Holds the Ref_Auto flag of the voucher transaction type. It keeps its earlier value (0
        /// on first load) when no matching row exists, in which case the automatic voucher lookup
        /// is skipped.
        /// </summary>
        public int no;
        /// <summary>
        /// Defaults to a single copy.
        /// </summary>
        public int copies = 1;
        ToolTip tooltip=new ToolTip();

        /// <summary>
        /// Designer-managed container and controls; the load and checkbox handlers below show, hide
        /// and bind several of them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private DataGridView dataGridView1;
        private TabPage tabPage3;
        private TabPage tabPage5;
        private Panel panel4;
        private Button btnClose1;
        private Button btnOk;
        private DataGridView dataGridView2;
        private Panel panel7;
        private Button btnBClose;
        private Button btrnBOk;
        private Panel panel10;
        private Button btnUBClose;
        private Button btnUBOk;
        private DataGridView dataGridView4;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripButton4;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private ComboBox cmbComment;
        private TextBox txtUCName;
        private TextBox txtCCode;
        private Label label24;
        private Label label20;
        private Label label19;
        private TextBox txtComment;
        private PictureBox pictureBox2;
        private TextBox txtBCustName;
        private Label label32;
        private Label label29;
        private Label label28;
        private PictureBox pictureBox3;
        private ComboBox cmbUBComments;
        private TextBox txtUBCustName;
        private TextBox txtUBCustId;
        private Label label35;
        private Label label34;
        private Label label33;
        private Panel panel3;
        private TextBox txtRemark;
        private GroupBox groupBox5;
        private Label label13;
        private ComboBox cmbTBName;
        private TextBox txtTAmt;
        private Label label31;
        private GroupBox groupBox4;
        private CheckBox chkMSMode;
        private Label label11;
        private TextBox txtCash;
        private Label label22;
        private Label label23;
        private Label label21;
        private TextBox txtCredit;
        private TextBox txtCheque;
        private TextBox txtCustCredit;
        private GroupBox groupBox3;
        private TextBox txtChequeNo;
        private Label label8;
        private Label label30;
        private ComboBox cmbCBank;
        private GroupBox groupBox2;
        private Label label17;
        private PictureBox pictureBox1;
        private TextBox textBox5;
        private TextBox txtCName;
        private Label label16;
        private TextBox textBox11;
        private Label label9;
        private GroupBox groupBox1;
        private ComboBox cmbSMode;
        private TextBox txtSAmt;
        private Label label7;
        private Label label6;
        private Label label10;
        private TextBox txtTSBAmt;
        private Panel panel2;
        private TextBox txtVoucher;
        private Label label5;
        private TextBox txtBalAmt;
        private Label label4;
        private TextBox txtGrossPay;
        private Label label3;
        private ComboBox cmbBillNo;
        private Label label2;
        private ComboBox cmbPOS;
        private Label label1;
        private Panel panel5;
        private TextBox txtNTotal;
        private Label label18;
        private ComboBox cmbUBillNo;
        private Label label15;
        private ComboBox cmbUPOS;
        private Label label14;
        private Panel panel8;
        private TextBox txtNAmt;
        private Label label27;
        private ComboBox cmbBBillNo;
        private Label label26;
        private ComboBox cmbBPOS;
        private Label label25;
        private Panel panel11;
        private TextBox txtUBNAmt;
        private Label label36;
        private ComboBox cmbUBBillNo;
        private Label label37;
        private ComboBox cmbUBPOS;
        private Label label38;
        private Button btnClose;
        private Button btnNextBill;
        private Button btnSave;
        /// <summary>
        /// Public so that other forms can reach the customer code controls directly, besides going
        /// through PassValue and PassValue1.
        /// </summary>
        public ComboBox cmbCCode;
        public TextBox txtBCId;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private Label label12;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label39;
        private DataGridView dataGridView3;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column31;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column32;

        /// <summary>
        /// Builds the connection before InitializeComponent so that it is ready for the Load
        /// handler. It then sizes the form to the primary screen's working area, which excludes the
        /// taskbar.
        /// </summary>
        public BillOperation()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// Swallows window-move system commands so the user cannot drag the form away from its
        /// full-screen position; all other messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            // WM_SYSCOMMAND is the message Windows sends for system menu and title bar actions
            // such as move, size and close.
            const int WM_SYSCOMMAND = 0x112;
            int SC_MOVE = 0xF010;

            switch (message.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of WParam are used internally by Windows, so they are
                    // masked off before comparing with SC_MOVE. Returning without calling
                    // base.WndProc drops the move request.
                    if ((message.WParam.ToInt32() & 0xFFF0) == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref message);
        }

        /// <summary>
        /// Loads the form in a fixed order: title parsing, then POS selection, then location, bank
        /// and attribute lookups, then the voucher reference. Later queries read cmbPOS.Text, so
        /// the POS code must be settled before them. Any SQL or other exception stops the remaining
        /// steps and shows one generic message.
        /// </summary>
        private void Bill_Operation_Load(object sender, EventArgs e)
        {

          
            try
            {

                // Needs an MDI parent; without one this throws, and the general catch below
                // reports it.
                String tit = MdiParent.Text;
                 // If the title has no "--", IndexOf returns -1 and the substring starts at index
                 // 0, so the whole title is searched. The regex then takes the first
                 // digits-hyphen-digits run, e.g. "ab--12-13" gives "-12-13" and a session of
                 // "12-13"; with no match, session becomes an empty string.
                 String sub1 = tit.Substring(tit.IndexOf("--") + 1);
                 Regex r = new Regex(@"(\d+)[-](\d+)");
                 Match m = r.Match(sub1);

                 session = m.Value;
                
                 // The lazy group captures the shortest text between "->" and "-@-", e.g. "x->Shop
                 // One -@-" gives the firm "Shop One" after Trim. Without a match, firm is empty,
                 // and the firm-filtered queries below then return no rows for it.
                 String pattern = @"->(.*?)-@-";
                 Match match = System.Text.RegularExpressions.Regex.Match(tit, pattern);
                 firm = match.Groups[1].Value.Trim();
                
                 // Takes the first number/number/number run in the whole title as the working
                 // date.
                 Regex r1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                 Match m1 = r1.Match(tit);
                 date = m1.Value;
                 // Every level gets the title date, but only "T" and "Admin" may change it through
                 // the picker.
                 if (userlevel == "T" || userlevel == "Admin")
                {
                    dateTimePicker1.Text = date;
                    dateTimePicker1.Enabled = true;
                }
                else
                {
                    dateTimePicker1.Text = date;
                    dateTimePicker1.Enabled = false;
                }
                // The cast throws if the parent is not a Login form, and the general catch handles
                // that too.
                Login ibs = (Login)MdiParent;
                label42.Text = "";
                label43.Text = "";

                // The split-payment fields start hidden; checkBox1_CheckedChanged shows them when
                // chkMSMode becomes checked.
                label11.Visible = false;
               label22.Visible = false;
               label23.Visible = false;
                label21.Visible = false;
               txtCash.Visible = false;
             txtCredit.Visible = false;
               txtCustCredit.Visible = false;
                txtCheque.Visible = false;
           
              
                // Sets a fixed column count of nine on these three grids at load time.
                dataGridView3.ColumnCount = 9;
                dataGridView4.ColumnCount = 9;
                dataGridView2.ColumnCount = 9;

                this.ActiveControl = cmbPOS;
                mname = System.Environment.MachineName;
                // Reads this machine's POS level by its machine name. With no row, the level is
                // "All", which takes the non-"Single" branches below.
                string pp = "select Level from AUTO_PCPOS where System_Name=@mname";
                da = new SqlDataAdapter(pp, con);
                da.SelectCommand.Parameters.AddWithValue("@mname", mname);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    pcpos = ds.Tables[0].Rows[0]["Level"].ToString();
                }
                else
                {
                    pcpos = "All";
                }

                // Only the first operator row counts. An empty table is treated as "Operator".
                string op = "select Type from AUTO_Operator";
                da = new SqlDataAdapter(op, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    operat = ds.Tables[0].Rows[0]["Type"].ToString();
                }
                else
                {
                    operat = "Operator";
                }

                // The "Operator" type matches APOS_IPOperator rows by machine name and requires
                // Active='Y'. Any other type matches by the machine's IPv4 address and has no
                // Active filter.
                if (operat == "Operator")
                {
                    // For a "Single" machine with assigned POS rows, the combo lists only those
                    // rows and selects the first. Otherwise it falls back to every POS code for
                    // the firm.
                    if (pcpos == "Single")
                    {
                        string pc1 = "select POS_Code from APOS_IPOperator where IP_OP=@ipop and Active='Y'";
                        da = new SqlDataAdapter(pc1, con);
                        da.SelectCommand.Parameters.AddWithValue("@ipop", mname);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbPOS.DataSource = ds.Tables[0];
                            cmbPOS.DisplayMember = "POS_Code";
                            cmbPOS.SelectedIndex = 0;


                        }
                        else
                        {
                            string vchr = "select POS_Code from APOS_SaleInfo where Firm=@firm";
                            da = new SqlDataAdapter(vchr, con);
                            da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_SaleInfo");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbPOS.DataSource = ds.Tables[0];
                                cmbPOS.DisplayMember = "POS_Code";
                                cmbPOS.SelectedIndex = 0;


                            }
                        }
                    }
                    else
                    {
                        // ds2 keeps the machine's assignment apart from ds, which is then reused
                        // for the firm-wide POS list.
                        string pc1 = "select POS_Code from APOS_IPOperator where IP_OP=@ipop and Active='Y'";
                        da = new SqlDataAdapter(pc1, con);
                        da.SelectCommand.Parameters.AddWithValue("@ipop", mname);
                        DataSet ds2 = new DataSet();
                        da.Fill(ds2);
                        if (ds2.Tables[0].Rows.Count > 0)
                        {
                            string posname = "select POS_Code from APOS_SaleInfo where Firm=@firm";
                            da = new SqlDataAdapter(posname, con);
                            da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_SaleInfo");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbPOS.DataSource = ds.Tables[0];
                                cmbPOS.DisplayMember = "POS_Code";
                                // Clearing the selection first and then setting Text shows the
                                // machine's assigned POS code while the list still offers every
                                // POS of the firm. Text is set even when the firm list is empty.
                                cmbPOS.SelectedIndex = -1;
                            }
                            cmbPOS.Text = ds2.Tables[0].Rows[0]["POS_Code"].ToString();



                        }
                        else
                        {
                            string posname = "select POS_Code from APOS_SaleInfo where Firm=@firm";
                            da = new SqlDataAdapter(posname, con);
                            da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_SaleInfo");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbPOS.DataSource = ds.Tables[0];
                                cmbPOS.DisplayMember = "POS_Code";
                                cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Picks the first IPv4 address of this host; mip stays empty when the host has
                    // only non-IPv4 addresses.
                    string x = "";
                    foreach (IPAddress a in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                    {
                        if (a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            x = a.ToString();
                            break;
                        }
                    }
                    if (x == "")
                    {
                        mip = "";
                    }
                    else
                    {
                        mip = x;
                    }
                    if (pcpos == "Single")
                    {
                        // Matches on the IP address instead of the machine name.
                        string pc1 = "select POS_Code from APOS_IPOperator where IP_OP=@ipop";
                        da = new SqlDataAdapter(pc1, con);
                        da.SelectCommand.Parameters.AddWithValue("@ipop", mip);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // On a match this branch only sets the combo text and does not bind a
                            // list, so the assigned code is shown without other POS entries.
                            cmbPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();


                        }
                        else
                        {
                            string posname = "select POS_Code from APOS_SaleInfo where Firm=@firm";
                            da = new SqlDataAdapter(posname, con);
                            da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_SaleInfo");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbPOS.DataSource = ds.Tables[0];
                                cmbPOS.DisplayMember = "POS_Code";
                                cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // Same pattern as the machine-name branch: every POS of the firm is listed
                        // and the IP's assigned code is preselected.
                        string pc1 = "select POS_Code from APOS_IPOperator where IP_OP=@ipop";
                        da = new SqlDataAdapter(pc1, con);
                        da.SelectCommand.Parameters.AddWithValue("@ipop", mip);
                        DataSet ds2 = new DataSet();
                        da.Fill(ds2);
                        if (ds2.Tables[0].Rows.Count > 0)
                        {
                            string posname = "select POS_Code from APOS_SaleInfo where Firm=@firm";
                            da = new SqlDataAdapter(posname, con);
                            da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_SaleInfo");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbPOS.DataSource = ds.Tables[0];
                                cmbPOS.DisplayMember = "POS_Code";
                                cmbPOS.SelectedIndex = -1;
                            }
                            cmbPOS.Text = ds2.Tables[0].Rows[0]["POS_Code"].ToString();



                        }
                        else
                        {
                            string posname = "select POS_Code from APOS_SaleInfo where Firm=@firm";
                            da = new SqlDataAdapter(posname, con);
                            da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_SaleInfo");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbPOS.DataSource = ds.Tables[0];
                                cmbPOS.DisplayMember = "POS_Code";
                                cmbPOS.SelectedIndex = 0;
                            }
                        }

                    }
                }
             
                // Reads the firm-wide default location from the first row flagged
                // Default_Set='True'. If there is no such row, assignloc keeps its previous value,
                // which is null on first load.
                string pl = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(pl, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = dr["Location"].ToString();
                }

                // Depends on the POS code chosen above. A POS with no assigned location falls back
                // to the default location, e.g. a POS with no APOS_LocationAssign row gets defloc
                // = assignloc.
                string la = "select Location from APOS_LocationAssign where POS_Code=@pos";
                da = new SqlDataAdapter(la, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // The same bank list is loaded twice into separate DataSets so that each combo
                // binds its own table. Two combos bound to one table would share a currency
                // position, and picking a bank in one would change the other.
                string pb = "select BankName from AUTO_BankMaster";
                da = new SqlDataAdapter(pb, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbTBName.DataSource = ds.Tables[0];
                    cmbTBName.DisplayMember = "BankName";
                    // An index of -1 leaves both bank combos blank until the user picks a bank.
                    cmbTBName.SelectedIndex = -1;
                }

                string pb1 = "select BankName from AUTO_BankMaster";
                da = new SqlDataAdapter(pb1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCBank.DataSource = ds.Tables[0];
                    cmbCBank.DisplayMember = "BankName";
                    cmbCBank.SelectedIndex = -1;
                }


                // Reads the Same MRP setting per machine name. A missing row leaves it as the text
                // "False".
                string sm = "select Active from APOS_Attributes where Attributes='Same MRP' and Machine_Name=@mname";
                da = new SqlDataAdapter(sm, con);
                da.SelectCommand.Parameters.AddWithValue("@mname", mname);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr2 = ds.Tables["APOS_Attributes"].Rows[0];
                    samemrp = dr2["Active"].ToString();
                }
                else
                {
                    samemrp = "False";

                }




                // Unlike Same MRP, Multiple Settlement Mode is read without a machine filter, so
                // the first matching row applies everywhere. When it is "True", the checkbox is
                // shown and pre-checked, which makes the split fields visible through its change
                // handler.
                string sm1 = "select Active from APOS_Attributes where Attributes='Multiple Settlement Mode'";
                da = new SqlDataAdapter(sm1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr3 = ds.Tables["APOS_Attributes"].Rows[0];
                    mscheck = dr3["Active"].ToString();
                    if (mscheck == "True")
                    {
                        chkMSMode.Visible = true;
                        chkMSMode.Checked = true;
                    }
                    else
                    {
                        chkMSMode.Visible = false;
                    }
                }
                else
                {
                    chkMSMode.Visible = false;

                }
                // Finds the voucher numbering settings for this POS, session and firm. Ref_Auto
                // must be numeric, or Convert.ToInt32 throws and the general catch reports it.
                string pt1 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@pos and Session=@session and Firm=@firm";
                da = new SqlDataAdapter(pt1, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@session", session);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {

                    DataRow dr3 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = Convert.ToInt32(dr3["Ref_Auto"].ToString());
                    refno = dr3["Prefix"].ToString();
                }

                // When Ref_Auto is 1, the voucher number comes from the highest stored
                // Reference_No. A NULL maximum reads as an empty string, which means no reference
                // is defined and ends the load early; the finally block still closes the
                // connection.
                if (no == 1)
                {
                    string vbn = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@pos and Session=@session and Firm=@firm";
                    cmd = new SqlCommand(vbn, con);
                    cmd.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@session", session);
                    cmd.Parameters.AddWithValue("@firm", firm);
                    con.Open();
                    SqlDataReader d_rd = cmd.ExecuteReader();
                    if (d_rd.Read())
                    {
                        string noi = d_rd[0].ToString();
                        if (noi == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                            return;
                        }
                        else
                        {
                            voucher = noi;
                            // Shows the prefix joined to that maximum as it is, e.g. prefix "V"
                            // and maximum 25 display "V25", while voucher keeps just "25".
                            txtVoucher.Text = refno + noi;
                        }


                    }
                    con.Close();
                }
                else
                {
                    // Without automatic numbering, the voucher box keeps whatever text it already
                    // had, trimmed.
                    txtVoucher.Text = txtVoucher.Text.Trim();
                }




            }
            catch (SqlException v)
            {
                v.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception o)
            {
                o.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit path, including the early return. Closing a connection that
                // is already closed does not throw.
                con.Close();
            }


        }

        /// <summary>
        /// Only casts the MDI parent, which throws if the parent is not a Login form; nothing else
        /// happens on close.
        /// </summary>
        private void Bill_Operation_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login ibs = (Login)MdiParent;
        }

        /// <summary>
        /// Shows or hides the four split-payment labels and text boxes (cash, card credit, customer
        /// credit, cheque) together, so they always match the checkbox state.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMSMode.Checked)
            {
                label11.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                label21.Visible = true;
                txtCash.Visible = true;
                txtCredit.Visible = true;
                txtCustCredit.Visible = true;
                txtCheque.Visible = true;

            }
            else
            {
                label11.Visible = false;
                label22.Visible = false;
                label23.Visible = false;
                label21.Visible = false;
                txtCash.Visible = false;
                txtCredit.Visible = false;
                txtCustCredit.Visible = false;
                txtCheque.Visible = false;


            }
        }
        

        

        

        /// <summary>
        /// Lets another form write back a chosen customer code and name; cmbCCode.Text is set
        /// directly, whether or not the code is in the combo's list.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            cmbCCode.Text = id;
            txtCName.Text = nm;

        }

        /// <summary>
        /// Fills the customer id and name boxes that sit beside txtBCId.
        /// </summary>
        public void PassValue1(string code, string nm)
        {
            txtBCId.Text = code;
            txtBCustName.Text = nm;

        }
        /// <summary>
        /// Fills the customer id and name boxes that pair with txtUBCustId.
        /// </summary>
        public void PassCustCode(string code, string nm)
        {
            txtUBCustId.Text = code;
            txtUBCustName.Text = nm;

        }

        /// <summary>
        /// Only level is stored. The load handler compares it with "T" and "Admin" to decide
        /// whether the date picker can be edited, so it must be called before the form loads.
        /// </summary>
        public void LData(string level, string uid)
        {
            userlevel = level;
        }
        
    }
}
