using System.ComponentModel;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Net.Http;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Created without a connection string, so ConnectionString must be assigned before Open();
        /// SqlClient throws InvalidOperationException when it is opened uninitialised. This applies
        /// to iconn and oconn as well.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlConnection iconn=new SqlConnection();
        /// <summary>
        /// An OLE DB connection kept beside the two SqlClient ones. It has its own ConnectionString
        /// and provider, and it takes part in no SqlClient transaction.
        /// </summary>
        System.Data.OleDb.OleDbConnection oconn; // never opened; Mono's OleDbConnection constructor throws NotImplementedException
        /// <summary>
        /// Each command below is a single field, so reusing one for another query replaces its
        /// previous CommandText and parameters. Any reader still open on it must be closed before
        /// it runs again.
        /// </summary>
        SqlCommand cmd;
        SqlCommand cmdCBOTH;
        SqlCommand cmdGCD;
        SqlCommand cmdITEMTAX;
        SqlCommand cmdPUROPN;
        SqlCommand cmdITEMDET;
        SqlCommand cmdPURITEM;
        SqlCommand cmdITEMUOM;
        SqlCommand cmdMRPINFO;
        SqlCommand cmdBILLPAPER;
        SqlCommand cmdCOUPONPAPER;
        /// <summary>
        /// One adapter field shared by every fill on this screen. Set its SelectCommand just before
        /// each Fill, or it fills with whatever query was assigned last.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Result sets are kept as fields so they outlive the method that filled them. Check
        /// Tables.Count and Rows.Count before indexing, because an empty result gives no row 0.
        /// </summary>
        DataSet ds, dsHSNBILL, dsSERIES, dsPNTCARD, dsPNTMEM, dsDEFTITLE, dsTITLE, dsCUSTMOB, dsCUSTCARD, dsCUSTLBDATE, dsCUSTBILL, dsCUSTLEVEL, dsODR;
        DataSet dsBPRINT, dsCUSTOMERTYPE, ds1, dsgrp, dsclm, dscrdt, dsCUSTINFO, dsMRP, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2;
        DataSet dsORDERTYPE, dsINFO, dsTAXFREE, dsINVTYPE, dsCUSTDISC, dsIFQoh, dsI, dsC, dsG, dsOTRATEMASTER, dsIFRate, dsIF, dsCELLEMPNAME;
        DataSet dsSETTINFO, dsCUSTQDISC, dsCNNO, dsCONS, dsConsignee, dsBILLPAPER, dsCOUPONPAPER;
        DataTable dt, dtConsignee;
        DataRow dr;
        SaleCustomerDisplay saleCustomerDisplay;

        /// <summary>
        /// Holds image bytes while they are loaded into a picture box. A Bitmap built from a stream
        /// needs that stream open for the bitmap's lifetime, so dispose the image before the
        /// stream.
        /// </summary>
        System.IO.MemoryStream ms;
        Regex remail = new Regex(@"^(?("")(""[^""]+?""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))" + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
        /// <summary>
        /// Fifteen characters: 2 digits, 5 letters, 4 digits, 1 letter, 1 character from 1-9 or
        /// A-Z, a literal Z, then 1 digit or letter. It has no ^ or $, so IsMatch is true when the
        /// pattern appears anywhere inside a longer string. It is also case-sensitive, so lowercase
        /// input fails.
        /// </summary>
        Regex rgstin = new Regex("[0-9]{2}[A-Z]{5}[0-9]{4}[A-Z]{1}[1-9A-Z]{1}Z[0-9A-Z]{1}");
        /// <summary>
        /// Unanchored single-digit class. IsMatch is true if the text holds at least one digit
        /// anywhere, e.g. "12a" and "a1" both match, and an empty string does not.
        /// </summary>
        Regex rnumber = new Regex("[0-9]");

        /// <summary>
        /// Both flags start false, so every path that reads them before setting them sees false.
        /// </summary>
        bool hasig = false, imactaltuom = false;
        /// <summary>
        /// Null until a picture is loaded. Test for null before writing it to a parameter or a
        /// stream.
        /// </summary>
        byte[] photo_aray = null;

        string[] gcmtig;

        /// <summary>
        /// Starts as an empty string, while the other string fields start as null. Checks must
        /// cover both states, e.g. string.IsNullOrEmpty.
        /// </summary>
        string date1 = "";
        string pcode, tdate, bp, scc, eid, epwd;
        /// <summary>
        /// Public so other forms can read and write billing state directly. Any writer can change
        /// these values between steps, and none of the writes are checked here.
        /// </summary>
        public string cno, itemrate, type, taxcode, date, msmode, billno, group;
        public string userlevel, uid, text, cash, tbchand, @set, bchand, searchvalue;
        public string billdate, ccredit, custcode;
        string cdisccode, cdisctype;
        public string disctype, discrangefrm, discrangeto, disccode, bprint, btype, paymentduedate;
        /// <summary>
        /// Rates, quantities and stock are kept as text. Parse them with a fixed culture before
        /// arithmetic, or a comma decimal separator will break the conversion.
        /// </summary>
        public string freeitem, fdescription, frate, fexpiry, cheque, tranamt, TaxType, freewith, qoh2, FQOH, freeqty;
        public string code, str, str2;
        string pdatext1, pdgtext1, pdgtext2;
        public string bcprice, sellrate, purcost1, sellqoh, itemdesc, frmtype, taxtype, valuetype, cmpname, comsname, admno, getposcode, ae;
        public string session, showSChrg, firm, oetype, tsn, taxon1, stax1, cumtype1, Structaxtype1, taxod, custdiscto;
        public string city, state, country, pincode, email, sdb, sioa, minvalue, maxvalue, sno, qrpassqty;
        public string qrcurrgst, qrcurrrate, qrcurrdisc, qrcurrcper, qrcurrunittype, mscheck;
        string comport, codepage;
        public string billstatus, bchand1, setttype, cashpayment, tfsale, bsbtime, taxon, stax;
        public string qsitem, resultqoh, cumtype, rsltqoh, crate, cqoh, uom, alteruom, fuom, dmplace;
        string refpccode, refpcname, refpmobno, refpvalue, refppoint, refpmemtype;
        public string pos;
        public string cashHand, sdate, refno, itemdisc, itemdisc1, voucher, voucher1, prefix, ic, ig;
        public string billed, fqty, billtype;
        public string iqoh, ifqty, iqoh1, ifqty1, taxcode1, itemexpiry, custcredit, lbdate, expire, expdate, purcost;
        public string custig, custdiscdate, custdisc, reorder, sname, climit, nontaxamt, act, active;
        public string OrderNo, ParcelNo, Dispatch, BillHeader, BillFooter, AccInfo, ToInfo, OtherInfo, mstval, chequeno;
        public string loyalityvalue, sim, smsbill, spoint, sdpoint, ftime, ttime;
        string gmbno;
        public string couminvalue, coumaxvalue, percouamt, actcoufdate, actcoutdate, size, sbs, ratetext;
        public string color;
        public string srsltqoh, siqoh, sifqty, siqoh1, sifqty1;
        public string icode, desc, defloc, ams, prefno, settmode, settamount, rowoperation, acl, checkscrdt, chktcrdt, chkcustcrdt, totcustcrdt, art, searchcustid;
        public string title, deftitle, addr, addr1, cntno, cid, TIN, OPHNO;
        public string rolevel, creditlimit, crgrp, custlimit, ntamt, day, mon, month, year, ical, chkgrdcode, chkindexcode, assignloc, getsettmode;
        public string Structaxtype, custname, manual, soInfo, itemrateget, odvamtget, subvalue1, operat, pcpos, mname, mip, cashier, acr, llcard;
        public string membercredit, mpcredit, staffcredit, pbcoupon, pdiscount, pointtype, point, activeadd, commper, commamt, paytm;

        /// <summary>
        /// Ints default to 0, which is also a valid grid row index. Row 0 and "not set" cannot be
        /// told apart from the value alone.
        /// </summary>
        public int rowIndex;
        public int copies, no, pno, count, autotime, rowmodindex, imrp, countpos, screenno, bduedays, rdmpointmv;

        /// <summary>
        /// Amounts, taxes and rounding are held as double. Binary fractions mean 0.1 + 0.2 gives
        /// 0.30000000000000004, so round to the currency's decimals before comparing or printing.
        /// </summary>
        double newquan, amount1, amount2, discount1, discount2, discount3, tchand;
        double qoh, qoh1, quan, value, values, vat, tprice, chkgrdamt, totalgrdamt, schrgamt, schrgper, getroundValue, trqoh, trfqty, calpoint;
        double tbillamt, talldisc, tallamt, calpointamt, commround;
        double cquan, cgetquan, sframt, gettt, nontax, calTaxAmt, subtotal, subtotal1, subtotal2, totalNonTax, totalquan, totalTax;
        /// <summary>
        /// SGST and CGST are normally split evenly, e.g. 18% gives 9% + 9%, while IGST applies
        /// alone. A bill should not carry IGST together with the SGST and CGST pair.
        /// </summary>
        double sgst, cgst, igst;
        double spcomm, spcommamt, getcoudisc, totalCess, cessamt, getpntdisc, subvalue, getcnamt;
        double muom, mcuom, malteruom, mcalteruom, mrpuom, mrpcuom, mrpalteruom, mrpcalteruom, qrcurruc, conversionunit, rate, total, quantity, iqoh2, ifqty2, fqoh, fqty1;
        double roundtax, roundvalue, chknamt, chkdisc, oadvamt, round, round1, tenderamt, returnamt, vat1, round2, round3, calTaxAmt1, calVAT1, caldiscount1, caldiscount2, vat2, calTaxAmt2, calVAT2, round4, round5, discount4, discount5;
        double cessper, caldiscount, calVAT, tnetamt, amtdisc, amttotal, totdisc, totamt, fcaltaxamt;
        /// <summary>
        /// Points for the current customer and for the referrer are held apart, so a referral bonus
        /// can be computed without changing the customer's own balance.
        /// </summary>
        double currpoint, refcurrpoint, refcalpoint;

        /// <summary>
        /// Designer-managed container for components that must be disposed with the form, such as
        /// timers. Disposing the form disposes them.
        /// </summary>
        private IContainer components;
        private TextBox txtVAT;
        private TextBox txtBillNo;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Panel panel7;
        private Label label18;
        private Button btnRECALBILL;
        private Button btnBack;
        private Button btnODisc;
        private Button btnCDisc;
        private Button btnHOLDBILL;
        private Button btnDBill;
        private Panel panel1;
        private PictureBox pbItemHelp;
        private Label label2;
        private Label label11;
        private Label label10;
        private Label label9;
        private TextBox txtDescription;
        private TextBox txtSNo;
        private Label label8;
        private TextBox txtDisc;
        private Label labelDisc;
        private Panel panel4;
        private Label label3;
        private Button btnADDITEM;
        private Button btnModify;
        private Button btnDelete;
        private Button btnSave;
        private Button btnClose;
        private Label label32;
        private DataGridView dataGridView1;
        private GroupBox groupBox1;
        private TextBox txtAmountDisc;
        private TextBox txtAllDiscount;
        private Label label34;
        private Label label33;
        private PictureBox pictureBox1;
        private ComboBox cmbPOS;
        private Label label5;
        private Label label7;
        private Label label27;
        private Label label25;
        private Label label29;
        private TextBox txtCustomer;
        private TextBox txtEMAILID;
        public TextBox txtCode;
        private PictureBox pictureBox2;
        private Button btnBillHistory;
        private ComboBox cmbTitle;
        private Label label41;
        private ComboBox cmbCity;
        public NumericUpDown numericUpDown1;
        /// <summary>
        /// Three timers are declared. Their Tick handlers run on the UI thread, so they cannot run
        /// at the same time as button handlers, but they can fire between steps of a bill.
        /// </summary>
        private Timer timer1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private Panel panel2;
        private Label label46;
        private Label lblPurCost;
        private Label label48;
        private Label lblStock;
        private Label label50;
        private Label lblFreeQty;
        private Label lblSaleGST;
        private Label label54;
        private Button btnSaleReport;
        private ToolStripButton toolStripImport;
        private DateTimePicker dateBill;
        private Label label58;
        private Label label59;
        public TextBox txtRate;
        public TextBox txtMRP;
        private TextBox txtCard;
        private Label label44;
        private Label lblCardPoint;
        private Label label61;
        private Label lblCardValue;
        private Label label45;
        public Button btnSaveBill;
        public CheckBox chkMSMode;
        private ToolStripButton toolStripHold;
        private Timer timer2;
        private Timer timer3;
        private Label lblCurrQOH;
        private Label label65;
        private TextBox txtAdvAmt;
        private Label label53;
        private Label label52;
        private TextBox txtDPoint;
        private Label label64;
        private Label label63;
        private TextBox txtPoint;
        private RadioButton rbtnpercent;
        private RadioButton rbtnFixed;
        private TextBox txtBalAmt;
        private TextBox txtTAmt;
        private Label label20;
        private Label label19;
        private ComboBox cmbOType;
        private Label label6;
        private Label lblMRP;
        private Label label21;
        private Label label23;
        private Label lblrackloc;
        public ComboBox cmbSMode;
        private Label lblPartNo;
        private Label label31;
        private ComboBox cmbSTTYPE;
        private Label label68;
        private Label lblboxloc;
        private Label label72;
        private Label lblcolumnloc;
        private Label label70;
        private GroupBox grpTAX;
        private Label label78;
        private Label label77;
        private Label label76;
        /// <summary>
        /// Third-party toggle used for the tax setting. Its state is separate from the rbtnCUSTM
        /// and rbtnCUSTN radio pair.
        /// </summary>
        private CeLearningToggle ceLearningToggleTax;
        private RadioButton rbtnCUSTM;
        private RadioButton rbtnCUSTN;
        private TextBox txtGSTINNO;
        private Label label73;
        private Label lblMemType;
        private Label label74;
        private Panel panel6;
        public CheckBox chkPrintSign;
        private TabControl tbBILLINGOPTION;
        private TabPage tbPINFO;
        private PictureBox PRODUCTPIC;
        private TextBox txtTQuantity;
        private Label label22;
        private Label label30;
        private Label label57;
        private TextBox txtPF;
        private Label label56;
        private TextBox txtInsurance;
        private TextBox txtQOH;
        private Label label4;
        private TextBox txtFreight;
        private TabPage tbCONSIGNEE;
        private Label label86;
        private RadioButton rbtnConsM;
        private RadioButton rbtnConsN;
        private CheckBox chkActConsignee;
        private TextBox txtConsEmailId;
        private Label label88;
        private Label label89;
        private ComboBox cmbConsTitle;
        public TextBox txtConsCustName;
        private TextBox txtConsGstIn;
        private Label label87;
        public TextBox txtConsCustCode;
        private Label label84;
        private Label label85;
        public TextBox txtConsMobNo;
        private PictureBox pbConsNewCustCode;
        private PictureBox pbConsCustCode;
        private TabPage tbCUSTOMERBALANCE;
        private Label label42;
        private Label label37;
        private Label lblReceiptAmt;
        private Label label28;
        private Label label26;
        private Label lblBillAmt;
        private Label lblCreditLimit;
        private Label label35;
        private Label lblLastBillDate;
        private Label lblBalanceAmt;
        private CheckBox chkNOSELECT;
        private TabPage tbBILLINGINFO;
        private DataGridView dgvCUSTBILLDETAIL;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column39;
        private DataGridViewTextBoxColumn Column43;
        private DataGridView dgvCUSTMEMBERSHIP;
        private DataGridViewCheckBoxColumn chkACTIVE;
        private DataGridViewTextBoxColumn Column34;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column36;
        private DataGridViewTextBoxColumn Column37;
        private DataGridViewTextBoxColumn Column38;
        private DataGridViewTextBoxColumn Column42;
        private DataGridViewTextBoxColumn Column40;
        private DataGridViewTextBoxColumn Column41;
        public CheckBox chkPaymentQR;
        public CheckBox chkRCM;
        private TextBox txtCOUAMT;
        private TextBox txtCOUCODE;
        private Label label69;
        private TextBox txtCNAMT;
        private TextBox txtCNNO;
        private Label label67;
        private CheckBox chkRefPoint;
        private CheckBox chkCalPoint;
        private Label label79;
        private ComboBox cmbInvType;
        private Label lblCurrQOHMRP;
        private Label label83;
        private Label label80;
        private ComboBox cmbOrderType;
        private Label lblPurGST;
        private Label label1;
        private Label label24;
        private Label lblLPurCost;
        private Label label71;
        private TextBox txtRemark;
        private Label label36;
        private TextBox txtGAMT;
        private RadioButton rbtnA;
        private RadioButton rbtnP;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private Label lblsuppcode;
        private Label lblUNITTYPE;
        private Label lbluc;
        public TextBox txtCustName;
        public TextBox txtContactNo;
        public TextBox txtSTotal;
        public TextBox txtDiscount;
        public TextBox txtTaxAmt;
        public TextBox txtSGST;
        public TextBox txtIGST;
        public TextBox txtCGST;
        public TextBox txtNAmount;
        public TextBox txtBalAmount;
        public TextBox txtCess;
        public DataGridView dgvBILL;
        /// <summary>
        /// Serial port for an attached device. Only one process can hold a COM port open, so Open()
        /// fails while another program holds it. Close it when the form closes.
        /// </summary>
        private SerialPort serialPort1;
        private ComboBox cmbCustSource;
        private Label label38;
        /// <summary>
        /// Public so another form can write the salesperson into the bill.
        /// </summary>
        public TextBox txtSP;
        private Label label39;
        private Label label81;
        private ComboBox cmbUOM;
        private DataGridView dgvEmployeeList;
        private DataGridView dgvILEmployeeList;
        public DataGridView dgvProductList;
        public TextBox txtSalePerson;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbBLSP;
        private ToolStripButton tsbLSP;
        private ToolStripSeparator toolStripSeparator2;
        private Button btnSBILL;
        private Button btnPOVERRIDE;
        private Button btnQTYOVERRIDE;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column31;
        private DataGridViewTextBoxColumn Column32;
        private DataGridViewTextBoxColumn Column44;
        private DataGridViewTextBoxColumn Column45;
        private DataGridViewTextBoxColumn Column46;
        private DataGridViewTextBoxColumn Column47;
        private DataGridViewTextBoxColumn Column48;
        private DataGridViewTextBoxColumn Column49;
        private DataGridViewTextBoxColumn Column50;
        private DataGridViewTextBoxColumn Column51;
        private DataGridViewTextBoxColumn Column52;
        private TabPage tbSHIPPINGINFO;
        /// <summary>
        /// Multi-line shipping address. Its Text uses "\n" line breaks, so convert to
        /// Environment.NewLine before printing or storing if CRLF is expected.
        /// </summary>
        private RichTextBox rtbShippingAddress;
    }
}
