/*
 * Item master window for the POS namespace, kept at a fixed full-screen position, holding item,
 * pricing, tax, stock and discount state in many public fields, mostly strings. The constructor
 * builds the form's own SqlConnection from the DataLAccess connection string, and the list-binding
 * methods for brands and aliases run their queries through that connection. Those methods share
 * the cmd, da and ds fields, replace them on every call and close the connection in a finally
 * block. Public Pass methods let other code push chosen values into the form's boxes or grid, and
 * SNMDATA records who is working. WndProc drops system move commands, so the window, sized to the
 * screen's working area, cannot be dragged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Shared query objects, reassigned by each binding method, so after a call they hold only
        /// that call's command, adapter and results.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Data access helper; the constructor calls CreateConnection on it and copies its SqlCon
        /// connection string into con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// This empty connection is replaced in the constructor, because field initializers run
        /// before the constructor body; all queries shown here use the replacement.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// Starts empty; nothing shown here assigns it.
        /// </summary>
        public string primarypos = "";
        DataSet dsmrp;

        DataSet dsICHSN;
        DataSet dsITEMMASTER;
        DataSet dsPURMASTER;
        DataSet dsDISCNAME;
        DataSet dsDISCMARGIN;
        DataSet dsALLRATE;
        DataSet dsTAXSTRUC;
        DataTable dt;
        DataTable dtTOTLOC;
        DataRow dr;
        MemoryStream ms;
        byte[] photo_aray;
        TextBox tb;
        Regex rhsnlen;

        /// <summary>
        /// Counters and the HSN length field used by the item entry logic; index starts at 0, the
        /// others at the int default of 0.
        /// </summary>
        public int index = 0;
        public int no;
        public int hsnlen;

        public string chk1;
        public string chk2;
        public string chk3;
        public string chk4;
        public string chk5;
        public string cmb1;
        public string str1;
        public string str;
        public string desc;
        public string TaxType;
        public string poscode;
        public string cposcode;
        public string tax;
        public string rate;
        public string active;
        public string qoh1;
        public string resultqoh;
        public string qsitem;
        public string orate;
        public string gcolor1;
        public string gsize1;
        public string expire;
        public string expdate;
        public string freeqty;
        public string secondrate;
        public string chkexp;
        public string defloc;
        public string searchcustid;
        public string mall;
        public string sISBN;
        public string assignloc;
        public string frpm;
        public string refno;
        public string mrp;
        public string mname;
        public string cessper;
        public string session;
        public string cell1;
        public string cell2;
        public string cell3;
        public string cell4;
        public string cell5;
        public string cell6;
        public string cell7;
        public string cell8;
        public string opcost;
        public string opnbal;
        public string grate;
        public string gtax;
        public string gopnbal;
        public string topnbal;
        public string barcode;
        public string scode;
        public string pcost;
        public string scz;
        public string gsize;
        public string gcolor;
        public string FQOH;
        public string date;
        public string purcost;
        public string minval;
        public string reorder;
        public string sexpire;
        public string size;
        public string color;
        public string spd;
        public string getPOSCode;
        public string billstr;
        public string firm;
        public string itemcode;
        public string rate1;
        public string rate2;
        public string savemrp;
        public double qoh;
        public double fqoh;
        public double fqty;
        public string dpos;
        public string ddesc;
        public string dtype;
        public string ddisctype;
        public string ddiscper;
        public string ddiscamt;
        public string drangefrm;
        public string dtofrm;
        public string dfrmdate;
        public string dtodate;
        public string dfrmtime;
        public string dtotime;
        public string ddiscount;
        public string ddiscflag;
        public string dstatus;
        public string ddays;
        public string dappon;

        /// <summary>
        /// Option flags are kept as strings, not bools: "True"/"False" text for some and "Y"/"N"
        /// for others, so any test against them must compare the exact same text and case.
        /// </summary>
        public string geticode = "";
        public string cg = "";
        public string clearsupp = "Y";
        public string imtca = "N";
        public string hsnlencmp = "N";
        public string tn = "0";
        public string plantype = "M";
        public string df = "N";
        public string otrate = "False";
        public string amrpprice = "False";
        public string bcprice = "False";
        public string sipm = "False";
        public string dlcpos = "False";
        public string hsnmandatory = "False";
        public string sbarcodeoccurr = "False";
        public string setopenrate = "False";
        public string mrddisc = "P";

        private System.ComponentModel.IContainer components;
        private Label label6;
        private Label label10;
        private Label label18;
        private CheckBox chkQSItem;
        private CheckBox chkORate;
        private CheckBox chkPOSBalance;
        private CheckBox chkCItem;
        private Button btnClose;
        private GroupBox groupBox1;
        private Panel panel1;
        private TextBox txtMaxLevel;
        private TextBox txtRLevel;
        private TextBox txtMinLevel;
        private TextBox txtRQty;
        private Label label20;
        private Label label19;
        private Label label17;
        private Label label16;
        private Panel panel2;
        private TextBox txtBARCode;
        private Label label7;
        private Label label4;
        private TextBox txtEANCode;
        private TextBox txtSCode;
        private TextBox txtDescription;
        private TextBox txtPCost;
        private TextBox txtMRP;
        private ComboBox cmbUOM;
        private ComboBox cmbIGroup;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label9;
        private Label label8;
        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private Panel panel3;
        private TextBox txtPos2;
        private TextBox txtPos1;
        private TextBox txtOrderNo;
        private Button btnImage;
        private Button btnBColor;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pbBrand;
        private CheckBox chkPItem;
        private Panel panel5;
        private TextBox txtNDays;
        private Label label11;
        private ComboBox cmbType;
        private Label label21;
        private PictureBox pbItemHelp;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem itemPrintToolStripMenuItem;
        private ToolStripMenuItem categoryWisePrintToolStripMenuItem;
        private ToolStripMenuItem groupWisePrintToolStripMenuItem;
        private ToolStripMenuItem rateListToolStripMenuItem;
        private ToolStripMenuItem costCentreWisePrintToolStripMenuItem;
        private ToolStripMenuItem itemPrintWithOnlySubItemToolStripMenuItem;
        private ToolStripButton toolStripAlert;
        private Label label23;
        private DateTimePicker dateMFG;
        private Label label24;
        private ComboBox cmbPurcTax;
        private TextBox txtOpnBal;
        private Label label22;
        private ColorDialog colorDialog1;
        private Button btnDelete;
        private ToolStripButton toolStripButton3;
        private ComboBox cmbBrand;
        private DataGridView dgvPOSACTIVE;
        private PictureBox pbGroupHelp;
        private PictureBox pbCategoryHelp;
        private DateTimePicker dateExpiry;
        private Label label30;
        private DataGridView dgvITEMLIST;
        private Button btnOk;
        private Button btnCItem;
        private Button btnSCMaster;
        private Button btnReset;
        private Button btnSave;
        private Button btnClear;
        private Button btnDel;
        private Button btnExit;
        public TextBox txtICode;
        public ComboBox cmbICategory;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private CheckBox chkExpire;
        private Label label25;
        private TextBox txtSecondRate;
        private Button btnSubItem;
        private ComboBox cmbColor;
        private ComboBox cmbSize;
        private Label lblColor;
        private Label lblSize;
        private ComboBox cmbDisc;
        private Label label33;
        private TextBox txtDisc;
        private Label label34;
        private Label label35;
        private TextBox txtThirdRate;
        private ComboBox txtAName;
        private Timer timer1;
        private Timer timer2;
        private ComboBox cmbDiscount;
        private Label label36;
        private ComboBox cmbITYPE;
        private Label label38;
        private TextBox txtHSN;
        private ComboBox cmbSTCODE;
        private Label label41;
        private CheckBox chkActive;
        private Label label40;
        private TextBox txtRate;
        private ComboBox cmbPOS;
        private Label label39;
        private Label label42;
        private PictureBox PRODUCTPIC;
        private TextBox txtCESS;
        private Label label43;
        private TextBox txtMANUFACT;
        private Label label44;
        private TextBox txtSUPPNAME;
        private Label label46;
        private Label label45;
        private PictureBox phelpSUPP;
        public TextBox txtSUPPCODE;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private Button btnTEMPMRP;
        private Label label47;
        private TextBox txtMRD;
        private Label label48;
        private TextBox txtLPCost;
        private Label label49;
        private TextBox txtPRack;
        private Label label50;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private Label label51;
        private TextBox txtPBox;
        private TextBox txtPColumn;
        private CheckBox chkTRACKINVENTORY;
        private Button btnRemoveImage;
        private CheckBox chkAltUnit;
        private Label label61;
        private TextBox txtConversion;
        private Label label60;
        private ComboBox cmbAlterUOM;
        private ComboBox cmbPurDisc;
        private TextBox txtPMRD;
        private Label label58;
        private CheckBox chkPNTNAME;
        private RadioButton rbtnA;
        private RadioButton rbtnP;
        private DataGridView dgvBarcode;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridView dgvMRP;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column14;
        private CheckBox chkSerialNoGrp;
        private CheckBox chkSerialNo;
        private GroupBox grpBoxPM;
        private Label lblSPAMT;
        private Label label56;
        private Label lblMPAMT;
        private Label label54;
        private Label lblSPPER;
        private Label label53;
        private Label lblMPPER;
        private Label label37;
        private Label lblDAPPON;
        private ToolStripMenuItem supplierWiseItemListToolStripMenuItem;
        private ToolStripMenuItem categoryWiseItemListImageToolStripMenuItem;
        private ToolStripMenuItem groupWiseItemListImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbLSP;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbLPP;

        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Builds a connection from the DataLAccess connection string before InitializeComponent,
        /// so con is ready once the designer controls exist.
        /// </summary>
        public ItemMaster()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Set after InitializeComponent so it overrides the designer size; the form then
            // covers the primary screen's working area, excluding the taskbar.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// Walks Application.OpenForms and returns the first form whose runtime type equals
        /// FormType exactly, so a subclass of FormType does not match; returns null when no such
        /// form is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }

            return null;
        }

        /// <summary>
        /// Fills cmbBrand with every Brand_Description row from APOS_Brand; when the table has no
        /// rows the combo box's data source is left as it was.
        /// </summary>
        public void Brand(string str)
        {
            try
            {
                string sql = "";

                sql = "select Brand_Description from APOS_Brand";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                // Fill opens the connection itself when it is closed and leaves it in that state
                // afterwards; the Close in finally covers the case where it was already open.
                da.Fill(ds, "APOS_Brand");

                if (ds.Tables["APOS_Brand"].Rows.Count > 0)
                {
                    cmbBrand.DataSource = ds.Tables["APOS_Brand"];
                    cmbBrand.DisplayMember = "Brand_Description";
                    // Binding selects the first row by default; setting -1 clears that, so no
                    // brand looks chosen until the user picks one.
                    cmbBrand.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ec)
            {
                ec.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Sets the brand combo box's displayed text directly instead of choosing a list item by
        /// index.
        /// </summary>
        public void PassValue(string get)
        {
            cmbBrand.Text = get;
        }

        public string node;
        public string prdctprntnm = "";

        /// <summary>
        /// Stores the trimmed text in node, and when it is not empty hides grid column 1 and
        /// appends one 80-pixel text column per space-separated word. For example "A B" adds two
        /// columns named and headed "A" and "B".
        /// </summary>
        public void PassNode(string tnode)
        {
            node = tnode.Trim();

            // Text that is empty or only whitespace trims to "", so the grid is left untouched and
            // column 1 stays visible.
            if (node != "")
            {
                dgvPOSACTIVE.Columns[1].Visible = false;

                // Split on a single space keeps empty entries, so "A  B" with two spaces yields
                // "A", "", "B" and adds a column with an empty name. A second call adds its
                // columns again, after those already added.
                foreach (var column in node.Split(' '))
                {
                    // Each added column needs a cell template, or the grid cannot create cells for
                    // it; a text box cell gives plain editable text.
                    DataGridViewColumn dgvcolumn = new DataGridViewColumn();

                    DataGridViewCell cell = new DataGridViewTextBoxCell();

                    dgvcolumn.CellTemplate = cell;
                    dgvcolumn.HeaderText = column.ToString();
                    dgvcolumn.Name = column.ToString();
                    dgvcolumn.Width = 80;

                    dgvPOSACTIVE.Columns.Add(dgvcolumn);
                }
            }
        }

        /// <summary>
        /// Sets the category combo box's text to get; calling ToString on a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void PassValue1(string get, string get1)
        {
            this.cmbICategory.Text = get.ToString();
        }

        /// <summary>
        /// Copies an item code and its description into the code and description boxes; both
        /// arguments must be non-null.
        /// </summary>
        public void PassValue2(string get, string get1)
        {
            this.txtICode.Text = get.ToString();
            txtDescription.Text = get1.ToString();
        }

        /// <summary>
        /// Copies a supplier code and name into the supplier boxes; both arguments must be
        /// non-null.
        /// </summary>
        public void PassValue3(string get, string get1)
        {
            this.txtSUPPCODE.Text = get.ToString();
            txtSUPPNAME.Text = get1.ToString();
        }

        /// <summary>
        /// Intercepts window messages so the form cannot be moved through the system menu or by
        /// dragging its title bar.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            // Standard Win32 values: WM_SYSCOMMAND is the system command message and SC_MOVE the
            // move command carried in its wParam.
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (message.Msg)
            {
                case WM_SYSCOMMAND:
                    // Windows uses the low four bits of the command value internally, so they are
                    // masked off before comparing; a wParam of 0xF012 masks to 0xF010 and is
                    // treated as a move.
                    int command = message.WParam.ToInt32() & 0xfff0;
                    // Returning without calling the base handler discards the move request.
                    if (command == SC_MOVE)
                        return;
                    break;
            }

            // Every other message, including other system commands such as minimize or close, goes
            // to the normal handler.
            base.WndProc(ref message);
        }
        /// <summary>
        /// Binds the txtAName combo box to the alias names returned by the ITEMRECORD stored
        /// procedure for the current firm.
        /// </summary>
        private void ALIASBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                // The procedure is called with @Action set to ITEMALIAS and @Firm taken from the
                // firm field, so firm must be set before this runs.
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMALIAS");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                da.Fill(ds);

                // Only the first result table is read; with no rows the combo box keeps whatever
                // source it had.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtAName.DataSource = ds.Tables[0];
                    txtAName.DisplayMember = "Alias_Name";

                    // Clears the automatic first-row selection so no alias appears chosen.
                    txtAName.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        public string suid = "";
        public string cashier = "";

        /// <summary>
        /// Records the cashier name and user id, substituting "Admin" for a null or empty value;
        /// for example SNMDATA("", "u1") sets cashier to "Admin" and suid to "u1". Whitespace-only
        /// text is kept as given.
        /// </summary>
        public void SNMDATA(string snm, string uid)
        {
            cashier = string.IsNullOrEmpty(snm) ? "Admin" : snm;
            suid = string.IsNullOrEmpty(uid) ? "Admin" : uid;
        }

        public string reportpath = "";

        /// <summary>
        /// Entry point for outside code; all it does is run MandatoryAll on this form.
        /// </summary>
        public void PassPTRATE()
        {
            MandatoryAll();
        }

        /// <summary>
        /// Stores the given print name in prdctprntnm as is, without trimming or checks.
        /// </summary>
        public void PassIPRNTNAME(string prntname)
        {
            prdctprntnm = prntname;
        }
    }
}
