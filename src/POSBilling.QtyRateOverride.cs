/*
 * Receives values sent back by other windows of the billing screen, and reprices one bill line
 * after a quantity or rate override. The Pass* methods copy what another window picked into text
 * boxes and fields. Some stop there; others go on to add the item, open the serial-number window
 * or save the bill. The override path runs PassValueQOVER, QRADDITEM, QRaddItemGrid, QRGetVAT,
 * QRGetCalculate and QRCALCULATE in that order and hands values along in form fields rather than
 * parameters: the qr* fields hold the override, and QRGetVAT leaves the tax factors and types that
 * QRCALCULATE reads. One SqlConnection, con, is opened and closed around each database call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    
    public partial class POSBilling : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in the constructor, which takes its SqlCon connection string to create con.
        /// </summary>
        private DataLAccess dlac;

        string helptext = "";
        string excelrowpos = "";
        string getpartformat = "";
        string geticode = "";
        /// <summary>
        /// Filled by PassSnoDetail with the serial numbers typed in the SerialNo window, just
        /// before BUTTONADD runs.
        /// </summary>
        string getserialno = "";
        /// <summary>
        /// Handed to the SerialNo window through delPASSSERIALNO, together with bsnoform, each time
        /// PassMUOMDetail or PassSUOMDetail opens it.
        /// </summary>
        string passserialno = "";
        /// <summary>
        /// Flags such as this one are kept as text and tested by exact string comparison, so "true"
        /// or "Yes" matches none of the branches that look for "True" or "Y".
        /// </summary>
        string cod = "False";
        string gettax = "";
        string serprefix = "";
        string ccustonsale = "True";
        string biabtndsbl = "False";
        string lessstockatbilltime = "False";
        string mansponbill = "False";
        string showpcost = "False";
        string showmrp = "False";
        string tn = "0";
        string plantype = "M";
        string df = "N";
        string phnoman = "False";
        string spman = "False";
        string extdetail = "False";
        string defmsgtype = "Text";
        string activesalesbom = "False";
        string amrpprice = "False";
        string chqbankname="";
        string pdactivate = "False";
        string cdactivate = "False";
        string pdtext1 = "";
        string pdtext2 = "";
        string pdatext2 = "PRINTING BILL.....";
        string posscreendisplay = "False";
        string paymentdue = "N";
        string buyerorderno = "";
        string buyerorderdate = "";
        string transactionno = "";
        /// <summary>
        /// Wallet and UPI amounts are held as text with two decimals, starting at "0.00".
        /// </summary>
        string gpay = "0.00";
        string phonepe = "0.00";
        string upi = "0.00";
        string amazonpay = "0.00";
        string bharatpe = "0.00";
        string billqrdisplay = "False";
        string pddefmsg = "False";
        string consstatetype = "INTRA";
        string seconduom = "";
        /// <summary>
        /// When "True", choosing a unit opens the serial-number window and the add waits for
        /// PassSnoDetail; any other value adds the item at once.
        /// </summary>
        string serialNo = "False";
        string serialnogrp = "False";
        string refpmemcard="";
        string refpad = "0";
        string refpdiscount = "0";
        string reflesspoint = "0";
        string reftotalpoint = "0";
        /// <summary>
        /// With "Y", QRGetCalculate clears the display through CLEAR and writes the last bill line
        /// to it through DISPLAY.
        /// </summary>
        string pdshow = "N";
        string smsg = "";
        string msgwbill = "";
        string RCM = "N";
        string imagepath="";
        string filetype="Pdf";
        string lid = "False";
        
        public string spd = "False";
        public string dlcpos = "";
        public string totalpoint = "0.00";
        public string getbilltype = "Unhold";
        public string intype = "I";
        public string samemrp = "True";
        public string scmc = "Mobile";

        public string dbanknm = "";
        public string accountname = "";
        public string accountno = "";
        public string accountupi = "";
        public string ifsccode = "";
        public string upiencodedsign = "";
        public string upiorgid = "";
        public string defqr = "ACCOUNT QR";

        public string tranremark = "";
        public string asbsap = "N";
        /// <summary>
        /// "A" bases the line commission in QRCALCULATE on the line value after discount, tax and
        /// cess; any other value bases it on the taxable plus non-taxable amount.
        /// </summary>
        public string commpercal = "A";
        public string calpntaa = "Y";
        public string smsadmamt = "N";
        public string gbmem = "N";
        public string getlpcost = "N";
        public string cmtig = "N";
        public string wasalebill = "N";
        public string holdno = "";
        public string presskey = "N";
        public string consset = "";
        public string cardad = "1";
        public string custsms = "False";
        public string sendcustsms = "False";
        public string qrcodetext = "";
        public string operationaluid = "";

        /// <summary>
        /// bsnoform is set back to "PB" before each SerialNo window opens, and that value goes to
        /// the window with passserialno.
        /// </summary>
        public string bform = "PB";
        public string bsnoform = "PB";

        ZXing.QrCode.QrCodeEncodingOptions optionqrcode = new ZXing.QrCode.QrCodeEncodingOptions();

        public string cnamt = "0.00";
        
        /// <summary>
        /// Read by QRGetVAT: "True" sets every factor it reads to zero, while "False" takes each
        /// factor from the Factor column.
        /// </summary>
        public string taxenbl="False";

        public string upoint = "0.00";
        public string damt = "0.00";
        public string lesspoint = "0.0";
        public string fdamt = "0.00";
        public string perpoint = "0.00";
        public string idisctype = "P - Percentage";
        public string memtype = "SILVER";
        public string path = "D:\\";
        public string networkpath = "D:\\";
        public string qronnetworkpath = "N";

        public string gshow = "N";
        public string se = "N";
        public string pntg = "A";
        public string coupnval = "A";
        public string calcou = "N";
        public string calpntes = "N";
        public string refpntes = "N";
        public string smsamt = "N";
        public string smsbillall = "N";
        public string dsblpntedt = "N";

        public string dir = "2";
        public string dirs = "2";
        public string dird = "2";
        /// <summary>
        /// Decimal places for the rate written to column 7 on tax-extra lines, used as the format
        /// "N" + dirbrate; with "2", 1234.5 shows as "1,234.50" under a culture that groups
        /// thousands with commas.
        /// </summary>
        public string dirbrate = "2";
        public string showdefqr = "N";
        public string smemtype="";
        public string tsamt = "0";

        public string btcode="";
        public string btname = "";
        public string bcategory = "";
        public string bprogramme = "";
        public string bmemjoindate = "";
        public string bmemvalidity = "";
        public string bremark = "";

        public string orderno = "";
        public string couponcode = "";

        public string banknm="";
        public string ochar="False";
        public string showcbhpb="False";
        public string otrate = "False";
        public string calcoupnt = "N";
        public string cmtmrp = "N";
        public string appcpncc = "Y";

        public string ftmpnt = "N";
        public int mobnolength = 10;
        public string billformat = "";
        public string sformat = "N";
        public string ratedg = "N";
        public string qsactive = "N";
        public string calpntonsave = "N";
        public string pntsms = "N";
        public string scatbill = "N";
        public string wanoprntsalebill = "N";
        public string wacoupon = "N";
        public string wanoprntcoupon = "N";
        public string asitc ="Y";

        public string productkeyup = "N";
        public string getappdisc = "0";
        public string reportpath = "";
        public string consigneeoutput = "";
        public string couponprint = "False";
        public string coupontype = "";
        public string couponprinternm = "";
        public string printernm = "";
        public int couponcopies = 1;
        /// <summary>
        /// QRGetCalculate declares its own local index, which hides this field inside that method.
        /// </summary>
        public int index=-1;
        /// <summary>
        /// Row of dgvBILL that QRCALCULATE rewrites; it is -1 until PassValueQOVER sets it. A value
        /// outside the grid's rows makes the cell writes throw, and QRGetCalculate's handler
        /// reports it.
        /// </summary>
        public int qrcurrindex=-1;
        public int gtcpncpy=1;
        ToolTip tooltip = new ToolTip();
        
        /// <summary>
        /// con is a separate SqlConnection on dlac's connection string and is created before the
        /// controls are built; the methods here open it around single calls and close it in their
        /// finally blocks.
        /// </summary>
        public POSBilling()
        {
            dlac = new DataLAccess();
            dlac.CreateConnection();
            con= new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // WorkingArea leaves out the taskbar, so the form fills the primary screen without
            // going under it.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// A customer code picked in another window is kept in set and shown in txtCustomer, and
        /// then the box is handed to GETPASSVALUECUST.
        /// </summary>
        public void PassValue(string getccode)
        {
            set = getccode;
            txtCustomer.Text = getccode;
            GETPASSVALUECUST(txtCustomer);
        }

        /// <summary>
        /// A consignee code picked in another window is kept in consset and handed to
        /// GETPASSVALUECONSCUST through txtConsCustCode.
        /// </summary>
        public void PassValueCons(string getccode)
        {
            try
            {
               consset = getccode;
               txtConsCustCode.Text = getccode;
               GETPASSVALUECONSCUST(txtConsCustCode);
               return;
            }
            catch (SqlException SE)
            {
                // Database errors are shown with their full ToString text, stack trace included;
                // the finally block still closes con.
                MessageBox.Show(SE.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Runs on every outcome, so con ends up closed whatever GETPASSVALUECONSCUST did
                // with it; closing an already closed SqlConnection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// The item code picked in another window goes into txtCode.
        /// </summary>
        public void PassValue1(string get, string get1)
        {
            txtCode.Text = get.ToString();
        }

        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }

        public void PassRate(string rate)
        {
            txtRate.Text = rate;
            // Once the rate is filled in, focus moves to numericUpDown1 for the next entry.
            numericUpDown1.Focus();
        }

        /// <summary>
        /// Main-unit choice. Its body matches PassSUOMDetail; the two differ only in which unit
        /// text reaches cmbUOM.
        /// </summary>
        public void PassMUOMDetail(string btnMUOM)
        {
            cmbUOM.Text = btnMUOM;
            if (serialNo == "True")
            {
               bsnoform = "PB";
               // The window is shown non-modally, so this method returns at once and the line is
               // added later, when the window calls PassSnoDetail; Owner keeps the window in front
               // of this form.
               SerialNo ssnform = new SerialNo(this);
               // The delegate hands bsnoform and passserialno to the new window's SSNODATA before
               // the window is shown.
               POSBilling.delPASSSERIALNO passsno = new POSBilling.delPASSSERIALNO(ssnform.SSNODATA);
               passsno(bsnoform, passserialno);
               ssnform.Owner = this;
               ssnform.Show();
            }
            else
            {
               BUTTONADD();
            }
        }

        /// <summary>
        /// Sub-unit choice; the serial-number path works as in PassMUOMDetail.
        /// </summary>
        public void PassSUOMDetail(string btnSUOM)
        {
            cmbUOM.Text = btnSUOM;
            if (serialNo == "True")
            {
                bsnoform = "PB";
                SerialNo ssnform = new SerialNo(this);
                POSBilling.delPASSSERIALNO passsno = new POSBilling.delPASSSERIALNO(ssnform.SSNODATA);
                passsno(bsnoform, passserialno);
                ssnform.Owner = this;
                ssnform.Show();
            }
            else
            {
               BUTTONADD();
            }
        }

        /// <summary>
        /// Serial numbers typed in the serial-number window ("PB"). They go with the line into
        /// column 10, and the item held back by PassMUOMDetail, PassSUOMDetail or the add button
        /// is added now.
        /// </summary>
        public void PassSnoDetail(string sno)
        {
            getserialno = sno;
            BUTTONADD();
        }

        /// <summary>
        /// Order type chosen outside this form (order booking closed without an order gives
        /// "M-Customer"); cmbOType_TextChanged resets the bill for it.
        /// </summary>
        public void OrderType(string otype)
        {
            cmbOType.Text = otype;
        }

        /// <summary>
        /// Colour/size pick from ChooseSubItem: rate, sub-item description, free QOH, expiry and
        /// tax go where the item lookup puts them, so add() checks stock and expiry against the
        /// sub-item and the line takes its tax code.
        /// </summary>
        public void SubItemValue(string rate, string desc, string qoh, string expdate, string tax)
        {
            txtRate.Text = rate;
            txtDescription.Text = desc;
            txtQOH.Text = qoh;
            itemexpiry = expdate;
            taxcode = tax;
            lblSaleGST.Text = tax;
        }

        /// <summary>
        /// Cheque, transfer, payment-due and buyer-order details from the payment window are all
        /// stored first, so they are in place when SAVEBILL is called at the end.
        /// </summary>
        public void PassOtherDetail(string mchequeno,string mchqbanknm, string mtransactionno, string mtranbanknm, string mpmtdue, string mpmtduedate, string mbuyerorderno, string mbuyerorderdate)
        {
                chequeno = mchequeno;
                chqbankname = mchqbanknm;
                transactionno = mtransactionno;
                banknm=mtranbanknm;
                paymentdue = mpmtdue;
                paymentduedate = mpmtduedate;
                buyerorderno = mbuyerorderno;
                buyerorderdate = mbuyerorderdate;
                SAVEBILL();
        }

        /// <summary>
        /// Referral member details are stored here; nothing in this method computes or saves them.
        /// </summary>
        public void PassRefPointDetail(string ccode, string cname, string mobno, string memcard, string refvalue, string refpoint, string refmemtype,string refad)
        {
            refpccode = ccode;
            refpcname = cname;
            refpmobno = mobno;
            refpmemcard = memcard;
            refpvalue = refvalue;
            refppoint = refpoint;
            refpmemtype = refmemtype;
            refpad = refad;
        }

        /// <summary>
        /// Entry point of the override path. gcurrindex is the grid row, passqty the new quantity,
        /// gcurrgst the tax structure code, gcurrdisc the discount text ("10" or "10+5"), gcurrcper
        /// the cess percent, and gcurruc with gcurrunittype the unit conversion and unit type. All
        /// of them go into qr* fields because the methods after QRADDITEM take no parameters.
        /// </summary>
        public void PassValueQOVER(int gcurrindex,string passqty,string gcurrgst,string gcurrrate,string gcurrdisc,string gcurrcper,double gcurruc,string gcurrunittype)
        {
            qrcurrindex = gcurrindex;
            qrpassqty = passqty;
            qrcurrgst = gcurrgst;
            qrcurrrate = gcurrrate;
            qrcurrdisc = gcurrdisc;
            qrcurrcper = gcurrcper;
            qrcurruc = gcurruc;
            qrcurrunittype = gcurrunittype;
            QRADDITEM();
        }

        private void QRADDITEM()
        {
            try
            {
                // itemrateget keeps the rate as it was passed, before QRCALCULATE divides it for
                // an "AU" unit, and becomes column 5 of the row.
                itemrateget = qrcurrrate;
                QRaddItemGrid();
                return;

            }
            catch (SqlException SE)
            {
                SE.ToString();
                return;
            }
            catch (Exception Ex)
            {
                Ex.ToString();
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Makes sure the bill has a number, then looks up the tax and reprices the row. With
        /// txtBillNo filled, it goes straight to QRGetVAT and QRGetCalculate; otherwise it first
        /// asks GETSERIES for the current series.
        /// </summary>
        private void QRaddItemGrid()
        {
            try
            {
                // The two branches differ only in the @SBS and @Type values sent to GETSERIES: "Y"
                // and "1" when sbs is "Y", and "N" and "0" otherwise.
                if (sbs == "Y")
                {
                    if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                    {
                        // QRGetVAT must run first, because QRCALCULATE reads vat, vat1, vat2,
                        // taxon, taxon1, stax, cumtype and Structaxtype, and on this path only
                        // QRGetVAT sets them.
                        QRGetVAT();
                        QRGetCalculate();
                    }
                    else
                    {
                        // GETSERIES returns the number in the output parameter @CurrSeries, up to
                        // 30 characters; @Manual is declared as an output for the call but is not
                        // read here.
                        cmd = new System.Data.SqlClient.SqlCommand("GETSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "Y");
                        cmd.Parameters.AddWithValue("@Type", "1");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Manual", SqlDbType.VarChar, 10);
                        cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@Manual"].Direction = ParameterDirection.Output;
                        // con is opened just for ExecuteNonQuery and closed straight after it, so
                        // QRGetVAT's adapters find it closed and open it themselves.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // A null series comes back as empty text; txtBillNo then stays empty, and
                        // QRGetCalculate falls back to CheckManual.
                        txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                        QRGetVAT();
                        QRGetCalculate();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                    {
                        QRGetVAT();
                        QRGetCalculate();
                    }
                    else
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "N");
                        cmd.Parameters.AddWithValue("@Type", "0");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Manual", SqlDbType.VarChar, 10);
                        cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@Manual"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        txtBillNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                        QRGetVAT();
                        QRGetCalculate();
                    }
                }
                return;
            }
            catch (SqlException SE)
            {
                // SqlExceptions land here under the caption "Error 2903", and any other exception,
                // including one rethrown by QRGetVAT, goes to "Error 2907". In both cases
                // QRGetCalculate is skipped and the row keeps its old values.
                MessageBox.Show(SE.Message.ToString(), "Error 2903", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "Error 2907", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Looks up the tax structure named by qrcurrgst and leaves vat and the type fields, plus
        /// vat1 and vat2 for compound structures, in form fields for QRCALCULATE. A plain structure
        /// gives vat from its own Factor. An "On Tax" structure links through Tax_Serial_No to a
        /// second row, and vat is the sum of the two factors: 9 and 9 give 18. A code with no row
        /// leaves vat at 0 and marks the line "N-NonTaxable".
        /// </summary>
        private void QRGetVAT()
        {
            try
            {
                string str4 = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@TaxStructureCode";
                this.da = new System.Data.SqlClient.SqlDataAdapter(str4, this.con);
                // qrcurrgst ?? "" gives the parameter a value even when no code was passed, so the
                // query still runs and finds no row.
                this.da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", qrcurrgst ?? "");
                 dsTXN = new System.Data.DataSet();
                // Fill opens con itself when it is closed and closes it again afterwards.
                this.da.Fill(dsTXN, "APOS_Tax_Structure");
                if (dsTXN.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    this.taxon = dsTXN.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                    if (taxon == "On Tax")
                    {
                        string str = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@TaxStructureCode";
                        da = new System.Data.SqlClient.SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", qrcurrgst ?? "");
                        dsTSN = new System.Data.DataSet();
                        da.Fill(dsTSN, "APOS_Tax_Structure");
                        // Reading Rows[0] here relies on the TaxOn query above, run with the same
                        // code, having returned a row.
                        tsn = dsTSN.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Serial_No"].ToString();

                        // A serial number of "0" or empty means there is no linked row, and vat
                        // becomes 0.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string str1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@SerialNo";
                            da = new System.Data.SqlClient.SqlDataAdapter(str1, con);
                            da.SelectCommand.Parameters.AddWithValue("@SerialNo", tsn);
                            dsETAX = new System.Data.DataSet();
                            da.Fill(dsETAX, "APOS_Tax_Structure");
                            if (dsETAX.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                // The linked row supplies taxon1, stax, cumtype and Structaxtype,
                                // which pick QRCALCULATE's formula, and also vat1; the values from
                                // the structure's own row go to stax1, cumtype1 and Structaxtype1
                                // instead.
                                this.taxon1 = dsETAX.Tables[0].Rows[0]["TaxOn"].ToString();
                                this.stax = dsETAX.Tables[0].Rows[0]["STax"].ToString();
                                this.cumtype = dsETAX.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                this.Structaxtype = dsETAX.Tables[0].Rows[0]["Tax_Type"].ToString();
                                string fc1 = dsETAX.Tables[0].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat1 = 0.00;
                                }
                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(fc1) == true)
                                    {
                                        vat1 = 0.00;
                                    }
                                    else
                                    {
                                        vat1 = Convert.ToDouble(fc1);
                                    }
                                }
                            }
                            else
                            {
                                // With no linked row, vat1 becomes 0 and the line is typed
                                // non-taxable, while vat2 is still read below.
                                this.vat1 = 0.00;
                                this.Structaxtype = "N-NonTaxable";
                            }
                            string str2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@TaxStructureCode";
                            da = new System.Data.SqlClient.SqlDataAdapter(str2, con);
                            da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", qrcurrgst ?? "");
                            dsFACTOR1 = new System.Data.DataSet();
                            da.Fill(dsFACTOR1, "APOS_Tax_Structure");
                            if (dsFACTOR1.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                // The structure's own row is read again, here for vat2 and
                                // TaxOnDiscount; taxon is refreshed from it and stays "On Tax".
                                this.taxon = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                this.stax1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                this.cumtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                this.Structaxtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                this.taxod = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOnDiscount"].ToString();
                                string fc2 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat2 = 0.00;
                                }
                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(fc2) == true)
                                    {
                                        vat2 = 0.00;
                                    }
                                    else
                                    {
                                        vat2 = Convert.ToDouble(fc2);
                                    }
                                }
                            }

                            // A linked factor of 9 and an own factor of 9 give vat 18; QRCALCULATE
                            // taxes each part separately and writes the parts to columns 30 and
                            // 32.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0.00;
                        }
                    }
                    else
                    {
                        // A single-rate structure: its own row gives taxon, stax, cumtype,
                        // Structaxtype and vat.
                        string str2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@TaxStructureCode";
                        da = new System.Data.SqlClient.SqlDataAdapter(str2, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", qrcurrgst ?? "");
                        dsFACTOR2 = new System.Data.DataSet();
                        da.Fill(dsFACTOR2, "APOS_Tax_Structure");
                        if (dsFACTOR2.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            this.taxon = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                            this.stax = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                            this.cumtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                            this.Structaxtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                            string fc3 = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                            if (taxenbl == "True")
                            {
                                vat = 0.00;
                            }
                            if (taxenbl == "False")
                            {
                                if (string.IsNullOrEmpty(fc3) == true)
                                {
                                    vat = 0.00;
                                }
                                else
                                {
                                    vat = Convert.ToDouble(fc3);
                                }
                            }
                        }
                        else
                        {
                            vat = 0.00;
                            this.Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // No structure row for the code means no tax and a non-taxable line.
                    vat = 0.00;
                    this.Structaxtype = "N-NonTaxable";
                }
                return;
            }
            catch (SqlException SE)
            {
                SE.ToString();
                // throw keeps the original stack, and the caller QRaddItemGrid shows the message
                // and skips QRGetCalculate.
                throw;
            }
            catch (Exception Ex)
            {
                Ex.ToString();
                throw;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reprices the row through QRCALCULATE, then rebuilds every bill total from the grid and
        /// applies round-off to the net amount. The totals are rebuilt even when a missing bill
        /// number stopped the repricing. A negative rate stops both.
        /// </summary>
        private void QRGetCalculate()
        {
            try
            {
                // Only a negative rate is refused, so zero passes; rate text that is not a number
                // throws and is reported below.
                if (Convert.ToDouble(qrcurrrate) < 0.00)
                {
                    MessageBox.Show("ITEM RATE SHOULD BE GREATER THAN 0");
                }
                else
                {
                    // An empty bill number is accepted only when CheckManual returns true.
                    if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                    {
                        
                            if (CheckManual())
                            {
                                QRCALCULATE();
                            }
                            else
                            {
                                MessageBox.Show("BILL NO. SHOULDN'T EMPTY");
                            }
                       
                    }
                    else
                    {
                        QRCALCULATE();
                    }

                    // Totals are rebuilt from every row rather than adjusted, so each row, the
                    // repriced one included, counts once. These fields are shared with
                    // QRCALCULATE, which has finished by this point.
                    subtotal = 0.00;
                    totalNonTax = 0.00;
                    totalTax = 0.00;
                    calVAT = 0.00;
                    caldiscount = 0.00;
                    totalquan = 0.00;
                    subtotal1 = 0.00;
                    subtotal2 = 0.00;
                    totalCess = 0.00;
                    cgst = 0.00;
                    sgst = 0.00;
                    igst = 0.00;

                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {

                        // subtotal adds the taxable (column 19) and non-taxable (column 27)
                        // amounts, before tax; subtotal1 sums the line values in column 13, which
                        // already include discount, tax and cess. A cell whose formatted text is
                        // empty or not a number throws FormatException.
                        subtotal += Convert.ToDouble(dgvBILL.Rows[i].Cells[19].FormattedValue) + Convert.ToDouble(dgvBILL.Rows[i].Cells[27].FormattedValue);
                        subtotal1 += Convert.ToDouble(dgvBILL.Rows[i].Cells[13].FormattedValue);
                        totalquan += Convert.ToDouble(dgvBILL.Rows[i].Cells[8].FormattedValue);
                        caldiscount += Convert.ToDouble(dgvBILL.Rows[i].Cells[17].FormattedValue);
                        calVAT += Convert.ToDouble(dgvBILL.Rows[i].Cells[18].FormattedValue);
                        totalTax += Convert.ToDouble(dgvBILL.Rows[i].Cells[19].FormattedValue);
                        totalNonTax += Convert.ToDouble(dgvBILL.Rows[i].Cells[27].FormattedValue);
                        totalCess += Convert.ToDouble(dgvBILL.Rows[i].Cells[35].FormattedValue);
                        // Columns 30 and 32 hold the two parts of a compound tax as QRCALCULATE
                        // writes them; a row with "0.00" there adds nothing.
                        sgst += Convert.ToDouble(dgvBILL.Rows[i].Cells[30].FormattedValue);
                        cgst += Convert.ToDouble(dgvBILL.Rows[i].Cells[32].FormattedValue);
                        // Tax counts as IGST only for the exact codes IGST5, IGST12, IGST18 and
                        // IGST28 in column 20, and then the row's whole tax from column 18 is
                        // added.
                        if (dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST5") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST12") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST18") || dgvBILL.Rows[i].Cells[20].FormattedValue.ToString().Equals("IGST28"))
                        {
                            igst += Convert.ToDouble(dgvBILL.Rows[i].Cells[18].FormattedValue);
                        }
                    }

                    this.txtSTotal.Text = subtotal.ToString("0.00");

                    // The digits after the point, read as a whole number of hundredths from 0 to
                    // 99, decide the round-off. This needs "." as the decimal separator; otherwise
                    // the split gives one piece and valueafterDot[1] throws.
                    string[] valueafterDot = subtotal1.ToString("0.00").Split('.');
                    values = Convert.ToDouble(valueafterDot[1]);
                    // With no fraction, the net amount is the whole number and the round-off is
                    // zero.
                    if (values == 0.00)
                    {
                        subtotal2 = Convert.ToDouble(valueafterDot[0]);
                        getroundValue = 0.00;
                    }
                    else
                    {
                        // roundvalue is the threshold in hundredths. With roundvalue 50 and
                        // subtotal1 245.37 (values 37), "Low" and "Both" give 245.00 with
                        // round-off -0.37, and "High" keeps 245.37. With 245.62 (values 62), "Low"
                        // keeps it, while "Both" and "High" give 246.00 with +0.38. Any other
                        // valuetype leaves the amount as it is.
                        if (valuetype == "Low")
                        {
                            if (values < roundvalue)
                            {
                                subtotal2 = Math.Floor(subtotal1);
                                getroundValue = -(values / 100);
                            }
                            else
                            {
                                subtotal2 = subtotal1;
                                getroundValue = 0.00;
                            }
                        }
                        else if (valuetype == "Both")
                        {
                            if (values < roundvalue)
                            {
                                subtotal2 = Math.Floor(subtotal1);
                                getroundValue = -(values / 100);
                            }
                            else
                            {
                                subtotal2 = Math.Ceiling(subtotal1);
                                getroundValue = (100 - values) / 100;
                            }
                        }
                        else if (valuetype == "High")
                        {
                            if (values >= roundvalue)
                            {
                                subtotal2 = Math.Ceiling(subtotal1);
                                getroundValue = (100 - values) / 100;
                            }
                            else
                            {
                                subtotal2 = subtotal1;
                                getroundValue = 0.00;
                            }
                        }
                        else
                        {
                          subtotal2 = subtotal1;
                          getroundValue = 0.00;
                        }
                    }
                    this.txtNAmount.Text = subtotal2.ToString("0.00");
                    this.txtGAMT.Text = (subtotal2 - Convert.ToDouble(txtCNAMT.Text.Trim()) - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00");
                    CALBALAMOUNT();
                    this.txtTQuantity.Text = totalquan.ToString();
                    // The discount always shows a minus sign: "-0.00" is a custom format with a
                    // literal minus, so 14.5 shows as "-14.50", and a value that is already
                    // negative keeps its own sign through "0.00".
                    if (caldiscount.ToString().Contains("-"))
                    {
                        this.txtDiscount.Text = caldiscount.ToString("0.00");
                    }
                    else
                    {
                        this.txtDiscount.Text = caldiscount.ToString("-0.00");

                    }
                    this.txtVAT.Text = calVAT.ToString("0.00");
                    this.nontaxamt = totalNonTax.ToString("0.00");
                    this.txtTaxAmt.Text = totalTax.ToString("0.00");
                    this.txtCess.Text = totalCess.ToString("0.00");
                    this.txtSGST.Text = sgst.ToString("0.00");
                    this.txtCGST.Text = cgst.ToString("0.00");
                    this.txtIGST.Text = igst.ToString("0.00");

                    this.txtCode.Text = "";
                    dgvBILL.ClearSelection();
                    // The last row is selected and shown, which need not be the repriced row; when
                    // there is more than one row, the view also scrolls down by one.
                    if (dgvBILL.Rows.Count > 0)
                    {
                        int index = dgvBILL.Rows.Count - 1;
                        dgvBILL.Rows[index].Selected = true;
                        dgvBILL.CurrentCell = dgvBILL.Rows[index].Cells[0];
                        if (dgvBILL.Rows.Count > 1)
                        {
                            dgvBILL.FirstDisplayedScrollingRowIndex = dgvBILL.FirstDisplayedScrollingRowIndex + 1;
                            // The display text is columns 2 and 3 of the last row joined by two
                            // spaces, and the second line is blank.
                            pdgtext1 = dgvBILL.Rows[index].Cells[2].Value.ToString() + "  " + dgvBILL.Rows[index].Cells[3].Value.ToString();
                            pdgtext2 = "";
                        }
                        else
                        {
                            pdgtext1 = dgvBILL.Rows[index].Cells[2].Value.ToString() + "  " + dgvBILL.Rows[index].Cells[3].Value.ToString();
                            pdgtext2 = "";
                        }
                        if (pdshow == "Y")
                        {
                            CLEAR();
                            DISPLAY(pdgtext1, pdgtext2);
                        }
                    }
                    // txtCode was cleared above, so entry continues with the next item code.
                    txtCode.Focus();
                }
                return;
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reprices row qrcurrindex of dgvBILL with the values passed back by the quantity or price
        /// override (qrpassqty, qrcurrrate, qrcurrdisc, qrcurrcper, qrcurruc, qrcurrunittype) and
        /// the tax that QRGetVAT looked up for qrcurrgst. The figures are worked out and written
        /// the same way as the edit-row path of Calculate; the code, description and other cells
        /// of the row are kept. Failures go to the handler of QRGetCalculate.
        /// </summary>
        private void QRCALCULATE()
        {
            // qrcurrindex is copied once, and every cell write below goes to this row.
            int qrindex = qrcurrindex;
            newquan = Convert.ToDouble(qrpassqty);
            rate = Convert.ToDouble(qrcurrrate);
            // For unit type "AU", the passed rate is divided by qrcurruc: a rate of 120 with
            // qrcurruc 12 gives 10.
            if (qrcurrunittype == "AU")
            {
                rate = rate / qrcurruc;
            }
            // A rate of 10 and a quantity of 5 give a total of 50.
            total = rate * newquan;
            // The row's discount column holds a percentage, or two chained as "a+b".
            string qrdisc = (qrcurrdisc ?? "").Trim();
            // Both parts are reset, so an earlier line's discount cannot carry into this one.
            discount1 = 0;
            discount3 = 0;
            if (qrdisc.Contains("+"))
            {
                // "10+" gives discount3 0, while nothing before the "+" is not a number and
                // throws.
                discount1 = Convert.ToDouble(qrdisc.Substring(0, qrdisc.IndexOf("+")));
                string second = qrdisc.Substring(qrdisc.IndexOf("+") + 1);
                discount3 = string.IsNullOrEmpty(second) ? 0 : Convert.ToDouble(second);
            }
            else if (!string.IsNullOrEmpty(qrdisc))
            {
                discount1 = Convert.ToDouble(qrdisc);
            }
            // The second percentage applies to what is left after the first: on total 100 with
            // "10+5", caldiscount1 is 10, caldiscount2 is 90 and caldiscount is 4.5 + 10 = 14.5.
            caldiscount1 = total * discount1 / 100;
            caldiscount2 = total - caldiscount1;
            caldiscount = (caldiscount2 * discount3) / 100 + caldiscount1;
            cessper = string.IsNullOrEmpty(qrcurrcper) ? 0 : Convert.ToDouble(qrcurrcper);

            // Every tax result is reset first. A structure that matches no branch (cumtype not
            // "Percentage", or an unknown taxon or stax) then gives zero tax and a zero taxable
            // amount instead of the previous line's figures.
            fcaltaxamt = 0;
            calTaxAmt = 0;
            nontax = 0;
            calVAT = 0;
            calVAT1 = 0;
            calVAT2 = 0;
            gettt = 0;
            cessamt = 0;
            if (cumtype == "Percentage")
            {
                // "On Value" taxes the total before discount. With total 100, vat 18 and no cess,
                // Extra gives calTaxAmt 100 and calVAT 18. Inclusive on a total of 118 takes tax
                // and cess out together: 118 / 118 * 100 = 100, with calVAT 18.
                if (taxon == "On Value")
                {
                    if (stax == "Extra")
                    {
                        calTaxAmt = total;
                        calVAT = total * vat / 100;
                        cessamt = total * cessper / 100;
                    }
                    if (stax == "Inclusive")
                    {
                        calTaxAmt = total / (100 + vat + cessper) * 100;
                        calVAT = calTaxAmt * vat / 100;
                        cessamt = calTaxAmt * cessper / 100;
                    }
                }
                else if (taxon == "On Discounted Value")
                {
                    // "On Discounted Value" taxes the total after discount. With total 100,
                    // discount 10 and vat 18, Extra gives a base of 90 and calVAT 16.20, and
                    // Inclusive gives 90 / 118 * 100 = 76.27 with calVAT 13.73.
                    if (stax == "Extra")
                    {
                        calTaxAmt = total - caldiscount;
                        calVAT = calTaxAmt * vat / 100;
                        cessamt = calTaxAmt * cessper / 100;
                    }
                    if (stax == "Inclusive")
                    {
                        gettt = total - caldiscount;
                        calTaxAmt = gettt / (100 + vat + cessper) * 100;
                        calVAT = calTaxAmt * vat / 100;
                        cessamt = calTaxAmt * cessper / 100;
                    }
                }
                else if (taxon == "On Tax")
                {
                    // For a compound structure, taxon1 from the linked row decides the base. vat1
                    // and vat2 are taxed separately and each part is rounded to two places before
                    // summing, so calVAT equals columns 30 and 32 added together.
                    if (taxon1 == "On Value")
                    {
                        if (stax == "Extra")
                        {
                            calTaxAmt = total;
                        }
                        if (stax == "Inclusive")
                        {
                            calTaxAmt = total / (100 + vat + cessper) * 100;
                        }
                        calVAT1 = calTaxAmt * vat1 / 100;
                        calVAT2 = calTaxAmt * vat2 / 100;
                        cessamt = calTaxAmt * cessper / 100;
                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                    }
                    if (taxon1 == "On Discounted Value")
                    {
                        if (stax == "Extra")
                        {
                            calTaxAmt = total - caldiscount;
                            calVAT1 = calTaxAmt * vat1 / 100;
                            calVAT2 = calTaxAmt * vat2 / 100;
                            cessamt = calTaxAmt * cessper / 100;
                        }
                        if (stax == "Inclusive")
                        {
                            gettt = total - caldiscount;
                            calTaxAmt = gettt / (100 + vat + cessper) * 100;
                            calVAT1 = calTaxAmt * vat1 / 100;
                            calVAT2 = calTaxAmt * vat2 / 100;
                            cessamt = calTaxAmt * cessper / 100;
                            // The base is recomputed as the rounded inclusive amount less the
                            // rounded taxes and cess, so base, taxes and cess add back to exactly
                            // gettt. With gettt 90 and vat1 and vat2 both 9, each tax is 6.86 and
                            // the base is 90 - 13.72 = 76.28 rather than 76.27.
                            calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - ((Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven)) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                        }
                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                    }
                }
            }
            // Inclusive "On Value" lines took their base from the undiscounted total, so the
            // discount comes off afterwards: total 118 with discount 10 gives 100 + 18 - 10 = 108.
            // Extra lines add tax to the discounted total, so the same discount with a base of 100
            // gives 100 - 10 + 18 = 108.
            if (stax == "Inclusive")
            {
                value = calTaxAmt + calVAT + cessamt;
                if (cumtype == "Percentage" && (taxon == "On Value" || (taxon == "On Tax" && taxon1 == "On Value")))
                {
                    value = value - caldiscount;
                }
            }
            else
            {
                value = total - caldiscount + calVAT + cessamt;
            }
            // Rounding goes through text, so subvalue holds the same two-decimal figure that
            // column 13 shows.
            subvalue1 = value.ToString("0.00");
            subvalue = Convert.ToDouble(subvalue1);
            // A non-taxable structure moves the base into nontax and zeroes calTaxAmt, so column
            // 27 gets the amount and column 19 gets 0.
            if (Structaxtype.Equals("T-Taxable"))
            {
                nontax = 0;
            }
            if (Structaxtype.Equals("N-NonTaxable"))
            {
                nontax = calTaxAmt;
                calTaxAmt = 0;
            }
            // The commission percent comes from column 43 of the row itself, and an empty cell
            // counts as 0; with subvalue 108, 2 percent and commpercal "A", the commission is
            // 2.16.
            spcomm = string.IsNullOrEmpty(dgvBILL[43, qrindex].FormattedValue.ToString()) ? 0 : Convert.ToDouble(dgvBILL[43, qrindex].FormattedValue);
            if (commpercal == "A")
            {
                spcommamt = subvalue * spcomm / 100;
            }
            else
            {
                spcommamt = (calTaxAmt + nontax) * spcomm / 100;
            }

            // Cells are written by index, which also reaches the bound table of orders,
            // estimates and held bills (its columns carry the same indexes).
            dgvBILL[5, qrindex].Value = itemrateget;
            // Column 6 holds the combined rate, such as "18" for a 9 + 9 compound structure.
            dgvBILL[6, qrindex].Value = vat.ToString();
            // Inclusive lines put the per-unit base in column 7 and the base in column 9.
            // Math.Round with no digits rounds to a whole number, ties to even, so a base of 76.28
            // over quantity 3 (25.43) gives 25. Extra lines get the formatted rate and the total.
            if (stax == "Inclusive")
            {
                dgvBILL[7, qrindex].Value = Math.Round((calTaxAmt + nontax) / newquan);
                dgvBILL[9, qrindex].Value = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
            }
            else
            {
                dgvBILL[7, qrindex].Value = rate.ToString("N" + dirbrate);
                dgvBILL[9, qrindex].Value = Math.Round(total, 2);
            }
            // The quantity is parsed again from its text, as a decimal.
            dgvBILL[8, qrindex].Value = Convert.ToDecimal(qrpassqty);
            dgvBILL[13, qrindex].Value = subvalue.ToString("0.00");
            // Column 16 keeps the discount text as entered, trimmed (such as "10+5"), while column
            // 17 keeps the amount.
            dgvBILL[16, qrindex].Value = qrdisc;
            dgvBILL[17, qrindex].Value = caldiscount.ToString("0.00");
            dgvBILL[18, qrindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
            dgvBILL[19, qrindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
            dgvBILL[20, qrindex].Value = qrcurrgst;
            dgvBILL[27, qrindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
            // Columns 29 to 32 hold the two rates and their amounts only for compound structures;
            // other lines get "NT" and "0.00", which QRGetCalculate adds as zero into sgst and
            // cgst.
            if (taxon == "On Tax")
            {
                dgvBILL[29, qrindex].Value = vat1;
                dgvBILL[30, qrindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                dgvBILL[31, qrindex].Value = vat2;
                dgvBILL[32, qrindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
            }
            else
            {
                dgvBILL[29, qrindex].Value = "NT";
                dgvBILL[30, qrindex].Value = "0.00";
                dgvBILL[31, qrindex].Value = "NT";
                dgvBILL[32, qrindex].Value = "0.00";
            }
            dgvBILL[34, qrindex].Value = cessper;
            dgvBILL[35, qrindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
            dgvBILL[44, qrindex].Value = spcommamt.ToString("0.00");
            // The unit conversion and unit type are stored on the row along with the figures
            // worked out from them.
            dgvBILL[51, qrindex].Value = qrcurruc;
            dgvBILL[52, qrindex].Value = qrcurrunittype;
        }
    }
}
