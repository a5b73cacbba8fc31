/*
 * Provides a Windows Forms lookup window that opens at the lower-right corner of the rightmost
 * screen, with a search box, radio buttons for the search field, a Code/Description grid and
 * Select and Close buttons. The window is created by one of many screens: each constructor that
 * takes a caller prepares a SQL connection from a shared data-access helper, remembers that caller
 * in its own field, and then builds the controls. After construction, the caller hands over its
 * context through the TXT* methods, DBData or SSNDATA. These fill public string fields such as
 * set, pos, firm, session and dbtype. Each of those methods overwrites only its own fields, so
 * whichever call comes last decides a field's value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Command, adapter, table and set objects are held at form level rather than per method,
        /// so any member of this partial class can share them.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The field initializer runs for every instance, including one built with the
        /// parameterless constructor. CreateConnection is called on it only by the constructors
        /// that take an owner.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Starts as a connection with no connection string. Each owner-taking constructor replaces
        /// it with one built from dlac.SqlCon.ConnectionString. Only an instance from the
        /// parameterless constructor keeps this empty one.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Holds the get argument of every TXT* method and of DBData. It is the one field that all
        /// of them write.
        /// </summary>
        public string set;
        public string cell1;
        public string cell2;
        public string nm;
        public string id;
        /// <summary>
        /// Filled from a ComboBox's text (TXTData, TXTIData, TXTSSNData) or from a plain string
        /// (TXTAData, DBData). TXTPData, TXTEMPData and SSNDATA leave it as it was.
        /// </summary>
        public string pos;
        /// <summary>
        /// Written only by DBData, from the Text of the ComboBox passed as type.
        /// </summary>
        public string dbtype;
        public string searchcustid;
        /// <summary>
        /// This public field hides the Text property inherited from Form. Assignments inside this
        /// class, and reads through a ListofUser reference, use this field, while code holding the
        /// window as a Form or Control still gets the caption property.
        /// </summary>
        public string Text;
        public string usersrch;
        public string spd;
        /// <summary>
        /// Written by TXTSSNData, TXTEMPData, DBData and SSNDATA. It stays null on a fresh instance
        /// until one of them runs.
        /// </summary>
        public string session;
        /// <summary>
        /// Written by TXTIData, TXTSSNData, TXTEMPData and DBData. Other setters keep its earlier
        /// value.
        /// </summary>
        public string firm;

        /// <summary>
        /// Owner references: each owner-taking constructor sets exactly one of these fields and
        /// leaves every other one null. The parameterless constructor leaves them all null. Which
        /// field is non-null is therefore how this instance can tell which kind of screen created
        /// it.
        /// </summary>
        private CustomerProfile customerProfileOwner;
        private POSBilling posBillingOwner;
        private OrderBooking orderBookingOwner;
        private ItemMaster itemMasterOwner;
        private ComboItem comboItemOwner;
        private SettlementCodeMaster settlementCodeMasterOwner;
        private ItemCategoryMaster itemCategoryMasterOwner;
        private UnitofMeasurement unitofMeasurementOwner;
        private SupplierMaster supplierMasterOwner;
        private BillModify billModifyOwner;
        private BillOperation billOperationOwner;
        private Bill_Refund billRefundOwner;
        private ChangeItemCode changeItemCodeOwner;
        private DayBookMngt dayBookMngtOwner;
        private ARSettlement arSettlementOwner;
        private PhysicalStock physicalStockOwner;
        private MRN mrnOwner;
        private GateEntry gateEntryOwner;
        private Wastage wastageOwner;
        private ReturnForm returnFormOwner;
        private ItemSale itemSaleOwner;
        private BarCodePrinting barCodePrintingOwner;
        private Transfer_Internal transferInternalOwner;
        private Transfer_Receipt transferReceiptOwner;
        private TransferIssue transferIssueOwner;
        private CustomerWiseSale customerWiseSaleOwner;
        private CustomerLedger customerLedgerOwner;
        private PurchaseOrder purchaseOrderOwner;
        private PurchaseEntry purchaseEntryOwner;
        private StockStatus stockStatusOwner;
        private QuantityonHand quantityonHandOwner;
        private StockItemCheckList stockItemCheckListOwner;
        private StockRegister stockRegisterOwner;
        private SalePurchaseConsolidate salePurchaseConsolidateOwner;
        private TransactionChecklist transactionChecklistOwner;
        private PurchaseSupplier purchaseSupplierOwner;
        private ItemWiseLedger itemWiseLedgerOwner;
        private StockStatusOnDate stockStatusOnDateOwner;
        private CustomerGC customerGCOwner;
        private ItemQuantity itemQuantityOwner;
        private CustomerAmount customerAmountOwner;
        private SupplierWiseItems supplierWiseItemsOwner;
        private StockStatusSaleRate stockStatusSaleRateOwner;
        private PurchaseNonEntry purchaseNonEntryOwner;
        private PurchaseNonEntryReport purchaseNonEntryReportOwner;
        private PurchaseEntryReport purchaseEntryReportOwner;
        private ITEMPURCHASE itemPurchaseOwner;
        private ReceiptIssueSummary receiptIssueSummaryOwner;
        private SALERETURN saleReturnOwner;
        private PARTYLEDGER partyLedgerOwner;
        private MINMAXSTOCK minMaxStockOwner;
        private EmployeePaymentCommission employeePaymentCommissionOwner;
        private ItemBillHistory itemBillHistoryOwner;
        private TransferIssueHistory transferIssueHistoryOwner;
        private TransferReceiptHistory transferReceiptHistoryOwner;
        private ItemIssue itemIssueOwner;
        private ItemReceipt itemReceiptOwner;
        private ItemEstimateHistory itemEstimateHistoryOwner;
        /// <summary>
        /// Set by the EmployeeMaster constructor in the same way as the fields above, despite the
        /// different naming.
        /// </summary>
        private EmployeeMaster employeeMaster;

        /// <summary>
        /// Designer-managed container and controls. They stay null until InitializeComponent runs,
        /// which every constructor does as its final step, so nothing before that call may touch
        /// them.
        /// </summary>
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
        /// <summary>
        /// Grid columns for the code and description of each listed record, created by
        /// InitializeComponent like the other controls.
        /// </summary>
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Description;
         
        /// <summary>
        /// Builds the controls only. No CreateConnection call is made, con keeps its empty
        /// connection string, and every owner field stays null.
        /// </summary>
        public ListofUser()
        {
            InitializeComponent(); 

        }

        /// <summary>
        /// Positioning happens before base.OnLoad raises the Load event. Load handlers therefore
        /// already see the final Left and Top.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            PlaceLowerRight();
            base.OnLoad(e);
        }

        /// <summary>
        /// Moves the form so that its bottom-right corner meets the bottom-right corner of the
        /// working area of the screen reaching furthest right. Width and Height must already be
        /// set, which InitializeComponent has done by the time OnLoad runs.
        /// </summary>
        private void PlaceLowerRight()
        {
            //Determine "rightmost" screen
            Screen rightmost = Screen.AllScreens[0];
            // The scan starts from the first screen and also compares it with itself. The strict
            // greater-than keeps the earlier screen on a tie. With a primary working area ending
            // at Right 1920 and a second monitor ending at 3840, the second monitor is chosen.
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Right > rightmost.WorkingArea.Right)
                    rightmost = screen;
            }

            // Uses working-area edges, so the taskbar area is excluded. Example: Right 3840,
            // Bottom 1040 and a 400 by 300 form give Left 3440 and Top 740. The vertical edge used
            // is that of the chosen screen, whatever the heights of the other screens.
            this.Left = rightmost.WorkingArea.Right - this.Width;
            this.Top = rightmost.WorkingArea.Bottom - this.Height;
        }

        /// <summary>
        /// Owner-taking constructors share one pattern: prepare the data-access helper, derive a
        /// fresh connection from it, store the caller, then build the controls. C# picks the
        /// overload from the argument's compile-time type, so that type decides which owner field
        /// gets set. A typed null argument stores null and leaves the instance with no owner.
        /// </summary>
        public ListofUser(CustomerProfile customerProfileOwner)
        {
            // CreateConnection runs first so that SqlCon is read only after it has been called on
            // this same DataLAccess instance.
            dlac.CreateConnection();
            // A new SqlConnection object is built from the helper's connection string, not shared
            // with dlac.SqlCon, and it is not opened here. It replaces the empty one from the
            // field initializer.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.customerProfileOwner = customerProfileOwner;
            InitializeComponent();
        }
        /// <summary>
        /// Same steps as the CustomerProfile constructor, but the owner is stored in posBillingOwner.
        /// </summary>
        public ListofUser(POSBilling posBillingOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.posBillingOwner = posBillingOwner;
            InitializeComponent(); 

        }
        public ListofUser(OrderBooking orderBookingOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.orderBookingOwner = orderBookingOwner;
            InitializeComponent();

        }
        public ListofUser(ItemMaster itemMasterOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemMasterOwner = itemMasterOwner;
            InitializeComponent();

        }
        public ListofUser(ComboItem comboItemOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.comboItemOwner = comboItemOwner;
            InitializeComponent();

        }
        public ListofUser(SettlementCodeMaster settlementCodeMasterOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.settlementCodeMasterOwner = settlementCodeMasterOwner;
            InitializeComponent();

        }
        public ListofUser(ItemCategoryMaster itemCategoryMasterOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemCategoryMasterOwner = itemCategoryMasterOwner;
            InitializeComponent();

        }
        public ListofUser(UnitofMeasurement unitofMeasurementOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.unitofMeasurementOwner = unitofMeasurementOwner;
            InitializeComponent();

        }
        public ListofUser(SupplierMaster supplierMasterOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.supplierMasterOwner = supplierMasterOwner;
            InitializeComponent();

        }
        public ListofUser(BillModify billModifyOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.billModifyOwner = billModifyOwner;
            InitializeComponent();

        }
        public ListofUser(BillOperation billOperationOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.billOperationOwner = billOperationOwner;
            InitializeComponent();

        }
        public ListofUser(Bill_Refund billRefundOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.billRefundOwner = billRefundOwner;
            InitializeComponent();

        }
        public ListofUser(ChangeItemCode changeItemCodeOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.changeItemCodeOwner = changeItemCodeOwner;
            InitializeComponent();

        }
        public ListofUser(DayBookMngt dayBookMngtOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.dayBookMngtOwner = dayBookMngtOwner;
            InitializeComponent();

        }
        public ListofUser(ARSettlement arSettlementOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.arSettlementOwner = arSettlementOwner;
            InitializeComponent();

        }

        /// <summary>
        /// Constructor order in the file does not follow field order. The ItemSale overload sits
        /// here while its field is declared among the transfer and barcode owners, which makes no
        /// difference to overload selection.
        /// </summary>
        public ListofUser(ItemSale itemSaleOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemSaleOwner = itemSaleOwner;
            InitializeComponent();

        }
        public ListofUser(PhysicalStock physicalStockOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.physicalStockOwner = physicalStockOwner;
            InitializeComponent();

        }
        public ListofUser(MRN mrnOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.mrnOwner = mrnOwner;
            InitializeComponent();

        }
        public ListofUser(GateEntry gateEntryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.gateEntryOwner = gateEntryOwner;
            InitializeComponent();

        }
        public ListofUser(Wastage wastageOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.wastageOwner = wastageOwner;
            InitializeComponent();

        }
        public ListofUser(ReturnForm returnFormOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.returnFormOwner = returnFormOwner;
            InitializeComponent();

        }
        public ListofUser(BarCodePrinting barCodePrintingOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.barCodePrintingOwner = barCodePrintingOwner;
            InitializeComponent();

        }
        public ListofUser(Transfer_Internal transferInternalOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.transferInternalOwner = transferInternalOwner;
            InitializeComponent();

        }
        public ListofUser(Transfer_Receipt transferReceiptOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.transferReceiptOwner = transferReceiptOwner;
            InitializeComponent();

        }
        public ListofUser(TransferIssue transferIssueOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.transferIssueOwner = transferIssueOwner;
            InitializeComponent();

        }
        public ListofUser(CustomerWiseSale customerWiseSaleOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.customerWiseSaleOwner = customerWiseSaleOwner;
            InitializeComponent();

        }
        public ListofUser(CustomerLedger customerLedgerOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.customerLedgerOwner = customerLedgerOwner;
            InitializeComponent();

        }
        public ListofUser(PurchaseOrder purchaseOrderOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.purchaseOrderOwner = purchaseOrderOwner;
            InitializeComponent();

        }
        public ListofUser(PurchaseEntry purchaseEntryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.purchaseEntryOwner = purchaseEntryOwner;
            InitializeComponent();

        }
        public ListofUser(StockStatus stockStatusOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.stockStatusOwner = stockStatusOwner;
            InitializeComponent();

        }
        public ListofUser(QuantityonHand quantityonHandOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.quantityonHandOwner = quantityonHandOwner;
            InitializeComponent();

        }
        public ListofUser(StockItemCheckList stockItemCheckListOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.stockItemCheckListOwner = stockItemCheckListOwner;
            InitializeComponent();

        }
        public ListofUser(StockRegister stockRegisterOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.stockRegisterOwner = stockRegisterOwner;
            InitializeComponent();

        }
        public ListofUser(SalePurchaseConsolidate salePurchaseConsolidateOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.salePurchaseConsolidateOwner = salePurchaseConsolidateOwner;
            InitializeComponent();

        }
        public ListofUser(TransactionChecklist transactionChecklistOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.transactionChecklistOwner = transactionChecklistOwner;
            InitializeComponent();

        }
        public ListofUser(PurchaseSupplier purchaseSupplierOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.purchaseSupplierOwner = purchaseSupplierOwner;
            InitializeComponent();

        }
        public ListofUser(ItemWiseLedger itemWiseLedgerOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemWiseLedgerOwner = itemWiseLedgerOwner;
            InitializeComponent();

        }
        public ListofUser(StockStatusOnDate stockStatusOnDateOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.stockStatusOnDateOwner = stockStatusOnDateOwner;
            InitializeComponent();

        }
        public ListofUser(CustomerGC customerGCOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.customerGCOwner = customerGCOwner;
            InitializeComponent();

        }
        public ListofUser(ItemQuantity itemQuantityOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemQuantityOwner = itemQuantityOwner;
            InitializeComponent();

        }
        public ListofUser(CustomerAmount customerAmountOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.customerAmountOwner = customerAmountOwner;
            InitializeComponent();

        }
        public ListofUser(SupplierWiseItems supplierWiseItemsOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.supplierWiseItemsOwner = supplierWiseItemsOwner;
            InitializeComponent();

        }
        public ListofUser(StockStatusSaleRate stockStatusSaleRateOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.stockStatusSaleRateOwner = stockStatusSaleRateOwner;
            InitializeComponent();

        }
        public ListofUser(PurchaseNonEntry purchaseNonEntryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.purchaseNonEntryOwner = purchaseNonEntryOwner;
            InitializeComponent();

        }
        public ListofUser(PurchaseNonEntryReport purchaseNonEntryReportOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.purchaseNonEntryReportOwner = purchaseNonEntryReportOwner;
            InitializeComponent();

        }
        public ListofUser(PurchaseEntryReport purchaseEntryReportOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.purchaseEntryReportOwner = purchaseEntryReportOwner;
            InitializeComponent();

        }
        public ListofUser(ITEMPURCHASE itemPurchaseOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemPurchaseOwner = itemPurchaseOwner;
            InitializeComponent();

        }
        public ListofUser(ReceiptIssueSummary receiptIssueSummaryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.receiptIssueSummaryOwner = receiptIssueSummaryOwner;
            InitializeComponent();

        }
        public ListofUser(SALERETURN saleReturnOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.saleReturnOwner = saleReturnOwner;
            InitializeComponent();

        }
        public ListofUser(PARTYLEDGER partyLedgerOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.partyLedgerOwner = partyLedgerOwner;
            InitializeComponent();

        }
        public ListofUser(MINMAXSTOCK minMaxStockOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.minMaxStockOwner = minMaxStockOwner;
            InitializeComponent();

        }
        public ListofUser(EmployeePaymentCommission employeePaymentCommissionOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.employeePaymentCommissionOwner = employeePaymentCommissionOwner;
            InitializeComponent();

        }
        public ListofUser(ItemBillHistory itemBillHistoryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemBillHistoryOwner = itemBillHistoryOwner;
            InitializeComponent();

        }
        public ListofUser(TransferIssueHistory transferIssueHistoryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.transferIssueHistoryOwner = transferIssueHistoryOwner;
            InitializeComponent();

        }
        public ListofUser(TransferReceiptHistory transferReceiptHistoryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.transferReceiptHistoryOwner = transferReceiptHistoryOwner;
            InitializeComponent();

        }
        public ListofUser(ItemIssue itemIssueOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemIssueOwner = itemIssueOwner;
            InitializeComponent();

        }
        public ListofUser(ItemReceipt itemReceiptOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemReceiptOwner = itemReceiptOwner;
            InitializeComponent();

        }
        public ListofUser(ItemEstimateHistory itemEstimateHistoryOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemEstimateHistoryOwner = itemEstimateHistoryOwner;
            InitializeComponent();

        }
        /// <summary>
        /// The last overload writes employeeMaster, the one owner field without the Owner suffix.
        /// </summary>
        public ListofUser(EmployeeMaster employeeMaster)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.employeeMaster = employeeMaster;
            InitializeComponent();

        }

        /// <summary>
        /// get.ToString() returns the same string, and a null get throws before any field changes.
        /// A null pcode throws after set is already assigned, leaving pos and Text unchanged.
        /// Example: TXTData("ITEM", combo showing "P01") gives set "ITEM", pos "P01", Text "ITEM".
        /// The combo text is copied at call time, so later edits in that ComboBox are not seen.
        /// </summary>
        public void TXTData(string get,ComboBox pcode)
        {
            set = get.ToString();
            pos = pcode.Text;
            Text = set;
        }

        /// <summary>
        /// Same as TXTData plus firm. firm is assigned last, so a null pcode stops the method after
        /// set, leaving firm at its old value.
        /// </summary>
        public void TXTIData(string get, ComboBox pcode, string fm)
        {
            set = get.ToString();
            pos = pcode.Text;
            Text = set;
            firm = fm;
        }

        /// <summary>
        /// Unlike TXTData and TXTIData, this does not write Text, so Text keeps whatever an earlier
        /// call left, or null on a fresh instance.
        /// </summary>
        public void TXTSSNData(string get, ComboBox pcode, string fm, string ssn)
        {
            set = get.ToString();
            pos = pcode.Text;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// pcode is a string here, so a null pcode is simply stored in pos instead of throwing as
        /// the ComboBox overloads do.
        /// </summary>
        public void TXTAData(string get, string pcode)
        {
            set = get.ToString();
            pos = pcode;
            Text = set;
        }

        /// <summary>
        /// Touches only set and Text. pos, firm, session and dbtype keep the values from any
        /// earlier call.
        /// </summary>
        public void TXTPData(string get)
        {
            set = get.ToString();
            Text = set;
        }

        /// <summary>
        /// Writes set, Text, firm and session but not pos. Calling SSNDATA afterwards, for example
        /// SSNDATA("S2"), replaces only session.
        /// </summary>
        public void TXTEMPData(string get, string fm, string ssn)
        {
            set = get.ToString();
            Text = set;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Note the argument order: session comes before firm, the reverse of TXTSSNData and
        /// TXTEMPData. dbtype is copied from the type ComboBox's Text at call time, and a null type
        /// throws after set and pos are already assigned.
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
        /// Overwrites session alone, so it can be called after any of the setters above to change
        /// only that value.
        /// </summary>
        public void SSNDATA(string ssn)
        {
            session = ssn;
        }


    }
}
