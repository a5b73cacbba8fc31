using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The DataLAccess instance exists before any constructor body runs, so the owner
        /// constructors can call CreateConnection on it at once.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The owner constructors replace this placeholder with a connection built from dlac's
        /// connection string. Only the parameterless constructor keeps it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The text the caller passes in through the TXT and DBData methods. It is mirrored into
        /// Text by every setter except TXTSSNData.
        /// </summary>
        public string set;
        public string cell1;
        public string cell2;
        public string nm;
        public string id;
        /// <summary>
        /// Holds the caller's pos text, taken from a ComboBox or a plain string depending on which
        /// setter was called.
        /// </summary>
        public string pos;
        public string dbtype;
        public string searchcustid;
        /// <summary>
        /// This field has the same name as Form.Text and hides it. Inside this class, assigning
        /// Text sets this string, not the window caption.
        /// </summary>
        public string Text;
        public string usersrch;
        public string spd;
        public string session;
        public string firm;

        /// <summary>
        /// At most one of the owner fields is non-null for a given instance, namely the one
        /// matching the constructor that was used.
        /// </summary>
        private CustomerProfile ownerForm;
        private POSBilling ownerForm1;
        private OrderBooking ownerForm2;
        private ItemMaster ownerForm3;
        private ComboItem ownerForm4;
        private SettlementCodeMaster ownerForm5;
        private ItemCategoryMaster ownerForm6;
        private UnitofMeasurement ownerForm7;
        private SupplierMaster ownerForm8;
        private BillModify ownerForm9;
        private BillOperation ownerForm10;
        private Bill_Refund ownerForm11;
        private ChangeItemCode ownerForm12;
        private DayBookMngt ownerForm13;
        private ARSettlement ownerForm14;
        private PhysicalStock ownerForm15;
        private MRN ownerForm16;
        private GateEntry ownerForm17;
        private Wastage ownerForm18;
        private ReturnForm ownerForm19;
        private ItemSale ownerForm20;
        private BarCodePrinting ownerForm21;
        private Transfer_Internal ownerForm22;
        private Transfer_Receipt ownerForm23;
        private TransferIssue ownerForm24;
        private CustomerWiseSale ownerForm25;
        private CustomerLedger ownerForm26;
        private PurchaseOrder ownerForm27;
        private PurchaseEntry ownerForm28;
        private StockStatus ownerForm29;
        private QuantityonHand ownerForm30;
        private StockItemCheckList ownerForm31;
        private StockRegister ownerForm32;
        private SalePurchaseConsolidate ownerForm33;
        private TransactionChecklist ownerForm34;
        private PurchaseSupplier ownerForm35;
        private ItemWiseLedger ownerForm36;
        private StockStatusOnDate ownerForm37;
        private CustomerGC ownerForm38;
        private ItemQuantity ownerForm39;
        private CustomerAmount ownerForm40;
        private SupplierWiseItems ownerForm42;
        private StockStatusSaleRate ownerForm43;
        private PurchaseNonEntry ownerForm44;
        private PurchaseNonEntryReport ownerForm45;
        private PurchaseEntryReport ownerForm46;
        private ITEMPURCHASE ownerForm47;
        private ReceiptIssueSummary ownerForm48;
        private SALERETURN ownerForm49;
        private PARTYLEDGER ownerForm50;
        private MINMAXSTOCK ownerForm51;
        private EmployeePaymentCommission ownerForm52;
        private ItemBillHistory ownerForm53;
        private TransferIssueHistory ownerForm54;
        private TransferReceiptHistory ownerForm55;
        private ItemIssue ownerForm56;
        private ItemReceipt ownerForm57;
        private ItemEstimateHistory ownerForm58;
        private EmployeeMaster employeeMaster;

        private IContainer components;
        private Label label1;
        private TextBox txtSearch;
        private DataGridView dgvHELP;
        private Button btnSelect;
        private Button btnClose;
        private TextBox txtNOR;
        private Label label2;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private RadioButton rbtnCode;
        private RadioButton rbtnDesc;
        private RadioButton rbtnCustId;
        private Label label3;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Description;
         
        /// <summary>
        /// This constructor never calls dlac.CreateConnection, so con stays the empty SqlConnection
        /// from its field initializer, with no connection string. No owner field is set either.
        /// </summary>
        public ListofUser()
        {
            InitializeComponent(); 

        }

        protected override void OnLoad(EventArgs e)
        {
            // Placement happens before base.OnLoad raises the Load event, so Load handlers already
            // see the final position. It runs on every load, whichever constructor built the form.
            PlaceLowerRight();
            base.OnLoad(e);
        }

        /// <summary>
        /// Picks the screen whose working area reaches furthest right and puts the form flush
        /// against that area's bottom-right corner. The working area leaves out the taskbar, so the
        /// list is not hidden behind it. For example, with a right edge of 1920, a bottom edge of
        /// 1040 and a form 400 wide and 300 high, Left becomes 1520 and Top becomes 740. It reads
        /// Width and Height, so it must run after InitializeComponent has sized the form.
        /// </summary>
        private void PlaceLowerRight()
        {
            //Determine "rightmost" screen
            Screen rightmost = Screen.AllScreens[0];
            // If two screens share the same right edge, the earlier one in AllScreens wins because
            // the test is a strict greater-than. With a single screen, the loop leaves index 0 in
            // place.
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Right > rightmost.WorkingArea.Right)
                    rightmost = screen;
            }

            this.Left = rightmost.WorkingArea.Right - this.Width;
            this.Top = rightmost.WorkingArea.Bottom - this.Height;
        }

        /// <summary>
        /// Each owner constructor does the same steps in the same order. CreateConnection must run
        /// before dlac.SqlCon is read. Only the connection string is copied, so con is a separate
        /// SqlConnection object from dlac.SqlCon. The constructor stores exactly one owner
        /// reference and leaves every other owner field null. InitializeComponent runs last.
        /// </summary>
        public ListofUser(CustomerProfile ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }
        /// <summary>
        /// Same steps as the CustomerProfile constructor, but the owner is stored in ownerForm1.
        /// </summary>
        public ListofUser(POSBilling ownerForm1)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            InitializeComponent(); 

        }
        public ListofUser(OrderBooking ownerForm2)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm2 = ownerForm2;
            InitializeComponent();

        }
        public ListofUser(ItemMaster ownerForm3)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm3 = ownerForm3;
            InitializeComponent();

        }
        public ListofUser(ComboItem ownerForm4)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm4 = ownerForm4;
            InitializeComponent();

        }
        public ListofUser(SettlementCodeMaster ownerForm5)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm5 = ownerForm5;
            InitializeComponent();

        }
        public ListofUser(ItemCategoryMaster ownerForm6)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm6 = ownerForm6;
            InitializeComponent();

        }
        public ListofUser(UnitofMeasurement ownerForm7)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm7 = ownerForm7;
            InitializeComponent();

        }
        public ListofUser(SupplierMaster ownerForm8)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm8 = ownerForm8;
            InitializeComponent();

        }
        public ListofUser(BillModify ownerForm9)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm9 = ownerForm9;
            InitializeComponent();

        }
        public ListofUser(BillOperation ownerForm10)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm10 = ownerForm10;
            InitializeComponent();

        }
        public ListofUser(Bill_Refund ownerForm11)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm11 = ownerForm11;
            InitializeComponent();

        }
        public ListofUser(ChangeItemCode ownerForm12)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm12 = ownerForm12;
            InitializeComponent();

        }
        public ListofUser(DayBookMngt ownerForm13)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm13 = ownerForm13;
            InitializeComponent();

        }
        public ListofUser(ARSettlement ownerForm14)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm14 = ownerForm14;
            InitializeComponent();

        }

        public ListofUser(ItemSale ownerForm20)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm20 = ownerForm20;
            InitializeComponent();

        }
        public ListofUser(PhysicalStock ownerForm15)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm15 = ownerForm15;
            InitializeComponent();

        }
        public ListofUser(MRN ownerForm16)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm16 = ownerForm16;
            InitializeComponent();

        }
        public ListofUser(GateEntry ownerForm17)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm17 = ownerForm17;
            InitializeComponent();

        }
        public ListofUser(Wastage ownerForm18)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm18 = ownerForm18;
            InitializeComponent();

        }
        public ListofUser(ReturnForm ownerForm19)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm19 = ownerForm19;
            InitializeComponent();

        }
        public ListofUser(BarCodePrinting ownerForm21)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm21 = ownerForm21;
            InitializeComponent();

        }
        public ListofUser(Transfer_Internal ownerForm22)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm22 = ownerForm22;
            InitializeComponent();

        }
        public ListofUser(Transfer_Receipt ownerForm23)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm23 = ownerForm23;
            InitializeComponent();

        }
        public ListofUser(TransferIssue ownerForm24)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm24 = ownerForm24;
            InitializeComponent();

        }
        public ListofUser(CustomerWiseSale ownerForm25)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm25 = ownerForm25;
            InitializeComponent();

        }
        public ListofUser(CustomerLedger ownerForm26)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm26 = ownerForm26;
            InitializeComponent();

        }
        public ListofUser(PurchaseOrder ownerForm27)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm27 = ownerForm27;
            InitializeComponent();

        }
        public ListofUser(PurchaseEntry ownerForm28)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm28 = ownerForm28;
            InitializeComponent();

        }
        public ListofUser(StockStatus ownerForm29)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm29 = ownerForm29;
            InitializeComponent();

        }
        public ListofUser(QuantityonHand ownerForm30)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm30 = ownerForm30;
            InitializeComponent();

        }
        public ListofUser(StockItemCheckList ownerForm31)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm31 = ownerForm31;
            InitializeComponent();

        }
        public ListofUser(StockRegister ownerForm32)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm32 = ownerForm32;
            InitializeComponent();

        }
        public ListofUser(SalePurchaseConsolidate ownerForm33)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm33 = ownerForm33;
            InitializeComponent();

        }
        public ListofUser(TransactionChecklist ownerForm34)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm34 = ownerForm34;
            InitializeComponent();

        }
        public ListofUser(PurchaseSupplier ownerForm35)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm35 = ownerForm35;
            InitializeComponent();

        }
        public ListofUser(ItemWiseLedger ownerForm36)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm36 = ownerForm36;
            InitializeComponent();

        }
        public ListofUser(StockStatusOnDate ownerForm37)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm37 = ownerForm37;
            InitializeComponent();

        }
        public ListofUser(CustomerGC ownerForm38)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm38 = ownerForm38;
            InitializeComponent();

        }
        public ListofUser(ItemQuantity ownerForm39)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm39 = ownerForm39;
            InitializeComponent();

        }
        public ListofUser(CustomerAmount ownerForm40)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm40 = ownerForm40;
            InitializeComponent();

        }
        public ListofUser(SupplierWiseItems ownerForm42)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm42 = ownerForm42;
            InitializeComponent();

        }
        public ListofUser(StockStatusSaleRate ownerForm43)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm43 = ownerForm43;
            InitializeComponent();

        }
        public ListofUser(PurchaseNonEntry ownerForm44)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm44 = ownerForm44;
            InitializeComponent();

        }
        public ListofUser(PurchaseNonEntryReport ownerForm45)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm45 = ownerForm45;
            InitializeComponent();

        }
        public ListofUser(PurchaseEntryReport ownerForm46)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm46 = ownerForm46;
            InitializeComponent();

        }
        public ListofUser(ITEMPURCHASE ownerForm47)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm47 = ownerForm47;
            InitializeComponent();

        }
        public ListofUser(ReceiptIssueSummary ownerForm48)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm48 = ownerForm48;
            InitializeComponent();

        }
        public ListofUser(SALERETURN ownerForm49)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm49 = ownerForm49;
            InitializeComponent();

        }
        public ListofUser(PARTYLEDGER ownerForm50)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm50 = ownerForm50;
            InitializeComponent();

        }
        public ListofUser(MINMAXSTOCK ownerForm51)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm51 = ownerForm51;
            InitializeComponent();

        }
        public ListofUser(EmployeePaymentCommission ownerForm52)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm52 = ownerForm52;
            InitializeComponent();

        }
        public ListofUser(ItemBillHistory ownerForm53)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm53 = ownerForm53;
            InitializeComponent();

        }
        public ListofUser(TransferIssueHistory ownerForm54)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm54 = ownerForm54;
            InitializeComponent();

        }
        public ListofUser(TransferReceiptHistory ownerForm55)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm55 = ownerForm55;
            InitializeComponent();

        }
        public ListofUser(ItemIssue ownerForm56)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm56 = ownerForm56;
            InitializeComponent();

        }
        public ListofUser(ItemReceipt ownerForm57)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm57 = ownerForm57;
            InitializeComponent();

        }
        public ListofUser(ItemEstimateHistory ownerForm58)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm58 = ownerForm58;
            InitializeComponent();

        }
        public ListofUser(EmployeeMaster employeeMaster)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.employeeMaster = employeeMaster;
            InitializeComponent();

        }

        /// <summary>
        /// The setter methods copy the caller's search context into public fields. A ComboBox
        /// argument is read once, at call time, so later edits in the caller's combo box are not
        /// seen here. The get.ToString() calls throw NullReferenceException when get is null, and
        /// reading pcode.Text throws when pcode is null.
        /// </summary>
        public void TXTData(string get,ComboBox pcode)
        {
            set = get.ToString();
            pos = pcode.Text;
            Text = set;
        }

        /// <summary>
        /// Same as TXTData, and also records the firm value.
        /// </summary>
        public void TXTIData(string get, ComboBox pcode, string fm)
        {
            set = get.ToString();
            pos = pcode.Text;
            Text = set;
            firm = fm;
        }

        /// <summary>
        /// Unlike the other setters, this one does not assign Text, so Text keeps whatever an
        /// earlier call left in it, or null.
        /// </summary>
        public void TXTSSNData(string get, ComboBox pcode, string fm, string ssn)
        {
            set = get.ToString();
            pos = pcode.Text;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// The position arrives as a plain string instead of a ComboBox, so it is stored as given,
        /// including null.
        /// </summary>
        public void TXTAData(string get, string pcode)
        {
            set = get.ToString();
            pos = pcode;
            Text = set;
        }

        /// <summary>
        /// Sets only set and Text. pos, firm and session keep their earlier values.
        /// </summary>
        public void TXTPData(string get)
        {
            set = get.ToString();
            Text = set;
        }

        /// <summary>
        /// Sets the search text, firm and session. pos is not touched.
        /// </summary>
        public void TXTEMPData(string get, string fm, string ssn)
        {
            set = get.ToString();
            Text = set;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// dbtype takes the combo box's text at the moment of the call. All six fields are
        /// overwritten together, so this call replaces any context set earlier.
        /// </summary>
        public void DBData(string get, string pcode,ComboBox type,string ssn,string fm)
        {
            set = get.ToString();
            pos = pcode;
            dbtype = type.Text;
            Text = set;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Changes only session and leaves every other search field as it was.
        /// </summary>
        public void SSNDATA(string ssn)
        {
            session = ssn;
        }


    }
}
