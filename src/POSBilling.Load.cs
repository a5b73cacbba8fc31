/*
 * Prepares the POS billing form when it loads. It resets the entry fields, takes the session, firm
 * and bill date out of the MDI parent's title text, and then loads per-machine and per-firm
 * settings from SQL Server and from an INI file into fields shared across the partial class. Most
 * switches come from the ATTRIBUTESRECORD stored procedure, which is called with an attribute
 * name, the machine name and the firm; the value is the Active column of the first returned row,
 * with a fixed default when no row comes back. The firm and session must be parsed first because
 * later queries are filtered by them, and the POS code must be resolved before the SBS and
 * location lookups that use it. The handler also applies any tax-structure changes stored for the
 * bill date, runs the item, discount and customer setup routines, and puts focus on the item code
 * box; any exception stops the rest of the load and is shown in a message box.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Net.Http;

namespace POS
{
    public partial class POSBilling : Form
    {
        #region Event Page Load...
        /// <summary>
        /// Load handler for the form. Every setting it reads goes into fields of the partial class,
        /// so other handlers of POSBilling see those fields' initial values until this method has
        /// reached the matching step. An exception at any step skips all later steps, leaving the
        /// remaining settings unread.
        /// </summary>
        private void POS_Billing_Load(object sender, EventArgs e)
        {
            // One try block covers the whole load. A failure in any lookup, parse or conversion
            // jumps straight to the catch blocks at the end, and the finally block closes the
            // connection.
            try
            {
                // The cast requires the MDI parent to be a Login form, or null. Any other parent
                // type throws InvalidCastException, which the general catch reports.
                Login UM = (Login)MdiParent;

                // Each new bill starts with a zero discount and line serial number 1.
                txtDisc.Text = "0";
                txtSNo.Text = "1";
                // The quantity-on-hand box and the save button start disabled.
                txtQOH.Enabled = false;
                btnSaveBill.Enabled = false;
                // Amount, date, limit and balance labels start empty so nothing from a previous
                // customer shows.
                lblBillAmt.Text = "";
                lblReceiptAmt.Text = "";
                lblLastBillDate.Text = "";
                lblCreditLimit.Text = "";
                lblBalanceAmt.Text = "";
                // Cost, stock, quantity and MRP labels start at formatted zero values, not empty,
                // so they display as numbers from the start.
                lblLPurCost.Text = "0.00";
                lblStock.Text = "0";
                lblCurrQOH.Text = "0.00";
                lblCurrQOHMRP.Text = "0.00";
                lblFreeQty.Text = "0";
                lblMRP.Text = "0";
                // label52 and label53 start hidden.
                label52.Visible = false;
                label53.Visible = false;
                lblSaleGST.Text = "";
                lblPurGST.Text = "";
                lblPurCost.Text = "0.00";
                // Card value and points start at "0", and membership type and item location labels
                // start empty until an item or customer is chosen.
                lblCardValue.Text = "0";
                lblCardPoint.Text = "0";
                lblMemType.Text = "";
                lblPartNo.Text = "";
                lblsuppcode.Text = "";
                lblrackloc.Text = "";
                lblcolumnloc.Text = "";
                lblboxloc.Text = "";
                // Unit type starts as "MU".
                lblUNITTYPE.Text = "MU";
                // Advance and balance boxes are hidden and preset to "0.00", along with the CN and
                // coupon amount boxes.
                txtAdvAmt.Visible = false;
                txtBalAmount.Visible = false;
                txtAdvAmt.Text = "0.00";
                txtBalAmount.Text = "0.00";
                txtCNAMT.Text = "0.00";
                txtCOUAMT.Text = "0.00";
                // mstval starts as "0".
                mstval = "0";

                // The machine name is passed as @Machine_Name to every ATTRIBUTESRECORD call
                // below, so switches can differ per workstation.
                mname = Environment.MachineName;
                // The parent window title is the only source of session, firm and date here.
                // MdiParent must be non-null, or reading Text throws and the general catch reports
                // it.
                string Head = MdiParent.Text;

                // Cuts the title one character after the start of the first "--", so the remainder
                // begins with "-". If "--" is absent, IndexOf returns -1 and the whole title is
                // searched.
                string str3 = Head.Substring(Head.IndexOf("--") + 1);
                // The session is the first run of digits, hyphen, digits in that remainder; for
                // "...--10-11" it is "10-11". With no match, Value is an empty string.
                Regex r2 = new Regex(@"(\d+)[-](\d+)");
                Match m2 = r2.Match(str3);
                session = m2.Value;

                // The firm is the text between "->" and the nearest following "-@-", trimmed. The
                // lazy ".*?" stops at the first "-@-". If the markers are missing, Groups[1].Value
                // is empty and firm becomes "".
                string pattern = @"->(.*?)-@-";
                Match m1 = Regex.Match(Head, pattern);
                firm = m1.Groups[1].Value.Trim();

                // The bill date is the first "digits/digits/digits" run anywhere in the title. The
                // same text is used for the date box, date, and the payment due date.
                Regex r = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m = r.Match(Head);
                dateBill.Text = m.Value;
                date = dateBill.Text;
                paymentduedate = date;

                // day is the first digit run of the date; for "10/20/30" that is "10".
                Regex r3 = new Regex(@"(\d+)");
                Match m3 = r3.Match(date);
                day = m3.Value;

                // mon is the first "/" plus digits, including the slash; for "10/20/30" it is
                // "/20".
                Regex r4 = new Regex(@"[/](\d+)");
                Match m4 = r4.Match(date);
                mon = m4.Value;

                // Strips the slash from mon, so month becomes "20" in the example.
                Regex r5 = new Regex(@"(\d+)");
                Match m5 = r5.Match(mon);
                month = m5.Value;

                // Takes the year in four steps. "/20/30" is matched, then "20/30", then "/30", and
                // finally "30" is stored in year.
                Regex r6 = new Regex(@"[/](\d+)[/](\d+)");
                string RTT = r6.Match(date).Value;
                Regex rR = new Regex(@"(\d+)[/](\d+)");
                string RR = rR.Match(RTT).Value;
                Regex r7 = new Regex(@"[/](\d+)");
                string R7 = r7.Match(RR).Value;
                Regex r8 = new Regex(@"(\d+)");
                Match m8 = r8.Match(R7);
                year = m8.Value;

                // ratetext is set to "POS Billing".
                ratetext = "POS Billing";

                #region Show Other Info...
                // First ATTRIBUTESRECORD lookup. A new command and adapter are built each time.
                // Fill opens and closes the closed connection itself, so no explicit Open or Close
                // is needed around these reads.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Other Info");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Filling a fresh DataSet each time means Rows.Count reflects only this
                // attribute's result.
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Active is kept as its string form, so later checks compare against "True" or
                    // "False" text, not booleans.
                    soInfo = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // When no row exists for this machine and firm, "Show Other Info" counts as
                    // off.
                    soInfo = "False";
                }
                #endregion

                #region Create Customer on Sale
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Create Customer on Sale");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    ccustonsale = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // Unlike most switches here, "Create Customer on Sale" defaults to "True" when
                    // no row is found.
                    ccustonsale = "True";
                }
                #endregion

                #region Save Item on Add
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Save Item on Add");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    sioa = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // "Save Item on Add" defaults to "False".
                    sioa = "False";
                }
                #endregion

                #region Show Date on Billing
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Date on Billing");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    sdb = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // sdb is checked after the bank lookup below, where "False" hides the bill
                    // date box and its label.
                    sdb = "False";
                }
                #endregion

                #region Search Short Code
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Short Code");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    scc = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // "Search Short Code" defaults to "False" and is kept in scc.
                    scc = "False";
                }
                #endregion

                #region Show Customer Bill History on POS Billing
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Customer Bill History on POS Billing");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    showcbhpb = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // showcbhpb is used below, when the billing-info tab is rebuilt; there it only
                    // matters if the GBMEM setting is not "Y".
                    showcbhpb = "False";
                }
                #endregion

                #region Show Customer Balance on POS Billing
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Customer Balance on POS Billing");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // The customer balance tab is removed only when Active is exactly "False" or
                    // no row exists. Any other Active text keeps the tab.
                    if (ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("False"))
                    {
                        // Removing a page hides it for the rest of the form's life, because this
                        // method never adds it back.
                        tbBILLINGOPTION.TabPages.Remove(tbCUSTOMERBALANCE);
                    }
                }
                else
                {
                    tbBILLINGOPTION.TabPages.Remove(tbCUSTOMERBALANCE);
                }
                #endregion

                #region Show Consignee Info on POS Billing
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Consignee Info on POS Billing");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Same rule for the consignee tab: it stays only when a row exists and Active
                    // is not "False".
                    if (ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("False"))
                    {
                        tbBILLINGOPTION.TabPages.Remove(tbCONSIGNEE);
                    }
                }
                else
                {
                    tbBILLINGOPTION.TabPages.Remove(tbCONSIGNEE);
                }
                #endregion

                #region Show Shipping Info on POS Billing
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Shipping Info on POS Billing");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Same rule for the shipping info tab.
                    if (ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("False"))
                    {
                        tbBILLINGOPTION.TabPages.Remove(tbSHIPPINGINFO);
                    }
                }
                else
                {
                    tbBILLINGOPTION.TabPages.Remove(tbSHIPPINGINFO);
                }
                #endregion

                // CUSTOMERTYPE and ADDORDERTYPE run here, after firm and machine name are known
                // and before the OT Rate switch sets up the order type combo.
                CUSTOMERTYPE();
                ADDORDERTYPE();

                #region OT Rate
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "OT Rate");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // otrate is read before the combo is configured. When "True", the order type
                    // label and combo are made visible so the user can choose.
                    otrate = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();

                    if (otrate == "True")
                    {
                        label80.Visible = true;
                        cmbOrderType.Visible = true;
                    }
                    else
                    {
                        // When OT Rate is off, or no row exists, the order type is fixed to
                        // "Default". The combo's visibility is not changed here.
                        cmbOrderType.Text = "Default";
                    }
                }
                else
                {
                    otrate = "False";
                    cmbOrderType.Text = "Default";
                }
                #endregion

                #region Get Bank Details...
                // Loads the bank row flagged DefBank = 1. Only the first such row is used, and if
                // none exists the bank fields keep their prior values.
                string sqz = @"select Bank_Name,AccountName,AccountNo,IFSCCode,UPI,UPIENCODEDSIGN,UPIORGID,DefQR from AUTO_Bank where DefBank=@DefBank";
                da = new SqlDataAdapter(sqz, con);
                da.SelectCommand.Parameters.AddWithValue("@DefBank", 1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    dbanknm = ds.Tables["AUTO_Bank"].Rows[0]["Bank_Name"].ToString();
                    accountname = ds.Tables["AUTO_Bank"].Rows[0]["AccountName"].ToString();
                    accountno = ds.Tables["AUTO_Bank"].Rows[0]["AccountNo"].ToString();
                    ifsccode = ds.Tables["AUTO_Bank"].Rows[0]["IFSCCode"].ToString();
                    accountupi = ds.Tables["AUTO_Bank"].Rows[0]["UPI"].ToString();
                    upiencodedsign = ds.Tables["AUTO_Bank"].Rows[0]["UPIENCODEDSIGN"].ToString();
                    upiorgid = ds.Tables["AUTO_Bank"].Rows[0]["UPIORGID"].ToString();
                    defqr = ds.Tables["AUTO_Bank"].Rows[0]["DefQR"].ToString();
                }

                // Hiding the bill date box depends on the "Show Date on Billing" switch read
                // earlier. Only the exact text "False" hides it.
                if (sdb.Equals("False"))
                {
                    dateBill.Visible = false;
                    label58.Visible = false;
                }
                #endregion

                #region Get Mail Details...
                // Loads the sender mail account for this firm. The stored password goes through
                // CLASS.EDMPassword.Decrypt before it is kept in epwd. With no row, eid and epwd
                // are left as they were.
                string sqM = "select SMailId,SMailPWD from AUTO_MailSetup where Firm=@Firm";
                da = new SqlDataAdapter(sqM, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_MailSetup");

                if (ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                {
                    eid = ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                    epwd = CLASS.EDMPassword.Decrypt(ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                }
                #endregion

                // This folder is also where SETTING.ini is read from below, so reportpath must be
                // set before the INI file is opened.
                reportpath = @"C:\ZENTETRA\";

                // type is set to "B-Bill".
                type = "B-Bill";

                // groupBox1 and dataGridView1 start hidden, and the buttons for the bill list,
                // back, and both discounts start disabled.
                groupBox1.Visible = false;
                dataGridView1.Visible = false;
                btnDBill.Enabled = false;
                btnBack.Enabled = false;
                btnODisc.Enabled = false;
                btnCDisc.Enabled = false;

                // Every key below is read from section "SP" of SETTING.ini.
                CLASS.IniFile IF = new CLASS.IniFile(reportpath + @"SETTING.ini");
                bp = IF.IniReadValue("SP", "BPRINT");
                path = IF.IniReadValue("SP", "PATH");
                networkpath = IF.IniReadValue("SP", "NETWORKPATH");
                qronnetworkpath = IF.IniReadValue("SP", "QRONNETWORKPATH");
                showdefqr = IF.IniReadValue("SP", "SHOWDEFQR");
                sim = IF.IniReadValue("SP", "SIM");
                gshow = IF.IniReadValue("SP", "GS");
                se = IF.IniReadValue("SP", "SE");
                ftime = IF.IniReadValue("SP", "FTIME");
                ttime = IF.IniReadValue("SP", "TTIME");
                pntg = IF.IniReadValue("SP", "PNTG");
                coupnval = IF.IniReadValue("SP", "COPNVAL");
                calcou = IF.IniReadValue("SP", "CALCOU");
                calcoupnt = IF.IniReadValue("SP", "CALCOUPNT");
                cmtmrp = IF.IniReadValue("SP", "MTMRP");
                cmtig = IF.IniReadValue("SP", "MTIG");
                appcpncc = IF.IniReadValue("SP", "APPCPNCC");
                ftmpnt = IF.IniReadValue("SP", "FTMPNT");
                billformat = IF.IniReadValue("SP", "BILLFORMAT");
                sformat = IF.IniReadValue("SP", "SFORMAT");
                // GTCPNCPY, MOBNOLEN and RDMPOINTMV go through Convert.ToInt32. If the value read
                // is not an integer string, a FormatException goes to the general catch and every
                // later step is skipped.
                gtcpncpy = Convert.ToInt32(IF.IniReadValue("SP", "GTCPNCPY"));
                ratedg = IF.IniReadValue("SP", "RATEDG");
                qsactive = IF.IniReadValue("SP", "QSACTIVE");
                calpntonsave = IF.IniReadValue("SP", "CALPNTONSAVE");
                scatbill = IF.IniReadValue("SP", "SCATBILL");
                asbsap = IF.IniReadValue("SP", "ASBSAP");
                commpercal = IF.IniReadValue("SP", "COMMPERCAL");
                calpntaa = IF.IniReadValue("SP", "CALPNTAA");
                calpntes = IF.IniReadValue("SP", "CALPNTES");
                refpntes = IF.IniReadValue("SP", "REFPNTES");
                dsblpntedt = IF.IniReadValue("SP", "DSBLPNTEDT");
                dir = IF.IniReadValue("SP", "DIR");
                dirs = IF.IniReadValue("SP", "DIRS");
                dird = IF.IniReadValue("SP", "DIRD");
                dirbrate = IF.IniReadValue("SP", "DIRBRATE");
                gbmem = IF.IniReadValue("SP", "GBMEM");
                getlpcost = IF.IniReadValue("SP", "GETLPCOST");
                // MTIG is a comma-separated list. Split(',') keeps empty entries, so "a,,b" gives
                // three elements.
                gcmtig = cmtig.Split(',');
                mobnolength = Convert.ToInt32(IF.IniReadValue("SP", "MOBNOLEN"));
                smsbill = IF.IniReadValue("SP", "SMSB");
                smsamt = IF.IniReadValue("SP", "SMSAMT");
                smsadmamt = IF.IniReadValue("SP", "SMSADMAMT");
                smsbillall = IF.IniReadValue("SP", "SMSBALL");
                spoint = IF.IniReadValue("SP", "SPOINT");
                sdpoint = IF.IniReadValue("SP", "SDPOINT");
                pntsms = IF.IniReadValue("SP", "PNTSMS");
                wasalebill = IF.IniReadValue("SP", "WASALEBILL");
                wanoprntsalebill = IF.IniReadValue("SP", "WANOPRNTSALEBILL");
                wacoupon = IF.IniReadValue("SP", "WACOUPON");
                wanoprntcoupon = IF.IniReadValue("SP", "WANOPRNTCOUPON");
                // Both contact and consignee mobile boxes are capped at the MOBNOLEN length read
                // just above.
                txtContactNo.MaxLength = mobnolength;
                txtConsMobNo.MaxLength = mobnolength;
                asitc = IF.IniReadValue("SP", "ASITC");
                productkeyup = IF.IniReadValue("SP", "BPRODUCTKEYUP");
                rdmpointmv = Convert.ToInt32(IF.IniReadValue("SP", "RDMPOINTMV"));

                #region Show Customer Club History Billing...
                // The billing info tab is always removed first and then re-added only when one of
                // the two conditions below holds. When re-added it goes to the end of the tab
                // list.
                tbBILLINGOPTION.TabPages.Remove(tbBILLINGINFO);

                // GBMEM "Y" takes priority: it shows the membership grid and the NO SELECT
                // checkbox. showcbhpb is ignored in that case.
                if (gbmem == "Y")
                {
                    chkNOSELECT.Visible = true;
                    tbBILLINGOPTION.TabPages.Add(tbBILLINGINFO);
                    dgvCUSTMEMBERSHIP.Visible = true;
                }
                else if (showcbhpb == "True")
                {
                    tbBILLINGOPTION.TabPages.Add(tbBILLINGINFO);
                    dgvCUSTBILLDETAIL.Visible = true;
                }
                #endregion

                #region If Calculate Point...
                // These three INI flags can only check or enable the point checkboxes. A value
                // other than "Y" leaves the designer state unchanged.
                if (calpntaa == "Y")
                {
                    chkCalPoint.Checked = true;
                }

                if (calpntes == "Y")
                {
                    chkCalPoint.Enabled = true;
                }

                if (refpntes == "Y")
                {
                    chkRefPoint.Enabled = true;
                }
                #endregion

                // SHOWVISIBLE runs after the INI values are loaded, before the POS settings are
                // read.
                SHOWVISIBLE();

                #region SD POS...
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
                    // spd decides how the POS code is found below: "False" lists every POS code of
                    // the firm, anything else looks up this machine's POS in AUTO_CDPOS.
                    spd = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    spd = "False";
                }
                #endregion

                #region Default Location from POS...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Def Loc POS");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // dlcpos is used in the location step below to choose between getposcode and
                    // the combo text as the POS key.
                    dlcpos = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    dlcpos = "False";
                }
                #endregion

                #region POS Code...
                // Only the exact text "False" takes this branch; a missing row also counts as
                // "False" because of the default above.
                if (spd == "False")
                {
                    string sqU = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    da = new SqlDataAdapter(sqU, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");

                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        // Binds the combo to every POS code of the firm and selects the first row.
                        // If the firm has no POS codes, the combo is left untouched.
                        cmbPOS.DisplayMember = "POS_Code";
                        cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                        cmbPOS.SelectedIndex = 0;
                    }
                }
                else
                {
                    // For the "SD POS" case, the combo text comes from the POS registered for this
                    // machine name, if any.
                    string sqlm = @"select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                    da = new SqlDataAdapter(sqlm, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");

                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        cmbPOS.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }

                    // getposcode prefers the POS flagged PDEFAULT = 'Y' for the firm. Tables[0] is
                    // the same table as "AUTO_CDPOS" because the DataSet was just created with one
                    // table.
                    string sqlf = @"select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(sqlf, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    else
                    {
                        // With no default POS row, getposcode falls back to whatever the combo
                        // shows, which may be the machine's POS or empty.
                        getposcode = cmbPOS.Text.Trim();
                    }
                }
                #endregion

                #region Default Value List...
                // SBS is read for getposcode. It is read again, with more columns, in the "Get SBS
                // Value" step further down, and the later read overwrites this one.
                string sqz1 = @"select SBS from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sqz1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");

                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    sbs = ds.Tables["APOS_SaleInfo"].Rows[0]["SBS"].ToString();
                }
                #endregion

                #region Fill City...
                // All cities are bound to the city combo. SelectedIndex -1 leaves no city chosen,
                // so the user must pick one or type it.
                string sqz2 = @"select City from AUTO_City";
                da = new SqlDataAdapter(sqz2, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_City");

                if (ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    cmbCity.DataSource = ds.Tables["AUTO_City"];
                    cmbCity.DisplayMember = "City";
                    cmbCity.SelectedIndex = -1;
                }
                #endregion

                #region Database Used and Plan Used...
                // SP_DBCONFIGCHECK takes the session and firm and returns three values through
                // output parameters of up to 120 characters.
                cmd = new SqlCommand("SP_DBCONFIGCHECK", con);

                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Action", "Bill");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
                cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DF"].Direction = ParameterDirection.Output;

                // ExecuteNonQuery, unlike Fill, needs an open connection, so it is opened and
                // closed around the call. Output values stay readable on the command after Close.
                con.Open();

                cmd.ExecuteNonQuery();

                con.Close();

                // Each output is passed through CLASS.EDLicense.Decrypt. A DBNull output turns
                // into an empty string through ToString before decryption.
                tn = CLASS.EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                plantype = CLASS.EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                df = CLASS.EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());
                #endregion

                #region Bill Item Add Button Disable...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Bill Item Add Button Disable");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Only "True" disables the add-item button and sets biabtndsbl. Otherwise
                    // neither is touched, so biabtndsbl keeps its previous value.
                    if (ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        biabtndsbl = "True";
                        btnADDITEM.Enabled = false;
                    }
                }
                #endregion

                #region Less Stock at Bill Time...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Less Stock at Bill Time");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // lessstockatbilltime has no default: if no row exists it keeps whatever value
                    // it already had.
                    lessstockatbilltime = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                #endregion

                #region Credit Limit Check...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Check Customer Credit Limit");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // creditlimit defaults to "False" when the attribute is missing.
                    creditlimit = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    creditlimit = "False";
                }
                #endregion

                #region Show Serial No...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Serial No");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Column 10 of the bill grid is shown only for "True" and hidden for any other
                    // value. With no row, the designer setting stands.
                    if (ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        dgvBILL.Columns[10].Visible = true;
                    }
                    else
                    {
                        dgvBILL.Columns[10].Visible = false;
                    }
                }
                #endregion

                #region Search Customer Identifier Wise...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Cust. Identifier Wise");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // searchcustid defaults to "False".
                    searchcustid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    searchcustid = "False";
                }
                #endregion

                #region Auto Save Timer...
                // Reads the auto-save interval in seconds from the first row. The value must be an
                // integer string or Convert.ToInt32 throws. With no row, autotime is 25.
                string sqz3 = @"select TimeIn_Sec from APOS_AutoSaveTime";
                da = new SqlDataAdapter(sqz3, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_AutoSaveTime");

                if (ds.Tables["APOS_AutoSaveTime"].Rows.Count > 0)
                {
                    autotime = Convert.ToInt32(ds.Tables["APOS_AutoSaveTime"].Rows[0]["TimeIn_Sec"].ToString());
                }
                else
                {
                    autotime = 25;
                }
                #endregion

                #region Overall Discount...
                // "Overall Discount" is read into cod here and again a few steps below. The second
                // read overwrites this one with the same query.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Overall Discount");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    cod = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    cod = "False";
                }
                #endregion

                #region Get Firm Name...
                // Firm details go into dsINFO, not ds, so the later ds = new DataSet() assignments
                // do not replace them. The firm name from the title is matched against
                // Company_Name.
                string sqz6 = @"select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email,CS_Name from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(sqz6, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dsINFO = new DataSet();
                da.Fill(dsINFO, "AUTO_Firm");

                if (dsINFO.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    cmpname = dsINFO.Tables["AUTO_Firm"].Rows[0]["Company_Name"].ToString();
                    addr = dsINFO.Tables["AUTO_Firm"].Rows[0]["Address"].ToString();
                    addr1 = dsINFO.Tables["AUTO_Firm"].Rows[0]["Address1"].ToString();
                    TIN = dsINFO.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    OPHNO = dsINFO.Tables["AUTO_Firm"].Rows[0]["Office_PhoneNo"].ToString();
                    city = dsINFO.Tables["AUTO_Firm"].Rows[0]["City"].ToString();
                    state = dsINFO.Tables["AUTO_Firm"].Rows[0]["State"].ToString();
                    country = dsINFO.Tables["AUTO_Firm"].Rows[0]["Country"].ToString();
                    pincode = dsINFO.Tables["AUTO_Firm"].Rows[0]["PinCode"].ToString();
                    email = dsINFO.Tables["AUTO_Firm"].Rows[0]["Email"].ToString();
                    comsname = dsINFO.Tables["AUTO_Firm"].Rows[0]["CS_Name"].ToString();
                }
                #endregion

                #region SNo Printing...
                string sqzx = @"select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqzx, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // The print line comes from CPrintText of the first Admin row of PCS_INFO. A
                    // null or empty value gives an empty line.
                    sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                else
                {
                    // When no Admin row exists, sno gets a fixed fallback text.
                    sno = "Developed by Sample Softworks-0000000000";
                }
                #endregion

                #region Get SBS Value...
                // Re-reads SBS for getposcode and also takes the bill printing mode and the ED
                // column. Each field keeps its old value if no row matches.
                string sqz5 = @"select SBS,Bill_Printing,ED from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sqz5, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");

                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    sbs = ds.Tables["APOS_SaleInfo"].Rows[0]["SBS"].ToString();
                    bprint = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Printing"].ToString();
                    extdetail = ds.Tables["APOS_SaleInfo"].Rows[0]["ED"].ToString();
                }
                #endregion

                #region Call Default Message Type...
                // CALLDEFAULTMSGTYPE is called with @DefMsg "1" and returns the default message
                // type through a 50-character output parameter.
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;

                // Opened explicitly because ExecuteNonQuery does not open the connection. Closed
                // right after so the following Fill calls find it closed, as they expect.
                con.Open();

                cmd.ExecuteNonQuery();

                con.Close();

                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
                #endregion

                #region Credit Limit Allow to Exceed...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Allow Credit Limit");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // acl defaults to "False".
                    acl = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    acl = "False";
                }
                #endregion

                #region Same MRP
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);

                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // samemrp defaults to "False".
                    samemrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }
                #endregion

                #region Overall Discount
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);

                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Overall Discount");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Second read of "Overall Discount". Its result is what cod holds after the
                    // load.
                    cod = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    cod = "False";
                }
                #endregion

                #region Active Add...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Add");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // activeadd and ae come from two separate attributes, and each defaults to
                    // "False".
                    activeadd = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    activeadd = "False";
                }
                #endregion

                #region Active Enter...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Enter");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    ae = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    ae = "False";
                }
                #endregion

                #region Allow Repeat Timer...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Allow Repeat Timer");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // art defaults to "False".
                    art = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    art = "False";
                }
                #endregion

                #region Allow Auto Sale...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Allow Auto Sale");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    ams = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    ams = "False";
                }
                #endregion

                // The auto-sale timer is wired and started only when "Allow Auto Sale" is exactly
                // "True". Its interval is not set here, so the designer or other code decides it.
                if (ams == "True")
                {
                    timer1.Tick += timer1_Tick;
                    timer1.Start();
                }

                #region Title...
                // The same title table is bound to both the customer and consignee title combos,
                // with Title as ValueMember and no item selected.
                string sqz7 = @"select Title from APOS_Title";
                da = new SqlDataAdapter(sqz7, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Title");

                if (ds.Tables["APOS_Title"].Rows.Count > 0)
                {
                    cmbTitle.DataSource = ds.Tables["APOS_Title"];
                    cmbTitle.ValueMember = "Title";
                    cmbTitle.SelectedIndex = -1;

                    cmbConsTitle.DataSource = ds.Tables["APOS_Title"];
                    cmbConsTitle.ValueMember = "Title";
                    cmbConsTitle.SelectedIndex = -1;
                }

                // If a default title exists, both combos are set to it by text. Otherwise they
                // stay with no selection.
                string sqz8 = @"select Default_Title from APOS_DefaultTitle";
                da = new SqlDataAdapter(sqz8, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultTitle");

                if (ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                {
                    cmbTitle.Text = ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                    cmbConsTitle.Text = ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                }
                #endregion

                #region Multiple Settlement...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Multiple Settlement Mode");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // When "Multiple Settlement Mode" is "True", the checkbox is shown but
                    // unchecked, so each bill starts in single mode. Any other value, or no row,
                    // hides it.
                    mscheck = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();

                    if (mscheck == "True")
                    {
                        chkMSMode.Visible = true;

                        chkMSMode.Checked = false;
                    }
                    else
                    {
                        chkMSMode.Visible = false;
                    }
                }
                else
                {
                    chkMSMode.Visible = false;
                }
                #endregion

                #region Tax Free Sale...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                // "Enable Tax Free Sale" is read twice. tfsale has no default and keeps its
                // previous value when there is no row; taxenbl, read below, defaults to "False".
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Enable Tax Free Sale");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    tfsale = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                #endregion

                #region Bill Settlement at Billing Time...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Bill Settlement at Billing Time");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // bsbtime has no default and keeps its previous value when no row is found.
                    bsbtime = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                #endregion

                #region Enable Tax Free Sale...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Enable Tax Free Sale");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                // This result goes into its own dsTAXFREE set, not the shared ds.
                dsTAXFREE = new DataSet();
                da.Fill(dsTAXFREE, "APOS_Attributes");

                if (dsTAXFREE.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    taxenbl = dsTAXFREE.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    taxenbl = "False";
                }
                #endregion

                #region Other Character Change...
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
                    // ochar defaults to "False".
                    ochar = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    ochar = "False";
                }
                #endregion

                #region PH Mandatory...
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
                    // phnoman defaults to "False".
                    phnoman = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    phnoman = "False";
                }
                #endregion

                #region SP Mandatory...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "SP Mandatory");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    spman = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    spman = "False";
                }

                // The sale person box is editable only when "SP Mandatory" is exactly "True";
                // otherwise it is disabled.
                if (spman == "True")
                {
                    txtSP.Enabled = true;
                }
                else
                {
                    txtSP.Enabled = false;
                }
                #endregion

                #region Mandatory Sale Person on Bill...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Mandatory Sale Person on Bill");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // mansponbill is read separately from spman, and each defaults to "False".
                    mansponbill = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    mansponbill = "False";
                }
                #endregion

                #region Serach Card...
                // scmc defaults to "Mobile" when APOS_DefaultReference has no row.
                string sqzX = @"select SerCustMobCard from APOS_DefaultReference";
                da = new SqlDataAdapter(sqzX, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultReference");

                if (ds.Tables["APOS_DefaultReference"].Rows.Count > 0)
                {
                    scmc = ds.Tables["APOS_DefaultReference"].Rows[0]["SerCustMobCard"].ToString();
                }
                else
                {
                    scmc = "Mobile";
                }
                #endregion

                #region Default Location...
                // assignloc is the firm's location flagged Default_Set = 'True'. It is the
                // fallback for defloc in both branches below and keeps its prior value if no such
                // row exists.
                string sqzZ = @"select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sqzZ, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");

                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // With "Def Loc POS" on, the POS key is getposcode. Otherwise it is the POS
                // combo's current text.
                if (dlcpos == "True")
                {
                    string sqzI = @"select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(sqzI, con);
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
                        // No location assigned to this POS, so the firm-wide default location is
                        // used.
                        defloc = assignloc;
                    }
                }
                else
                {
                    string sqzJ = @"select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(sqzJ, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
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
                #endregion

                #region Roundoff...
                string sqzP = @"select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff";
                da = new SqlDataAdapter(sqzP, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_RoundOff");

                if (ds.Tables["APOS_RoundOff"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["APOS_RoundOff"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["APOS_RoundOff"].Rows[0]["Value_Type"].ToString();
                }
                #endregion

                #region Reorder Level Check...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Reorder Level Warning");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // reorder decides, at the end of the load, whether the reorder warning timer
                    // starts.
                    reorder = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    reorder = "False";
                }
                #endregion

                #region Tax Structure Changes...
                // Finds pending tax-structure changes whose effect date equals the bill date.
                // Convert.ToDateTime parses the title's date text under the current culture, and a
                // format it can't read throws.
                string sqzaa = "select Group_Code,POS_Code,Old_TaxStruc,New_TaxStruc,Status,Effect_Date from APOS_ChangeTaxStructure where Effect_Date=@Effect_Date";
                da = new SqlDataAdapter(sqzaa, con);
                da.SelectCommand.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(date));
                dt = new DataTable();
                da.Fill(dt);

                // The foreach enumerates the table that existed when the loop began. Reassigning
                // dt inside the loop points the variable at a new table but does not change which
                // rows the loop walks.
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    // "NT" maps to the non-taxable type. Every other new structure code is treated
                    // as taxable.
                    if (dr["New_TaxStruc"].ToString().Equals("NT"))
                    {
                        TaxType = "N-NonTaxable";
                    }
                    else
                    {
                        TaxType = "T-Taxable";
                    }

                    // Lists the items of this group, POS and firm that still carry the old tax
                    // structure.
                    string sqzax = "select Item_Code from APOS_Item_Master where Item_Group=@Item_Group and Tax=@Tax and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(sqzax, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Group", dr["Group_Code"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Tax", dr["Old_TaxStruc"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", dr["POS_Code"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    foreach (DataRow dax in dt.AsEnumerable())
                    {
                        // Each matching item gets the new tax code and type. The connection is
                        // opened and closed around every single update, because ExecuteNonQuery
                        // needs it open while Fill needs it closed.
                        string sqzay = "update APOS_Item_Master set Tax=@Tax, Tax_Type=@Tax_Type where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(sqzay, con);

                        cmd.Parameters.AddWithValue("@Tax", dr["New_TaxStruc"].ToString());
                        cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                        cmd.Parameters.AddWithValue("@Item_Code", dax["Item_Code"].ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", dr["POS_Code"].ToString());
                        cmd.Parameters.AddWithValue("@Firm", firm);

                        con.Open();

                        cmd.ExecuteNonQuery();

                        con.Close();
                    }

                    // After its items are updated, every change row with that effect date is
                    // deleted, so the same change is applied only on the first load for that date.
                    // Later rows in the in-memory table are still processed, and their delete
                    // finds nothing.
                    string sqza = "delete from APOS_ChangeTaxStructure where Effect_Date=@Effect_Date";
                    cmd = new SqlCommand(sqza, con);
                    cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dr["Effect_Date"].ToString()));

                    con.Open();

                    cmd.ExecuteNonQuery();

                    con.Close();
                }
                #endregion

                #region Stock Empty for Billing...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);

                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Do Not Allow Negative Entity on Hand");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // cqoh defaults to "False".
                    cqoh = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    cqoh = "False";
                }
                #endregion

                #region Active Sales BOM
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);

                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Sales BOM");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // activesalesbom defaults to "False".
                    activesalesbom = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    activesalesbom = "False";
                }
                #endregion

                // These setup routines run after every switch above is loaded. ITEMBIND runs only
                // when BPRODUCTKEYUP is exactly "N".
                BINDINVOICETYPE();
                ITEMCONN();

                if (productkeyup.Equals("N"))
                {
                    ITEMBIND();
                }

                ITEMLID();
                DISCCHECK();
                PDSELECT();

                // The extended display opens only when both cdactivate and posscreendisplay hold
                // "True". Neither field is assigned in this method.
                if (cdactivate.Equals("True") && posscreendisplay.Equals("True"))
                {
                    EXTENDEDDISPLAY();
                }

                // GS "N" hides grid columns 1, 4 and 6; any other value leaves them as designed.
                if (gshow == "N")
                {
                    dgvBILL.Columns[1].Visible = false;
                    dgvBILL.Columns[4].Visible = false;
                    dgvBILL.Columns[6].Visible = false;
                }

                #region Do not Allow Sales Below Cost...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);

                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Do not Allow Sales Below Cost Price");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // bcprice defaults to "False".
                    bcprice = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    bcprice = "False";
                }
                #endregion

                #region Do Not Allow Sales Above MRP Price...
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);

                cmd.CommandType = CommandType.StoredProcedure;

                da = new SqlDataAdapter(cmd);

                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Do not Allow Sales Above MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                da.Fill(ds, "APOS_Attributes");

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // amrpprice defaults to "False".
                    amrpprice = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    amrpprice = "False";
                }
                #endregion

                // The pop-up lists get fixed pixel sizes. The product list sits at panel4's X and
                // top edge, and the item-level employee list is 572 pixels to its right.
                dgvProductList.Size = new Size(787, 293);
                dgvProductList.Location = new Point(panel4.Location.X, 0);
                dgvILEmployeeList.Size = new Size(464, 196);
                dgvILEmployeeList.Location = new Point(panel4.Location.X + 572, 0);
                dgvEmployeeList.Size = new Size(400, 208);
                // The employee list is right-aligned inside panel4 at a top offset of 52. For a
                // panel width of 1000 and the 400-pixel list, X becomes 600.
                dgvEmployeeList.Location = new Point(panel4.Width - dgvEmployeeList.Width, 52);

                // The customer series and default customer are set up near the end, after the
                // firm, POS and title settings they may depend on. Then event handlers are
                // attached to every text box and focus goes to the item code box.
                GETCONSCUSTSERIES();
                GETDEFAULTCUST();
                AttachEventsToAllTextBoxes(this);
                this.ActiveControl = txtCode;

                // When reorder warnings are on and at least one item's reorder level is above
                // FQOH, timer2 starts with a 3000 ms interval, so timer2_Tick fires every 3
                // seconds.
                if (reorder == "True")
                {
                    string sqzar = "select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH";
                    da = new SqlDataAdapter(sqzar, con);
                    dt = new DataTable();
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        timer2.Interval = 3000;
                        timer2.Tick += timer2_Tick;
                        timer2.Start();
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before Exception because it is the more specific type.
                // The full exception text is shown under a fixed error caption.
                MessageBox.Show(ex.ToString(), "Error 2119", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure, including the cast, regex, date parse and integer conversion
                // steps, is shown the same way under a different caption. The form stays open with
                // whatever was loaded before the failure.
                MessageBox.Show(ex.ToString(), "Error 2123", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the shared connection even if an exception was thrown between an Open and
                // its Close. Closing a connection that is already closed is harmless.
                con.Close();
            }
        }
        #endregion
    }
}
