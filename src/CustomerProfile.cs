/*
 * A Windows Forms screen for a point-of-sale customer profile, backed by SQL Server through one
 * SqlConnection the form owns. The constructor copies the connection string from DataLAccess,
 * builds the designer controls and stretches the window to the screen's working area. On load, the
 * handler parses the session, firm and date out of the MDI parent's title and reads switches from
 * an INI file. It then fills combo boxes, a grid and several flag strings from lookup tables and
 * stored procedures, reusing the shared adapter and dataset fields for each query. Other forms
 * push values in through PassValue, PassValue1, PassSPCode and SNMDATA, and every control that
 * accepts typing gets a handler that selects or positions its text on entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// The one connection behind every query on this form; each method closes it in a finally
        /// block, and explicit Open calls appear only around ExecuteNonQuery, since Fill opens and
        /// closes a closed connection by itself.
        /// </summary>
        private SqlConnection con;

        /// <summary>
        /// Reused for each stored procedure call during load; output parameters are read from it
        /// after ExecuteNonQuery and before it is replaced by the next command.
        /// </summary>
        private SqlCommand cmd;

        /// <summary>
        /// Reassigned for every lookup query, so after any method runs it holds whichever adapter
        /// that method built last.
        /// </summary>
        private SqlDataAdapter da;

        private SqlDataAdapter daCUSTDETAIL;

        private SqlDataReader reader;

        private SqlDataReader readerCredit;

        private SqlDataReader readerType;

        private SqlDataReader readerdisc;

        /// <summary>
        /// Replaced by a new DataSet before each lookup, so a combo bound earlier keeps its own
        /// table even after this field moves on to the next query's result.
        /// </summary>
        private DataSet ds;

        private DataSet dsCUSTDETAIL;

        private DataSet dsSName;

        private DataSet dsip;

        private DataSet dslbdr;

        private DataSet dsCUSTACT;

        private DataSet dsDISC;

        private DataSet dsCUSTCR;

        private DataSet dsAPOS;

        private DataSet dsTYPE;

        /// <summary>
        /// Filled by PassValue with the name row for the code being passed in; only its row count
        /// is checked.
        /// </summary>
        private DataSet dsCUSTINFO;

        /// <summary>
        /// Holds the customer types loaded by CUSTOMERTYPE, in TypeSequence order.
        /// </summary>
        private DataSet dsCUSTOMERTYPE;

        private DataSet dsSTATECODE;

        /// <summary>
        /// Distinct group codes shown in dataGridView2 on load.
        /// </summary>
        private DataTable dt;

        private DataTable dtBT;

        private DataTable dtCUSTLOY;

        /// <summary>
        /// CreateConnection must run on this object before its SqlCon is read, which the
        /// constructor does first.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        private IContainer components = null;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripButton1;

        private ToolStripButton toolStripButton2;

        private ToolStripDropDownButton toolStripDropDownButton1;

        private ToolStripMenuItem detailToolStripMenuItem;

        private ToolStripMenuItem summaryToolStripMenuItem;

        private Button btnClose;

        private Button btnDelete;

        private Button btnNew;

        private Button btnSave;

        private TabControl tabControl1;

        private TabPage tbCommunication;

        private DataGridView datagrid;

        private TabPage tbLikeDislike;

        private TabPage tbDiscount;

        private Label label29;

        private DataGridView dataGridView2;

        private DateTimePicker dateTimePicker6;

        private Label label28;

        private TabPage tbCards;

        private DataGridView dataGridView3;

        private DataGridViewTextBoxColumn Column4;

        private DataGridViewTextBoxColumn Column5;

        private DataGridViewTextBoxColumn Column6;

        private TabPage tbOther;

        private PictureBox pictureBox7;

        private NumericUpDown NDTFMembers;

        private TextBox txtRemarks;

        private TextBox txtPersonality;

        private TextBox txtLifeStyle;

        private TextBox txtEducation;

        private TextBox txtProfession;

        private TextBox txtDesignation;

        private TextBox txtCompany;

        private TextBox txtVNo;

        private ComboBox cmbVType;

        private Label label40;

        private Label label38;

        private Label label37;

        private Label label36;

        private Label label35;

        private Label label34;

        private Label label33;

        private Label label32;

        private Label label31;

        private Label label30;

        private TabPage tbVisitDetail;

        private DataGridView dataGridView4;

        private TabPage tbBillHistory;

        private TabPage tbComment;

        private RichTextBox rtxtComment;

        private Panel panel2;

        private PictureBox pbCustHelp;

        private PictureBox pictureBox4;

        private PictureBox pictureBox3;

        private TextBox txtCCredit;

        private DateTimePicker dateTimePicker5;

        private DateTimePicker dateTimePicker4;

        private ComboBox cmbCategory;

        private ComboBox cmbCCRating;

        private Label label25;

        private Label label24;

        private Label label23;

        private Label label22;

        private Label label21;

        private ComboBox cmbCustSource;

        private Label label2;

        private Label label1;

        private GroupBox groupBox1;

        private RadioButton rbtnF;

        private RadioButton rbtnM;

        private TextBox txtSpouseName;

        private DateTimePicker dateDOB;

        private DateTimePicker dateMARRIAGE;

        private Label label20;

        private Label label19;

        private Label label18;

        private DateTimePicker dateSDOB;

        private Label label17;

        private Label label16;

        private TextBox txtPhoneNo;

        private TextBox txtMobileNo;

        private Label label15;

        private Label label14;

        private ComboBox cmbCountry;

        private Label label13;

        private PictureBox pbLocality;

        private ComboBox cmbLocality;

        private Label label12;

        private PictureBox pbCity;

        private ComboBox cmbState;

        private Label label11;

        private ComboBox cmbCity;

        private Label label10;

        private TextBox txtAddress;

        private Label label9;

        private Label label4;

        private Label label3;

        private TextBox txtCName;

        private RichTextBox rtxtCustDislike;

        private RichTextBox rtxtCustLike;

        private Label label27;

        private Label label26;

        private TextBox txtIdentifier;

        private Label label42;

        private TextBox txtEmailId;

        private Label label41;

        private ComboBox cmbRCard;

        private Label label43;

        private ToolStripButton toolStripButton3;

        private TextBox tb;

        /// <summary>
        /// Public so other forms can set it; PassValue writes the customer code here before looking
        /// it up.
        /// </summary>
        public ComboBox cmbCustCode;

        private Regex remail;

        private Regex rgstin;

        private Regex rnumber;

        private Regex pincode;

        private MemoryStream ms;

        private byte[] photo_aray;

        private ToolStripDropDownButton toolStripDropDownButton2;

        private ToolStripMenuItem englishToolStripMenuItem;

        private ToolStripMenuItem hindiToolStripMenuItem;

        private PictureBox picCUSTIMAGE;

        private Label label48;

        private DataGridView dataGridView1;

        private ListBox listBill;

        private Label label47;

        private Label label46;

        private Label label45;

        private Label label44;

        private Label label8;

        private Label label6;

        private Label label5;

        private TabPage tbGrpCatCredit;

        private DataGridView dataGridView5;

        private GroupBox groupBox3;

        private RadioButton rbtnCat;

        private RadioButton rbtnGrp;

        private DataGridViewTextBoxColumn Column16;

        private DataGridViewTextBoxColumn Column17;

        private CheckedListBox checkedListBox1;

        private CheckBox checkBox1;

        private ComboBox cmbPOS;

        private Label label49;

        private DateTimePicker dateTimePicker7;

        private Label label50;

        private ComboBox cmbMemType;

        private Label label51;

        private TextBox txtPoint;

        private TextBox txtValue;

        private Label label53;

        private Label label52;

        private Label label55;

        private TextBox txtSMob;

        private TextBox txtTIN;

        private Label label57;

        private ComboBox cmbMS;

        private Label label58;

        private TextBox txtSCode;

        private Label label7;

        private TextBox txtROUTE;

        private Label label59;

        private ComboBox cmbCT;

        private Label label61;

        private ComboBox cmbGRT;

        private Label label60;

        private Label label62;

        private CheckBox checkNO;

        private CheckBox checkYES;

        private TextBox txtPANNO;

        private Label label64;

        private TextBox txtAADHARNO;

        private Label label63;

        private CheckBox chkACTIVEDISC;

        private CheckBox chkTAXACTIVE;

        private ComboBox cmbStateType;

        private Label label39;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column3;

        private Label label65;

        private Label label66;

        private DataGridViewTextBoxColumn Column1;

        private RadioButton rbtnCUSTM;

        private RadioButton rbtnCUSTN;

        private ListBox listCUSTOMER;

        private TextBox txtDueDays;

        private Label label56;

        private ComboBox cmbDEFCUST;

        private Label label78;

        private Label label76;

        /// <summary>
        /// Public so a salesperson lookup can fill it through PassSPCode.
        /// </summary>
        public ComboBox cmbSalePerson;

        private Label label54;

        private ComboBox cmbOpnBalType;

        private TextBox txtOpnBal;

        private Label label67;

        private CheckBox chkPMNO;

        private CheckBox chkSMS;

        private Label label68;

        private TextBox txtPincode;

        private Label label69;

        private ListBox listLOYALITYCUSTOMER;

        private DataGridViewTextBoxColumn Column7;

        private DataGridViewTextBoxColumn Column9;

        private DataGridViewTextBoxColumn Column10;

        private DataGridViewTextBoxColumn Column11;

        private DataGridViewTextBoxColumn Column19;

        private DataGridViewTextBoxColumn Column18;

        private RadioButton rbtnREFERPOINT;

        private RadioButton rbtnBILLPOINT;

        private DataGridViewTextBoxColumn Column8;

        private DataGridViewTextBoxColumn Column12;

        private DataGridViewTextBoxColumn Column13;

        private DataGridViewTextBoxColumn Column14;

        private DataGridViewTextBoxColumn Column15;

        public string helptext = "";

        public string bgImage;

        public string check;

        public string ccode;

        public string str;

        public string refno;

        public string custcode;

        public string disc;

        /// <summary>
        /// First slash-separated group of three numbers found in the MDI parent's title; empty when
        /// the title has none.
        /// </summary>
        public string date;

        public string discount;

        public string searchcustid;

        public string credittype;

        public string credit;

        public string type;

        public string chkactive;

        public string operat;

        /// <summary>
        /// Local machine name, sent with each ATTRIBUTESRECORD call so settings can differ per
        /// workstation.
        /// </summary>
        public string mname;

        public string mip;

        /// <summary>
        /// Text of the Active column from the "Other Character" attribute row; stays "False" when
        /// that row is missing.
        /// </summary>
        public string ochar = "False";

        /// <summary>
        /// Same as ochar but for the "PH Mandatory" attribute.
        /// </summary>
        public string phnoman = "False";

        public string custactdisc = "N";

        public string custacttax = "N";

        public string pcpos;

        /// <summary>
        /// The first digits-dash-digits match in the title text after "--", for example "12-34".
        /// </summary>
        public string session;

        /// <summary>
        /// Text between "-&gt;" and the first "-@-" in the title, trimmed; empty if the title lacks
        /// those markers.
        /// </summary>
        public string firm;

        public string cardpoint = "0";

        public string cardvalue = "0";

        public string tn = "0";

        public string dobtype;

        public string gtaxcode;

        /// <summary>
        /// sname and suid come from SNMDATA, where a null or empty argument becomes "Admin";
        /// cashier is a copy of sname.
        /// </summary>
        public string sname;

        public string suid;

        public string cashier;

        public string defmsgtype = "Text";

        public string reportpath = "";

        public string oldpoint = "0.00";

        public ComboBox cmbTitle;

        public int no;

        /// <summary>
        /// ucpnt, smscp and gmem are read raw from the SP section of the settings INI on load.
        /// </summary>
        public string ucpnt = "N";

        private bool checkpos;

        public string smscp = "N";

        public string gmem = "N";

        public string passformtext = "CP";

        /// <summary>
        /// Starts at 10 and is replaced by MOBNOLEN from the INI on load, then used as the mobile
        /// number box's MaxLength.
        /// </summary>
        public int mobnolength = 10;

        private ToolTip tooltip = new ToolTip();

        private TabPage tbShippingInfo;

        private RichTextBox rtbShippingAddress;

        public CustomerProfile()
        {
            // CreateConnection has to come first because SqlCon is read right after; this form
            // then keeps its own SqlConnection object, so opening or closing con does not touch
            // the one held by dlac.
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The designer controls are created after con exists, and the window is then sized to
            // the primary screen's working area rather than its full bounds.
            InitializeComponent();
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // Messages with id 274 whose WParam, masked with 65520 to clear its low four bits,
            // equals 61456 are dropped here and never reach base.WndProc; every other message
            // passes through unchanged.
            if (msg == 274 && (m.WParam.ToInt32() & 65520) == 61456)
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Sets the customer code and selects the existing-customer radio button only when
        /// APOS_Customer has a row with that trimmed code; if nothing matches, the radio buttons
        /// stay as they were. The fetched name is not copied anywhere.
        /// </summary>
        public void PassValue(string get)
        {
            try
            {
                cmbCustCode.Text = get;
                string cmd = "select Cust_Name from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                dsCUSTINFO = new DataSet();
                da.Fill(dsCUSTINFO, "APOS_Customer");
                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    rbtnCUSTM.Checked = true;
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
        /// Example: SNMDATA("", "u7") leaves sname "Admin", suid "u7" and cashier "Admin".
        /// </summary>
        public void SNMDATA(string snm, string uid)
        {
            sname = ((!string.IsNullOrEmpty(snm)) ? snm : "Admin");
            suid = ((!string.IsNullOrEmpty(uid)) ? uid : "Admin");
            cashier = sname;
        }

        public void PassValue1(string get)
        {
            cmbVType.Text = get.ToString();
        }

        public void PassSPCode(string p)
        {
            cmbSalePerson.Text = p;
        }

        private void Customer_Profile_Load(object sender, EventArgs e)
        {
            try
            {
                // If the MDI parent is not a Login form, this cast throws, the general catch
                // reports it, and none of the setup below runs.
                Login login = (Login)base.MdiParent;
                string title = base.MdiParent.Text;
                // Substring starts one character after the start of "--"; for a title like
                // "Shop--12-34" IndexOf gives 4, so pos is "-12-34" and the regex then matches
                // "12-34". Without "--", IndexOf returns -1 and pos is the whole title.
                string pos = title.Substring(title.IndexOf("--") + 1);
                Regex regex = new Regex("(\\d+)[-](\\d+)");
                System.Text.RegularExpressions.Match ses2 = regex.Match(pos);
                session = ses2.Value;
                // The lazy group stops at the first "-@-" after "->"; when there is no match,
                // Groups[1].Value is empty and firm becomes "".
                string pattern = "->(.*?)-@-";
                System.Text.RegularExpressions.Match result2 = System.Text.RegularExpressions.Regex.Match(title, pattern);
                firm = result2.Groups[1].Value.Trim();
                Regex regexx = new Regex("(\\d+)[/](\\d+)[/](\\d+)");
                System.Text.RegularExpressions.Match daa = regexx.Match(title);
                date = daa.Value;
                dateTimePicker6.Text = date;
                // Spouse name, spouse birth date and marriage date start disabled.
                txtSpouseName.Enabled = false;
                dateSDOB.Enabled = false;
                dateMARRIAGE.Enabled = false;
                mname = Environment.MachineName;
                // The cards tab is taken out of the tab control each time the form loads, so it
                // never shows.
                tabControl1.TabPages.Remove(tbCards);
                // Settings are read from SETTING.ini in a fixed folder, all under the SP section.
                reportpath = "C:\\ZENTETRA\\";
                POS.CLASS.IniFile IniFile = new POS.CLASS.IniFile(reportpath + "SETTING.ini");
                ucpnt = IniFile.IniReadValue("SP", "UCPNT");
                smscp = IniFile.IniReadValue("SP", "SMSCP");
                gmem = IniFile.IniReadValue("SP", "GMEM");
                // A MOBNOLEN value that is not an integer makes Convert.ToInt32 throw, which goes
                // to the general catch and skips every later step of the load, including all the
                // lookups below.
                mobnolength = Convert.ToInt32(IniFile.IniReadValue("SP", "MOBNOLEN"));
                txtMobileNo.MaxLength = mobnolength;
                // CUSTOMERTYPE handles its own errors and closes con itself, so a failure there
                // does not stop the rest of the load.
                CUSTOMERTYPE();
                string PaymentDetails = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(PaymentDetails, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // POS codes for this firm; the first is preselected, and with no rows the combo
                // stays unbound.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                BINDCITY();
                string dfltitle = "select Title from APOS_Title";
                da = new SqlDataAdapter(dfltitle, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Title");
                if (ds.Tables["APOS_Title"].Rows.Count > 0)
                {
                    cmbTitle.DataSource = ds.Tables["APOS_Title"];
                    cmbTitle.DisplayMember = "Title";
                    // The titles are bound with nothing selected, and the default title below is
                    // then written as text; this only works because binding happens first, as
                    // setting DataSource afterwards would reset the text.
                    cmbTitle.SelectedIndex = -1;
                }
                string dfltitle2 = "select Default_Title from APOS_DefaultTitle";
                da = new SqlDataAdapter(dfltitle2, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultTitle");
                if (ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                {
                    cmbTitle.Text = ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                }
                string memtype = "select Member_Type from APOS_CustomerLevel";
                da = new SqlDataAdapter(memtype, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_CustomerLevel");
                if (ds.Tables["APOS_CustomerLevel"].Rows.Count > 0)
                {
                    cmbMemType.DataSource = ds.Tables["APOS_CustomerLevel"];
                    cmbMemType.DisplayMember = "Member_Type";
                    cmbMemType.SelectedIndex = -1;
                }
                string Ssql = "select distinct State from AUTO_State";
                da = new SqlDataAdapter(Ssql, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_State");
                if (ds.Tables["AUTO_State"].Rows.Count > 0)
                {
                    cmbState.DataSource = ds.Tables["AUTO_State"];
                    cmbState.DisplayMember = "State";
                    cmbState.SelectedIndex = -1;
                }
                string country = "select distinct Country from AUTO_Country";
                da = new SqlDataAdapter(country, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Country");
                if (ds.Tables["AUTO_Country"].Rows.Count > 0)
                {
                    cmbCountry.DataSource = ds.Tables["AUTO_Country"];
                    cmbCountry.DisplayMember = "Country";
                    cmbCountry.SelectedIndex = -1;
                }
                // Loads the "Other Character" attribute for this machine and firm; only the first
                // row's Active value is kept.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Other Character");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    ochar = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    ochar = "False";
                }
                // ExecuteNonQuery does not open the connection the way Fill does, so con is opened
                // and closed around it; if the call throws, the finally block closes it.
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
                // Three output parameters are declared, but only @TN is read afterwards, and its
                // value passes through EDLicense.Decrypt before it is stored.
                cmd = new SqlCommand("SP_DBCONFIGCHECK", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Customer");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
                cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                tn = POS.CLASS.EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                // Same procedure as above, this time for the "PH Mandatory" attribute.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "PH Mandatory");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    phnoman = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    phnoman = "False";
                }
                BINDLOCALITY();
                string category = "select Loyality_Code from APOS_Loyality";
                da = new SqlDataAdapter(category, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Loyality");
                // Loyalty codes are bound with nothing selected, so the category starts blank.
                if (ds.Tables["APOS_Loyality"].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables["APOS_Loyality"];
                    cmbCategory.DisplayMember = "Loyality_Code";
                    cmbCategory.SelectedIndex = -1;
                }
                string txt3 = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(txt3, con);
                dt = new DataTable();
                da.Fill(dt);
                // Naming the first column GroupCode and setting its DataPropertyName before
                // assigning DataSource makes the bound rows fill that existing column instead of a
                // new generated one.
                dataGridView2.Columns[0].Name = "GroupCode";
                dataGridView2.Columns[0].DataPropertyName = "GroupCode";
                dataGridView2.DataSource = dt;
                GETCUSTSERIES();
                // The tax code combo column is inserted at index 2 each time the form loads. Its
                // items are the active tax structures in code order, and DisplayMember and
                // ValueMember are the same field, so a cell's value is exactly the code it shows.
                // With no active structures, the column has no choices.
                DataGridViewComboBoxColumn taxcol = new DataGridViewComboBoxColumn();
                dataGridView2.Columns.Insert(2, taxcol);
                taxcol.HeaderText = "Tax Code";
                taxcol.FlatStyle = FlatStyle.Popup;
                string txt4 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(txt4, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    taxcol.DataSource = ds.Tables["APOS_Tax_Structure"];
                    taxcol.DisplayMember = "Tax_Structure_Code";
                    taxcol.ValueMember = "Tax_Structure_Code";
                }
                // Runs after all binding so every text box, rich text box and combo on the form,
                // however deeply nested, gets its focus handler.
                AttachEventsToAllTextBoxes(this);
                // SMS starts checked for every new profile.
                chkSMS.Checked = true;
                cmbTitle.Focus();
            }
            catch (SqlException ex)
            {
                // Any database error aborts the rest of the load at the failing step; controls
                // filled before it keep their data.
                MessageBox.Show(ex.Message.ToString(), "Error 340", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString(), "Error 344", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Walks the control tree depth first. Recursion only goes into controls that are not one
        /// of the three handled types, so panels, group boxes and tab pages are searched, while the
        /// handled controls are not. RichTextBox does not derive from TextBox, so the order of the
        /// type checks does not change which handler a control gets. Calling this twice would
        /// attach each handler twice.
        /// </summary>
        private void AttachEventsToAllTextBoxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBox)
                {
                    c.Enter += TextBox_Enter;
                }
                else if (c is RichTextBox)
                {
                    c.Enter += RichTextBox_Enter;
                }
                else if (c is ComboBox)
                {
                    c.Enter += ComboBox_Enter;
                }
                else if (c.HasChildren)
                {
                    AttachEventsToAllTextBoxes(c);
                }
            }
        }

        /// <summary>
        /// Selects the whole content on entry so typing replaces the old value; the as-cast returns
        /// null for other senders, and ?. then skips the call.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        /// <summary>
        /// The caret move is queued with BeginInvoke so it runs after the current focus handling
        /// finishes. The caret goes to the end of the text and the view scrolls to it, so new text
        /// is added after the existing comment instead of replacing it.
        /// </summary>
        private void RichTextBox_Enter(object sender, EventArgs e)
        {
            RichTextBox rtb = sender as RichTextBox;
            if (rtb != null)
            {
                rtb.BeginInvoke(new Action(delegate
                {
                    rtb.SelectionStart = rtb.TextLength;
                    rtb.ScrollToCaret();
                }));
            }
        }

        /// <summary>
        /// Selects the editable text of a combo on entry, the same way TextBox_Enter does for text
        /// boxes.
        /// </summary>
        private void ComboBox_Enter(object sender, EventArgs e)
        {
            (sender as ComboBox)?.SelectAll();
        }

        /// <summary>
        /// Unlike most lookups on this form, it preselects the first type in TypeSequence order
        /// instead of leaving the combo blank; with no rows, the combo stays unbound.
        /// </summary>
        public void CUSTOMERTYPE()
        {
            try
            {
                string query = "select CustomerType from AUTO_CustomerType order by TypeSequence";
                da = new SqlDataAdapter(query, con);
                dsCUSTOMERTYPE = new DataSet();
                da.Fill(dsCUSTOMERTYPE, "AUTO_CustomerType");
                if (dsCUSTOMERTYPE.Tables["AUTO_CustomerType"].Rows.Count > 0)
                {
                    cmbCustSource.DataSource = dsCUSTOMERTYPE.Tables["AUTO_CustomerType"];
                    cmbCustSource.DisplayMember = "CustomerType";
                    cmbCustSource.SelectedIndex = 0;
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
        /// Binds distinct city names with nothing selected. It reuses the shared da and ds fields,
        /// so after it runs, ds holds the city table until the next query replaces it.
        /// </summary>
        public void BINDCITY()
        {
            try
            {
                string training = "select distinct City from AUTO_City";
                da = new SqlDataAdapter(training, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_City");
                if (ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    cmbCity.DataSource = ds.Tables["AUTO_City"];
                    cmbCity.DisplayMember = "City";
                    cmbCity.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 382", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, "Error 386", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
