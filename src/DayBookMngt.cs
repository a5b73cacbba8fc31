/*
 * Records day-book receipts and payments for one POS terminal in SQL Server and keeps a matching
 * row in AUTO_BANKBALANCE for each saved reference. On load the form pulls the date, session and
 * firm out of its owner window's title, builds its connection from dlac, reads per-machine
 * attributes, settles the POS code and location, and fills the lookup combo boxes. From then on
 * getposcode, defloc, session and firm filter almost every query. In new mode, choosing a type
 * fetches a proposed reference number. Add copies the entry boxes into grid row 0, and Ok reads
 * that row, puts the amount into one payment-mode column, then updates the existing reference or
 * inserts a new one. Delete marks both rows Cancelled, and choosing the Cash settlement code shows
 * opening and closing cash summed from rows that are not cancelled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class DayBookMngt : Form
    {
        /// <summary>
        /// Created without a connection string; DayBook_Mngt_Load replaces it with a new connection
        /// built from dlac.SqlCon's connection string. The form's queries all run on this one
        /// object, opening and closing it around each command or leaving that to
        /// SqlDataAdapter.Fill, which opens a closed connection and closes it again afterwards.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// cmd, da and ds are shared scratch fields that each query overwrites. A combo box bound
        /// to a table keeps its own reference to that table, so replacing ds later does not unbind
        /// the lists.
        /// </summary>
        SqlCommand cmd;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Used only by cmbSMode_TextChanged: dsOPNBAL holds the sums for dates before the chosen
        /// date, and dsCLSBAL holds the sums up to and including it.
        /// </summary>
        DataSet dsOPNBAL;
        DataSet dsCLSBAL;
        /// <summary>
        /// Shared by the validation checks, which set a title and show a message on the offending
        /// control; the key-press and mouse-click handlers hide it again when the user returns to
        /// that control.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// The three delegate types carry values into other forms' methods before those forms are
        /// shown. Argument order differs: delPassData takes session before firm, while delPassData2
        /// takes firm before session, and the calls below follow each order.
        /// </summary>
        public delegate void delPassData(string cstr, string cpos, ComboBox cdbtype, string ssn,string fm);
        public delegate void delPassData1(string cmbpos, string ssn,string fm,string pdef);
        public delegate void delPassData2(string str, ComboBox pos,string fm, string ssn);
        /// <summary>
        /// session and firm are parsed from the owner's title in Load and then filter every query.
        /// assignloc is the firm's default location and defloc the location of the current POS,
        /// falling back to assignloc. str holds the caption handed to the lookup forms.
        /// </summary>
        public string str,tamt,famt1,obal,chand,pos,Cash,date,refno,prefno,type,defloc,assignloc,session,firm;
        public int no;
        /// <summary>
        /// ramt is the receipt amount and pamt the payment amount of the entry being saved. btnOk
        /// sets one from grid row 0 and the other to 0, and they are written as Amount and
        /// Pay_Amount, or as Receipt and Payment in AUTO_BANKBALANCE.
        /// </summary>
        public double amt,famt, ramt,pamt;
        /// <summary>
        /// One string per payment column, each formatted as "0.00". Before each save btnOk puts the
        /// entry amount into exactly one of them, chosen by the settlement mode, and "0.00" into
        /// the other ten.
        /// </summary>
        public string rpcash, rpcheqe, rptranamt, rpcdcard, rpcredit, rppaytm, rpgpay, rpphonepe, rpupi, rpamazonpay, rpbharatpe;
        /// <summary>
        /// POS code used in every POS_Code filter, in inserts and in the series procedures. It can
        /// differ from cmbPOS.Text, which is stored separately as DPOS, when AUTO_CDPOS flags a
        /// default POS.
        /// </summary>
        public string getposcode;
       
        /// <summary>
        /// Text of the Active flag of the "SD POS" attribute. In Load, "False" takes the POS list
        /// from APOS_SaleInfo; any other value takes the machine mapping in AUTO_CDPOS.
        /// </summary>
        public string spd = "False";
        /// <summary>
        /// "Y" when AUTO_CDPOS has a PDEFAULT='Y' row, or when the list branch chose the POS; "N"
        /// when the machine branch found no default. It is passed on to the voucher print form.
        /// </summary>
        public string def = "Y";
        /// <summary>
        /// Settlement_Mode description looked up for the selected settlement code; btnOk compares
        /// it against fixed strings to pick the payment column.
        /// </summary>
        public string getsettmode = "";
        /// <summary>
        /// Text of the Active flag of the "DayBook Date" attribute; only the exact text "True" lets
        /// the user change the date picker.
        /// </summary>
        public string dbd = "False";
        /// <summary>
        /// Machine name of this computer, used to look up attributes and the machine-to-POS mapping
        /// in AUTO_CDPOS.
        /// </summary>
        public string mname;
        
        public DayBookMngt()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it overrides the size the designer gave the form
            // with the primary screen's working area.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }
        /// <summary>
        /// Rebinds cmbDBHead to the current rows of APOS_DayBook_Master. When the table is empty
        /// the combo keeps whatever list it had before, because binding happens only when rows
        /// exist.
        /// </summary>
        public void DBHeader(string str)
        {
            try
            {
                string Strsql = "select DBHead from APOS_DayBook_Master";
                da = new SqlDataAdapter(Strsql,con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DayBook_Master");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbDBHead.DataSource = ds.Tables[0];
                    cmbDBHead.DisplayMember = "DBHead";
                    // Binding a table selects its first row; -1 leaves the head box empty so the
                    // user has to choose.
                    cmbDBHead.SelectedIndex = -1;
                }
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// 0x112 is the Windows WM_SYSCOMMAND message and 0xF060 its close command; the low four
        /// bits are masked off because the system uses them internally. Returning without calling
        /// the base swallows the title-bar close button and Alt+F4, so the form closes only through
        /// the Close button, the toolbar, or Escape, all of which ask for confirmation first.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
                if (((int)m.WParam & 0xfff0) == 0xf060)
                    return;
            base.WndProc(ref m);
        }
        /// <summary>
        /// Opens the voucher print form after passing it the POS code, session, firm and def
        /// through its POSDATA method.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            VoucherPrint vp = new VoucherPrint();
            delPassData1 test = vp.POSDATA;
            test(getposcode,session,firm,def);
            vp.Show();
        }
        /// <summary>
        /// Loads an existing entry into the entry boxes, not into the grid, so the user must press
        /// Add before Ok can save it again.
        /// </summary>
        public void PassValue(string refno, string dbt)
        {
            // The reference number is put in the box first because the query below reads the
            // trimmed box text, not the refno parameter.
            txtRefNo.Text = refno; 
            try
            {
                // Matches on reference number, POS code, session and firm; only the first matching
                // row fills the boxes.
                string Strsql = "select DayBook_Head,Amount,Narration,Settlement_Mode,DayBook_Type,Pay_Amount,ChequeNo,ChequeBank,TransferBank,CSBANK from APOS_DayBook_Management where Reference_No=@Reference_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(Strsql,con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", this.txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DayBook_Management");
                if (ds.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                {
                    cmbSMode.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Settlement_Mode"].ToString();
                    // The head is set before amount and narration because cmbDBHead_TextChanged
                    // clears those two boxes; doing it the other way round would wipe the amount
                    // that was just loaded.
                    cmbDBHead.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["DayBook_Head"].ToString();
                    cmbDBType.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["DayBook_Type"].ToString();
                    // Receipts keep their value in Amount and payments in Pay_Amount, since btnOk
                    // writes "0.00" into the other column. For example, a payment of 250.00 shows
                    // 250.00 here, read from Pay_Amount.
                    if(cmbDBType.Text.Trim().Equals("Receipt"))
                    {
                        txtAmount.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Amount"].ToString();
                    }
                    else
                    {
                        txtAmount.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Pay_Amount"].ToString();
                    }
                    txtCCCheque.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["ChequeNo"].ToString();
                    cmbCBANKNAME.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["ChequeBank"].ToString();
                    cmbTBANKNAME.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["TransferBank"].ToString();
                    cmbBANKNAME.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["CSBANK"].ToString();
                    txtNarration.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Narration"].ToString();
                }
                else
                {
                    // With no matching row the entry boxes are emptied, while the type and the
                    // reference number are left as they are.
                    cmbSMode.Text = "";
                    cmbDBHead.Text = "";
                    txtAmount.Text = "";
                    txtCCCheque.Text = "";
                    cmbCBANKNAME.Text = "";
                    cmbTBANKNAME.Text = "";
                    cmbBANKNAME.Text = "";
                    txtNarration.Text = "";
                }
            }

            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 138", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 142", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Setting the head text also empties the amount and narration boxes through
        /// cmbDBHead_TextChanged.
        /// </summary>
        public void PassValue1(string regno)
        {
            cmbDBHead.Text = regno;  
        }
        /// <summary>
        /// Startup sequence: parse the owner title, connect, read the two attributes, settle the
        /// POS code, fill the lookups, then work out the location. Any exception stops the rest of
        /// the sequence and is shown in a message box.
        /// </summary>
        private void DayBook_Mngt_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set before the form loads; a null Owner throws here, the general
                // catch shows the message, and nothing further loads.
                string ownername = this.Owner.Text;
                // Takes the first run of digits/digits/digits in the owner's title as the working
                // date.
                Regex regDate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                string date = regDate.Match(ownername).Value;
                // IndexOf("--") + 1 starts the substring at the second dash of "--". If the title
                // has no "--", IndexOf returns -1 and the whole title is searched. For example,
                // "...--24-25 ->..." gives "-24-25 ->...", and the pattern below then matches
                // "24-25" as the session.
                string subtxt = ownername.Substring(ownername.IndexOf("--") + 1);
                Regex regmsg = new Regex(@"(\d+)[-](\d+)");
                Match match = regmsg.Match(subtxt);
                session = match.Value;
                // Lazily captures the text between the first "->" and the next "-@-", then trims
                // it; for example "->Main Store -@-" gives "Main Store". When nothing matches, the
                // group value is an empty string.
                string pattern = "->(.*?)-@-";
                Match match1 = Regex.Match(ownername, pattern);
                firm = match1.Groups[1].Value.Trim();

                // dlac.CreateConnection is called before its SqlCon is read. con then becomes a
                // separate connection with the same connection string, opened and closed
                // independently of dlac's.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // The picker's custom format is dd/MM/yyyy, which is the day-month-year order that
                // SQL Server style 103 expects when later queries convert @RPDate.
                dateRP.Text = date;
                // The opening and cash-in-hand boxes stay hidden until cmbSMode_TextChanged sees
                // the Cash settlement code.
                label10.Visible = false;
                label11.Visible = false;
                txtOpening.Visible = false;
                txtCashInHand.Visible = false;
                // The reference lookup icon works only in modify mode; rbtnMODIFY_CheckedChanged
                // enables it.
                pictureBox1.Enabled = false;
                txtOpening.Text = "0.00";
                txtCashInHand.Text = "0.00";
                // Four columns, matching the designer's head, type, amount and narration columns
                // at indexes 0 to 3, which btnAdd and btnOk address by position.
                dataGridView1.ColumnCount = 4;
                mname = System.Environment.MachineName;

                // The ATTRIBUTESRECORD stored procedure is asked for one attribute name on this
                // machine for this firm; only the Active column of its first row is used.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "DayBook Date");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    dbd = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    dbd = "False";
                }
                // Only the exact text "True" enables the picker; no row, or any other text, keeps
                // the date fixed to the one taken from the owner's title.
                if (dbd == "True")
                {
                    dateRP.Enabled = true;
                }
                else
                {
                    dateRP.Enabled = false;
                }
                // Second attribute lookup with the same procedure, this time for the flag that
                // decides how the POS code is chosen.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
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

                // List branch: every POS code of the firm is bound to cmbPOS and the first is
                // selected. Binding and selecting may raise cmbPOS_SelectedIndexChanged, which
                // with spd "False" also sets getposcode from cmbPOS and reloads the location.
                if (spd == "False")
                {
                    string POSval = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    da = new SqlDataAdapter(POSval, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                        cmbPOS.DisplayMember = "POS_Code";
                        cmbPOS.SelectedIndex = 0;
                    }
                    // If the firm has no POS rows, cmbPOS stays empty, getposcode becomes "", and
                    // btnOk refuses to save until a POS is chosen.
                    getposcode = cmbPOS.Text.Trim();
                }
                else
                {
                    // Machine branch: shows the POS mapped to this machine name. If the firm flags
                    // a default POS, that code becomes getposcode instead. For example, with this
                    // machine mapped to P2 and P1 flagged as default, cmbPOS shows P2, getposcode
                    // is P1, def is "Y", queries filter on P1, and DPOS stores P2.
                    string sqls = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                    da = new SqlDataAdapter(sqls, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        cmbPOS.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    string sqls1 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(sqls1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        def = "Y";
                        getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    else
                    {
                        def = "N";
                        getposcode = cmbPOS.Text.Trim();
                    }
                }

                // Settlement codes fill cmbSMode, with nothing selected so that
                // cmbSMode_TextChanged does not show the cash boxes at startup.
                string sqlp = "select Settlement_Code from APOS_Settlement_Master";
                da = new SqlDataAdapter(sqlp,con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbSMode.DisplayMember = "Settlement_Code";
                    cmbSMode.SelectedIndex = - 1;
                }
                // Same query as DBHeader. The local str here hides the str field only inside this
                // method.
                string str = "select DBHead from APOS_DayBook_Master";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DayBook_Master");
                if (ds.Tables["APOS_DayBook_Master"].Rows.Count > 0)
                {
                    cmbDBHead.DataSource = ds.Tables["APOS_DayBook_Master"];
                    cmbDBHead.DisplayMember = "DBHead";
                    cmbDBHead.SelectedIndex = -1;
                }
                // Each call builds its own DataSet, so each bank combo binds to its own DataTable.
                // Combos bound to the same table through the form's BindingContext would share one
                // current position and move together.
                BANKNAME();
                CBANKNAME();
                TBANKNAME();
                // assignloc gets the firm's default location; if no row is flagged, it keeps
                // whatever value it already had.
                string sqll = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sqll, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                // The location assigned to getposcode wins; otherwise the firm default is used.
                // defloc then filters the existence checks and cash sums and is stored with new
                // rows.
                string sqlt = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sqlt, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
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
                // Pre-fills the head with the first default settlement head. The text need not be
                // in the list, and setting it also runs cmbDBHead_TextChanged.
                string cmdtxtLoc = "select Settlement_Head from APOS_DefaultSettHead";
                da = new SqlDataAdapter(cmdtxtLoc, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultSettHead");
                if (ds.Tables["APOS_DefaultSettHead"].Rows.Count > 0)
                {
                    cmbDBHead.Text = ds.Tables["APOS_DefaultSettHead"].Rows[0]["Settlement_Head"].ToString();
                }

            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 361", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 365", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills cmbBANKNAME, whose text is saved as CSBANK in the day-book row.
        /// </summary>
        private void BANKNAME()
        {
            try
            {
                string Strsql = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(Strsql, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbBANKNAME.DataSource = ds.Tables["AUTO_Bank"];
                    cmbBANKNAME.DisplayMember = "Bank_Name";
                    cmbBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills cmbCBANKNAME, whose text is saved as ChequeBank.
        /// </summary>
        private void CBANKNAME()
        {
            try
            {
                string Strsql = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(Strsql, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbCBANKNAME.DataSource = ds.Tables["AUTO_Bank"];
                    cmbCBANKNAME.DisplayMember = "Bank_Name";
                    cmbCBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills cmbTBANKNAME, whose text is saved as the day-book TransferBank and as Bank_Name in
        /// AUTO_BANKBALANCE.
        /// </summary>
        private void TBANKNAME()
        {
            try
            {
                string Strsql = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(Strsql, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbTBANKNAME.DataSource = ds.Tables["AUTO_Bank"];
                    cmbTBANKNAME.DisplayMember = "Bank_Name";
                    cmbTBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Validates the entry, works out the amount columns from grid row 0, then either updates
        /// the existing reference and its bank-balance row or takes a fresh reference number and
        /// inserts both rows.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checks run in order: POS, type, reference number, settlement mode, grid. The first
            // failure shows a tooltip on that control, focuses it, and returns without saving.
            if (string.IsNullOrEmpty(getposcode))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter POS Code", cmbPOS);
                cmbPOS.Focus();
                return;
            }
            if(string.IsNullOrEmpty(cmbDBType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Day Book Type", cmbDBType);
                cmbDBType.Focus();
                return;
            }
            if(string.IsNullOrEmpty(txtRefNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Refernce No",txtRefNo);
                txtRefNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Settlement Mode", cmbSMode);
                cmbSMode.Focus();
                return;
            }
            
            // Only row 0 of the grid is read below; other rows take no part in the save.
            if (dataGridView1.Rows.Count < 1)
            {
                MessageBox.Show("Grid Should not empty.Please Add value in Grid");
                return;
            }
            // Turns the selected settlement code into its Settlement_Mode description. The
            // comparison chain below tests this description, not the code shown in cmbSMode; an
            // unknown code leaves it empty.
            string Strsql = "select Settlement_Mode from APOS_Settlement_Master where Settlement_Code=@Settlement_Code";
            da = new SqlDataAdapter(Strsql, con);
            da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSMode.Text.Trim());
            ds = new DataSet();
            da.Fill(ds, "APOS_Settlement_Master");
            if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
            {
                getsettmode = ds.Tables["APOS_Settlement_Master"].Rows[0]["Settlement_Mode"].ToString();
            }
            else
            {
                getsettmode = "";
            }
            // The amount is the text in grid column 2 of row 0, as typed into txtAmount, parsed as
            // a double with the current culture.
            if(cmbDBType.Text.Trim().Equals("Receipt"))
            {
                ramt = Convert.ToDouble(dataGridView1[2,0].Value.ToString());
                pamt = 0;
                // Comparisons are exact and case-sensitive, and several modes share a leading
                // letter, so the whole description must match. For example, a receipt of 150.5
                // with "C - CASH PAYMENT" gives rpcash "150.50" and "0.00" in the other ten
                // columns, with Amount "150.50" and Pay_Amount "0.00".
                if (getsettmode.Equals("C - CASH PAYMENT"))
                {
                    rpcash = ramt.ToString("0.00");
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("R - CREDIT CARD"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = ramt.ToString("0.00");
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BANK TRANSFER"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = ramt.ToString("0.00");
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BANKER CHEQUE"))
                {
                    rpcash = "0.00";
                    rpcheqe = ramt.ToString("0.00");
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("P - PAYTM"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = ramt.ToString("0.00");
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("G - GPay"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = ramt.ToString("0.00");
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("P - PhonePe"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = ramt.ToString("0.00");
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("U - UPI"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = ramt.ToString("0.00");
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("A - AmazonPay"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = ramt.ToString("0.00");
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BharatPe"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = ramt.ToString("0.00");
                }
                else
                {
                    // Any description not listed above, including an empty one, puts the amount in
                    // the credit column.
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = ramt.ToString("0.00");
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
            }
            // Payments follow the same mapping as receipts, but the amount goes into pamt and ramt
            // is set to 0, so the saved row has Amount "0.00" and the value in Pay_Amount.
            if (cmbDBType.Text.Trim().Equals("Payment"))
            {
                pamt = Convert.ToDouble(dataGridView1[2, 0].Value.ToString());
                ramt = 0;
                if (getsettmode.Equals("C - CASH PAYMENT"))
                {
                    rpcash = pamt.ToString("0.00");
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("R - CREDIT CARD"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = pamt.ToString("0.00");
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BANK TRANSFER"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = pamt.ToString("0.00");
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BANKER CHEQUE"))
                {
                    rpcash = "0.00";
                    rpcheqe = pamt.ToString("0.00");
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("P - PAYTM"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = pamt.ToString("0.00");
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("G - GPay"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = pamt.ToString("0.00");
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("P - PhonePe"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = pamt.ToString("0.00");
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("U - UPI"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = pamt.ToString("0.00");
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("A - AmazonPay"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = pamt.ToString("0.00");
                    rpbharatpe = "0.00";
                }
                else if (getsettmode.Equals("B - BharatPe"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = pamt.ToString("0.00");
                }
                else
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = pamt.ToString("0.00");
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                    rppaytm = "0.00";
                    rpgpay = "0.00";
                    rpphonepe = "0.00";
                    rpupi = "0.00";
                    rpamazonpay = "0.00";
                    rpbharatpe = "0.00";
                }
            }
            try
            {
                // An existing row with the same reference number, POS, location, session and firm
                // decides between update and insert.
                con.Open();
                string chkSql = "select Reference_No from APOS_DayBook_Management where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(chkSql, con);
                cmd.Parameters.AddWithValue("@Reference_No", this.txtRefNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                // HasRows is read before the connection is closed; closing the connection also
                // closes the open reader, so the commands that follow can reuse con.
                bool found = dr != null && dr.HasRows;
                con.Close();
                if (found)
                {
                    // SQL Server converts the date text with style 103, day/month/year, matching
                    // the picker's format. Reference number, POS, session and firm identify the
                    // row and are left unchanged, as are Status and Location.
                    string str = "update APOS_DayBook_Management set Date=Convert(DateTime,@RPDate,103),DayBook_Type=@DayBook_Type,Settlement_Mode=@Settlement_Mode,DayBook_Head=@DayBook_Head,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Transfer_Amt=@Transfer_Amt,Credit=@Credit,PAYTM=@PAYTM,GPAY=@GPAY,PHONEPE=@PHONEPE,UPI=@UPI,AmazonPay=@AmazonPay,BharatPe=@BharatPe,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,CSBANK=@CSBANK,Amount=@Amount,Pay_Amount=@Pay_Amount,Narration=@Narration,DPOS=@DPOS where POS_Code=@POS_Code and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str,con);
                    cmd.Parameters.AddWithValue("@RPDate", dateRP.Text);
                    cmd.Parameters.AddWithValue("@DayBook_Type", cmbDBType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                    // Head and narration come from grid row 0, which btnAdd filled, not from the
                    // entry boxes, which btnAdd emptied.
                    cmd.Parameters.AddWithValue("@DayBook_Head", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("Cash", rpcash);
                    cmd.Parameters.AddWithValue("CBCard", rpcdcard);
                    cmd.Parameters.AddWithValue("Cheque", rpcheqe);
                    cmd.Parameters.AddWithValue("Transfer_Amt", rptranamt);
                    cmd.Parameters.AddWithValue("Credit", rpcredit);
                    cmd.Parameters.AddWithValue("PAYTM", rppaytm);
                    cmd.Parameters.AddWithValue("GPAY",rpgpay);
                    cmd.Parameters.AddWithValue("PHONEPE", rpphonepe);
                    cmd.Parameters.AddWithValue("UPI", rpupi);
                    cmd.Parameters.AddWithValue("AmazonPay", rpamazonpay);
                    cmd.Parameters.AddWithValue("BharatPe", rpbharatpe);
                    cmd.Parameters.AddWithValue("ChequeNo", this.txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("TransferBank", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("CSBANK", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Amount", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Pay_Amount", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Narration", dataGridView1[3, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("POS_Code",getposcode);
                    cmd.Parameters.AddWithValue("DPOS", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Reference_No", this.txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Status appears in both the SET and the WHERE clause with the same "Paid"
                    // value, so only a bank-balance row that is currently Paid is updated, and it
                    // stays Paid; a Cancelled row is not touched.
                    string s = "update AUTO_BANKBALANCE set PartyName=@PartyName,Date=@Date,SETTMODE=@SETTMODE,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,Narration=@Narration,Status=@Status,DPOS=@DPOS where RPNO=@RPNO and Status=@Status and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                    cmd = new SqlCommand(s,con);
                    cmd.Parameters.AddWithValue("@RPNO", this.txtRefNo.Text.Trim());
                    // Here the date is parsed on the client by Convert.ToDateTime with the current
                    // culture, not by SQL style 103.
                    cmd.Parameters.AddWithValue("Date", Convert.ToDateTime(dateRP.Text));
                    cmd.Parameters.AddWithValue("Bank_Name", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("PartyName", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("SETTMODE", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("Receipt", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("Payment", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("ChequeNo", this.txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("TransferBank", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("Status", "Paid");
                    cmd.Parameters.AddWithValue("Narration", this.txtNarration.Text.Trim());
                    cmd.Parameters.AddWithValue("POS_Code",getposcode);
                    cmd.Parameters.AddWithValue("DPOS", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("Location",defloc);
                    cmd.Parameters.AddWithValue("Firm",firm);
                    cmd.Parameters.AddWithValue("Session",session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {

                    // URPVOUCHER overwrites txtRefNo with the current series number from the
                    // database before the insert reads it, so the saved reference can differ from
                    // the one shown when the type was chosen. Its errors are shown and swallowed,
                    // and the insert then uses whatever txtRefNo holds.
                    URPVOUCHER();
                    // New rows are stored with Status "Paid", the POS code and the selected POS
                    // name, and the form's location, session and firm.
                    string Strsql1 = "insert into APOS_DayBook_Management(Date,POS_Code,DPOS,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Transfer_Amt,Credit,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe,Amount,Pay_Amount,ChequeNo,ChequeBank,TransferBank,CSBANK,Narration,Status,Location,Session,Firm)values(@Date,@POS_Code,@DPOS,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Transfer_Amt,@Credit,@PAYTM,@GPAY,@PHONEPE,@UPI,@AmazonPay,@BharatPe,@Amount,@Pay_Amount,@ChequeNo,@ChequeBank,@TransferBank,@CSBANK,@Narration,@Status,@Location,@Session,@Firm)";
                    cmd = new SqlCommand(Strsql1, con);
                    cmd.Parameters.AddWithValue("Date", Convert.ToDateTime(dateRP.Text));
                    cmd.Parameters.AddWithValue("POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("DPOS", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("DayBook_Type", cmbDBType.Text.Trim());
                    cmd.Parameters.AddWithValue("Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("Settlement_Mode", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("DayBook_Head", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("Cash", rpcash);
                    cmd.Parameters.AddWithValue("CBCard", rpcdcard);
                    cmd.Parameters.AddWithValue("Cheque", rpcheqe);
                    cmd.Parameters.AddWithValue("Transfer_Amt", rptranamt);
                    cmd.Parameters.AddWithValue("Credit", rpcredit);
                    cmd.Parameters.AddWithValue("PAYTM", rppaytm);
                    cmd.Parameters.AddWithValue("GPAY", rpgpay);
                    cmd.Parameters.AddWithValue("PHONEPE",rpphonepe);
                    cmd.Parameters.AddWithValue("UPI", rpupi);
                    cmd.Parameters.AddWithValue("AmazonPay",rpamazonpay);
                    cmd.Parameters.AddWithValue("BharatPe", rpbharatpe);
                    cmd.Parameters.AddWithValue("Amount", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("Pay_Amount", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("ChequeNo", this.txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("TransferBank", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("CSBANK", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("Narration", dataGridView1[3, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("Status", "Paid");
                    cmd.Parameters.AddWithValue("Location", defloc);
                    cmd.Parameters.AddWithValue("Session", session);
                    cmd.Parameters.AddWithValue("Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The bank-balance row is tagged Type "DB" and gets the day-book type in
                    // ATYPE, alongside the same reference number, amounts and banks.
                    string Query = "insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,DPOS,Location,Firm,Session)values(@RPNO,@Date,@Bank_Name,@PartyName,@SETTMODE,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Type,@Status,@Narration,@ATYPE,@POS_Code,@DPOS,@Location,@Firm,@Session)";
                    cmd = new SqlCommand(Query,con);
                    cmd.Parameters.AddWithValue("RPNO", this.txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("Date", Convert.ToDateTime(dateRP.Text));
                    cmd.Parameters.AddWithValue("Bank_Name", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("PartyName", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("SETTMODE", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("Receipt", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("Payment", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("ChequeNo", this.txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("TransferBank", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("Type", "DB"); 
                    cmd.Parameters.AddWithValue("Status", "Paid");
                    cmd.Parameters.AddWithValue("Narration", this.txtNarration.Text.Trim()); 
                    cmd.Parameters.AddWithValue("ATYPE",cmbDBType.Text.Trim()); 
                    cmd.Parameters.AddWithValue("POS_Code",getposcode);
                    cmd.Parameters.AddWithValue("DPOS", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("Location", defloc);
                    cmd.Parameters.AddWithValue("Firm",firm);
                    cmd.Parameters.AddWithValue("Session",session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Runs only when no exception occurred. Entry fields and the grid are cleared,
                // while the POS, mode and date stay for the next entry.
                MessageBox.Show("Record Saved Successfully");
                dataGridView1.Rows.Clear();
                this.txtRefNo.Text = "";
                this.cmbDBType.Text = "";
                this.cmbSMode.Text = "";
                this.txtOpening.Text = "";
                this.txtCashInHand.Text = "";
                this.txtCCCheque.Text = "";
                this.cmbCBANKNAME.Text = "";
                this.cmbTBANKNAME.Text = "";
                this.cmbBANKNAME.Text = "";
                this.txtNarration.Text = "";
                txtAmount.Text = "";
                cmbDBHead.Text = "";
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "Error - 996", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1000", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Receipt calls GETRECEIPTCURRSERIES and Payment calls GETPAYMENTCURRSERIES; any other
        /// type text calls neither and leaves txtRefNo as it is.
        /// </summary>
        private void URPVOUCHER()
        {
            try
            {
                if (cmbDBType.Text.Trim().Equals("Receipt"))
                {
                    GETRECEIPTCURRSERIES();
                }
                if (cmbDBType.Text.Trim().Equals("Payment"))
                {
                    GETPAYMENTCURRSERIES();
                }
            }
            catch(SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 1148", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1152", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Clears the grid, type, mode, reference number, cheque number and the three bank boxes.
        /// Clearing the head also empties the amount and narration through cmbDBHead_TextChanged.
        /// </summary>
        private void GETRESET()
        {
            dataGridView1.Rows.Clear();
            cmbDBHead.Text = "";
            cmbDBType.Text = "";
            cmbSMode.Text = "";
            txtRefNo.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
            cmbDBType.Focus();
        }
        /// <summary>
        /// Same as GETRESET but keeps txtRefNo, because cmbDBType_SelectedIndexChanged fills it
        /// just before calling this.
        /// </summary>
        private void GRESET()
        {
            dataGridView1.Rows.Clear();
            cmbDBHead.Text = "";
            cmbDBType.Text = "";
            cmbSMode.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
            cmbDBType.Focus();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing always needs confirmation, since WndProc blocks the window's own close
            // command.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void DayBook_Mngt_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }
        /// <summary>
        /// Copies the head, type, amount and narration into grid row 0 after checking that type,
        /// head and amount are present; the narration may be empty.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select DayBook Type",cmbDBType);
                cmbDBType.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbDBHead.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter DayBook Head", cmbDBHead);
                cmbDBHead.Focus();
                return;
            }
            if(string.IsNullOrEmpty(txtAmount.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Amount", txtAmount);
                txtAmount.Focus();
                return;
            }
            // Rows.Add appends a row, but the values are always written to row 0, the only row
            // btnOk reads.
            dataGridView1.Rows.Add();
            dataGridView1[0, 0].Value = cmbDBHead.Text.Trim();
            dataGridView1[1, 0].Value = cmbDBType.Text.Trim();
            dataGridView1[2, 0].Value = txtAmount.Text.Trim();
            dataGridView1[3, 0].Value = txtNarration.Text.Trim();
            // The boxes are emptied once the values are in the grid, and focus moves to Ok for the
            // save.
            cmbDBHead.Text = "";
            txtAmount.Text = "";
            txtNarration.Text = "";
            btnOk.Focus();
        }
        /// <summary>
        /// Asks the GETRECEIPTSERIES procedure for the receipt number of this POS, session and firm
        /// through a varchar(30) output parameter and shows it in txtRefNo. The output value is
        /// read after ExecuteNonQuery, so closing the connection first does not lose it.
        /// </summary>
        private void GETRECEIPTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETRECEIPTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location",getposcode);
                cmd.Parameters.AddWithValue("@Session",session);
                cmd.Parameters.AddWithValue("@Firm",firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                this.txtRefNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 1269", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1273", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETRECEIPTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETRECEIPTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location",getposcode);
                cmd.Parameters.AddWithValue("@Session",session);
                cmd.Parameters.AddWithValue("@Firm",firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                this.txtRefNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 1300", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1304", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETPAYMENTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETPAYMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Payment");
                cmd.Parameters.AddWithValue("@Transaction_Location",getposcode);
                cmd.Parameters.AddWithValue("@Session",session);
                cmd.Parameters.AddWithValue("@Firm",firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                this.txtRefNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 1331", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1335", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETPAYMENTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETPAYMENTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Payment");
                cmd.Parameters.AddWithValue("@Transaction_Location",getposcode);
                cmd.Parameters.AddWithValue("@Session",session);
                cmd.Parameters.AddWithValue("@Firm",firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                this.txtRefNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 1362", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1366", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Index 0 is "Receipt" and index 1 is "Payment" in the designer's item list. In new mode
        /// the matching series number is fetched first; in both modes GRESET then clears the other
        /// entry fields but keeps that number.
        /// </summary>
        private void cmbDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDBType.SelectedIndex == 0)
                {
                    if (rbtnNEW.Checked)
                    {
                        GETRECEIPTSERIES();
                    }
                    GRESET();
                }
                if (cmbDBType.SelectedIndex == 1)
                {
                    if (rbtnNEW.Checked)
                    {
                        GETPAYMENTSERIES();
                    }
                    GRESET();
                }
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reference lookup, active only in modify mode and only once a type is chosen. ListofUser
        /// gets the caption, POS code, the type combo itself, session and firm through its DBData
        /// method before it is shown as an owned form.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                if(string.IsNullOrEmpty(cmbDBType.Text.Trim()))
                {
                    MessageBox.Show("Please Select DayBook Type");
                    return;
                }
                str = "Help for Reference No";
                ListofUser kl = new ListofUser(this);
                delPassData test = kl.DBData;
                test(str, getposcode, cmbDBType,session,firm);
                kl.Owner = this;
                kl.Show();
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and at most one '.'. For example, with
        /// "12.5" already in the box, a second '.' is rejected.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(this.txtAmount);
            if (e.KeyChar == '.')
            {
                if (txtAmount.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar)  && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing is swallowed, so the type can only be picked from its list; the keystroke only
        /// hides the validation tooltip.
        /// </summary>
        private void cmbDBType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(this.cmbDBType);
            e.Handled = true;
        }

        /// <summary>
        /// POS text can't be typed; it changes only by selecting from the list or by code.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(this.cmbPOS);
            e.Handled = true;
        }

        /// <summary>
        /// The reference number can't be typed; it comes from the series procedures or the lookup
        /// form through PassValue.
        /// </summary>
        private void txtRefNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(this.txtRefNo);
            e.Handled = true;
        }

        /// <summary>
        /// Settlement codes can only be picked from the bound list.
        /// </summary>
        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(this.cmbSMode);
            e.Handled = true;
        }

        /// <summary>
        /// Heads can only be picked from the list or set by code, such as PassValue1 or the default
        /// settlement head in Load.
        /// </summary>
        private void cmbDBHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(this.cmbDBHead);
            e.Handled = true;
        }

        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// When the settlement code is Cash, shows the opening cash and the cash in hand for the
        /// POS, location, session and firm. For example, receipts before the date of 1000 and
        /// payments of 400 give an opening of 600.00; a further 200 received on the date gives
        /// receipts through the date of 1200, so cash in hand is 800.00.
        /// </summary>
        private void cmbSMode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the text "Cash", ignoring case, shows the boxes; any other code hides them
                // again.
                if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                {
                    label11.Visible = true;
                    label10.Visible = true;
                    txtOpening.Visible = true;
                    txtCashInHand.Visible = true;
                    txtOpening.Text = "0.00";
                    // The local obal hides the string field of the same name. clshandamt holds the
                    // payment sum first for the opening and then for the closing figure.
                    double obal=0, clsratamt=0, clshandamt=0;
                    // Sums the Cash column of non-cancelled receipts dated strictly before the
                    // chosen date. With no matching rows SUM still returns one row holding NULL,
                    // whose text is empty, so the total is treated as 0.
                    string Strsql1 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<Convert(DateTime,@RPDate,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Receipt' and ISNULL(Status,'')<>'Cancelled'";
                    da = new SqlDataAdapter(Strsql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@RPDate", dateRP.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsOPNBAL = new DataSet();
                    da.Fill(dsOPNBAL, "APOS_DayBook_Management");
                    if (dsOPNBAL.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            obal = 0;
                        }
                        else
                        {
                            obal = Convert.ToDouble(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        obal = 0;
                    }

                    // Same sum for payments dated before the chosen date.
                    string Strsql12 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<Convert(DateTime,@RPDate,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Payment' and ISNULL(Status,'')<>'Cancelled'";
                    da = new SqlDataAdapter(Strsql12, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@RPDate", dateRP.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsOPNBAL = new DataSet();
                    da.Fill(dsOPNBAL, "APOS_DayBook_Management");
                    if (dsOPNBAL.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            clshandamt = 0;
                        }
                        else
                        {
                            clshandamt = Convert.ToDouble(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        clshandamt = 0;
                    }
                    // Opening cash is receipts before the date minus payments before the date.
                    txtOpening.Text = (obal-clshandamt).ToString("0.00");
                    // Uses <= so entries on the chosen date are included.
                    string Strsql = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<=Convert(DateTime,@RPDate,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Receipt' and ISNULL(Status,'')<>'Cancelled'";
                    da = new SqlDataAdapter(Strsql, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@RPDate", dateRP.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCLSBAL = new DataSet();
                    da.Fill(dsCLSBAL,"APOS_DayBook_Management");
                    if(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows.Count>0)
                    {
                        if(string.IsNullOrEmpty(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            clsratamt = 0;
                        }
                        else
                        {
                            clsratamt = Convert.ToDouble(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        clsratamt = 0;
                    }
                    

                    string Strsql2 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<=Convert(DateTime,@RPDate,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Payment' and ISNULL(Status,'')<>'Cancelled'";
                    da = new SqlDataAdapter(Strsql2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@RPDate", dateRP.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCLSBAL = new DataSet();
                    da.Fill(dsCLSBAL, "APOS_DayBook_Management");
                    if (dsCLSBAL.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            clshandamt = 0;
                        }
                        else
                        {
                            clshandamt = Convert.ToDouble(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        clshandamt = 0;
                    }
                    // Cash in hand is receipts up to and including the date minus payments over
                    // the same range.
                    txtCashInHand.Text = (clsratamt-clshandamt).ToString("0.00");
                }
                else
                {
                    label10.Visible = false;
                    label11.Visible = false;
                    txtOpening.Visible = false;
                    txtCashInHand.Visible = false;
                }
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "Error - 1717", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1721", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Toolbar close asks the same confirmation as the Close button.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbDBType_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a combo hides any validation tooltip still shown on it.
            tooltip.Hide(this.cmbDBType);
        }

        private void cmbSMode_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(this.cmbSMode);
        }

        private void cmbDBHead_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(this.cmbDBHead);
        }

        /// <summary>
        /// Toolbar New clears the same fields as Reset.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Head help: DayBookMasterCreation gets the caption, the cmbPOS combo, firm and session
        /// through its TXTData method and is shown as an owned form.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            str = "Help for DayBook Head";
            DayBookMasterCreation ob = new DayBookMasterCreation(this);
            delPassData2 tt = ob.TXTData;
            tt(str,cmbPOS,firm,session);
            ob.Owner = this;
            ob.Show();
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form before the focused control.
        /// </summary>
        private void DayBook_Mngt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus forward in tab order, into nested controls and wrapping at the
                // end. Suppressing the key press keeps the Enter from also reaching the control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // F1 opens the same head help as the icon beside the head box.
            if (e.KeyCode == Keys.F1)
            { 
                str = "Help for DayBook Head";
                DayBookMasterCreation ob = new DayBookMasterCreation(this);
                delPassData2 tt = ob.TXTData;
                tt(str, cmbPOS, firm,session);
                ob.Owner = this;
                ob.Show();
            }
            // F2 opens the reference lookup only in modify mode and only once a type is chosen,
            // like the icon.
            if (e.KeyCode == Keys.F2 && rbtnMODIFY.Checked)
            {
                if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
                {
                    MessageBox.Show("Please Select DayBook Type");
                    return;
                }
                else
                {
                    str = "Help for Reference No";
                    ListofUser kl = new ListofUser(this);
                    delPassData test = kl.DBData;
                    test(str, getposcode, cmbDBType,session,firm);
                    kl.Owner = this;
                    kl.Show();
                }
            }
            // F3 and F4 switch between new and modify mode, and the radio handlers then clear the
            // form.
            if (e.KeyCode == Keys.F3)
            {
                rbtnNEW.Checked = true;
            }
            if (e.KeyCode == Keys.F4)
            {
                rbtnMODIFY.Checked = true;
            }
            // Escape asks before closing; cancelling leaves the form open.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// A different POS clears the type, reference number and mode, because the series
        /// procedures and queries filter on getposcode.
        /// </summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbDBType.Text = "";
            this.txtRefNo.Text = "";
            cmbSMode.Text = "";
            string ownername = this.Owner.Text;
            Regex regDate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            string date = regDate.Match(ownername).Value;
            try
            {
                // With spd "True", cmbPOS is set back to this machine's POS and getposcode becomes
                // the firm's default POS if one is flagged. Otherwise getposcode simply follows
                // the selection and def is "Y".
                if (spd == "True")
                {
                    string sqls1 = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                    da = new SqlDataAdapter(sqls1, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        cmbPOS.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    string sqls5 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(sqls5, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        def = "Y";
                        getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    else
                    {
                        def = "N";
                        getposcode = cmbPOS.Text.Trim();
                    }
                }
                else
                {
                    def = "Y";
                    getposcode = cmbPOS.Text.Trim();
                }
                // The location is worked out again for the new getposcode in the same way as in
                // Load, so later queries and inserts use that POS's location.
                string sqll = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sqll, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                string sqlt = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sqlt, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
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
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "Error - 1963", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1967", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the English help document from a fixed install path through Help.ShowHelp.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\HARBOR LANE SOFTWARE & SERVICES\TELRONO - HYPER RETAIL\English Help\Day Book Management English.docx");
        }

        /// <summary>
        /// Opens the Hindi help document from a fixed install path.
        /// </summary>
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\HARBOR LANE SOFTWARE & SERVICES\TELRONO - HYPER RETAIL\Hindi Help\Day Book Management.docx");
        }

        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Cancels a saved entry in modify mode by setting Status to Cancelled instead of removing
        /// rows. In new mode the click does nothing.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    // Same POS, type and reference checks as btnOk, each showing a tooltip and
                    // returning on failure.
                    if (string.IsNullOrEmpty(getposcode))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select or Enter POS Code", cmbPOS);
                        cmbPOS.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select Day Book Type", cmbDBType);
                        cmbDBType.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Enter Refernce No", txtRefNo);
                        txtRefNo.Focus();
                        return;
                    }
                    else
                    {
                        // The reference must exist for this POS, location, session and firm, or
                        // the user is told it was not found and nothing changes.
                        con.Open();
                        string Strsql = "select Reference_No from APOS_DayBook_Management where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(Strsql, con);
                        cmd.Parameters.AddWithValue("@Reference_No", this.txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        bool found = dr != null && dr.HasRows;
                        con.Close();
                        if (found)
                        {
                            // Cancelled day-book rows stay in the table; the cash sums in
                            // cmbSMode_TextChanged skip them, while PassValue still loads them.
                            string str = "update APOS_DayBook_Management set Status='Cancelled' where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("Reference_No", this.txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("POS_Code",getposcode);
                            cmd.Parameters.AddWithValue("Location", defloc);
                            cmd.Parameters.AddWithValue("Session", session);
                            cmd.Parameters.AddWithValue("Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // Every bank-balance row with this reference number, POS, location,
                            // firm and session is set to Cancelled, whatever its current status.
                            string s = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                            cmd = new SqlCommand(s, con);
                            cmd.Parameters.AddWithValue("@RPNO", this.txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("Status", "Cancelled");
                            cmd.Parameters.AddWithValue("POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("Location", defloc);
                            cmd.Parameters.AddWithValue("Firm", firm);
                            cmd.Parameters.AddWithValue("Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("OPERATION PERFORM SUCCESSFULLY");
                            // Clears the form after a successful cancel, including the reference
                            // number.
                            GETRESET();
                        }
                        else
                        {
                            MessageBox.Show("REFERENCE NO. NOT FOUND");
                        }
                    }
                }
            }
            catch (SqlException expsql)
            {
                MessageBox.Show(expsql.Message.ToString(), "ERROR - 2069", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 2073", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtOpening_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The opening and cash-in-hand boxes show computed figures, so every typed character
            // is swallowed.
            e.Handled = true;
        }

        private void txtCashInHand_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The Delete key is marked handled in the reference box, alongside the key-press block on
        /// typing.
        /// </summary>
        private void txtRefNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is marked handled in the opening box as well.
        /// </summary>
        private void txtOpening_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is marked handled in the cash-in-hand box as well.
        /// </summary>
        private void txtCashInHand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any change to the head, typed or set by code, empties the amount and narration, so code
        /// that fills all three must set the head first.
        /// </summary>
        private void cmbDBHead_TextChanged(object sender, EventArgs e)
        {
            txtAmount.Text = "";
            txtNarration.Text = "";
        }

        /// <summary>
        /// Selecting one radio also unchecks the other, so both CheckedChanged handlers run; each
        /// acts only when its own button becomes checked. New mode clears the form and disables the
        /// reference lookup.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if(rbtnNEW.Checked)
            {
                dataGridView1.Rows.Clear();
                cmbDBHead.Text = "";
                cmbDBType.Text = "";
                cmbSMode.Text = "";
                this.txtRefNo.Text = "";
                txtCCCheque.Text = "";
                cmbBANKNAME.Text = "";
                cmbCBANKNAME.Text = "";
                cmbTBANKNAME.Text = "";
                this.pictureBox1.Enabled = false;
                cmbDBType.Focus();
            }
        }

        /// <summary>
        /// Modify mode clears the form the same way and enables the reference lookup so an existing
        /// entry can be loaded.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if(rbtnMODIFY.Checked)
            {
                dataGridView1.Rows.Clear();
                cmbDBHead.Text = "";
                cmbDBType.Text = "";
                cmbSMode.Text = "";
                this.txtRefNo.Text = "";
                txtCCCheque.Text = "";
                cmbBANKNAME.Text = "";
                cmbCBANKNAME.Text = "";
                cmbTBANKNAME.Text = "";
                this.pictureBox1.Enabled = true;
                cmbDBType.Focus();
            }
        }
    }
}
