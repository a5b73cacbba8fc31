/*
 * Runs the application's main MDI window. On load it disables the menu strip and tool strip, takes
 * its title from SETTING.ini, and either opens registration or waits for sign-in. A successful
 * sign-in marks the user as logged, may start the WhatsApp browser and opens CHOOSEFIRM. The user
 * id, level and company code it keeps are passed to the password gates and to several screens.
 * BuildMenus wires every menu entry at construction, either straight to a screen or through one of
 * two gates; the tool strip buttons replay their menu items' clicks, and small helpers parse the
 * running date, firm and session back out of the title.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.CLASS;

namespace POS
{
    /// <summary>
    /// The main window (MDI). It signs the user in against AUTO_Login, then CHOOSEFIRM sets the
    /// firm and session in the title and RELOGINCURRDATE opens CurrentDate for the running date.
    /// Every screen reads firm and session back from this title.
    /// </summary>
    public partial class Login : Form
    {
        /// <summary>
        /// Supplies the connection string; CreateConnection is called again on every sign-in
        /// attempt.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Null until the first sign-in attempt; created there and reused by StartWhatsApp, which
        /// expects to find it closed.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Empty strings until a sign-in succeeds. Gate, SuperGate and several menu entries read
        /// them as they stand at click time.
        /// </summary>
        string uid = "", ulevel = "", ccode = "";

        public Login()
        {
            // BuildMenus must follow InitializeComponent because it fills the designer-created
            // menu items and attaches handlers to the tool strip buttons. The FormClosed handler
            // calls disposewhatsapp on every close, whether or not StartWhatsApp started it.
            InitializeComponent();
            BuildMenus();
            FormClosed += (s, e) => WHATSAPPAUTOMATION.disposewhatsapp();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // MainMenuStrip is menuStrip1, as the designer sets it, so this disables the strip
            // that BuildMenus fills.
            MainMenuStrip.Enabled = false;
            toolStrip1.Enabled = false;
            // The title comes from key ALOGINTEXT in section SP; RunningDate, Firm and Session
            // later parse whatever title is current.
            IniFile MyIni = new IniFile(@"C:\ZENTETRA\SETTING.ini");
            Text = MyIni.IniReadValue("SP", "ALOGINTEXT");
            // Without the terminal file there is no database to sign in to: the registration
            // screen leads to the connection setup.
            if (!File.Exists(@"C:\ZENTETRA\TerminalInfo.txt"))
            {
                // Registration opens as an owned window, and returning here skips focusing the
                // user id box.
                Open(new Registration(), false);
                return;
            }
            txtUserId.Focus();
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // A row matches when User_Id equals either the typed id or the EDPassword.Encrypt
                // value of it, so stored ids can be held in either form.
                string str = "select User_Id,User_Password,User_Level,Company_Code from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId)";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserId.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@EncUserId", EDPassword.Encrypt(txtUserId.Text.Trim()));
                DataTable dt = new DataTable();
                da.Fill(dt);
                // Only the first returned row is checked. Its stored password goes through
                // EDPassword.Decrypt and is compared with the trimmed typed text, so "  abc "
                // matches a stored "abc". A missing user and a wrong password give the same
                // message.
                if (dt.Rows.Count == 0 || EDPassword.Decrypt(dt.Rows[0]["User_Password"].ToString()) != txtPassword.Text.Trim())
                {
                    MessageBox.Show("Incorrect Password");
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
                // These come from the database row, not the text box, so uid holds the stored form
                // of the id that the update and the gates then use.
                uid = dt.Rows[0]["User_Id"].ToString();
                ulevel = dt.Rows[0]["User_Level"].ToString();
                ccode = dt.Rows[0]["Company_Code"].ToString();
                // Sets Logged to "1" only for the row with this id and company code.
                SqlCommand cmd = new SqlCommand("update AUTO_Login set Logged=@Logged where User_Id=@UID and Company_Code=@Company_Code", con);
                cmd.Parameters.AddWithValue("@Logged", "1");
                cmd.Parameters.AddWithValue("@UID", uid);
                cmd.Parameters.AddWithValue("@Company_Code", ccode);
                // The adapter's Fill opens and closes the connection itself, so an explicit Open
                // is needed only around this update.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                pnlSignIn.Visible = false;
                // StartWhatsApp opens con on its own, so it has to run after the Close above. The
                // sign-in panel is already hidden at this point.
                StartWhatsApp();
                Open(new CHOOSEFIRM(), false);
            }
            catch (Exception ex)
            {
                // Any failure is reported here, including connection errors and errors thrown by
                // StartWhatsApp. When the failure comes before the panel is hidden, the user can
                // simply retry.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts the browser the WhatsApp automation sends through, when the default message type
        /// (CALLDEFAULTMSGTYPE) is "Whats App Automation". The main window's closing ends it.
        /// </summary>
        void StartWhatsApp()
        {
            // Calls the stored procedure with @DefMsg "1" and reads back the 50-character output
            // @DEFMSGTYPE.
            SqlCommand cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@DefMsg", "1");
            cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
            con.Open(); cmd.ExecuteNonQuery(); con.Close();
            // Exact string match; a DBNull output turns into "" through ToString, so it skips the
            // start like any other value.
            if (cmd.Parameters["@DEFMSGTYPE"].Value.ToString() == "Whats App Automation")
                WHATSAPPAUTOMATION.initializewhatsapp(null);
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box runs the same handler as the button.
            if (e.KeyCode == Keys.Enter)
                btnSignIn_Click(sender, e);
        }

        /// <summary>
        /// CHOOSEFIRM calls this once the title carries the chosen firm and session.
        /// </summary>
        public void RELOGINCURRDATE()
        {
            // The user level is handed over before the screen is shown as an MDI child. The
            // "Current Date" menu entry calls this same method, so the screen can be reopened
            // later.
            CurrentDate cd = new CurrentDate();
            cd.SLVLDATA(ulevel);
            Open(cd, true);
        }

        string RunningDate()
        {
            // Captures the run of non-space characters after "Running Date ->". For example, a
            // title with "Running Date ->R7 Firm" gives "R7". When there is no match,
            // Groups[1].Value is "".
            return Regex.Match(Text, @"Running Date ->(\S+)").Groups[1].Value;
        }

        string Firm()
        {
            // Lazy capture from the leftmost "->" that has a "-@-" after it, then trimmed: "Shop
            // ->ABC -@- x" gives "ABC". The firm's arrow must therefore be the first such arrow in
            // the title.
            return Regex.Match(Text, "->(.*?)-@-").Groups[1].Value.Trim();
        }

        string Session()
        {
            // IndexOf finds the first "--" and the +1 keeps its second dash; "Firm --12-13"
            // becomes "-12-13" and matches "12-13". Without "--", IndexOf gives -1, so the whole
            // title is searched.
            string t = Text.Substring(Text.IndexOf("--") + 1);
            return new Regex(@"(\d+)[-](\d+)").Match(t).Value;
        }

        /// <summary>
        /// Shows a screen the way its own code expects: an MDI child, or a window owned by Login.
        /// </summary>
        void Open(Form f, bool mdi)
        {
            // MdiParent must be set before Show for the form to open inside this window. An owned
            // form stays above Login and minimises with it.
            if (mdi)
                f.MdiParent = this;
            else
                f.Owner = this;
            f.Show();
        }

        /// <summary>
        /// Menu entries that the code guards with a supervisor password (AdminLogin, an MDI child)
        /// or an admin password (ADMINSUPERLOGIN, owned by Login) go through that gate.
        /// </summary>
        void Gate(string menuname)
        {
            // Only the menu name differs between gated entries, so its exact text is all that
            // tells the gate which entry was chosen; "IM-Item Master" is shared by three entries.
            AdminLogin f = new AdminLogin();
            f.ULCode(uid, ulevel, ccode, menuname);
            Open(f, true);
        }

        void SuperGate(string menuname)
        {
            // Takes the same four values as Gate, but the gate opens as an owned window rather
            // than an MDI child.
            ADMINSUPERLOGIN f = new ADMINSUPERLOGIN();
            f.ULCode(uid, ulevel, ccode, menuname);
            Open(f, false);
        }

        ToolStripMenuItem Add(ToolStripMenuItem menu, string text, Action open)
        {
            // Creates a fresh item for entries that have no designer field.
            return Add(menu, new ToolStripMenuItem(text), open);
        }

        ToolStripMenuItem Add(ToolStripMenuItem menu, ToolStripMenuItem item, Action open)
        {
            // Designer items such as createPOSToolStripMenuItem are created but never placed in a
            // drop-down by InitializeComponent; this call gives them their position.
            menu.DropDownItems.Add(item);
            // The try/catch keeps an exception thrown while building or opening a screen from
            // escaping the click event; the user sees only its message.
            item.Click += (s, e) =>
            {
                try { open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            };
            return item;
        }

        void BuildMenus()
        {
            // Drop-down order follows the order of these calls. The lambdas call RunningDate, Firm
            // and Session only when clicked, so they read the title as it is then, not as it was
            // at construction.
            ToolStripMenuItem m = startToolStripMenuItem;
            Add(m, "Registration", () => Open(new Registration(), false));
            Add(m, "Enrolment Number", () => Open(new GETENROLL(), true));
            Add(m, "Number of Firms", () => Open(new FIRMNO(), false));
            Add(m, "Choose Firm", () => Open(new CHOOSEFIRM(), false));
            Add(m, "Current Date", RELOGINCURRDATE);
            // DateChange and SelectedDateDayEnd receive the running date and firm parsed from the
            // title, plus the company code and level from sign-in.
            Add(m, "Date Change", () => { DateChange f = new DateChange(); f.CDData(RunningDate(), Firm(), ccode, ulevel); Open(f, false); });
            Add(m, "Selected Date Day End", () => { SelectedDateDayEnd f = new SelectedDateDayEnd(); f.CDData(RunningDate(), Firm(), ccode, ulevel); Open(f, false); });
            Add(m, "Day End Info", () => { DAYENDINFO f = new DAYENDINFO(); f.LevelDATA(ulevel, uid); Open(f, false); });
            Add(m, "Create / Delete Session", () => { CreateDeleteSession f = new CreateDeleteSession(); f.LevelDATA(ulevel, uid, ccode); Open(f, false); });
            // Close raises FormClosed, which also ends the WhatsApp automation.
            Add(m, "Exit", Close);

            m = mastersToolStripMenuItem;
            Add(m, "Default Settings", () => Open(new Default(), false));
            Add(m, "Attributes", () => Open(new Attributes(), false));
            // The POS screen opens as an MDI child with the running date, firm and company code.
            Add(m, createPOSToolStripMenuItem, () => { PointofSaleInformation f = new PointofSaleInformation(); f.CCDData(RunningDate(), Firm(), ccode); Open(f, true); });
            Add(m, createSeriesToolStripMenuItem, () => Open(new RefNoSetup(), false));
            Add(m, "Report Setup", () => Open(new ReportSetup(), false));
            Add(m, createItemToolStripMenuItem, () => Gate("IM-Item Master"));
            Add(m, createGroupToolStripMenuItem, () => Gate("IM-Item Master"));
            Add(m, createCategoryToolStripMenuItem, () => Gate("IM-Item Master"));
            Add(m, createUOMToolStripMenuItem, () => Open(new UnitofMeasurement(), false));
            Add(m, "Supplier Master", () => Open(new SupplierMaster(), false));
            Add(m, "Employee Master", () => Open(new EmployeeMaster(), false));
            Add(m, "Settlement Code Master", () => Open(new SettlementCodeMaster(), false));
            Add(m, "Change Item Code", () => Open(new ChangeItemCode(), false));
            Add(m, "Discount Master", () => SuperGate("D-Discount Master"));
            Add(m, "Location Master", () => SuperGate("LM-Location Master"));
            // Settlement heads and states both receive the firm and session parsed from the
            // current title.
            Add(m, "Settlement Heads", () => { SettlementRForm f = new SettlementRForm(); f.FSDATA(Firm(), Session()); Open(f, true); });
            Add(m, "States", () => { StateForm f = new StateForm(); f.FSDATA(Firm(), Session()); Open(f, true); });

            m = billingToolStripMenuItem;
            // The tool strip buttons below click these same items, so a button and its menu entry
            // pass through the same gate.
            Add(m, saleOfGoodsToolStripMenuItem, () => Gate("PB-POS Billing"));
            Add(m, goodsOrderToolStripMenuItem, () => Gate("OB-Order Booking"));
            Add(m, saleReturnToolStripMenuItem, () => Gate("SR-Sale Return"));
            Add(m, billModifyToolStripMenuItem, () => Gate("BE-Bill Edit"));
            Add(m, billOperationToolStripMenuItem4, () => Gate("BO-Bill Operation"));
            Add(m, billRefundToolStripMenuItem2, () => Gate("BR-Bill Refund"));
            Add(m, billSplitToolStripMenuItem3, () => Gate("BSP-Bill Split"));
            // Reprint is the one billing entry that uses SuperGate.
            Add(m, reprintBillToolStripMenuItem, () => SuperGate("BP-Bill Reprint"));
            Add(m, "Manage Sale", () => Open(new ManageSale(), false));
            Add(m, "Customer Receipt (AR)", () => Open(new CustomerARR(), true));

            m = purchaseToolStripMenuItem;
            Add(m, goodsPurchaseEntryToolStripMenuItem, () => Gate("PE-Purchase Entry"));
            // Shares the "PE-" prefix with Purchase Entry but passes a different full name to
            // Gate.
            Add(m, "Purchase Non Entry", () => Gate("PE-Purchase Non Entry"));
            Add(m, goodsPurchaseOrderToolStripMenuItem, () => SuperGate("PO-Purchase Order"));
            Add(m, goodsWastageToolStripMenuItem, () => SuperGate("WS-Wastage"));
            Add(m, goodsReturnToolStripMenuItem1, () => SuperGate("RE-Return"));
            Add(m, "Item Purchase", () => Open(new ITEMPURCHASE(), false));

            m = stockToolStripMenuItem;
            Add(m, transferIssueToolStripMenuItem2, () => Gate("TI-Transfer Issue"));
            Add(m, transferReceiptToolStripMenuItem1, () => Gate("TR-Transfer Receipt"));
            Add(m, transferInternalToolStripMenuItem3, () => Gate("TIN-Transfer Internal"));
            Add(m, goodsPhysicalStockToolStripMenuItem1, () => SuperGate("PS-Physical Stock"));
            Add(m, "Item Receipt", () => Open(new ItemReceipt(), false));
            Add(m, "MRN", () => Open(new MRN(), false));
            Add(m, "Gate Entry", () => Open(new GateEntry(), false));
            Add(m, "Item Sale", () => Open(new ItemSale(), false));
            Add(m, "Item Wise Ledger", () => Open(new ItemWiseLedger(), false));
            Add(m, printBarCodeToolStripMenuItem, () => Open(new BarCodePrinting(), false));
            Add(m, "Transfer Issue History", () => Open(new TransferIssueHistory(), false));

            m = customerToolStripMenuItem;
            // The customer profile opens as an MDI child; LocalityMaster is created with a
            // reference to such a form.
            Add(m, createCustomerToolStripMenuItem1, () => Open(new CustomerProfile(), true));
            Add(m, "Customer Level Master", () => Open(new CUSTOMERLEVELMASTER(), true));
            Add(m, "Add Card", () => Open(new ADCARD(), false));
            Add(m, "Update Card", () => Open(new UPDATECARD(), true));
            Add(m, "Use Point Discount", () => Open(new USEPOINTDISCOUNT(), false));
            Add(m, "Customer Balance", () => Open(new CustomerBalance(), false));
            Add(m, "Supplier Balance", () => Open(new SupplierBalance(), false));
            Add(m, "AR Settlement", () => Open(new ARSettlement(), false));
            Add(m, "Day Book", () => SuperGate("DB-Day Book Transaction"));
            Add(m, "Employee Payment / Commission", () => Open(new EmployeePaymentCommission(), false));
            Add(m, "Employee Attendance", () => Open(new EMPLOYEEPRESENT(), true));

            m = gstToolStripMenuItem;
            Add(m, "GST Output (GSTR-1)", () => Open(new GSTOUTPUTREPORT(), false));
            Add(m, "GST Input", () => Open(new GSTINPUTREPORT(), false));
            Add(m, "GSTR-3B", () => Open(new GSTR3B(), false));
            Add(m, "Change Tax Structure", () => Open(new ChangeTaxStructure(), false));

            m = reportsToolStripMenuItem;
            // The first two reports open directly. Every other entry in this menu goes through
            // SuperGate, and from CGCR on, each menu text is the same string as its gate name.
            Add(m, "E-Daily Sale Report", () => Open(new EDailySaleReport(), false));
            Add(m, "Top / Bottom Item Sale", () => Open(new TopBottomItemSaleReport(), false));
            Add(m, "Group Sale Report", () => SuperGate("GSR-Group Sale Report"));
            Add(m, "Sale Person Sale Report", () => SuperGate("SPSR-Sale Person Sale Report"));
            Add(m, "Stock Ledger Report", () => SuperGate("SLR-Stock Ledger Report"));
            Add(m, "Physical Stock Report", () => SuperGate("PSR-Physical Stock Report"));
            Add(m, "Item Utilization Report", () => SuperGate("IUR-Item Utilization Report"));
            Add(m, qOHWithDifferentPurhcaseCostReportToolStripMenuItem, () => SuperGate("QOHR-Quantity On Hand Report"));
            Add(m, "CGCR-Customer GC Report", () => SuperGate("CGCR-Customer GC Report"));
            Add(m, "IQR-Item Quantity Report", () => SuperGate("IQR-Item Quantity Report"));
            Add(m, "VST-Vat Sat Tax", () => SuperGate("VST-Vat Sat Tax"));
            Add(m, "SR-Sale Report", () => SuperGate("SR-Sale Report"));
            Add(m, "CCSR-Cash Credit Sale Report", () => SuperGate("CCSR-Cash Credit Sale Report"));
            Add(m, "BH-Bill History", () => SuperGate("BH-Bill History"));
            Add(m, "SR-Sale Register", () => SuperGate("SR-Sale Register"));
            Add(m, "SR-Sale Regsiter(Time Wise)", () => SuperGate("SR-Sale Regsiter(Time Wise)"));
            Add(m, "SR-Sale Register(Tax)", () => SuperGate("SR-Sale Register(Tax)"));
            Add(m, "DR-Discount Register", () => SuperGate("DR-Discount Register"));
            Add(m, "TCR-Tax Collection Report", () => SuperGate("TCR-Tax Collection Report"));
            Add(m, "CCS-Cashier Collection Summary", () => SuperGate("CCS-Cashier Collection Summary"));
            Add(m, "DCB-Daily Cancelled Bill", () => SuperGate("DCB-Daily Cancelled Bill"));
            Add(m, "BOR-Bill Operation Report", () => SuperGate("BOR-Bill Operation Report"));
            Add(m, "BMR-Bill Modify Report", () => SuperGate("BMR-Bill Modify Report"));
            Add(m, "CSR-Category Sale Report", () => SuperGate("CSR-Category Sale Report"));
            Add(m, "BGR-Brand Group Report", () => SuperGate("BGR-Brand Group Report"));
            Add(m, "BSR-Brand Sale Report", () => SuperGate("BSR-Brand Sale Report"));
            Add(m, "CWSR-Customer Wise Sale Report", () => SuperGate("CWSR-Customer Wise Sale Report"));
            Add(m, "BWMR-Bill Wise Margin Report", () => SuperGate("BWMR-Bill Wise Margin Report"));
            Add(m, "BWLMR-Bill Wise Lot Margin Report", () => SuperGate("BWLMR-Bill Wise Lot Margin Report"));
            Add(m, "CLR-Customer Ledger Report", () => SuperGate("CLR-Customer Ledger Report"));
            Add(m, "CAR-Customer Amount Report", () => SuperGate("CAR-Customer Amount Report"));
            Add(m, "PSR-Purchase Supplier Report", () => SuperGate("PSR-Purchase Supplier Report"));
            Add(m, "IWPER-Item Wise Purchase Report", () => SuperGate("IWPER-Item Wise Purchase Report"));
            Add(m, "RISR-Receipt Issue Summary Report", () => SuperGate("RISR-Receipt Issue Summary Report"));
            Add(m, "SICR-Stock Item Check Report", () => SuperGate("SICR-Stock Item Check Report"));
            Add(m, "SWSR-Stock With Sale Report", () => SuperGate("SWSR-Stock With Sale Report"));
            Add(m, "SSPR-Stock Status Purchase Report", () => SuperGate("SSPR-Stock Status Purchase Report"));
            Add(m, "SSSR-Stock Status Sale Report", () => SuperGate("SSSR-Stock Status Sale Report"));
            Add(m, "SRR-Stock Register Report", () => SuperGate("SRR-Stock Register Report"));
            Add(m, "DSR-Day Stock Report", () => SuperGate("DSR-Day Stock Report"));
            Add(m, "SSORD-Stock Status On Date Report", () => SuperGate("SSORD-Stock Status On Date Report"));
            Add(m, "SPCR-Sale Purchase Consolidate Report", () => SuperGate("SPCR-Sale Purchase Consolidate Report"));
            Add(m, "TCR-Transaction Checklist Report", () => SuperGate("TCR-Transaction Checklist Report"));
            Add(m, "TRR-Transaction Register Report", () => SuperGate("TRR-Transaction Register Report"));
            Add(m, "BRR-Below Reorder Report", () => SuperGate("BRR-Below Reorder Report"));
            Add(m, "SWIR-Supplier Wise Item Report", () => SuperGate("SWIR-Supplier Wise Item Report"));
            Add(m, "SPT-Sale Purchase Tax", () => SuperGate("SPT-Sale Purchase Tax"));

            m = moreReportsToolStripMenuItem;
            // Every entry in this menu opens directly as an owned window, with no gate.
            Add(m, "Min/Max Stock Report", () => Open(new MINMAXSTOCK(), false));
            Add(m, "Party Ledger", () => Open(new PARTYLEDGER(), false));
            Add(m, "Item Issue Report", () => Open(new ItemIssue(), false));
            Add(m, "Item Estimate History", () => Open(new ItemEstimateHistory(), false));
            Add(m, "Transfer Receipt History", () => Open(new TransferReceiptHistory(), false));
            Add(m, "Purchase Entry Report", () => Open(new PurchaseEntryReport(), false));
            Add(m, "Purchase Non Entry Report", () => Open(new PurchaseNonEntryReport(), false));
            Add(m, "Purchase Order Report", () => Open(new PurchaseOrderReport(), false));
            Add(m, "Purchase Return Report", () => Open(new ReturnReport(), false));
            Add(m, "Cash Sale Report", () => Open(new CashSale(), false));
            Add(m, "Credit Sale Report", () => Open(new CreditSale(), false));
            Add(m, "Sale Return Report", () => Open(new ReturnSale(), false));
            Add(m, "Item Summary Report", () => Open(new ItemSummary(), false));
            Add(m, "Group Wise Report", () => Open(new GroupWiseReport(), false));
            Add(m, "Sale Return Cancel Report", () => Open(new SaleReturnCancel(), false));
            Add(m, "Category Wise Sale Report", () => Open(new ItemCategoryWiseSale(), false));
            Add(m, "Publisher Wise Report", () => Open(new PUBLISHER(), false));
            Add(m, "Customer Type Wise Sale Report", () => Open(new CustomerTypeWiseSale(), false));
            Add(m, "Salesman Customer Report", () => Open(new SalesManCustomer(), false));
            Add(m, "Bank Ledger", () => Open(new BANKLEDGER(), false));
            Add(m, "Day Book Report", () => Open(new DayBook(), false));
            Add(m, "Supplier Report", () => Open(new SupplierR(), false));
            Add(m, "Attendance Report", () => Open(new ATTENDANCE(), false));
            Add(m, "Estimate History", () => Open(new EstimateHistory(), false));
            Add(m, "Pending Order Report", () => Open(new PENDIGORDER(), false));
            Add(m, "Coupon Report", () => Open(new COUPONDETAIL(), false));
            Add(m, "Expired Item Report", () => Open(new EXPIREDITEM(), false));
            Add(m, "Purchase Report", () => Open(new Purchase(), false));
            Add(m, "Transfer Internal Register", () => Open(new TIReg(), false));
            Add(m, "Transfer Register", () => Open(new TransferRegister(), false));
            Add(m, "Group Vat/Sat Summary", () => Open(new GVS(), false));
            Add(m, "Annexure Report", () => Open(new ANNEXURE(), false));
            Add(m, "Customer Report", () => Open(new CustomerReport(), false));
            Add(m, "Supplier/Customer Day Book", () => Open(new SuppCustDayBookReport(), false));

            m = messagesToolStripMenuItem;
            Add(m, "Send Customer Message", () => Open(new SENDCUSTOMERMESSAGE(), false));
            Add(m, "Configure SMS Text", () => Open(new ConfigureSmsText(), false));

            m = utilitiesToolStripMenuItem;
            Add(m, "Google Drive Backup", () => Open(new GoogleDriveFile(), false));
            Add(m, "Import / Export Customers", () => Open(new ImportExportCustomerDetail(), false));
            Add(m, "Import / Export Menu Items", () => Open(new ImportExportMenuItems(), false));
            Add(m, "Purchase Import", () => Open(new PURCHASEIMPORT(), false));
            Add(m, "Sale Import", () => Open(new SALEIMPORT(), false));
            Add(m, "Export Bill Range to PDF", () => Open(new ExportBillRangePdf(), false));
            Add(m, "Create / Alter Query", () => Open(new CREATEALTERQUERY(), false));

            // PerformClick routes each button through its menu item's handler, so the button gets
            // the same gate and the same error handling.
            toolStripSaleGoods.Click += (s, e) => saleOfGoodsToolStripMenuItem.PerformClick();
            toolStripGoodsOrder.Click += (s, e) => goodsOrderToolStripMenuItem.PerformClick();
            toolStripBillModify.Click += (s, e) => billModifyToolStripMenuItem.PerformClick();
            toolStripBillOperate.Click += (s, e) => billOperationToolStripMenuItem4.PerformClick();
            toolStripRefundBill.Click += (s, e) => billRefundToolStripMenuItem2.PerformClick();
            toolStripSplitBill.Click += (s, e) => billSplitToolStripMenuItem3.PerformClick();
            toolStripGoodsPE.Click += (s, e) => goodsPurchaseEntryToolStripMenuItem.PerformClick();
            toolStripGoodsPO.Click += (s, e) => goodsPurchaseOrderToolStripMenuItem.PerformClick();
            toolStripGoodsWastage.Click += (s, e) => goodsWastageToolStripMenuItem.PerformClick();
        }
    }
}
