/*
 * Shows a saved sale bill again in a Crystal Reports viewer and lets the user send it as a PDF by
 * email or WhatsApp. A caller first sets the bill key (bill number, POS code, session, firm), the
 * bill type and the QR image folders through PASSBILLNO or PASSARRBILLNO. The Load handler then
 * reads the firm and print-text rows, looks up the consignee, runs the bill query chosen by bill
 * type, loads the matching .rpt file and binds it to the viewer. Both send handlers reuse that
 * loaded ReportDocument: they export it to a PDF in the folder named in SETTING.ini, pass the file
 * on and then delete it. The Load handler and both send handlers share one SqlConnection and close
 * it in their finally blocks.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using POS.CLASS;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// Load takes no arguments and reads everything from the public fields below, so one of the
    /// PASS methods has to run before the form is shown. Otherwise the queries run with null keys
    /// and the .rpt name becomes just ".rpt".
    /// </summary>
    public class ReprintBillReport : Form
    {
        /// <summary>
        /// Used only at the start of Load. CreateConnection is called on it, and the connection
        /// string it then exposes is copied into con. Every query in this form goes through con,
        /// not through this object.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Created in Load. SqlDataAdapter.Fill opens a closed connection and closes it again by
        /// itself, so only the stored-procedure call in the WhatsApp handler opens con explicitly.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// dt holds the bill line rows bound to the main report. dtConsignee is rebuilt as a
        /// one-row table each time a consignee code is found for the bill.
        /// </summary>
        DataTable dt, dtConsignee;
        /// <summary>
        /// ds is reused: first for the print-text lookup in Load, later for the mail setup in the
        /// email handler. dsHSNBILL is filled from the same bill query as dt and feeds the first
        /// subreport.
        /// </summary>
        DataSet ds, dsHSNBILL, dsCONS, dsConsignee, dsCMPINFO, dsRPTPATH;
        /// <summary>
        /// Set in Load and read by both send handlers. If Load failed before this was assigned, the
        /// export call in a send handler throws, and that handler's catch shows the message.
        /// </summary>
        ReportDocument rd;
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Both patterns are rebuilt on every send click. The WhatsApp one depends on the digit
        /// count read from SETTING.ini at that moment.
        /// </summary>
        Regex remail, rnumber;
        MailMessage mailMessage;
        /// <summary>
        /// Billno, pos, session and firm together form the key used in every bill query. billtype
        /// picks both the query branch and the .rpt file. comsname starts empty and keeps that
        /// value if no firm row is found.
        /// </summary>
        public string Billno, billdate, ccode, cname, pos, billtype, comsname = "",
            cmpname, Header, Address, Address1, pincode, email, TIN, OPHNO, addr, addr1, admno, defloc, assignloc;
        /// <summary>
        /// path and networkpath are the two QR image folders. qronnetworkpath "N" selects path, and
        /// any other value selects networkpath. With showdefqr "N" the bill's own QR is preferred
        /// when it exists. defmsgtype is replaced by the stored procedure's output before it is
        /// compared. filetype is passed unchanged to the non-automation message sender.
        /// </summary>
        public string path = "D:\\", networkpath = "D:\\", qronnetworkpath = "N", showdefqr = "N", defmsgtype = "Whats App Automation", reportpath = "", consigneeoutput = "",
            returnresult = "", imagepath = "", smsg = "", filetype = "Pdf";
        /// <summary>
        /// city, state and country are filled from the firm row in Load. The other fields here are
        /// not assigned anywhere in this form.
        /// </summary>
        public string custname, title, city, state, country, OrderNo, ParcelNo, Dispatch;
        public string BillHeader, BillFooter, AccInfo, ToInfo, OtherInfo, mrp;
        /// <summary>
        /// typeb is sent to the report as BILLCOPY and sno as SNO. firm also selects the AUTO_Firm
        /// and AUTO_MailSetup rows.
        /// </summary>
        public string session, firm, typeb, sno;
        /// <summary>
        /// eid is the sender address, epwd its decrypted password, and seid the RMailId value,
        /// which only has to be non-empty for a send to go ahead. body holds the exported PDF's
        /// path, not the mail text.
        /// </summary>
        public string eid, epwd, seid, body, subject;
        /// <summary>
        /// Starts at 10, but the WhatsApp handler replaces it with the MOBNOLEN value from
        /// SETTING.ini on every click.
        /// </summary>
        int mobnolength = 10;

        /// <summary>
        /// Designer container. It is disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shows rd once Load assigns it as ReportSource. Dispose hands it to ShownReport.Release.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private Panel pnlCommunication;
        private PictureBox pbSendWhatsApp;
        private TextBox txtWhatsappNo;
        private Label label2;
        private TextBox txtEmailId;
        private Label label1;
        private PictureBox pbSendEmail;

        /// <summary>
        /// Only builds the controls. No data is read until the Load event fires.
        /// </summary>
        public ReprintBillReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the key and display fields from the caller's selection. The bill number and POS
        /// code come from the two combo boxes' text, trimmed so that stray spaces do not break the
        /// exact-match bill queries. The addr and addr1 parameters shadow the fields of the same
        /// name and are stored in Address and Address1.
        /// </summary>
        public void PASSBILLNO(ComboBox cmbPOS, ComboBox cmbBIllNo, string date, string comcode, string comname, string addr, string addr1, string phno, string tn, string btype, string tb, string getpath, string netpath, string qronnetpath, string getshowdefqr, string ssn, string fm)
        {
            Billno = cmbBIllNo.Text.Trim();
            billdate = date;
            ccode = comcode;
            cname = comname;
            pos = cmbPOS.Text.Trim();
            billtype = btype;
            Address = addr;
            Address1 = addr1;
            // TIN and OPHNO are overwritten in Load whenever the firm lookup returns a row. The
            // values passed here survive only when that lookup finds nothing.
            TIN = tn;
            OPHNO = phno;
            typeb = tb;
            // These four values decide which image the PQRPATH report parameter points to, as
            // worked through in Load.
            path = getpath;
            networkpath = netpath;
            qronnetworkpath = qronnetpath;
            showdefqr = getshowdefqr;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Takes the bill key as plain strings instead of combo boxes. It leaves billdate, ccode,
        /// cname, Address, Address1, TIN and OPHNO unchanged, so they keep their earlier values, or
        /// null on a new form.
        /// </summary>
        public void PASSARRBILLNO(string pcode, string currbillno, string btype, string tb, string getpath, string netpath, string qronnetpath, string getshowdefqr, string ssn, string fm)
        {
            Billno = currbillno;
            pos = pcode;
            billtype = btype;
            typeb = tb;
            path = getpath;
            networkpath = netpath;
            qronnetworkpath = qronnetpath;
            showdefqr = getshowdefqr;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs when the form loads. Steps, in order: read the firm row, read the print text, build
        /// the consignee table, run the bill query for the bill type, load the .rpt, bind the data
        /// and parameters, then show the result in the viewer. Any SQL or other exception stops the
        /// rest of the steps and is shown in a message box, leaving the viewer empty.
        /// </summary>
        private void ReprintBillReport_Load(object sender, EventArgs e)
        {
            try
            {
                // CreateConnection has to run before SqlCon is read. The connection string is then
                // reused for a separate SqlConnection owned by this form.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // Finds the firm by exact name. When several rows match, only the first returned
                // row is used.
                String s1 = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email,CS_Name from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(s1, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "AUTO_Firm");
                // With no matching firm, cmpname, city, state, country, pincode, email and
                // comsname keep their previous values, and cmpname stays null on a new form.
                if (dsCMPINFO.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    cmpname = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["Company_Name"].ToString();
                    addr = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["Address"].ToString();
                    addr1 = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["Address1"].ToString();
                    TIN = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    OPHNO = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["Office_PhoneNo"].ToString();
                    city = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["City"].ToString();
                    state = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["State"].ToString();
                    country = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["Country"].ToString();
                    pincode = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["PinCode"].ToString();
                    email = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["Email"].ToString();

                    // CompanySTRING
                    comsname = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["CS_Name"].ToString();
                }

                // Every row with User_Level 'Admin' matches, and the query has no ORDER BY, so
                // which row counts as first is decided by the database.
                String s111 = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s111, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");

                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A DBNull CPrintText turns into an empty string through ToString, so sno
                    // becomes "" whenever an Admin row exists but has no text.
                    sno = String.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Used only when no Admin row exists at all. An existing Admin row with empty
                    // text still gives an empty sno.
                    sno = "Developed by TELRONO-5550100200";
                }

                // This fixed folder holds every .rpt file, the fallback QR image DEFBANKPQR.jpg
                // and SETTING.ini, which the send handlers read.
                reportpath = @"C:\ZENTETRA\";
                // The GA4 pair uses a shorter column list: it has BarCode but no payment-mode,
                // coupon, point or cashier columns. The GA5 pair and every other type share the
                // longer list.
                if (billtype == "GA4-B1" || billtype == "GA4-B2")
                {
                    Header = cmpname;
                    // Reads the consignee customer code stored on the bill header, keyed the same
                    // way as the main bill query.
                    string sql1 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // With no header row, dtConsignee is neither rebuilt nor cleared, so it keeps
                    // whatever it held before.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // The table has the same column names as the customer fields.
                        // Cust_Locality is declared but never filled, because the locality is
                        // folded into Cust_Address.
                        dtConsignee = new DataTable();
                        DataRow newRow = null;
                        dtConsignee.Columns.Add("Cust_Code", typeof(string));
                        dtConsignee.Columns.Add("Title", typeof(string));
                        dtConsignee.Columns.Add("Cust_Name", typeof(string));
                        dtConsignee.Columns.Add("Cust_Address", typeof(string));
                        dtConsignee.Columns.Add("Cust_Locality", typeof(string));
                        dtConsignee.Columns.Add("Cust_City", typeof(string));
                        dtConsignee.Columns.Add("Cust_State", typeof(string));
                        dtConsignee.Columns.Add("Cust_StateCode", typeof(string));
                        dtConsignee.Columns.Add("Cust_Country", typeof(string));
                        dtConsignee.Columns.Add("Cust_Pincode", typeof(string));
                        dtConsignee.Columns.Add("Cust_MobileNo", typeof(string));
                        dtConsignee.Columns.Add("Cust_EmailId", typeof(string));
                        dtConsignee.Columns.Add("Cust_PANNo", typeof(string));
                        dtConsignee.Columns.Add("Cust_AADHAR", typeof(string));
                        dtConsignee.Columns.Add("Cust_TINNO", typeof(string));
                        // Cleared before each build, since the address is built up by appending to
                        // this field.
                        consigneeoutput = "";
                        // Customer rows are stored under the table name "APOS_BillPrint" in
                        // dsConsignee, so the lookups below use that name.
                        string sql2 = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Builds a one-string address. For example, Address "12 Main St",
                            // empty Locality, City "Pune", State "MH", StateCode "27", Country
                            // "India" and PinCode "411001" give "12 Main St, Pune, MH- 27\n, India
                            // - 411001". The emptiness checks run on the untrimmed value, so a
                            // field that holds only spaces still adds its separator.
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            // An empty State or StateCode adds a line break instead of text. When
                            // both are empty, the country line is pushed down by two breaks.
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                            // Only one row is added, taken from the first customer row for that
                            // code.
                            newRow = dtConsignee.NewRow();
                            newRow["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            newRow["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            newRow["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            // Holds the joined address string, not the raw Cust_Address column.
                            newRow["Cust_Address"] = consigneeoutput;
                            newRow["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            newRow["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            newRow["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            newRow["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            newRow["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            newRow["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            newRow["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            newRow["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            newRow["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            newRow["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNO"].ToString();
                            dtConsignee.Rows.Add(newRow);
                        }
                    }

                    // Returns one row for each bill line that has a match in all five joined
                    // tables. Because these are inner joins, a line whose item, POS, item master
                    // or customer row is missing simply does not appear. Both the item and the
                    // purchase master are matched by firm as well as by code.
                    string sql = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                          " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    // The same query runs twice, so the main report and its first subreport each
                    // get their own copy of identical rows.
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);

                    // A new ReportDocument is created on each load and replaces any earlier one
                    // held in rd.
                    rd = new ReportDocument();
                    // The file name is the bill type itself. For example, billtype "GA4-B1" loads
                    // "C:\ZENTETRA\GA4-B1.rpt", so every bill type passed in needs a matching
                    // .rpt there. The final else branch takes any other value, and a null billtype
                    // yields "C:\ZENTETRA\.rpt".
                    rd.Load(reportpath + billtype + ".rpt");
                    // Assumes the .rpt has at least one subreport. If it has none, indexing throws
                    // and the catch below reports the error.
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    rd.SetDataSource(dt);
                    // Picks the QR image. The base is path when qronnetworkpath is "N", otherwise
                    // networkpath. For example, with path "D:\", POS "P1" and session "S1", the
                    // candidate is "D:\P1-" + GetReplaceValue(Billno) + "-S1PQR.jpg". It is used
                    // only if that file exists and showdefqr is "N"; in every other case
                    // DEFBANKPQR.jpg from the report folder is used. The folder value must end
                    // with a separator, because it is joined by plain concatenation.
                    rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");
                    // Header gets the firm row's Company_Name, while CMPNAME gets the firm key
                    // that was passed in. The two differ whenever the firm lookup found no row.
                    rd.SetParameterValue("Header", cmpname);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    // Setting ReportSource makes the viewer render the loaded and bound report.
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (billtype == "GA5-B1" || billtype == "GA5-B2")
                {
                    // Runs the same steps as the GA4 branch. Only the bill query's column list
                    // differs.
                    Header = cmpname;
                    string sql1 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        dtConsignee = new DataTable();
                        DataRow newRow = null;
                        dtConsignee.Columns.Add("Cust_Code", typeof(string));
                        dtConsignee.Columns.Add("Title", typeof(string));
                        dtConsignee.Columns.Add("Cust_Name", typeof(string));
                        dtConsignee.Columns.Add("Cust_Address", typeof(string));
                        dtConsignee.Columns.Add("Cust_Locality", typeof(string));
                        dtConsignee.Columns.Add("Cust_City", typeof(string));
                        dtConsignee.Columns.Add("Cust_State", typeof(string));
                        dtConsignee.Columns.Add("Cust_StateCode", typeof(string));
                        dtConsignee.Columns.Add("Cust_Country", typeof(string));
                        dtConsignee.Columns.Add("Cust_Pincode", typeof(string));
                        dtConsignee.Columns.Add("Cust_MobileNo", typeof(string));
                        dtConsignee.Columns.Add("Cust_EmailId", typeof(string));
                        dtConsignee.Columns.Add("Cust_PANNo", typeof(string));
                        dtConsignee.Columns.Add("Cust_AADHAR", typeof(string));
                        dtConsignee.Columns.Add("Cust_TINNO", typeof(string));
                        consigneeoutput = "";
                        string sql2 = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                            newRow = dtConsignee.NewRow();
                            newRow["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            newRow["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            newRow["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            newRow["Cust_Address"] = consigneeoutput;
                            newRow["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            newRow["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            newRow["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            newRow["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            newRow["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            newRow["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            newRow["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            newRow["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            newRow["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            newRow["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNO"].ToString();
                            dtConsignee.Rows.Add(newRow);
                        }
                    }

                    // Adds cashier, insurance, credit-note, loyalty point, per-payment-mode,
                    // coupon and due-date columns that the GA4 query does not have. The .rpt for
                    // these bill types can rely on them.
                    string sql = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);

                    rd = new ReportDocument();
                    rd.Load(reportpath + billtype + ".rpt");
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    rd.SetDataSource(dt);
                    // Chooses the QR image by the same rule as the GA4 branch.
                    rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");
                    rd.SetParameterValue("Header", cmpname);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else
                {
                    // Handles every bill type other than the four named above, including null. The
                    // .rpt file name still comes straight from billtype.
                    Header = cmpname;
                    string sql1 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        dtConsignee = new DataTable();
                        DataRow newRow = null;
                        dtConsignee.Columns.Add("Cust_Code", typeof(string));
                        dtConsignee.Columns.Add("Title", typeof(string));
                        dtConsignee.Columns.Add("Cust_Name", typeof(string));
                        dtConsignee.Columns.Add("Cust_Address", typeof(string));
                        dtConsignee.Columns.Add("Cust_Locality", typeof(string));
                        dtConsignee.Columns.Add("Cust_City", typeof(string));
                        dtConsignee.Columns.Add("Cust_State", typeof(string));
                        dtConsignee.Columns.Add("Cust_StateCode", typeof(string));
                        dtConsignee.Columns.Add("Cust_Country", typeof(string));
                        dtConsignee.Columns.Add("Cust_Pincode", typeof(string));
                        dtConsignee.Columns.Add("Cust_MobileNo", typeof(string));
                        dtConsignee.Columns.Add("Cust_EmailId", typeof(string));
                        dtConsignee.Columns.Add("Cust_PANNo", typeof(string));
                        dtConsignee.Columns.Add("Cust_AADHAR", typeof(string));
                        dtConsignee.Columns.Add("Cust_TINNO", typeof(string));
                        consigneeoutput = "";
                        string sql2 = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            consigneeoutput += String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                            newRow = dtConsignee.NewRow();
                            newRow["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            newRow["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            newRow["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            newRow["Cust_Address"] = consigneeoutput;
                            newRow["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            newRow["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            newRow["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            newRow["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            newRow["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            newRow["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            newRow["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            newRow["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            newRow["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            newRow["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNO"].ToString();
                            dtConsignee.Rows.Add(newRow);
                        }
                    }

                    // Uses the same column list as the GA5 branch.
                    string sql = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                          " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);

                    rd = new ReportDocument();
                    // A bill type without a matching .rpt file in the report folder makes Load
                    // throw, and the error is shown in a message box.
                    rd.Load(reportpath + billtype + ".rpt");
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");
                    rd.SetParameterValue("Header", cmpname);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }

                // Puts the cursor in the email box. This line is reached only when every step
                // above succeeded.
                this.ActiveControl = txtEmailId;
            }
            catch (SqlException s)
            {
                // SqlException is caught before Exception because it derives from it. Both are
                // only shown to the user, not rethrown.
                MessageBox.Show(s.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Close has no effect on a connection that is already closed, so this runs whether
                // or not a Fill left it open.
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Hides any validation tooltip as soon as the user types again.
        /// </summary>
        private void txtEmailId_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtEmailId);
        }

        /// <summary>
        /// Hides the tooltip and blocks every typed character except digits and control keys such
        /// as Backspace. Pasted text does not go through this filter, which is why the send handler
        /// checks the number again with a regex.
        /// </summary>
        private void txtWhatsappNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtWhatsappNo);
            if (!(Char.IsControl(e.KeyChar)) && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Exports the loaded report to a PDF, emails it as an attachment to the typed address,
        /// then deletes the file. Validation failures only show a tooltip and return.
        /// </summary>
        private void pbSendEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads settings from SETTING.ini in the report folder. path is overwritten here,
                // so the export folder comes from the INI file, not from the value passed in.
                IniFile INI = new IniFile(reportpath + "SETTING.ini");
                path = INI.IniReadValue("SP", "PATH");
                remail = new System.Text.RegularExpressions.Regex("^[a-zA-Z][\\w\\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\\w\\.-]*[a-zA-Z0-9]\\.[a-zA-Z][a-zA-Z\\.]*[a-zA-Z]$");
                if (String.IsNullOrEmpty(txtEmailId.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "Empty";
                    toolTip.Show("Email Id shouldn't empty", txtEmailId);
                    txtEmailId.Focus();
                }
                else if (txtEmailId.Text.Length > 0 && !remail.IsMatch(txtEmailId.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "Wrong Input";
                    toolTip.Show("Please Enter correct Email Id", txtEmailId);
                    txtEmailId.Focus();
                }
                else
                {
                    // Reads the sender settings for the current firm. As with the other lookups,
                    // only the first row is used.
                    String s1 = "select SMailId,SMailPWD,RMailId,DefPOS from AUTO_MailSetup where Firm=@Firm";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_MailSetup");
                    // With no setup row, eid, epwd and seid keep their values from an earlier
                    // click, or null on the first click, and the send check below then skips the
                    // mail.
                    if (ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                    {
                        eid = ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                        // Stored passwords are decrypted by EDMPassword.Decrypt before they are
                        // given to the SMTP client.
                        epwd = EDMPassword.Decrypt(ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                        seid = ds.Tables["AUTO_MailSetup"].Rows[0]["RMailId"].ToString();
                    }

                    // The PDF name is the bill number passed through
                    // REPLACEPATTERN.GetReplaceValue, followed by "-Bill-" and today's date as
                    // two-digit day, full month name and four-digit year. The file is written
                    // before the send conditions are checked.
                    rd.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf");
                    // body is rebuilt from the same parts so that it points to the exported file
                    // for the attachment.
                    body = path + REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf";
                    // Mail goes out only when the sender address and RMailId are both non-empty
                    // and the connectivity probe succeeds. If any of these fails, no message is
                    // shown.
                    if (!String.IsNullOrEmpty(eid) && !String.IsNullOrEmpty(seid) && CheckInternetConnection())
                    {
                        mailMessage = new System.Net.Mail.MailMessage(eid, txtEmailId.Text.Trim().Replace(";", ","));
                        mailMessage.Subject = "PRODUCT BILL - " + Billno;
                        mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                        mailMessage.IsBodyHtml = false;
                        // Connects to the Gmail SMTP server on port 587 with SSL enabled, signing
                        // in with the stored sender address and decrypted password instead of the
                        // Windows credentials.
                        SmtpClient smtp = new SmtpClient();
                        smtp.Host = "smtp.gmail.com"; //Or Your SMTP Server Address
                        smtp.Port = 587;
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(eid, epwd);
                        //Or your Smtp Email ID and Password
                        smtp.EnableSsl = true;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                        Attachment attachment = new Attachment(body);
                        if (attachment != null)
                        {
                            mailMessage.Attachments.Add(attachment);
                        }
                        smtp.Send(mailMessage);
                        // Disposing the attachment releases its handle on the PDF, which has to
                        // happen before File.Delete below can remove the file.
                        attachment.Dispose();
                        MessageBox.Show("Mail Sent Successfully");
                        // Path.Combine gives the same file as the export only when path ends with
                        // a separator, since the export joined them by plain concatenation.
                        File.Delete(System.IO.Path.Combine(path, REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf"));
                    }
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection. The mail-setup Fill has normally closed it
                // already.
                con.Close();
            }
        }

        /// <summary>
        /// Checks the number against the digit count from SETTING.ini, asks the database for the
        /// default message type, then exports the report to a PDF. The PDF goes to the automation
        /// sender or the general sender depending on that type, the returned text is shown, and the
        /// file is deleted.
        /// </summary>
        private void pbSendWhatsApp_Click(object sender, EventArgs e)
        {
            try
            {
                IniFile INI = new IniFile(reportpath + "SETTING.ini");
                path = INI.IniReadValue("SP", "PATH");
                // A MOBNOLEN value that is not a number makes Convert.ToInt32 throw, and the
                // message is shown by the catch below.
                mobnolength = Convert.ToInt32(INI.IniReadValue("SP", "MOBNOLEN"));
                // MaxLength applies only to typing after this click; text already in the box is
                // not cut.
                txtWhatsappNo.MaxLength = mobnolength;
                // The whole trimmed text must be exactly that many digits. With the default 10,
                // "9876543210" matches, while a 9-digit number, or 10 digits with a leading plus
                // sign, fails.
                rnumber = new Regex(@"^\d{" + mobnolength + "}$");
                if (String.IsNullOrEmpty(txtWhatsappNo.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "Empty";
                    toolTip.Show("Whatsapp No. shouldn't empty", txtWhatsappNo);
                    txtWhatsappNo.Focus();
                }
                else if (txtWhatsappNo.Text.Length > 0 && !rnumber.IsMatch(txtWhatsappNo.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "Wrong Input";
                    toolTip.Show("Enter " + mobnolength + " digit contact no.", txtWhatsappNo);
                    txtWhatsappNo.Focus();
                }
                else
                {
                    // The procedure takes @DefMsg set to "1" and returns the message type through
                    // a 50-character output parameter.
                    cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@DefMsg", "1");
                    cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                    cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                    // ExecuteNonQuery needs an open connection, unlike Fill. The connection is
                    // closed right after, and the output value can still be read once the command
                    // has run.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // A DBNull output becomes an empty string, which takes the else branch below.
                    defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
                    // The comparison is exact and case-sensitive, so only this exact text routes
                    // to the automation sender.
                    if (defmsgtype.Equals("Whats App Automation"))
                    {
                        rd.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf");
                        // The automation sender receives the TextBox itself rather than its text,
                        // along with the PDF path, message type, firm and session.
                        returnresult = WHATSAPPAUTOMATION.SendSaleBillSms(path + REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf", txtWhatsappNo, defmsgtype, firm, session);
                        MessageBox.Show(returnresult);
                        File.Delete(System.IO.Path.Combine(path, REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf"));
                    }
                    else
                    {
                        rd.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf");
                        // The general sender gets the trimmed number, custname, smsg, imagepath,
                        // the PDF path and filetype, plus the message type, firm and session.
                        returnresult = SMSWHATSAPP.SendSms(txtWhatsappNo.Text.Trim().ToString(), custname, smsg, imagepath, path + REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                        MessageBox.Show(returnresult);
                        // Deletes the PDF after the result has been shown. If the sender throws,
                        // the catch runs instead and the file is left in place.
                        File.Delete(System.IO.Path.Combine(path, REPLACEPATTERN.GetReplaceValue(Billno) + "-Bill-" + DateTime.Now.ToString("dd-MMMM-yyyy") + ".pdf"));
                    }
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Receives keys before any child control because KeyPreview is set in InitializeComponent.
        /// Enter moves focus forward, Escape asks before closing, F1 jumps to the email box and F2
        /// to the WhatsApp box.
        /// </summary>
        private void ReprintBillReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Suppressing the key stops the Enter from also reaching the focused control.
                // Focus then moves forward through tab stops, including nested ones, and wraps
                // around at the end.
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form. Cancel returns and leaves the form open.
                DialogResult res = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    Close();
                }
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {
                txtEmailId.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                txtWhatsappNo.Focus();
            }
        }

        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (var stream = client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                // Any failure, such as DNS, timeout or proxy errors, counts as offline.
                return false;
            }
        }

        /// <summary>
        /// Standard designer dispose, extended to pass the report viewer to ShownReport.Release
        /// when managed resources are being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Runs before base.Dispose, while the viewer control still exists.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a black 46-pixel strip across the top, with the email box and send
        /// icon on the left and the WhatsApp box and send icon anchored right, and the report
        /// viewer below it, anchored on all sides so it grows with the maximized window. The two
        /// picture boxes act as send buttons through their Click handlers. KeyPreview is enabled
        /// here so that the form's KeyDown handler works.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReprintBillReport));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlCommunication = new Panel();
            this.txtWhatsappNo = new TextBox();
            this.label2 = new Label();
            this.txtEmailId = new TextBox();
            this.label1 = new Label();
            this.pbSendWhatsApp = new PictureBox();
            this.pbSendEmail = new PictureBox();
            this.pnlCommunication.SuspendLayout();
            ((ISupportInitialize)(this.pbSendWhatsApp)).BeginInit();
            ((ISupportInitialize)(this.pbSendEmail)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Location = new Point(0, 47);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(937, 436);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // pnlCommunication
            // 
            this.pnlCommunication.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlCommunication.BackColor = Color.Black;
            this.pnlCommunication.Controls.Add(this.pbSendWhatsApp);
            this.pnlCommunication.Controls.Add(this.txtWhatsappNo);
            this.pnlCommunication.Controls.Add(this.label2);
            this.pnlCommunication.Controls.Add(this.txtEmailId);
            this.pnlCommunication.Controls.Add(this.label1);
            this.pnlCommunication.Controls.Add(this.pbSendEmail);
            this.pnlCommunication.Location = new Point(0, 0);
            this.pnlCommunication.Name = "pnlCommunication";
            this.pnlCommunication.Size = new Size(937, 46);
            this.pnlCommunication.TabIndex = 3;
            // 
            // txtWhatsappNo
            // 
            this.txtWhatsappNo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtWhatsappNo.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWhatsappNo.Location = new Point(717, 10);
            this.txtWhatsappNo.Name = "txtWhatsappNo";
            this.txtWhatsappNo.Size = new Size(170, 26);
            this.txtWhatsappNo.TabIndex = 2;
            this.txtWhatsappNo.KeyPress += new KeyPressEventHandler(this.txtWhatsappNo_KeyPress);
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(598, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(113, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "WhatsApp No.";
            // 
            // txtEmailId
            // 
            this.txtEmailId.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailId.Location = new Point(81, 10);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new Size(308, 26);
            this.txtEmailId.TabIndex = 1;
            this.txtEmailId.KeyPress += new KeyPressEventHandler(this.txtEmailId_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Email Id";
            // 
            // pbSendWhatsApp
            // 
            this.pbSendWhatsApp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pbSendWhatsApp.BackColor = Color.Black;
            this.pbSendWhatsApp.BackgroundImage = global::POS.Properties.Resources.whatsapp_icon_png;
            this.pbSendWhatsApp.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbSendWhatsApp.Location = new Point(892, 2);
            this.pbSendWhatsApp.Name = "pbSendWhatsApp";
            this.pbSendWhatsApp.Size = new Size(42, 41);
            this.pbSendWhatsApp.TabIndex = 5;
            this.pbSendWhatsApp.TabStop = false;
            this.pbSendWhatsApp.Click += new EventHandler(this.pbSendWhatsApp_Click);
            // 
            // pbSendEmail
            // 
            this.pbSendEmail.BackColor = Color.Black;
            this.pbSendEmail.BackgroundImage = ((Image)(resources.GetObject("pbSendEmail.BackgroundImage")));
            this.pbSendEmail.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbSendEmail.Location = new Point(393, 2);
            this.pbSendEmail.Name = "pbSendEmail";
            this.pbSendEmail.Size = new Size(42, 41);
            this.pbSendEmail.TabIndex = 0;
            this.pbSendEmail.TabStop = false;
            this.pbSendEmail.Click += new EventHandler(this.pbSendEmail_Click);
            // 
            // ReprintBillReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(937, 483);
            this.Controls.Add(this.pnlCommunication);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ReprintBillReport";
            this.Text = "REPRINT BILL";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.ReprintBillReport_Load);
            this.KeyDown += new KeyEventHandler(this.ReprintBillReport_KeyDown);
            this.pnlCommunication.ResumeLayout(false);
            this.pnlCommunication.PerformLayout();
            ((ISupportInitialize)(this.pbSendWhatsApp)).EndInit();
            ((ISupportInitialize)(this.pbSendEmail)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
