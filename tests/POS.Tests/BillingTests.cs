using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Counter billing (POSBilling, opened from the Billing menu through the AdminLogin gate) and
    /// the screens and dialogs that work with it, against the SQL Server stand-in.
    /// </summary>
    public class BillingTests : IDisposable
    {
        static BillingTests() { Ui.OwnDatabase("BILLING"); }

        static bool counterReady;

        public BillingTests() { Counter(); }

        /// <summary>
        /// The plan data and this machine's counter assignment go again after each test: other
        /// screens' tests check their plan limits without the one and list every counter without the other.
        /// </summary>
        public void Dispose()
        {
            Scalar("delete from AUTO_DBConfig");
            Scalar("delete from APOS_Attributes where Attributes='SD POS' and Machine_Name=@m", "@m", Environment.MachineName);
            Scalar("delete from AUTO_CDPOS where MACHINENAME=@m", "@m", Environment.MachineName);
        }

        /// <summary>
        /// What an installed counter has before billing (this machine's LOCAL_DB rows are the
        /// installation's, written by Ui as start.sh does): the counter POS1 (APOS_SaleInfo, as
        /// PointofSaleInformation saves it) with its series, reference numbers and hold numbers given
        /// by Create / Alter Query's buttons, a default bank, a default customer, and the
        /// machine's "Less Stock at Bill Time" switch. Each test begins behind the licence: the plan
        /// data an activation writes (AUTO_DBConfig, encrypted as Registration stores it) allows 1000 bills;
        /// and this machine bills at POS1 (the "SD POS" switch and its AUTO_CDPOS row), whatever other
        /// counters the firm has.
        /// </summary>
        static void Counter()
        {
            Plan("1000");
            Scalar("insert into APOS_Attributes(Active,Attributes,Machine_Name,Firm) values('True','SD POS',@m,'MY COMPANY')", "@m", Environment.MachineName);
            Scalar("insert into AUTO_CDPOS(POSNAME,MACHINENAME,Firm,PDEFAULT) values('POS1',@m,'MY COMPANY','N')", "@m", Environment.MachineName);
            if (counterReady) return;
            counterReady = true;
            Scalar("insert into APOS_SaleInfo(POS_Code,POS_Description,POS_Type,Default_SettlementMode,Bill_Printing,Bill_Type,Copies,Coupon_Type,Coupon_Copies,Coupon_Print,SBS,ED,Company_Name,Company_Code,Firm) values('POS1','COUNTER 1','SALE','C - CASH PAYMENT','Y','THERMAL3',1,'THERMAL3',1,0,'N',0,'MY COMPANY','001','MY COMPANY')");
            CounterNumbers();
            Scalar("insert into AUTO_Bank(Bank_Name,AccountName,AccountNo,IFSCCode,UPI,UPIENCODEDSIGN,UPIORGID,DefQR,DefBank) values('MY BANK','MY COMPANY','1234567890','BANK0000001','shop@upi','','','UPI QR',1)");
            Scalar("insert into APOS_Attributes(Active,Attributes,Machine_Name,Firm) values('True','Less Stock at Bill Time',@m,'MY COMPANY')", "@m", Environment.MachineName);
            Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "WALKIN", "@Cust_Name", "WALK IN", "@Cust_Identifier", "WALKIN", "@Cust_MobileNo", "9000000001",
                "@Point", "0", "@PreviousPoint", 0.0, "@Value", "0", "@Cust_Credit", "0", "@Cust_Status", "Active", "@Member_Type", "SILVER", "@DefCust", "Y",
                "@DueDays", 0, "@Cust_SMS", 0, "@Cust_PMBNo", 0, "@Title", "MR.", "@Cust_City", "", "@Cust_EmailId", "", "@Cust_TINNO", "", "@Cust_Source", "",
                "@Cust_DOBTYPE", "", "@AD", "", "@Previous_Value", "0", "@POS_Code", "POS1", "@DPOS", "POS1", "@Location", "MAIN", "@Session", DateTime.Today.Year + "-" + (DateTime.Today.Year + 1));
        }

        /// <summary>The plan limits as Registration writes them after activation (read by billing when it opens).</summary>
        static void Plan(string limit)
        {
            string e = POS.CLASS.EDLicense.Encrypt(limit);
            Scalar("delete from AUTO_DBConfig");
            Scalar("insert into AUTO_DBConfig(TOTITEM,TOTCUST,TOTBILL,TOTAR,TOTAS,TOTDB,PLANTYPE,DF,SESSION,FIRM) values(@e,@e,@e,@e,@e,@e,@t,@t,@s,'MY COMPANY')",
                "@e", e, "@t", POS.CLASS.EDLicense.Encrypt("TEST"), "@s", Session());
        }

        /// <summary>
        /// Utilities > Create / Alter Query for POS1: Series, then Reference No for the POS, run the
        /// query server's queries on this database.
        /// </summary>
        static void CounterNumbers()
        {
            Login main = Main();
            Ui.TakeMessages();
            Ui.Run(() => MenuItem(main.MainMenuStrip.Items, "Create / Alter Query").PerformClick());
            Ui.Pump();
            Ui.Run(() =>
            {
                var q = Ui.OpenForm<CREATEALTERQUERY>();
                Assert.Equal("POS1", Ui.Find<ComboBox>(q, "cmbPOS").Text);
                Ui.Find<Button>(q, "btnSERIES").PerformClick();
                Ui.Find<RadioButton>(q, "rbtnPOS").Checked = true;
                Ui.Find<Button>(q, "btnREFERENCENO").PerformClick();
                q.Close();
            });
            Assert.Equal(new[] { "CA QUERY FINISHED SUCCESSFULLY", "CA QUERY FINISHED SUCCESSFULLY" }, Ui.TakeMessages());
        }

        static Login main;

        static Login Main()
        {
            // This class's own main window: one left open by another class is signed in to that
            // class's database.
            if (main != null && Ui.Run(() => !main.IsDisposed && main.MainMenuStrip.Enabled))
                return main;
            main = Ui.SignIn();
            return main;
        }

        /// <summary>Passes the supervisor gate (ADMINSUPERLOGIN) that a menu entry opened.</summary>
        static void SuperGate()
        {
            Ui.Run(() =>
            {
                var gate = Ui.OpenForm<ADMINSUPERLOGIN>();
                Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                Ui.Find<TextBox>(gate, "txtPassword").Text = "admin";
                Ui.Find<Button>(gate, "btnLogin").PerformClick();
            });
            Ui.Pump();
        }

        static T Gate<T>(string menu) where T : Form
        {
            Login main = Main();
            Ui.Run(() =>
            {
                foreach (var f in main.MdiChildren.OfType<T>().ToList()) f.Close();
                Ui.Field<ToolStripMenuItem>(main, menu).PerformClick();
                var gate = main.MdiChildren.OfType<AdminLogin>().Last();
                Ui.Find<TextBox>(gate, "txtUserID").Text = "admin";
                Ui.Find<TextBox>(gate, "txtPassword").Text = "admin";
                Ui.Find<Button>(gate, "button1").PerformClick();
            });
            Ui.Pump(800);
            return Ui.Run(() => main.MdiChildren.OfType<T>().LastOrDefault());
        }

        static string ConnStr()
        {
            return Ui.ConnectionString;
        }

        static object Scalar(string sql, params object[] args)
        {
            using (var con = new SqlConnection(ConnStr()))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < args.Length; i += 2) cmd.Parameters.AddWithValue((string)args[i], args[i + 1]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        static void Proc(string proc, params object[] args)
        {
            using (var con = new SqlConnection(ConnStr()))
            using (var cmd = new SqlCommand(proc, con) { CommandType = CommandType.StoredProcedure })
            {
                for (int i = 0; i < args.Length; i += 2) cmd.Parameters.AddWithValue((string)args[i], args[i + 1]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// An item as the item master saves it: ITEMRECORD 'ITEMINSERT' (item per POS),
        /// PURCHASEMASTERRECORD 'PMINSERT' (stock per location) and TEMPITEMRECORD 'TIINSERT' (rate per MRP).
        /// </summary>
        static string NewItem(string rate, string qoh, string category = "GENERAL", bool serial = false, string secondRate = "0", string thirdRate = "0", string altUnit = "")
        {
            string code = "B" + DateTime.Now.Ticks.ToString().Substring(8);
            DateTime today = DateTime.Today;
            Proc("ITEMRECORD", "@Action", "ITEMINSERT", "@Item_Code", code, "@Short_Code", code, "@Item_Group", "GENERAL", "@Description", "ITEM " + code,
                "@Purchase_Tax", "", "@Tax_Type", "", "@Alias_Name", "", "@Item_Category", category, "@Purchase_Cost", "1", "@MRP", rate, "@Brand", "",
                "@UOM", altUnit == "" ? "PCS" : "BOX", "@IMActAltUOM", altUnit != "", "@IMAlterUOM", altUnit, "@IMUnitConversion", altUnit == "" ? 1m : 12m, "@BarCode", code, "@BarCode_Print", "*" + code + "*",
                "@EANCode", "", "@ReOrder_Qty", "0", "@ReOrder_Level", "0", "@Minimum_Level", "0", "@Maximum_Level", "0", "@Qty_SubItem", "N",
                "@POS_Balance", "N", "@Open_Rate", "N", "@QOH", qoh, "@Opening_Balance", qoh, "@Combo_Item", "N", "@Pershiable_Item", "N", "@No_Days", "0",
                "@Combo_Type", "", "@MFG_Date", today, "@Active", "Y", "@POS_Code", "POS1", "@Tax", "", "@Rate", rate, "@Expiry_Date", today.AddYears(2),
                "@Expire", "N", "@Free_Qty", "0", "@Size", "", "@Color", "", "@FQOH", "0", "@Second_Rate", rate, "@HSN", "", "@Location", "MAIN", "@Firm", "MY COMPANY");
            Proc("PURCHASEMASTERRECORD", "@Action", "PMINSERT", "@Item_Code", code, "@Item_Description", "ITEM " + code, "@Item_PrintName", "ITEM " + code,
                "@Short_Code", code, "@Alias_Name", "", "@Brand", "", "@Category", category, "@Item_Group", "GENERAL", "@HSN", "", "@UOM", altUnit == "" ? "PCS" : "BOX",
                "@ActAltUOM", altUnit != "", "@AlterUOM", altUnit, "@UnitConversion", altUnit == "" ? 1m : 12m, "@BarCode", code, "@BarCode_Print", "*" + code + "*", "@Manufacturer", "",
                "@BoxLocation", "", "@BoxColumn", "", "@BoxBox", "", "@Tax", "", "@Purchase_Cost", "1", "@Purchase_CostLP", "1", "@Opening_Balance", qoh,
                "@QOH", qoh, "@Free_Qty", "0", "@FQOH", "0", "@Expire", "N", "@SerialNo", serial, "@SerialNoGrp", false, "@TrackInv", true,
                "@MFG_Date", today, "@Expiry_Date", today.AddYears(2), "@ReOrder_Qty", "0", "@ReOrder_Level", "0", "@Minimum_Level", "0", "@Maximum_Level", "0",
                "@MRP", rate, "@Active", "Y", "@OpnRate", "N", "@CessPer", "0", "@Disc_Type", "P - Percentage", "@IType", "I", "@Supplier_Code", "",
                "@MRDDISC", "P", "@MRD", "0", "@PMRDDISC", "P", "@PMRD", "0", "@Create_Date", today, "@CreateId", "admin", "@CreateName", "Admin",
                "@Location", "MAIN", "@Firm", "MY COMPANY");
            Proc("TEMPITEMRECORD", "@Action", "TIINSERT", "@Item_Code", code, "@Item_Description", "ITEM " + code, "@MRP", rate, "@MRDDISC", "P", "@MRD", "0",
                "@PMRDDISC", "P", "@PMRD", "0", "@Rate_F", rate, "@Rate_S", secondRate, "@Rate_T", thirdRate, "@Sale_Tax", "", "@MFG_Date", today,
                "@Expiry_Date", today.AddYears(2), "@Pur_Cost", "1", "@Pur_Tax", "", "@Pur_CostLP", "1", "@TRSupplier_Code", "", "@ModifyDate", today,
                "@POS_Code", "POS1", "@Location", "MAIN", "@Firm", "MY COMPANY", "@Opn_Bal", qoh, "@QOH", qoh, "@Free_Qty", "0", "@CreateDate", today);
            return code;
        }

        static void AddItem(POSBilling pos, string code, decimal qty, string disc)
        {
            Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCode").Text = code; Ui.Call(pos, "txtCode_Leave", pos, EventArgs.Empty); });
            Ui.Run(() =>
            {
                Ui.Find<NumericUpDown>(pos, "numericUpDown1").Value = qty;
                if (disc != null) Ui.Find<TextBox>(pos, "txtDisc").Text = disc;
                Ui.Find<Button>(pos, "btnADDITEM").PerformClick();
            });
        }

        static string Session()
        {
            return DateTime.Today.Year + "-" + (DateTime.Today.Year + 1);
        }

        /// <summary>A customer as the customer profile saves it (CUSTOMERRECORD 'CUSTINSERT'); returns the new code.</summary>
        static string NewCustomer(string prefix, string name, string mobile, string point = "0", int sms = 0)
        {
            string code = prefix + DateTime.Now.Ticks.ToString().Substring(9);
            Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", code, "@Cust_Name", name, "@Cust_Identifier", code, "@Cust_MobileNo", mobile,
                "@Point", point, "@PreviousPoint", 0.0, "@Value", "0", "@Cust_Credit", "0", "@Cust_Status", "Active", "@Member_Type", "SILVER", "@DefCust", "N",
                "@DueDays", 0, "@Cust_SMS", sms, "@Cust_PMBNo", 0, "@AD", "1", "@POS_Code", "POS1", "@DPOS", "POS1", "@Location", "MAIN", "@Session", Session());
            return code;
        }

        /// <summary>The mail setup's password as Default Settings stores it (EDMPassword).</summary>
        static object MailPassword()
        {
            return typeof(Login).Assembly.GetType("POS.CLASS.EDMPassword").GetMethod("Encrypt").Invoke(null, new object[] { "secret" });
        }

        /// <summary>
        /// Two items, the second with a 10% line discount, F9 for the payment stage, cash tendered.
        /// Bill amount: 2 x 50 + 3 x 20 less 10% = 154.00.
        /// </summary>
        static POSBilling BillOfTwoItems(out string a, out string b)
        {
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            a = NewItem("50", "10");
            b = NewItem("20", "10");
            AddItem(pos, a, 2, "0");
            AddItem(pos, b, 3, "10");
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Pay(pos, "200");
            return pos;
        }

        /// <summary>
        /// The counter's whole bill: items with a discount, cash tendered, Save Bill; with the
        /// counter's extra details on (APOS_SaleInfo.ED) Save Bill opens OtherDetail, whose Ok hands
        /// the cheque number back and saves the bill (BILLRECORD, BILLPRINTRECORD), prints it
        /// through the Crystal Reports stand-in and takes the quantities out of stock (SP_MANAGEQOH).
        /// </summary>
        [Fact]
        public void CounterBillIsSavedPrintedAndTakenFromStock()
        {
            Ui.TakeMessages();
            string a, b;
            POSBilling pos;
            Scalar("update APOS_SaleInfo set ED=1 where POS_Code='POS1'");
            try { pos = BillOfTwoItems(out a, out b); }
            finally { Scalar("update APOS_SaleInfo set ED=0 where POS_Code='POS1'"); }
            Assert.Equal("154.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);

            int printed = System.IO.Directory.Exists("Printed") ? System.IO.Directory.GetFiles("Printed").Length : 0;
            SaveBill(pos);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Ui.Run(() =>
            {
                var od = Ui.OpenForm<OtherDetail>();
                Ui.Find<TextBox>(od, "txtChequeNo").Text = "CHQ77";
                Ui.Find<Button>(od, "btnOk").PerformClick();
            });
            Ui.Pump();
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal("CHQ77", Scalar("select Cheque_No from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session()));
            Assert.Equal(154.0, Convert.ToDouble(Scalar("select Amount from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Equal(154.0, Convert.ToDouble(Scalar("select Cash from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from APOS_Billing where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Equal(8.0, Convert.ToDouble(Scalar("select QOH from APOS_PurchaseMaster where Item_Code=@c", "@c", a)));
            Assert.Equal(7.0, Convert.ToDouble(Scalar("select QOH from APOS_TempRate where Item_Code=@c", "@c", b)));
            Assert.True(System.IO.Directory.GetFiles("Printed").Length > printed);
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows.Count));
        }

        /// <summary>
        /// A quantity the cashier types over the offered 1, into the quantity box's own text box as a
        /// key reaches it, is the quantity of the line ADD ITEM makes.
        /// </summary>
        [Fact]
        public void QuantityTypedOverTheOfferedOneReachesTheLine()
        {
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            string a = NewItem("105", "10");
            Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCode").Text = a; Ui.Call(pos, "txtCode_Leave", pos, EventArgs.Empty); });
            Ui.Run(() =>
            {
                Ui.Find<NumericUpDown>(pos, "numericUpDown1").Controls.OfType<TextBox>().Single().Text = "3";
                Ui.Find<Button>(pos, "btnADDITEM").PerformClick();
            });
            Assert.Equal(3m, Ui.Run(() => Convert.ToDecimal(Ui.Find<DataGridView>(pos, "dgvBILL").Rows[0].Cells[8].Value)));
        }

        /// <summary>
        /// A complimentary bill, which clears and hides the advance box, totals its lines as any
        /// bill does: 2 x 50 less 10% gives 90.00, quantity 2 and a discount of 10.00.
        /// </summary>
        [Fact]
        public void ComplimentaryBillTotalsItsLines()
        {
            Ui.TakeMessages();
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            Ui.Run(() => Ui.Find<ComboBox>(pos, "cmbOType").Text = "C-Complimentary");
            AddItem(pos, NewItem("50", "10"), 2, "10");
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal("90.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            Assert.Equal("2", Ui.Run(() => Ui.Find<TextBox>(pos, "txtTQuantity").Text));
            Assert.Equal("-10.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtDiscount").Text));
        }

        /// <summary>
        /// A coupon of the bill's customer worth 100.00 on a bill of 50.00 takes the whole bill.
        /// </summary>
        [Fact]
        public void CouponWorthMoreThanTheBillTakesTheWholeBill()
        {
            Ui.TakeMessages();
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            AddItem(pos, NewItem("50", "10"), 1, "0");
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            string coupon = "CPN" + DateTime.Now.Ticks.ToString().Substring(10);
            Scalar("insert into AUTO_COUPON(Cust_Code,POS_Code,CouponNo,CouponAmt,ActFromDate,ActToDate,GU,Session,Firm) values(@c,'POS1',@n,'100.00',@f,@t,'N',@s,'MY COMPANY')",
                "@c", Ui.Run(() => Ui.Find<TextBox>(pos, "txtCustomer").Text.Trim()), "@n", coupon, "@f", DateTime.Today.AddDays(-1), "@t", DateTime.Today.AddDays(1), "@s", Session());
            Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCOUCODE").Text = coupon; Ui.Call(pos, "txtCOUCODE_Leave", pos, EventArgs.Empty); });
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal("100.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtCOUAMT").Text));
            Assert.Equal("0.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
        }

        /// <summary>
        /// With bill mail on (SETTING.ini SIM=Y) and an e-mail id on the bill, saving it mails the
        /// bill as a PDF from the mail setup's sender (SENDIM) to that id.
        /// </summary>
        [Fact]
        public void SavedBillIsMailedToTheBillsEmailId()
        {
            Scalar("insert into AUTO_MailSetup(Firm,SMailId,SMailPWD) values('MY COMPANY','bills@shop.example',@p)", "@p", MailPassword());
            using (Ui.Setting("SIM=Y"))
            try
            {
                string a, b;
                var pos = BillOfTwoItems(out a, out b);
                string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
                Ui.Run(() => Ui.Find<TextBox>(pos, "txtEMAILID").Text = "buyer@shop.example");
                using (StandIn.SmsGateway())
                using (var mail = StandIn.Mail())
                {
                    SaveBill(pos);
                    string m = Assert.Single(mail.Mails);
                    Assert.Contains("X-Auth-User: bills@shop.example", m);
                    Assert.Contains("X-Envelope-To: buyer@shop.example", m);
                    Assert.Contains(billNo.Replace("/", " ") + "-" + DateTime.Today.ToString("dd MMMM yyyy") + ".pdf", m);
                }
                // With the mail server down the next bill is still saved, and the failed mail is shown.
                pos = BillOfTwoItems(out a, out b);
                Ui.Run(() => Ui.Find<TextBox>(pos, "txtEMAILID").Text = "buyer@shop.example");
                Ui.TakeMessages();
                using (StandIn.SmsGateway())
                    SaveBill(pos);
                Assert.Single(Ui.TakeMessages());
            }
            finally
            {
                Scalar("delete from AUTO_MailSetup");
            }
        }

        /// <summary>
        /// Bill History sends the customer's bill as a PDF through the WhatsApp automation: the
        /// browser, started as after sign-in, opens the customer's chat in WhatsApp Web and
        /// attaches the PDF exported to the settings' PATH folder.
        /// </summary>
        [Fact]
        public void BillHistorySendsTheBillPdfToTheCustomersWhatsApp()
        {
            Ui.TakeMessages();
            string card = NewCustomer("WA", "WA BUYER", "919800000002");
            // The browser uploads a file by its full path, so the export folder is one.
            System.IO.Directory.CreateDirectory("PDF");
            Scalar("insert into AUTO_DefaultMsgType(MessageType,DefMsg) values('Whats App Automation',1)");
            using (Ui.Setting("PATH=" + System.IO.Path.GetFullPath("PDF") + "/"))
            using (var web = StandIn.WhatsAppWeb())
                try
                {
                    string a, b;
                    var pos = BillOfTwoItems(out a, out b);
                    string billNo = Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCustomer").Text = card; return Ui.Find<TextBox>(pos, "txtBillNo").Text; });
                    SaveBill(pos);
                    Login main = Main();
                    Ui.Run(() => Ui.Call(main, "StartWhatsApp"));
                    Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCustomer").Text = card; Ui.Find<Button>(pos, "btnBillHistory").PerformClick(); });
                    Ui.Pump();
                    var arr = Ui.Run(() => Ui.OpenForm<CustomerARR>());
                    Ui.Run(() =>
                    {
                        var lb = Ui.Find<ListBox>(arr, "listBox1");
                        lb.SelectedIndex = lb.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Bill_No"].ToString() == billNo);
                        Ui.Find<Button>(arr, "btnWHATSAPP").PerformClick();
                        arr.Close();
                    });
                    Assert.Contains("919800000002\tfile:" + billNo + "-Bill-" + DateTime.Today.ToString("dd-MMMM-yyyy") + ".pdf", web.Messages);
                    Assert.Empty(Ui.TakeMessages());
                }
                finally
                {
                    Ui.EndWhatsApp();
                    Scalar("delete from AUTO_DefaultMsgType");
                }
        }

        /// <summary>
        /// With the bill-amount SMS on (SETTING.ini SMSAMT=Y), a bill for a customer who takes SMS
        /// texts the mobile number keyed in the "SMS Bill Amount" template filled with the
        /// customer, bill number and amount, through the SMS gateway.
        /// </summary>
        [Fact]
        public void SavedBillTextsItsAmountToTheCustomer()
        {
            Ui.TakeMessages();
            string card = NewCustomer("SM", "SMS BUYER", "9800000005", sms: 1);
            Scalar("insert into AUTO_DefaultMsgType(MessageType,DefMsg) values('Text',1)");
            Scalar("insert into AUTO_ConfigureSmsText(SMSText,SMSStatus,MessageType,SMSType,SMSFirm) values('Dear {CustomerName}, bill {BillNo} of Rs.{BillAmount}','Active','Text','SMS Bill Amount','MY COMPANY')");
            using (Ui.Setting("SMSAMT=Y"))
            using (var gateway = StandIn.SmsGateway())
                try
                {
                    string a, b;
                    var pos = BillOfTwoItems(out a, out b);
                    string billNo = Ui.Run(() =>
                    {
                        Ui.Find<TextBox>(pos, "txtContactNo").Text = "9800000005";
                        Ui.Find<TextBox>(pos, "txtCustomer").Text = card;
                        return Ui.Find<TextBox>(pos, "txtBillNo").Text;
                    });
                    SaveBill(pos);
                    Assert.Equal(card, Scalar("select Cust_Code from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session()));
                    Assert.Contains("/sms?kind=SMS Bill Amount&to=9800000005&text=Dear SMS BUYER, bill " + billNo + " of Rs.154.00", gateway.Requests);
                }
                finally
                {
                    Scalar("delete from AUTO_DefaultMsgType; delete from AUTO_ConfigureSmsText");
                }
        }

        /// <summary>
        /// Bill Reprint (behind the supervisor gate) hands the POS's bill of the day to the reprint
        /// viewer; its e-mail button mails the bill as a PDF from the mail setup's sender to the
        /// address typed, and an empty address gets the viewer's tip instead of a mail.
        /// </summary>
        [Fact]
        public void BillReprintMailsTheBillToTheAddressTyped()
        {
            string billNo = SavedCounterBill();
            Login main = Main();
            Ui.Run(() => Ui.Field<ToolStripMenuItem>(main, "reprintBillToolStripMenuItem").PerformClick());
            SuperGate();
            var f = Ui.Run(() => Ui.OpenForm<RePrintBill>());
            Ui.Run(() =>
            {
                var bills = f.Controls.OfType<ComboBox>().Last();
                bills.SelectedIndex = bills.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Bill_No"].ToString() == billNo);
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Ui.Pump();
            var viewer = Ui.Run(() => Ui.OpenForm<Report.ReprintBillReport>());
            Assert.Equal(billNo, ReportData(viewer).Rows[0]["Bill_No"]);
            Scalar("insert into AUTO_MailSetup(Firm,SMailId,SMailPWD,RMailId) values('MY COMPANY','bills@shop.example',@p,'owner@shop.example')", "@p", MailPassword());
            try
            {
                using (StandIn.SmsGateway())
                using (var mail = StandIn.Mail())
                {
                    Ui.Run(() => Ui.Call(viewer, "pbSendEmail_Click", null, EventArgs.Empty));
                    Ui.Run(() => { Ui.Find<TextBox>(viewer, "txtEmailId").Text = "buyer@shop.example"; Ui.Call(viewer, "pbSendEmail_Click", null, EventArgs.Empty); });
                    Assert.Equal(new[] { "Mail Sent Successfully" }, Ui.TakeMessages());
                    string m = Assert.Single(mail.Mails);
                    Assert.Contains("X-Envelope-To: buyer@shop.example", m);
                    Assert.Contains("Subject: PRODUCT BILL - " + billNo, m);
                    Assert.Contains(billNo + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf", m);
                }
            }
            finally
            {
                Scalar("delete from AUTO_MailSetup");
                Ui.Run(() => { viewer.Close(); f.Close(); });
            }
        }

        /// <summary>
        /// The payment stage after F9 as the cashier keys it: the settlement mode typed into its box
        /// (a key there enables Save Bill) and the amount tendered.
        /// </summary>
        static void Pay(POSBilling pos, string tendered)
        {
            Ui.Run(() =>
            {
                pos.Activate();
                var mode = Ui.Find<ComboBox>(pos, "cmbSMode");
                mode.Focus();
                mode.Text = "CASH";
                Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.H));
                Ui.Find<TextBox>(pos, "txtTAmt").Text = tendered;
            });
        }

        /// <summary>The Save Bill button; the plan allows the bill and the counter saves it.</summary>
        static void SaveBill(POSBilling pos)
        {
            Ui.Run(() => Ui.Find<Button>(pos, "btnSaveBill").PerformClick());
            Ui.Pump();
        }

        /// <summary>A counter bill of 154.00 saved as in CounterBillIsSavedPrintedAndTakenFromStock.</summary>
        static string SavedCounterBill()
        {
            string a, b;
            var pos = BillOfTwoItems(out a, out b);
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            SaveBill(pos);
            return billNo;
        }

        static DataTable ReportData(Form viewer)
        {
            return Ui.Run(() => viewer.Controls.Find("crystalReportViewer1", true).First().Controls.OfType<DataGridView>().First().DataSource as DataTable);
        }

        /// <summary>
        /// Hold parks the bill's lines (AUTO_SAVEITEM) and clears the screen; Recall lists the
        /// held bill in HOLDBILL and puts its lines back; saving it takes it off hold.
        /// </summary>
        [Fact]
        public void HeldBillIsRecalledAndSavedOffHold()
        {
            Ui.TakeMessages();
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            AddItem(pos, NewItem("50", "10"), 2, "0");
            AddItem(pos, NewItem("20", "10"), 3, "10");
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            long held = Convert.ToInt64(Scalar("select count(*) from AUTO_SAVEITEM"));
            Ui.Run(() => Ui.Find<Button>(pos, "btnHOLDBILL").PerformClick());
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows.Count));
            Assert.Equal(held + 2, Convert.ToInt64(Scalar("select count(*) from AUTO_SAVEITEM")));
            string holdNo = (string)Scalar("select max(Bill_No) from AUTO_SAVEITEM where Session=@s", "@s", Session());

            Ui.Run(() => Ui.Find<Button>(pos, "btnRECALBILL").PerformClick());
            Ui.Pump();
            Ui.Run(() =>
            {
                var hb = Ui.OpenForm<HOLDBILL>();
                var g = Ui.Find<DataGridView>(hb, "dgvHold");
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Bill_No"].Value.ToString() == holdNo).Cells[0];
                Ui.Find<Button>(hb, "btnOk").PerformClick();
            });
            Assert.Equal(2, Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows.Count));
            Assert.Equal("154.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));

            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Pay(pos, "154");
            SaveBill(pos);
            Assert.Equal(154.0, Convert.ToDouble(Scalar("select Amount from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Equal(held, Convert.ToInt64(Scalar("select count(*) from AUTO_SAVEITEM")));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// A saved bill is read back where the program shows it: Bill History (CustomerARR) reprints
        /// it as a duplicate through the Crystal Reports stand-in; BillOperation's Undo Paid Bill tab
        /// lists it with its lines and amount and undoes its payment, and Bill Cancellation cancels
        /// it and puts its quantities back in stock.
        /// </summary>
        [Fact]
        public void SavedBillIsReprintedUndoneAndCancelled()
        {
            Ui.TakeMessages();
            string billNo = SavedCounterBill();
            var pos = Ui.Run(() => Ui.OpenForm<POSBilling>());
            Ui.Run(() => Ui.Find<Button>(pos, "btnBillHistory").PerformClick());
            Ui.Pump();
            var arr = Ui.Run(() => Ui.OpenForm<CustomerARR>());
            Ui.Run(() =>
            {
                var lb = Ui.Find<ListBox>(arr, "listBox1");
                lb.SelectedIndex = lb.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Bill_No"].ToString() == billNo);
            });
            int printed = System.IO.Directory.GetFiles("Printed").Length;
            Ui.Run(() => Ui.Find<Button>(arr, "btnPRINT").PerformClick());
            var files = System.IO.Directory.GetFiles("Printed").OrderBy(f => System.IO.File.GetLastWriteTime(f)).ToList();
            Assert.Equal(printed + 1, files.Count);
            Assert.Contains("DUPLICATE", System.IO.File.ReadAllText(files.Last()));
            Ui.Run(() => arr.Close());

            var bo = Gate<BillOperation>("billOperationToolStripMenuItem4");
            Ui.Run(() => Ui.Find<TabControl>(bo, "tabControl1").SelectedTab = Ui.Find<TabPage>(bo, "tabPage5"));
            Ui.Run(() =>
            {
                var c = Ui.Find<ComboBox>(bo, "cmbUPOS");
                c.SelectedIndex = -1;
                c.SelectedIndex = c.FindStringExact("POS1");
                var u = Ui.Find<ComboBox>(bo, "cmbUBillNo");
                Assert.Contains(billNo, u.Items.Cast<DataRowView>().Select(r => r["Bill_No"].ToString()));
                u.Text = billNo;
            });
            Assert.Equal(2, Ui.Run(() => Ui.Find<DataGridView>(bo, "dataGridView2").Rows.Count));
            Assert.Equal("154", Ui.Run(() => Ui.Find<TextBox>(bo, "txtNTotal").Text));
            Assert.Empty(Ui.TakeMessages());
            Ui.Run(() => { Ui.Find<ComboBox>(bo, "cmbComment").Text = "WRONG MODE"; Ui.Find<Button>(bo, "btnOk").PerformClick(); });
            Assert.Equal(new[] { "Bill Unsettled Successfully" }, Ui.TakeMessages());
            Assert.Equal("Pending", Scalar("select Bill_Status from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session()));
            Assert.Equal(0.0, Convert.ToDouble(Scalar("select Cash from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));

            Ui.Run(() => Ui.Find<TabControl>(bo, "tabControl1").SelectedTab = Ui.Find<TabPage>(bo, "tabPage3"));
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(bo, "cmbBBillNo").Text = billNo;
                Assert.Equal(2, Ui.Find<DataGridView>(bo, "dataGridView3").Rows.Count);
                Ui.Find<Button>(bo, "btrnBOk").PerformClick();
            });
            Assert.Equal(new[] { "Bill Cancelled Successfully" }, Ui.TakeMessages());
            Assert.Equal("Cancelled", Scalar("select Bill_Status from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session()));
            string items = "select {0}(QOH) from APOS_PurchaseMaster where Item_Code in (select Item_Code from APOS_Billing where Bill_No=@b and Session=@s)";
            Assert.Equal(10.0, Convert.ToDouble(Scalar(string.Format(items, "min"), "@b", billNo, "@s", Session())));
            Assert.Equal(10.0, Convert.ToDouble(Scalar(string.Format(items, "max"), "@b", billNo, "@s", Session())));
            Ui.Run(() => bo.Close());
        }

        /// <summary>
        /// The counter's own messages for an unknown code, an empty bill, holding nothing and an
        /// unknown coupon; and Save Bill refusing a bill once the plan's bill limit is reached.
        /// </summary>
        [Fact]
        public void EntryMistakesGetTheCountersMessages()
        {
            Ui.TakeMessages();
            string bills = Scalar("select count(*) from APOS_BillPrint where Session=@s and Firm='MY COMPANY'", "@s", Session()).ToString();
            Plan(bills);
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCode").Text = "NO-SUCH-ITEM"; Ui.Call(pos, "txtCode_Leave", pos, EventArgs.Empty); });
            Assert.Equal(new[] { "Item Code neither Found nor Active" }, Ui.TakeMessages());
            Assert.Equal("", Ui.Run(() => Ui.Find<TextBox>(pos, "txtCode").Text));
            Ui.Run(() => Ui.Find<Button>(pos, "btnSave").PerformClick());
            Assert.Equal(new[] { "Bill No. Should Not Empty" }, Ui.TakeMessages());
            Ui.Run(() => Ui.Find<Button>(pos, "btnHOLDBILL").PerformClick());
            Assert.Equal(new[] { "BILL NO. SHOULDN'T EMPTY" }, Ui.TakeMessages());
            AddItem(pos, NewItem("50", "10"), 1, "0");
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCOUCODE").Text = "NO-SUCH-COUPON"; Ui.Call(pos, "txtCOUCODE_Leave", pos, EventArgs.Empty); });
            Assert.Equal(new[] { "COUPON CODE DOES NOT EXIST" }, Ui.TakeMessages());
            Assert.Equal("50.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            Pay(pos, "50");
            SaveBill(pos);
            Assert.Equal(new[] { "You can't create more than " + bills + " Bill...For further please contact to administrator...https://billing-support.example..." }, Ui.TakeMessages());
            Assert.Equal(bills, Scalar("select count(*) from APOS_BillPrint where Session=@s and Firm='MY COMPANY'", "@s", Session()).ToString());
        }

        /// <summary>
        /// Quantity and price override reprice the chosen line (10% discount kept): 5 x 50 gives
        /// 225.00, then 5 x 40 gives 180.00; a quantity of 0 gets the dialog's own warning.
        /// </summary>
        [Fact]
        public void QuantityAndPriceOverrideRepriceTheLine()
        {
            Ui.TakeMessages();
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            AddItem(pos, NewItem("50", "10"), 2, "10");
            Action<string, string, string> over = (button, form, value) => Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(pos, "dgvBILL");
                g.CurrentCell = g.Rows[0].Cells[1];
                Ui.Find<Button>(pos, button).PerformClick();
                var f = Application.OpenForms.Cast<Form>().Last(o => o.GetType().Name == form);
                Ui.Find<TextBox>(f, "txtNew").Text = value;
                Ui.Find<Button>(f, "btnOk").PerformClick();
                if (f.Visible) f.Close();
            });
            over("btnQTYOVERRIDE", "QUANTITYOVERRIDE", "0");
            Assert.Equal(new[] { "Enter a valid Quantity" }, Ui.TakeMessages());
            over("btnQTYOVERRIDE", "QUANTITYOVERRIDE", "5");
            Assert.Equal("225.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            over("btnPOVERRIDE", "PRICEOVERRIDE", "40");
            Assert.Equal("180.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            Assert.Equal("40", Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows[0].Cells[5].Value.ToString()));
            Assert.Empty(Ui.TakeMessages());
        }

        static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string text)
        {
            foreach (var m in items.OfType<ToolStripMenuItem>())
            {
                if (m.Text == text) return m;
                var sub = MenuItem(m.DropDownItems, text);
                if (sub != null) return sub;
            }
            return null;
        }

        /// <summary>
        /// Manage Sale removes the sold lines of one category at the counter and takes them off
        /// their bill's totals and cash: a bill of 154.00 loses its 100.00 line of that category.
        /// </summary>
        [Fact]
        public void ManageSaleRemovesACategorysLinesFromTheBill()
        {
            Ui.TakeMessages();
            string cat = "CAT" + DateTime.Now.Ticks.ToString().Substring(10);
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            AddItem(pos, NewItem("50", "10", cat), 2, "0");
            AddItem(pos, NewItem("20", "10"), 3, "10");
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Pay(pos, "154");
            SaveBill(pos);

            Login main = Main();
            Ui.Run(() => MenuItem(main.MainMenuStrip.Items, "Manage Sale").PerformClick());
            Ui.Pump();
            var ms = Ui.Run(() => Ui.OpenForm<ManageSale>());
            Ui.Run(() =>
            {
                var c = Ui.Find<ComboBox>(ms, "cmbPOS");
                c.SelectedIndex = -1;
                c.SelectedIndex = c.FindStringExact("POS1");
                Ui.Find<ComboBox>(ms, "cmbCategory").Text = cat;
                Ui.Find<Button>(ms, "btnDone").PerformClick();
            });
            var said = Ui.TakeMessages();
            Assert.NotEmpty(said);
            Assert.All(said, m => Assert.Equal("Sale Manage Successfully", m));
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from APOS_Billing where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Equal(54.0, Convert.ToDouble(Scalar("select Amount from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Equal(54.0, Convert.ToDouble(Scalar("select Cash from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Ui.Run(() => ms.Close());
        }

        /// <summary>
        /// An item kept by serial number asks for the numbers (SerialNo) before its line goes in;
        /// the line carries them.
        /// </summary>
        [Fact]
        public void SerialNumberedItemTakesItsNumbersIntoTheLine()
        {
            Ui.TakeMessages();
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            AddItem(pos, NewItem("500", "5", serial: true), 2, "0");
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows.Count));
            Ui.Run(() =>
            {
                var sn = Ui.OpenForm<SerialNo>();
                Ui.Find<TextBox>(sn, "txtSerialNo").Text = "SN-1, SN-2";
                Ui.Find<Button>(sn, "btnOK").PerformClick();
            });
            Assert.Equal(1, Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows.Count));
            Assert.Equal("SN-1, SN-2", Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows[0].Cells[10].Value.ToString()));
            Assert.Equal("1000.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// A UPI settlement enables the payment QR; ticking it shows the default bank's UPI QR
        /// for the bill amount (PAYMENTQRCODE), which the customer's screen can show too
        /// (SaleQRDisplay); unticking closes it.
        /// </summary>
        [Fact]
        public void UpiPaymentShowsTheBillAmountAsQrCode()
        {
            Ui.TakeMessages();
            // this machine shows the bill's QR on a second screen (AUTO_EDSETUP BillQRDisplay)
            Scalar("insert into AUTO_EDSETUP(EDType,MName,Firm,ActivatePD,ActivateCD,MsgL1,MsgL2,SetDefault,ComPort,CodePage,ScreenNo,POSScreenDisplay,BillQRDisplay,DefaultScreenDisplay) values('Pole Display',@m,'MY COMPANY',0,1,'','',0,'','437',0,0,1,0)", "@m", Environment.MachineName);
            POSBilling pos;
            try { pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem"); }
            finally { Scalar("delete from AUTO_EDSETUP"); }
            AddItem(pos, NewItem("50", "10"), 2, "0");
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Ui.Run(() => Ui.Find<ComboBox>(pos, "cmbSMode").Text = "CASH");
            Assert.False(Ui.Run(() => Ui.Find<CheckBox>(pos, "chkPaymentQR").Enabled));
            Ui.Run(() => Ui.Find<ComboBox>(pos, "cmbSMode").Text = "UPI");
            Assert.True(Ui.Run(() => Ui.Find<CheckBox>(pos, "chkPaymentQR").Enabled));
            Ui.Run(() => Ui.Find<CheckBox>(pos, "chkPaymentQR").Checked = true);
            Ui.Pump();
            var qr = Ui.Run(() => Ui.OpenForm<PAYMENTQRCODE>());
            Assert.NotNull(qr);
            Assert.Equal("UPI ID - shop@upi , IFSC Code - BANK0000001", Ui.Run(() => Ui.Find<TextBox>(qr, "txtAccDetail").Text));
            string text = Ui.Run(() => new ZXing.BarcodeReader().Decode((System.Drawing.Bitmap)Ui.Find<PictureBox>(qr, "pbPAYMENTQRCODE").Image).Text);
            Assert.StartsWith("upi://pay?pa=shop@upi&pn=MY COMPANY&am=100.00&", text);
            Ui.Run(() =>
            {
                Ui.Find<CheckBox>(qr, "chkAltDisplay").Checked = true;
                var shown = Ui.OpenForm<SaleQRDisplay>();
                Assert.Same(Ui.Find<PictureBox>(qr, "pbPAYMENTQRCODE").Image, Ui.Find<PictureBox>(shown, "pbPAYMENTQRCODE").Image);
                Ui.Find<CheckBox>(qr, "chkAltDisplay").Checked = false;
            });
            Assert.Null(Ui.Run(() => Ui.OpenForm<SaleQRDisplay>()));
            Ui.Run(() => Ui.Find<CheckBox>(pos, "chkPaymentQR").Checked = false);
            Assert.Null(Ui.Run(() => Ui.OpenForm<PAYMENTQRCODE>()));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// An order turned into a bill: order type O-Order opens OrderBookingNo with the counter's
        /// pending orders; the picked order's lines come in with its advance (30 of 100), the bill
        /// takes the balance in cash and the order is closed against the bill. The order is stored
        /// the way billing reads it (APOS_OrderPrint / APOS_OrderBooking), as the order booking
        /// screen saves no order.
        /// </summary>
        [Fact]
        public void OrderIsBilledWithItsAdvance()
        {
            Ui.TakeMessages();
            string a = NewItem("50", "10");
            string order = "OR" + DateTime.Now.Ticks.ToString().Substring(10);
            Scalar("insert into APOS_OrderPrint(Session,Firm,Order_No,POS_Code,Order_Status,Location,Order_Type,SubTotal,Amount,Discount,VAT,Taxable_Amt,NonTax_Amt,Advance_Amt,Cust_Code) values(@s,'MY COMPANY',@o,'POS1','P','MAIN','O-Order',100,100,0,0,0,100,'30','WALKIN')", "@s", Session(), "@o", order);
            Scalar("insert into APOS_OrderBooking(Session,Firm,Order_Status,Order_No,POS_Code,Location,S_No,Item_Code,PartNo,Item_Description,Rate,Quantity,Item_Rate,SubTotal,SerialNo,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Type,FreeWith,Tax_Code,VT,VT_Value,ST,ST_Value,MRP,ITYPE,CessPer,CessAmt,SalePerson,SPCommPer,SPCommAmt,Pur_Cost,APur_Cost,IBSuppCode,Pur_GST,SUOM,MUOM,UC,UnitType,Date,Cust_Code) values(@s,'MY COMPANY','P',@o,'POS1','MAIN','1',@i,@i,'ITEM',50,'2','50',100,0,'0','0',0,0,0,100,100,'Billed','','','NT',0,'NT',0,'50','I','0',0,'','0','0.00','1','1','','0','PCS','PCS','1','MU',GETDATE(),'WALKIN')", "@s", Session(), "@o", order, "@i", a);
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            Ui.Run(() => Ui.Find<ComboBox>(pos, "cmbOType").Text = "O-Order");
            Ui.Pump();
            var ob = Ui.Run(() => Ui.OpenForm<OrderBookingNo>());
            Ui.Run(() =>
            {
                var c = Ui.Find<ComboBox>(ob, "cmbOBNo");
                c.SelectedIndex = c.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Order_No"].ToString() == order);
                Ui.Find<Button>(ob, "btnOk").PerformClick();
            });
            Assert.Equal(1, Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows.Count));
            Assert.Equal("30.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtAdvAmt").Text));
            Assert.Equal("70.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtBalAmount").Text));
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Pay(pos, "70");
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            SaveBill(pos);
            Assert.Equal(70.0, Convert.ToDouble(Scalar("select Cash from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Equal("C", Scalar("select Order_Status from APOS_OrderPrint where Order_No=@o", "@o", order));
            Assert.Equal(billNo, Scalar("select OPBill_No from APOS_OrderPrint where Order_No=@o", "@o", order));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// An item saved in the item master as type N and billed at the counter is listed by
        /// Reports > E-Daily Sale Report, which reads only the type-N lines of the day's bills.
        /// </summary>
        [Fact]
        public void ItemOfTypeNIsListedByTheEDailySaleReport()
        {
            Ui.TakeMessages();
            string u = DateTime.Now.Ticks.ToString().Substring(9);
            ItemEntry.Masters("MY COMPANY", Session(), "GRP" + u, "CAT" + u);
            var im = Gate<ItemMaster>("createItemToolStripMenuItem");
            string code = Ui.Run(() => Ui.Find<TextBox>(im, "txtICode").Text);
            ItemEntry.Fill(im, "SOAP " + u, "GRP" + u, "CAT" + u);
            Ui.Run(() =>
            {
                var type = Ui.Find<ComboBox>(im, "cmbITYPE");
                type.SelectedIndex = type.FindStringExact("N");
                Ui.Find<Button>(im, "btnSave").PerformClick();
                im.Close();
            });
            Assert.Equal(new[] { "ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL" }, Ui.TakeMessages());
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            AddItem(pos, code, 2, "0");
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Pay(pos, "50");
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            SaveBill(pos);
            Login main = Main();
            Ui.Run(() => MenuItem(main.MainMenuStrip.Items, "E-Daily Sale Report").PerformClick());
            Ui.Pump();
            Ui.Run(() => Ui.Find<Button>(Ui.OpenForm<EDailySaleReport>(), "btnOK").PerformClick());
            DataTable rows = ReportData(Ui.Run(() => Ui.OpenForm<POS.Report.ESaleReportForm>()));
            Assert.Equal(new[] { billNo + " " + code + " 50" }, rows.Rows.Cast<DataRow>().Select(r => r["Bill_No"] + " " + r["Item_Code"] + " " + r["NetAmount"]));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// Enter on the MRP of an item with second and third rates opens RATELIST; the second rate
        /// picked there prices the line: 2 x 45 = 90.00.
        /// </summary>
        [Fact]
        public void RateListPicksTheSecondRate()
        {
            Ui.TakeMessages();
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            string a = NewItem("50", "10", secondRate: "45", thirdRate: "40");
            Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCode").Text = a; Ui.Call(pos, "txtCode_Leave", pos, EventArgs.Empty); });
            Ui.Run(() => { pos.Activate(); Ui.Find<TextBox>(pos, "txtMRP").Focus(); });
            // the list is modal: Enter is sent from a posted call so this step returns while it is open
            Ui.Run(() => pos.BeginInvoke((Action)(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.Enter)))));
            Ui.Pump();
            Ui.Run(() =>
            {
                var rl = Ui.OpenForm<RATELIST>();
                var g = Ui.Find<DataGridView>(rl, "dgvRate");
                Assert.Equal(new[] { "50", "45", "40" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Rate"].Value.ToString()).ToArray());
                g.CurrentCell = g.Rows[1].Cells[0];
                Ui.Find<Button>(rl, "btnOk").PerformClick();
            });
            Ui.Pump();
            Assert.Equal("45", Ui.Run(() => Ui.Find<TextBox>(pos, "txtRate").Text));
            Ui.Run(() => { Ui.Find<NumericUpDown>(pos, "numericUpDown1").Value = 2; Ui.Find<Button>(pos, "btnADDITEM").PerformClick(); });
            Assert.Equal("90.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// Search Bill finds the saved bill (SEARCHBILL); LSP and customer LSP on the counter's tool
        /// strip list the item's earlier sales (ITEMLSP, ITEMBLSP), the sale just saved among them.
        /// </summary>
        [Fact]
        public void LastSalePricesListTheSavedSale()
        {
            Ui.TakeMessages();
            string a, b;
            var pos = BillOfTwoItems(out a, out b);
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            SaveBill(pos);
            Ui.Run(() => Ui.Find<Button>(pos, "btnSBILL").PerformClick());
            Ui.Run(() =>
            {
                var sb = Ui.OpenForm<SEARCHBILL>();
                Ui.Find<TextBox>(sb, "txtSearch").Text = billNo;
                Ui.Find<Button>(sb, "btnSearch").PerformClick();
                var found = Ui.Find<DataGridView>(sb, "dgvBill").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Bill_No"].Value.ToString() == billNo);
                Assert.Equal(154.0, Convert.ToDouble(found.Cells["Amount"].Value));
                sb.Close();
            });
            Ui.Run(() => Ui.Find<TextBox>(pos, "txtCode").Text = b);
            foreach (var tool in new[] { "tsbLSP", "tsbBLSP" })
            {
                Ui.Run(() => ((ToolStripButton)Ui.Field<object>(pos, tool)).PerformClick());
                Ui.Pump();
                Ui.Run(() =>
                {
                    Form f = Application.OpenForms.Cast<Form>().Last(o => o is ITEMLSP || o is ITEMBLSP);
                    var row = Ui.Find<DataGridView>(f, "dgvLSP").Rows[0];
                    Assert.Equal(billNo, row.Cells["Bill_No"].Value.ToString());
                    Assert.Equal(54.0, Convert.ToDouble(row.Cells["NetAmount"].Value));
                    f.Close();
                });
            }
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// Referral points: ticking Ref. Point opens RefPointCalculation, which finds the referring
        /// member by card and hands them to billing; the saved bill adds its fixed 5 points to the
        /// member's 10.
        /// </summary>
        [Fact]
        public void ReferringMemberGetsTheBillsPoints()
        {
            Ui.TakeMessages();
            string card = NewCustomer("RC", "REFERRER", "9000000002", point: "10");
            string a, b;
            var pos = BillOfTwoItems(out a, out b);
            Ui.Run(() =>
            {
                Ui.Find<RadioButton>(pos, "rbtnFixed").Checked = true;
                Ui.Find<TextBox>(pos, "txtPoint").Text = "5";
                Ui.Find<CheckBox>(pos, "chkRefPoint").Checked = true;
                var rp = Ui.OpenForm<RefPointCalculation>();
                Ui.Find<TextBox>(rp, "txtCard").Text = card;
                Ui.Find<Button>(rp, "btnOk").PerformClick();
            });
            SaveBill(pos);
            Assert.Equal(15.0, Convert.ToDouble(Scalar("select Point from APOS_Customer where Cust_Code=@c", "@c", card)));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// An item with an alternate unit asks for the unit (MUOMSELECTION, with the counter's
        /// "Active Add" switch on): 3 PCS of a 120.00 BOX of 12 is 30.00, and the saved line takes
        /// 0.25 BOX out of stock.
        /// </summary>
        [Fact]
        public void AlternateUnitIsPricedAndStockedByItsConversion()
        {
            Ui.TakeMessages();
            Scalar("insert into APOS_Attributes(Active,Attributes,Machine_Name,Firm) values('True','Active Add',@m,'MY COMPANY')", "@m", Environment.MachineName);
            try
            {
                var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
                string a = NewItem("120", "10", altUnit: "PCS");
                AddItem(pos, a, 3, "0");
                Ui.Run(() =>
                {
                    var mu = Ui.OpenForm<MUOMSELECTION>();
                    Assert.Equal("1 BOX = 12 PCS", Ui.Find<Label>(mu, "lblConversion").Text);
                    Ui.Find<Button>(mu, "btnSUOM").PerformClick();
                });
                Assert.Equal("30.00", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
                Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
                Pay(pos, "30");
                SaveBill(pos);
                Assert.Equal(9.75, Convert.ToDouble(Scalar("select QOH from APOS_PurchaseMaster where Item_Code=@c", "@c", a)));
                Assert.Empty(Ui.TakeMessages());
            }
            finally
            {
                Scalar("delete from APOS_Attributes where Attributes='Active Add'");
            }
        }

        /// <summary>
        /// An overall discount of 10% (the counter's "Overall Discount" switch on) is spread over
        /// the lines after their own discounts: 154.00 becomes 138.60, saved as the bill amount.
        /// </summary>
        [Fact]
        public void OverallDiscountIsSpreadOverTheLines()
        {
            Ui.TakeMessages();
            Scalar("insert into APOS_Attributes(Active,Attributes,Machine_Name,Firm) values('True','Overall Discount',@m,'MY COMPANY')", "@m", Environment.MachineName);
            POSBilling pos;
            string a, b;
            try { pos = BillOfTwoItems(out a, out b); }
            finally { Scalar("delete from APOS_Attributes where Attributes='Overall Discount'"); }
            string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
            Ui.Run(() =>
            {
                Ui.Find<Button>(pos, "btnODisc").PerformClick();
                Ui.Find<RadioButton>(pos, "rbtnP").Checked = true;
                Ui.Find<TextBox>(pos, "txtAllDiscount").Text = "10";
                Ui.Call(pos, "txtAllDiscount_Leave", pos, EventArgs.Empty);
                Ui.Find<Button>(pos, "btnODisc").PerformClick();
            });
            Assert.Equal("15.40", Ui.Run(() => Ui.Find<TextBox>(pos, "txtAmountDisc").Text));
            Assert.Equal("138.60", Ui.Run(() => Ui.Find<TextBox>(pos, "txtNAmount").Text));
            Assert.Equal("48.60", Ui.Run(() => Ui.Find<DataGridView>(pos, "dgvBILL").Rows[1].Cells[13].Value.ToString()));
            SaveBill(pos);
            Assert.Equal(138.6, Convert.ToDouble(Scalar("select Amount from APOS_BillPrint where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// With this machine's customer display on (AUTO_EDSETUP), billing opens SaleCustomerDisplay
        /// and brings it up to date with the bill's lines and net amount when the totals are
        /// worked out (here: leaving the coupon box after F9).
        /// </summary>
        [Fact]
        public void CustomerDisplayShowsTheBillBeingKeyedIn()
        {
            Ui.TakeMessages();
            Scalar("insert into AUTO_EDSETUP(EDType,MName,Firm,ActivatePD,ActivateCD,MsgL1,MsgL2,SetDefault,ComPort,CodePage,ScreenNo,POSScreenDisplay,BillQRDisplay,DefaultScreenDisplay) values('Pole Display',@m,'MY COMPANY',0,1,'WELCOME','',0,'','437',0,1,0,0)", "@m", Environment.MachineName);
            POSBilling pos;
            try { pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem"); }
            finally { Scalar("delete from AUTO_EDSETUP"); }
            AddItem(pos, NewItem("50", "10"), 2, "0");
            AddItem(pos, NewItem("20", "10"), 3, "10");
            // F9 to the payment stage, then past the empty coupon box: the display is brought up to date
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Ui.Run(() => Ui.Call(pos, "txtCOUCODE_Leave", pos, EventArgs.Empty));
            Ui.Run(() =>
            {
                var cd = Application.OpenForms.OfType<SaleCustomerDisplay>().Single(f => f.pOSBilling == pos);
                var rows = Ui.Find<DataGridView>(cd, "dgvItems").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("54.00", rows[1].Cells["Amount"].Value.ToString());
                Assert.Equal("154.00", Ui.Find<TextBox>(cd, "txtNAmount").Text);
                Assert.Equal("WALK IN", Ui.Find<TextBox>(cd, "txtCustName").Text);
            });
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// Split payment: ticking MS Mode opens MSMODE with the amount still to pay; with no bill
        /// number yet it gets the counter's message instead.
        /// </summary>
        [Fact]
        public void SplitPaymentOpensWithTheAmountToPay()
        {
            Ui.TakeMessages();
            var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            Ui.Run(() => Ui.Find<CheckBox>(pos, "chkMSMode").Checked = true);
            Assert.Equal(new[] { "Bill No. Shouldn't Empty" }, Ui.TakeMessages());
            Ui.Run(() => Ui.Find<CheckBox>(pos, "chkMSMode").Checked = false);
            AddItem(pos, NewItem("50", "10"), 2, "0");
            AddItem(pos, NewItem("20", "10"), 3, "10");
            Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
            Ui.Run(() => Ui.Find<CheckBox>(pos, "chkMSMode").Checked = true);
            Ui.Pump();
            Assert.Equal("154.00", Ui.Run(() => Ui.Find<TextBox>(Ui.OpenForm<MSMODE>(), "txtPayable").Text));
            Ui.Run(() => Ui.OpenForm<MSMODE>().Close());
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// With SETTING.ini's MTMRP=Y, an item stocked at two MRPs opens MRPLIST on its code; the
        /// MRP picked there goes back to the counter.
        /// </summary>
        [Fact]
        public void MrpListPicksOneOfTheItemsMrps()
        {
            Ui.TakeMessages();
            string a = NewItem("50", "10");
            Proc("TEMPITEMRECORD", "@Action", "TIMINSERT", "@Item_Code", a, "@Item_Description", "ITEM " + a, "@MRP", "55", "@Rate_F", "55", "@Rate_S", "0", "@Rate_T", "0",
                "@Sale_Tax", "", "@Pur_Cost", "1", "@ModifyDate", DateTime.Today, "@POS_Code", "POS1", "@Location", "MAIN", "@Firm", "MY COMPANY", "@Opn_Bal", "5", "@QOH", "5",
                "@Free_Qty", "0", "@CreateDate", DateTime.Today, "@MFG_Date", DateTime.Today, "@Expiry_Date", DateTime.Today.AddYears(2));
            POSBilling pos;
            using (Ui.Setting("MTMRP=Y"))
                pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
            Ui.Run(() => { Ui.Find<TextBox>(pos, "txtCode").Text = a; Ui.Call(pos, "txtCode_Leave", pos, EventArgs.Empty); });
            Ui.Pump();
            Ui.Run(() =>
            {
                var ml = Ui.OpenForm<MRPLIST>();
                var g = Ui.Find<DataGridView>(ml, "dgvMRP");
                Assert.Equal(new[] { "50", "55" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MRP"].Value.ToString()).ToArray());
                g.CurrentCell = g.Rows[1].Cells[0];
                Ui.Find<Button>(ml, "btnOk").PerformClick();
            });
            Assert.Equal("55", Ui.Run(() => Ui.Find<TextBox>(pos, "txtMRP").Text));
            Assert.True(Ui.Run(() => pos.Enabled));
            Assert.Empty(Ui.TakeMessages());
        }

        /// <summary>
        /// A scheme of Discount Master (behind the supervisor gate) for POS1, today to tomorrow all
        /// day, 10% on one item: with today's weekday ticked the item's line at the counter takes the
        /// 10% and the saved bill line keeps it; saved again with today unticked, the line gets none.
        /// </summary>
        [Fact]
        public void TodaysDiscountSchemeDiscountsTheItemsLine()
        {
            Ui.TakeMessages();
            string a = NewItem("50", "10"), code = "D" + DateTime.Now.Ticks.ToString().Substring(10);
            foreach (bool today in new[] { true, false })
            {
                Login main = Main();
                Ui.Run(() => MenuItem(main.MainMenuStrip.Items, "Discount Master").PerformClick());
                SuperGate();
                Ui.Run(() =>
                {
                    var dm = Ui.OpenForm<DiscountMaster>();
                    Ui.Find<ComboBox>(dm, "cmbPCode").Text = "POS1";
                    Ui.Find<ComboBox>(dm, "cmbDisc").Text = code;
                    Ui.Find<TextBox>(dm, "txtDescription").Text = "TEN OFF";
                    Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
                    Ui.Find<RadioButton>(dm, "rbtnFixed").Checked = true;
                    Ui.Find<DateTimePicker>(dm, "dateTimePicker7").Value = DateTime.Today.AddDays(1);
                    Ui.Find<DateTimePicker>(dm, "dateTimePicker6").Value = DateTime.Today;
                    Ui.Find<DateTimePicker>(dm, "dateTimePicker5").Value = DateTime.Today.AddMinutes(1439);
                    var days = Ui.Find<CheckedListBox>(dm, "checkedListBox2");
                    days.SetItemChecked(days.Items.IndexOf(DateTime.Today.DayOfWeek.ToString()), today);
                    Ui.Find<TextBox>(dm, "txtGRIDSEARCH").Text = a;
                    Ui.Find<DataGridView>(dm, "dgvDISCOUNT").CurrentRow.Cells[3].Value = "10";
                    Ui.Find<Button>(dm, "btnSave").PerformClick();
                    dm.Close();
                });
                Assert.Equal(new[] { "Discount Code Created Successfully" }, Ui.TakeMessages());
                var pos = Gate<POSBilling>("saleOfGoodsToolStripMenuItem");
                AddItem(pos, a, 2, null);
                Ui.Run(() => Ui.Call(pos, "POS_Billing_KeyDown", pos, new KeyEventArgs(Keys.F9)));
                Pay(pos, "100");
                string billNo = Ui.Run(() => Ui.Find<TextBox>(pos, "txtBillNo").Text);
                SaveBill(pos);
                Assert.Equal(today ? "10" : "0", Scalar("select Discount_Percentage from APOS_Billing where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session()));
                Assert.Equal(today ? 10.0 : 0.0, Convert.ToDouble(Scalar("select Discount from APOS_Billing where Bill_No=@b and Session=@s", "@b", billNo, "@s", Session())));
                Assert.Empty(Ui.TakeMessages());
            }
        }
    }
}
