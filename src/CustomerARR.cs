/*
 * Shows one customer's account. Once CustBill has supplied a POS code, customer code, session and
 * firm, the Load handler fills in the customer's details, the list of that customer's
 * non-cancelled bills, the default bank account, and the print and firm settings. Choosing a bill
 * in the list fills the item grid and splits the bill's payments into a received total and a
 * credit total. Settings come from SETTING.ini in a fixed folder and from stored procedures that
 * return the default message type and the bill paper and print type; these in turn pick this
 * machine's default printer. All queries share one SqlConnection, which is opened by hand only
 * around stored procedure calls and closed in every finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;
using csdrawing = System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TableLogOnInfo = CrystalDecisions.Shared.TableLogOnInfo;
using iTextSharp.text.pdf;
using ExcelDataReader;
using OpenQA.Selenium.Chrome;
using DataTable = System.Data.DataTable;
using csSystem = System;
using ZXing.QrCode.Internal;
using csDrawing = System.Drawing;
using Button = System.Windows.Forms.Button;
using ZXing.QrCode;
using Google.Apis.Auth.OAuth2;

namespace POS
{
    public partial class CustomerARR : Form
    {
        /// <summary>
        /// Supplies the connection string. CreateConnection must run before SqlCon is read in the
        /// Load handler.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlCommand cmd;
        SqlCommand cmdBILLPAPER;
        SqlDataAdapter da;
        DataSet ds, dsHSNBILL, dsCONS, dsConsignee, dsBILLPAPER, dsRPTPATH;
        DataTable dt, dtConsignee;
        ReportDocument rd;
        /// <summary>
        /// Defaults that LOADINFOCONFIG overwrites with SETTING.ini values. sformat decides whether
        /// the bill type comes from the sale record ("N") or from billformat. printernm stays empty
        /// unless BillTypeConfigure finds a default printer row.
        /// </summary>
        public string currbillno = "", rcurrbillno = "", comsname = "", billformat = "", sformat = "N", sno = "", printernm = "", path = @"D:\", networkpath = @"D:\", qronnetworkpath = @"N", showdefqr = "N", defmsgtype = "Text", accountname = "", accountno = "", accountupi = "", ifsccode = "", upiencodedsign = "", upiorgid = "", defqr = "ACCOUNT QR", tranremark = "", reportpath = "", consigneeoutput = "", qrcodetext = "", smsg = "", imagepath="", filetype="Pdf";
        /// <summary>
        /// pcode, gcode, session and firm come from CustBill and filter the queries. In each
        /// payment pair, the name ending in 1 holds the bill's raw column text and the other holds
        /// the same value with empty turned into "0".
        /// </summary>
        public string pcode, mname, gcode, cash, ccard1, ccredit, cheque, cheque1, ccard, tamt, tamt1, cash1, ccredit1, session, firm, cmpname, addr, addr1, TIN, OPHNO, admno, custname, title, OrderNo, ParcelNo, Dispatch, BillHeader, BillFooter, AccInfo, ToInfo,
            OtherInfo, city, state, country, pincode, email, typeb, btype;
        /// <summary>
        /// Totals for the selected bill, reset on every selection: trAmt is what was paid, tpAmt is
        /// what went to customer credit.
        /// </summary>
        public double trAmt, tpAmt;
        ZXing.QrCode.QrCodeEncodingOptions optionqrcode = new ZXing.QrCode.QrCodeEncodingOptions();
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private ListBox listBox1;
        private DataGridView dgvCustomerBI;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Button btnPRINT;
        private Button btnALLPRINT;
        private Button btnWHATSAPP;
        private Button btnALLWHATSAPP;
        private PictureBox pbLOAD;
        private Label label15;
        private Label label16;
        private Button btnGSQR;
        private Button btnSHOWBILL;

        public CustomerARR()
        {
            InitializeComponent();
        }

        // Disable Form Close[X] For Click On Button
        protected override void WndProc(ref Message message)
        {
            // Dropping the close command here blocks the title-bar X, the system menu Close and
            // Alt+F4. Close() called from code, as the Escape handler does, still works because it
            // does not arrive as WM_SYSCOMMAND.
            if (message.Msg == 0x112) // WM_SYSCOMMAND
            {
                // The system uses the low four bits of wParam, so they are masked off before the
                // comparison.
                if ((message.WParam.ToInt32() & 0xFFF0) == 0xF060) // SC_CLOSE
                {
                    // Disable close button 
                    return;

                }
            }
            // Every other message must reach the base handler, or the form would stop painting and
            // responding.
            base.WndProc(ref message);
        }

        /// <summary>
        /// Must be called before the form loads, because the Load handler and LOADINFOCONFIG read
        /// these fields. Only the trimmed text of the customer box is copied, so later edits to
        /// that TextBox do not reach this form.
        /// </summary>
        public void CustBill(string getposcode, TextBox custcode, string ssn, string fm)
        {
            pcode = getposcode; gcode = custcode.Text.Trim(); session = ssn; firm = fm;
        }

        private void CustomerARR_Load(object sender, EventArgs e)
        {
            // This form builds its own SqlConnection from dlac's connection string and opens and
            // closes it itself.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The machine name later picks this computer's default printer row in
            // BillTypeConfigure.
            mname = Environment.MachineName;
            // The bill totals and bill date stay blank until a bill is selected; label12 is
            // refilled below with the customer's credit.
            label6.Text = ""; label8.Text = ""; label12.Text = ""; label14.Text = "";
            try
            {
                string sql = "select Cust_Name,Cust_MobileNo,Cust_Credit,Cust_Address from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode);
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");
                // An unknown customer code blanks the four customer labels instead of failing.
                if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                {

                    label2.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    label5.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    label10.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    label12.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();
                }
                else
                {
                    label2.Text = "";
                    label5.Text = "";
                    label10.Text = "";
                    label12.Text = "";

                }

                // Sorts by the text before the first digit that follows the prefix, then by the
                // digits as a number. For example, with Prefix "INV", Bill_No "INV12" becomes "
                // 12" after REPLACE, so PATINDEX gives 4, LEFT gives "INV" and the number is 12.
                // As a result INV2 sorts before INV12, which a plain text sort would reverse.
                string sql1 = "select Bill_No from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by " +
                  " LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), " +
                  "CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                // The list is bound only when the customer has bills. ClearSelected removes the
                // first-row selection that binding makes, so no bill stays chosen until the user
                // picks one.
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    listBox1.DataSource = ds.Tables["APOS_BillPrint"];
                    listBox1.DisplayMember = "Bill_No";
                    listBox1.ClearSelected();
                }
                string sql2 = "select AccountName,AccountNo,IFSCCode,UPI,UPIENCODEDSIGN,UPIORGID,DefQR from AUTO_Bank where DefBank=@DefBank";
                da = new SqlDataAdapter(sql2, con);
                // Only the bank flagged DefBank = 1 is read. If several are flagged, the first
                // returned row wins; if none is, the account and QR fields keep their defaults,
                // such as "ACCOUNT QR".
                da.SelectCommand.Parameters.AddWithValue("@DefBank", 1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    accountname = ds.Tables["AUTO_Bank"].Rows[0]["AccountName"].ToString();
                    accountno = ds.Tables["AUTO_Bank"].Rows[0]["AccountNo"].ToString();
                    ifsccode = ds.Tables["AUTO_Bank"].Rows[0]["IFSCCode"].ToString();
                    accountupi = ds.Tables["AUTO_Bank"].Rows[0]["UPI"].ToString();
                    upiencodedsign = ds.Tables["AUTO_Bank"].Rows[0]["UPIENCODEDSIGN"].ToString();
                    upiorgid = ds.Tables["AUTO_Bank"].Rows[0]["UPIORGID"].ToString();
                    defqr = ds.Tables["AUTO_Bank"].Rows[0]["DefQR"].ToString();
                }
                // LOADINFOCONFIG reads SETTING.ini from this folder, so reportpath must be set
                // before that call.
                reportpath = @"C:\ZENTETRA\";
                LOADINFOCONFIG();
            }
            catch (SqlException ex)
            {
                // Errors are only shown; the form stays open with whatever was loaded before the
                // failure.
                MessageBox.Show(ex.Message);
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

        private void LOADINFOCONFIG()
        {
            try
            {
                // Section "SP" of the ini file supplies the bill format switch and the local,
                // network and QR path settings.
                POS.CLASS.IniFile IniFile = new POS.CLASS.IniFile(reportpath + "SETTING.ini");
                billformat = IniFile.IniReadValue("SP", "BILLFORMAT");
                sformat = IniFile.IniReadValue("SP", "SFORMAT");
                path = IniFile.IniReadValue("SP", "PATH");
                networkpath = IniFile.IniReadValue("SP", "NETWORKPATH");
                qronnetworkpath = IniFile.IniReadValue("SP", "QRONNETWORKPATH");
                showdefqr = IniFile.IniReadValue("SP", "SHOWDEFQR");

                // The stored procedure returns the default message type through an output
                // parameter. ExecuteNonQuery needs the connection opened by hand, unlike the
                // adapters, which open and close a closed connection themselves.
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL output becomes an empty string, because DBNull.ToString returns empty.
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
                string sqlf = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email,CS_Name from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(sqlf, con);
                // A null firm is sent as SQL NULL, which matches no row under "=", so the firm
                // fields keep their previous values.
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    cmpname = ds.Tables["AUTO_Firm"].Rows[0]["Company_Name"].ToString();
                    addr = ds.Tables["AUTO_Firm"].Rows[0]["Address"].ToString();
                    addr1 = ds.Tables["AUTO_Firm"].Rows[0]["Address1"].ToString();
                    TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    OPHNO = ds.Tables["AUTO_Firm"].Rows[0]["Office_PhoneNo"].ToString();
                    city = ds.Tables["AUTO_Firm"].Rows[0]["City"].ToString();
                    state = ds.Tables["AUTO_Firm"].Rows[0]["State"].ToString();
                    country = ds.Tables["AUTO_Firm"].Rows[0]["Country"].ToString();
                    pincode = ds.Tables["AUTO_Firm"].Rows[0]["PinCode"].ToString();
                    email = ds.Tables["AUTO_Firm"].Rows[0]["Email"].ToString();
                    comsname = ds.Tables["AUTO_Firm"].Rows[0]["CS_Name"].ToString();
                }
                // With sformat "N" the bill type is read from this POS code's sale record; with
                // any other value, including a missing ini entry, the ini BILLFORMAT is used as
                // is.
                if (sformat == "N")
                {
                    string sql3 = "select Bill_Type from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(sql3, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {

                        btype = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();

                    }
                }
                else
                {
                    btype = billformat;
                }
                // Reads btype, so it must run after the bill type has been chosen above.
                BillTypeConfigure();
                string sqlps = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqlps, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {

                    // An empty CPrintText gives an empty sno. The fixed text below is used only
                    // when no Admin row exists at all.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();

                }
                else
                {
                    sno = "Developed by Sample Systems-5550100000";
                }

                // Reached only when no step above has thrown, so after an error typeb keeps its
                // earlier value.
                typeb = "DUPLICATE";
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The trimmed selected bill number is the key for both queries below.
                currbillno = listBox1.Text.Trim();
                string sql = "select Item_Code,Item_Description,NetAmount,Date from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBox1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // Binds the four designer columns to the query columns by DataPropertyName, so the
                // grid must have at least four columns, in this order.
                dgvCustomerBI.Columns[0].Name = "Item_Code";
                dgvCustomerBI.Columns[0].DataPropertyName = "Item_Code";
                dgvCustomerBI.Columns[1].Name = "Item_Description";
                dgvCustomerBI.Columns[1].DataPropertyName = "Item_Description";
                dgvCustomerBI.Columns[2].Name = "NetAmount";
                dgvCustomerBI.Columns[2].DataPropertyName = "NetAmount";
                dgvCustomerBI.Columns[3].Name = "Date";
                dgvCustomerBI.Columns[3].DataPropertyName = "Date";
                dgvCustomerBI.DataSource = dt;
                // Totals restart at zero so that += adds only this bill's amounts.
                trAmt = 0; tpAmt = 0;
                label6.Text = ""; label8.Text = ""; label14.Text = "";
                string sql1 = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt,Date,Amount,Discount,Round_Value from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBox1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    cash1 = ds.Tables["APOS_BillPrint"].Rows[0]["Cash"].ToString();
                    ccard1 = ds.Tables["APOS_BillPrint"].Rows[0]["Credit_Card"].ToString();
                    ccredit1 = ds.Tables["APOS_BillPrint"].Rows[0]["Cust_Credit"].ToString(); ;
                    cheque1 = ds.Tables["APOS_BillPrint"].Rows[0]["Cheque"].ToString();
                    tamt1 = ds.Tables["APOS_BillPrint"].Rows[0]["Transfer_Amt"].ToString();
                    // The stored date is parsed back from text and shown in the current culture's
                    // short date format.
                    label14.Text = Convert.ToDateTime(ds.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString()).ToShortDateString();
                    label16.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    cash = string.IsNullOrEmpty(cash1) ? "0" : cash1;
                    ccard = string.IsNullOrEmpty(ccard1) ? "0" : ccard1;
                    ccredit = string.IsNullOrEmpty(ccredit1) ? "0" : ccredit1;
                    cheque = string.IsNullOrEmpty(cheque1) ? "0" : cheque1;
                    tamt = string.IsNullOrEmpty(tamt1) ? "0" : tamt1;
                    // Example: Cash 500, Credit_Card 200, an empty Cheque (0) and Transfer_Amt 100
                    // give a received total of 800.00. A Cust_Credit of 300 goes to tpAmt and
                    // shows as 300.00.
                    trAmt += Convert.ToDouble(cash) + Convert.ToDouble(ccard) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt);
                    tpAmt += Convert.ToDouble(ccredit);
                    label6.Text = trAmt.ToString("0.00");
                    label8.Text = tpAmt.ToString("0.00");
                }
                else
                {
                    // A bill with no print record blanks all four bill labels, while the item grid
                    // still shows whatever the first query returned.
                    label6.Text = ""; label8.Text = ""; label14.Text = ""; label16.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void CustomerARR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Close() is not blocked by the WndProc filter, so Escape is the keyboard way out
                // of this form.
                Close();
            }
        }

        private void BillTypeConfigure()
        {
            try
            {
                // Maps the bill type to a paper type, a print type and a message through output
                // parameters limited to 13, 15 and 35 characters.
                cmdBILLPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdBILLPAPER.CommandType = CommandType.StoredProcedure;
                cmdBILLPAPER.Parameters.AddWithValue("@BillType", btype);
                cmdBILLPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdBILLPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdBILLPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdBILLPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdBILLPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdBILLPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdBILLPAPER.ExecuteNonQuery();
                con.Close();
                // An empty TEXTRETURN, including NULL, leads to the printer lookup. Any text there
                // skips it, and printernm keeps its previous value.
                if (string.IsNullOrEmpty(cmdBILLPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // Looks for the default printer for this print type, paper type, machine and
                    // firm. The first matching row supplies the printer name.
                    string sqlreg = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(sqlreg, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdBILLPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdBILLPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsBILLPAPER = new DataSet();
                    da.Fill(dsBILLPAPER, "AUTO_PrinterSetup");
                    // With no matching default row, printernm is left unchanged.
                    if (dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        printernm = dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
    }
}
