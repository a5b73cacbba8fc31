/*
 * Drives a Windows Forms screen for recording customer receipts and supplier payments against a
 * SQL Server database. On load it reads the session, firm and working date from the owner window's
 * caption, then fills the settlement-mode, POS, bank and receipt-number lists. It also reads
 * feature switches and licence values, fetches the next AR receipt number, and may add a
 * carry-forward ledger row for the working date. Every query goes through the single `con`
 * connection that the load handler creates. Other forms push values back in through the public
 * Pass* and SNMDATA methods.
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
    public partial class ARSettlement : Form
    {
        /// <summary>
        /// Shared connection, built in AR_Settlement_Load from DataLAccess's connection string and
        /// null until then. SqlDataAdapter.Fill opens and closes it on its own, but the
        /// ExecuteNonQuery calls open and close it explicitly.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Adapter and command fields are reused by every query; each query replaces them, so none
        /// of them holds state between methods.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// General scratch DataSet that the load handler replaces before each query; the more
        /// specific DataSet fields below each hold one kind of lookup.
        /// </summary>
        DataSet ds;
        DataSet dsip;
        DataSet dsSName;
        DataSet dsRECEIPT;
        DataSet dsPAYMENT;
        DataSet dsCUSTBILL;
        DataSet dsSUPPBILL;
        DataSet dsSUPPRETURN;
        DataSet dsPINVDATE;
        DataSet dsPENTRYDATE;
        /// <summary>
        /// Holds the result of the debit-note lookup in cmbDNNO_TextChanged; it is rebuilt on every
        /// text change.
        /// </summary>
        DataSet dsDNAMT;
        DataSet dsCUSTINFO;
        DataTable dt;

        /// <summary>
        /// Most amounts, flags and keys are kept as strings. Flags such as spd, checkcdo and
        /// mscheck hold the text of an Active column and are compared against "True" or "False".
        /// Wallet amounts start at "0.00". tn, plantype and df keep their defaults unless
        /// SP_DBCONFIGCHECK returns values during load.
        /// </summary>
        public string helptext="", str, ptc, cash, cheque, tamt, setsettmode = "", tcash, tcredit, tcheque, ttamt, icash, icredit, icheque, itamt, totalrecpt, currbal, itotalrecp, itotalbamt, creditcard, ccard1, cheque1, tamt1, ccard, firm, custcredit, acr, membercredit, mpcredit, staffcredit, pbcoupon, llcard, paytm, getsettmode, spd = "False", minvalue, maxvalue, perpoint, upoint, damt, fdamt, frmdt, todt, partyname, partycode, date, billamt, custcode, cash1, tbchand, opnbal, balamt, payamt, opnbal1, balamt1, payamt1, topnbal, tbalamt, tpayamt, tsamt, checkcash, tbamt, refno, prefno = "", arreceipt, refno1, session, operat, pcpos, mip, mname, assignloc, defloc, asreceipt, srefno, sname, cashier, getccr = "", getcdr, getscr, getsdr, getspreturn, getiscr, getisdr, getispreturn, point = "", totalpoint, pointtype, loyalityvalue, gpay = "0.00", phonepe = "0.00", upi = "0.00", amazonpay = "0.00", bharatpe = "0.00", getposcode, sdw = "N", tn = "0", plantype = "M", df = "N", checkcdo = "False", mscheck = "False";
        /// <summary>
        /// Used only to build a connection and read its connection string; the form then opens its
        /// own SqlConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// trAmt and tbAmt are reset to zero by each Pass* method whenever a new customer or
        /// supplier code is pushed in.
        /// </summary>
        public double total, tchand, trAmt, tbAmt, tcnamt, calpoint;

        public int no,sno;
        private ToolTip tooltip = new ToolTip();

        private IContainer components;
        private Button btnSave;
        private Button btnNew;
        private Button btnClose;
        private Button btnDELETE;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private TabPage tabPage2;
        private TextBox txtSNarration;
        private TextBox txtPAmount;
        private TextBox txtSName;
        public TextBox txtSCode;
        private Label label38;
        private GroupBox groupBox6;
        private TextBox txtSLLCard;
        private Label label33;
        private TextBox txtSMemCredit;
        private Label label34;
        private CheckBox chkSMSMODE;
        private Label label35;
        private TextBox txtSCash;
        private Label label36;
        private Label label37;
        private TextBox txtSCCard;
        private TextBox txtSCheque;
        private ComboBox cmbPOS;
        private Label label26;
        private GroupBox groupBox1;
        private Label label17;
        private ComboBox cmbSTBName;
        private GroupBox groupBox2;
        private TextBox txtCCCheque;
        private Label label19;
        private Label label20;
        private ComboBox cmbSCBName;
        private DateTimePicker datePayment;
        private Label label16;
        private ComboBox cmbSSMode;
        private PictureBox pictureBox2;
        private Label label10;
        private Label label12;
        private Label label14;
        private Label label15;
        private TabPage tabPage1;
        private TextBox txtCNarration;
        private TextBox txtCRAmt;
        private TextBox txtCName;
        public TextBox txtCCode;
        private Label label39;
        private ComboBox cmbPOS1;
        private Label label28;
        private PictureBox pictureBox3;
        private ComboBox cmbReceipt;
        private Label label27;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label9;
        private Label label7;
        private Label label6;
        private DateTimePicker dateReceived;
        private Label label5;
        private GroupBox groupBox4;
        private TextBox txtCLLCard;
        private Label label32;
        private Label label31;
        private TextBox txtTAmount;
        private TextBox txtCMemCredit;
        private Label label29;
        private CheckBox chkMSMODE;
        private Label label11;
        private TextBox txtCash;
        private Label label22;
        private Label label21;
        private TextBox txtCCard;
        private TextBox txtCheque;
        private GroupBox groupBox5;
        private Label label13;
        private ComboBox cmbTBName;
        private GroupBox groupBox3;
        private TextBox txtChequeNo;
        private Label label8;
        private Label label30;
        private ComboBox cmbBName;
        private ComboBox cmbSMode;
        private PictureBox pictureBox1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private TabControl tabControl1;
        private Label label18;
        private TextBox txtSTAmt;
        private PictureBox pictureBox4;
        private ComboBox cmbSRECEIPT;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Panel panel1;
        private Label label51;
        private Label label50;
        private Label label49;
        private Label label48;
        private Panel panel2;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private TextBox txtSRA;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private ComboBox cmbCRBANK;
        private Label label61;
        private ComboBox cmbSPBANK;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label77;
        private TextBox txtPoint;
        private RadioButton rbtnpercent;
        private RadioButton rbtnFixed;
        private Label label78;
        private Label label79;
        private Label label74;
        private TextBox txtUPI;
        private TextBox txtPHONEPE;
        private Label label75;
        private Label label72;
        private TextBox txtGPAY;
        private TextBox txtPAYTM;
        private Label label73;
        private Label label76;
        private TextBox txtSUPI;
        private TextBox txtSPHONEPE;
        private Label label80;
        private Label label81;
        private TextBox txtSGPAY;
        private TextBox txtSPAYTM;
        private Label label82;
        private Label label83;
        private Label label84;
        private ComboBox cmbSINVOICE;
        private ToolStripButton toolStripPrint;
        private ToolStripButton toolStripCDOPrint;
        private Label label87;
        private Label label88;
        private Label label86;
        private Label label85;
        private ComboBox cmbDNNO;
        private Label label89;
        private TextBox txtDNAMT;
        private Label label90;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private TextBox txtSBHARATPE;
        private TextBox txtSAMAZONPAY;
        private Label label96;
        private Label label97;
        private TextBox txtBHARATPE;
        private TextBox txtAMAZONPAY;
        private Label label98;
        public ComboBox cmbCINVOICE;

        /// <summary>
        /// Only builds the controls. No database access happens here, so con stays null until
        /// AR_Settlement_Load runs.
        /// </summary>
        public ARSettlement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops the user from moving the window while every other message passes through normally.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Windows uses the low four bits of wParam internally, so they are masked off
                    // before comparing with SC_MOVE. Without the mask, a drag on the title bar,
                    // which adds its own low bits, would not match.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    // Returning without calling base.WndProc swallows the move request. Other
                    // system commands such as close or minimise fall through to the default
                    // handling.
                    if (command == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Receives a supplier code and name, puts them on the payment tab and focuses the code
        /// box. It also clears the two running totals so figures from the previous party are not
        /// carried over.
        /// </summary>
        public void PassValue(string code,string desc)
        {
            trAmt = 0;
            tbAmt = 0;
            txtSCode.Text = code;
            txtSName.Text = desc;
            txtSCode.Focus();
        }

        /// <summary>
        /// Sets only the customer code box; the second argument does not reach any control. The
        /// running totals are cleared the same way as in PassValue.
        /// </summary>
        public void PassValue1(string code, string cnm)
        {
            trAmt = 0;
            tbAmt = 0;
            txtCCode.Text = code;
        }

        /// <summary>
        /// Same effect as PassValue1 but takes just the code.
        /// </summary>
        public void PassCustValue(string code)
        {
            trAmt = 0;
            tbAmt = 0;
            txtCCode.Text = code;
        }

        /// <summary>
        /// Runs on every change to the debit-note box, including each keystroke. It looks up an
        /// ASRETURN settlement row for the current supplier code and the typed number within this
        /// session and firm.
        /// </summary>
        private void cmbDNNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                str = "select DR,CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and PInvoiceNo=@PInvoiceNo and Type='ASRETURN' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@PInvoiceNo", cmbDNNO.Text.Trim());
                // A null session or firm is sent as an empty string, which avoids an unset
                // parameter before the load handler has filled them; such a query simply finds no
                // rows.
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                dsDNAMT = new DataSet();
                da.Fill(dsDNAMT, "APOS_AR_CustSettlement");

                // When several rows match, only the first row's DR value is shown. When nothing
                // matches, the amount box shows "0" rather than staying blank, so later arithmetic
                // on it has a number to parse.
                if(dsDNAMT.Tables["APOS_AR_CustSettlement"].Rows.Count>0)
                {
                    txtDNAMT.Text = dsDNAMT.Tables["APOS_AR_CustSettlement"].Rows[0]["DR"].ToString();
                }
                else
                {
                    txtDNAMT.Text = "0";
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Error 154", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 156", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill has already closed the connection it opened, so this Close is a no-op on
                // success. It also makes sure the connection is closed if an exception escapes
                // mid-query.
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form closes only on OK; Cancel leaves everything as it was.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Stores the signed-in user name. A null or empty name records the cashier as "Admin".
        /// </summary>
        public void SNMDATA(string snm)
        {
            sname = snm;

            if (string.IsNullOrEmpty(sname))
            {
                cashier = "Admin";
            }
            else
            {
                cashier = sname;
            }
        }

        private void AR_Settlement_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast requires the owner to be a Login form. If it is anything else, the
                // InvalidCastException is shown by the generic catch and the rest of the setup is
                // skipped. The same happens for a null owner.
                Login f1 = (Login)this.Owner;
                this.ActiveControl = this.txtCCode;

                // Summary labels start at "0.00" so they read as amounts before any party is
                // chosen. label68 starts at "F", and the fixed-point radio button is preselected.
                label23.Text = "0.00";
                label24.Text = "0.00";
                label25.Text = "0.00";
                label49.Text = "0.00";
                label51.Text = "0.00";
                label58.Text = "0.00";
                label54.Text = "0.00";
                label52.Text = "0.00";
                label83.Text = "0.00";
                label91.Text = "0.00";
                label64.Text = "0.00";
                label62.Text = "0.00";
                label66.Text = "0.00";
                label70.Text = "0.00";
                label88.Text = "";
                label87.Text = "";
                label68.Text = "F";
                label79.Text = "";
                rbtnFixed.Checked = true;
                txtPoint.Text = "";

                string first = this.Owner.Text;
                // Substring starts one character after the first "--", so the search begins at its
                // second dash. If the caption has no "--", IndexOf returns -1 and the whole
                // caption is searched.
                string second = first.Substring(first.IndexOf("--") + 1);
                Regex sess = new Regex("(\\d+)[-](\\d+)");
                Match sss = sess.Match(second);
                // The session is the first digits-dash-digits run in that text, for example
                // "12-13" from "--12-13". With no match, the session is an empty string.
                session = sss.Value;

                // The firm name is the shortest text between "->" and the next "-@-", trimmed. If
                // the caption lacks these markers, Groups[1] is empty and the firm is "".
                string pattern = @"->(.*?)-@-";
                Match m = Regex.Match(first, pattern);
                firm = m.Groups[1].Value.Trim();

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // The first digits/digits/digits run anywhere in the caption becomes the working
                // date for both pickers; it is searched in the full caption, not after "--".
                Regex date = new Regex("(\\d+)[/](\\d+)[/](\\d+)");
                Match date1 = date.Match(first);
                dateReceived.Text = date1.Value;
                datePayment.Text = date1.Value;

                // The per-mode amount boxes on both tabs start disabled; the settlement-mode
                // choice presumably enables them, but nothing here does so.
                txtCash.Enabled = false;
                txtCCard.Enabled = false;
                txtCheque.Enabled = false;
                txtCLLCard.Enabled = false;
                txtCMemCredit.Enabled = false;
                txtTAmount.Enabled = false;

                txtSCash.Enabled = false;
                txtSCCard.Enabled = false;
                txtSCheque.Enabled = false;
                txtSLLCard.Enabled = false;
                txtSMemCredit.Enabled = false;
                txtSTAmt.Enabled = false;

                str = "select Settlement_Code from APOS_Settlement_Master";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");

                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbSMode.ValueMember = "Settlement_Code";
                    // The first settlement mode is preselected only when the master table has
                    // rows; otherwise the combo stays unbound.
                    cmbSMode.SelectedIndex = 0;
                }

                mname = System.Environment.MachineName;

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                // The "SD POS" attribute is read per machine and firm. Its Active text decides how
                // the POS code is found further down, and a missing row counts as "False".
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "SD POS");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    spd = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    spd = "False";
                }

                str = "select Active from APOS_ActiveFeature where Module_Name='Creditor/Debitor Outstanding'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    checkcdo = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    checkcdo = "False";
                }

                // The outstanding-report toolbar button is hidden unless the feature row's Active
                // text is something other than "False". A missing row also counts as "False".
                if (checkcdo == "False")
                {
                    toolStripCDOPrint.Visible = false;
                }

                // In this branch the POS list comes from APOS_SaleInfo and getposcode is never
                // assigned. The later lookups keyed on it therefore receive an empty string
                // through their ?? fallback.
                if (spd == "False")
                {
                    str = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");

                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        cmbPOS1.DisplayMember = "POS_Code";
                        cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                        cmbPOS1.SelectedIndex = 0;
                    }
                }
                else
                {
                    // The POS mapped to this machine is shown in cmbPOS1. Separately, the firm's
                    // PDEFAULT='Y' POS becomes getposcode, falling back to whatever cmbPOS1 shows,
                    // which may be empty if the machine has no mapping.
                    str = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");

                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        cmbPOS1.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }

                    str = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");

                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    else
                    {
                        getposcode = cmbPOS1.Text.Trim();
                    }

                }

                // Location is resolved in two steps. First the firm-wide default location is read.
                // Then the location assigned to getposcode replaces it if one exists, so defloc is
                // the POS location when known and the firm default otherwise. If neither exists,
                // defloc is null and later queries send "".
                str = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");

                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }


                str = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");

                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Multiple Settlement Mode");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                // Both multi-mode check boxes are enabled only when the attribute's Active text is
                // exactly "True"; any other text, or no row, disables both.
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    mscheck = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();

                    if (mscheck == "True")
                    {
                        chkMSMODE.Enabled = true;
                        chkSMSMODE.Enabled = true;
                    }
                    else
                    {
                        chkMSMODE.Enabled = false;
                        chkSMSMODE.Enabled = false;
                    }
                }
                else
                {
                    chkMSMODE.Enabled = false;
                    chkSMSMODE.Enabled = false;
                }

                // Each bank combo gets its own freshly filled DataTable. Combos bound to one
                // shared table would share a CurrencyManager, so choosing a bank in one would move
                // the others too.
                str = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbBName.DataSource = ds.Tables["AUTO_Bank"];
                    cmbBName.ValueMember = "Bank_Name";
                    // SelectedIndex -1 leaves each bank list with no bank chosen, so a bank has to
                    // be picked on purpose.
                    cmbBName.SelectedIndex = -1;
                }

                str = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbTBName.DataSource = ds.Tables["AUTO_Bank"];
                    cmbTBName.DisplayMember = "Bank_Name";
                    cmbTBName.SelectedIndex = -1;
                }

                str = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbCRBANK.DataSource = ds.Tables["AUTO_Bank"];
                    cmbCRBANK.DisplayMember = "Bank_Name";
                    cmbCRBANK.SelectedIndex = -1;
                }

                // Lists the earlier AR receipt numbers for this POS, session, location and firm,
                // each number once in ascending order, so an existing receipt can be picked from
                // the drop-down.
                str = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm order by AR_ReceiptNo";

                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_AR_CustSettlement");

                if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    cmbReceipt.DataSource = ds.Tables["APOS_AR_CustSettlement"];
                    cmbReceipt.DisplayMember = "AR_ReceiptNo";
                    // The list is left unselected here because GETARRECEIPTSERIES writes the next
                    // receipt number into the text just after. If that call came first, setting
                    // SelectedIndex to -1 would clear the number again.
                    cmbReceipt.SelectedIndex = -1;
                }

                // Three licence-related output values come back as VarChar(120). Each value is
                // passed through EDLicense.Decrypt before being stored. A DBNull output becomes ""
                // via ToString before decryption.
                cmd = new SqlCommand("SP_DBCONFIGCHECK", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "AR");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
                cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
                // The connection is opened by hand because ExecuteNonQuery, unlike Fill, needs an
                // already open connection. It is closed straight after so later Fill calls can
                // manage it themselves.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                tn = CLASS.EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                plantype = CLASS.EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                df = CLASS.EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());

                // Runs inside this handler's try, but it catches its own errors, so a failure
                // there shows a plain message box and loading continues with the ledger check.
                GETARRECEIPTSERIES();

                // Only the latest ledger row of the session is examined. If its date is before the
                // working date, a new row is added that carries its bill amount forward as both
                // the balance and the total, with the receipt total set to zero. Once a row for
                // the working date exists, later loads on that day add nothing.
                str = "select Date,Cust_Code,Total_bAmt from APOS_CustLedger where Session=@Session and Firm=@Firm order by Date desc";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_CustLedger");

                if (ds.Tables["APOS_CustLedger"].Rows.Count > 0)
                {
                    custcode = ds.Tables["APOS_CustLedger"].Rows[0]["Cust_Code"].ToString();
                    this.date = ds.Tables["APOS_CustLedger"].Rows[0]["Date"].ToString();
                    billamt = ds.Tables["APOS_CustLedger"].Rows[0]["Total_bAmt"].ToString();

                    // Both dates are parsed with the current culture, so the ledger's Date text
                    // and the caption date must be in a format that culture understands; otherwise
                    // the generic catch reports the error.
                    DateTime tdate = DateTime.Parse(this.date);
                    DateTime rdate = DateTime.Parse(dateReceived.Text);

                    if (tdate < rdate)
                    {
                        str = "insert into APOS_CustLedger(Cust_Code,Current_Balance,Total_Receipt,Total_bAmt,Date,Session,Firm)values(@Cust_Code,@Current_Balance,@Total_Receipt,@Total_bAmt,@Date,@Session,@Firm)";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", custcode);
                        cmd.Parameters.AddWithValue("@Current_Balance", billamt);
                        cmd.Parameters.AddWithValue("@Total_Receipt", "0.00");
                        cmd.Parameters.AddWithValue("@Total_bAmt", billamt);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateReceived.Text));
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // SQL and other errors both show the same error caption, so only the message text
                // tells them apart.
                MessageBox.Show(sqlEx.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // con is still null if the failure came before it was created, for example the
                // owner cast. Closing an already closed SqlConnection does nothing.
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Opens the outstanding-route form without blocking this one. It passes the current firm
        /// and session and sets this form as its owner so the new form can reach back to it.
        /// </summary>
        private void toolStripCDOPrint_Click(object sender, EventArgs e)
        {
            PAYMENTROUTE f1 = new PAYMENTROUTE();
            f1.DATA(firm, session);
            f1.Owner = this;
            f1.Show();
        }

        /// <summary>
        /// Asks the GETARRECEIPTSERIES procedure for the current "AR Receipt" number at this POS,
        /// session and firm, and writes it into the receipt combo's text. A null getposcode is sent
        /// as "".
        /// </summary>
        private void GETARRECEIPTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETARRECEIPTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AR Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode ?? "");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // The number comes back in a VarChar(30) output parameter, so the connection must
                // be opened for ExecuteNonQuery. A DBNull result leaves the receipt box empty.
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                cmbReceipt.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException sqlEx)
            {
                // Errors are only shown to the user. The receipt box keeps whatever text it had,
                // and the caller carries on.
                MessageBox.Show(sqlEx.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Also runs after the explicit Close on success; a second Close on a closed
                // connection has no effect.
                con.Close();
            }
        }
    }
}
