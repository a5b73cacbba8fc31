/*
 * Windows form that sends messages to customers stored in APOS_Customer through two tabs: a text
 * tab built around dgvCust, and a second tab built around dgvWCust, where each row gets a status
 * from its send. On load it reads the session, firm and current day and month out of the owner
 * window's title. It then asks the database for the default message type, fills the text-tab grid
 * and reads gateway settings from an INI file. The type combos load a template from APOS_Message
 * and decide which customers are listed; Birthday and Anniversary filter on the parsed day and
 * month. The tosms field carries a comma-terminated number list from the checkbox and click
 * handlers to btnSEND_Click, which picks one recipient mode by a fixed order of checks and hands
 * the sending to SMSBULK, SMSWHATSAPP or WHATSAPPAUTOMATION.
 */
using System;
using System.Net;
using System.Web;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using POS.CLASS;

namespace POS
{
    public class SENDCUSTOMERMESSAGE : Form
    {
        /// <summary>
        /// Shared connection for every query in the form. The constructor builds it and Load builds
        /// it again from the same DataLAccess connection string. SqlDataAdapter.Fill opens and
        /// closes a closed connection by itself, so only the stored-procedure call in Load opens it
        /// explicitly, and each querying handler closes it again in a finally block.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds, dsRPTPATH;
        /// <summary>
        /// dtCUST backs dgvCust and dtWCUST backs dgvWCust. dt holds the number-only list that
        /// chkAllCust_CheckedChanged reads to build tosms.
        /// </summary>
        DataTable dt, dtCUST, dtWCUST;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Cut out of the owner window's title in Load and passed unchanged to the send helpers.
        /// </summary>
        String session, firm;
        /// <summary>
        /// Comma-terminated recipient list such as "a,b,", built by chkAllCust_CheckedChanged or by
        /// btnSEND_Click itself. It is set back to empty on a tab change, on a type change and
        /// whenever chkAllCust is unticked.
        /// </summary>
        String tosms = "";
        /// <summary>
        /// date is the first slash-separated group of three numbers in the owner title. day and
        /// month are its first and second numbers, kept as strings and pasted into the Birthday and
        /// Anniversary queries.
        /// </summary>
        String date, dob, mon, day, month;
        String smsmsg;
        String id, pwd;
        String smsurl;
        String smsg, sid, smstype, apikey;
        String filetype = "";
        String url = "";
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Start as "false". Load replaces them with the INI values, and a text-tab send replaces
        /// them again with the combo texts.
        /// </summary>
        String smsuni = "false", smsflash = "false";
        /// <summary>
        /// Filled from the CALLDEFAULTMSGTYPE output in Load. On the second tab it decides whether
        /// WHATSAPPAUTOMATION or SMSWHATSAPP is called.
        /// </summary>
        String defmsgtype = "";

        /// <summary>
        /// Folder holding SETTING.ini and the two send-button images. It is set in Load, so
        /// tabSMS_SelectedIndexChanged depends on Load having run first.
        /// </summary>
        String reportpath = "";
        /// <summary>
        /// Text returned by SMSWHATSAPP.SendSingleSms, shown as it stands in a message box.
        /// </summary>
        String returnresult = "";

        public SENDCUSTOMERMESSAGE()
        {
            // The connection is built before InitializeComponent, so con is never null by the time
            // any handler uses it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SENDCUSTOMERMESSAGE_Load(object sender, EventArgs e)
        {
            try
            {
                // These controls stay hidden. txtPASSWORD still carries the INI password, which
                // btnSEND_Click requires to be non-empty.
                label7.Visible = false;
                label8.Visible = false;
                label2.Visible = false;
                txtPASSWORD.Visible = false;
                cmbFLASH.Visible = false;
                cmbUNICODE.Visible = false;

                // The form must be shown with an owner. Without one, Owner is null, and the
                // exception goes to the generic catch, which skips every setup step after this
                // line.
                String ss = Owner.Text;
                // Example: for a title "x--5-6", IndexOf finds the first dash at 1, so ss1 is
                // "-5-6" and the pattern matches "5-6". With no "--", IndexOf returns -1, the +1
                // gives 0, and the whole title is searched.
                String ss1 = ss.Substring(ss.IndexOf("--") + 1);
                Regex regex1 = new Regex(@"(\d+)[-](\d+)");
                Match match1 = regex1.Match(ss1);
                session = match1.Value;

                // Takes the text between "->" and the next "-@-", trimmed. With no such pair the
                // group is empty and firm becomes "".
                String pattern = @"->(.*?)-@-";
                Match mat = System.Text.RegularExpressions.Regex.Match(ss, pattern);
                firm = mat.Groups[1].Value.Trim();

                // First run of three slash-separated numbers anywhere in the title. With none,
                // date is "", and day and month come out empty as well.
                Regex regex = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match = regex.Match(ss);
                date = match.Value;

                dob = date;
                // Traced on "7/3/9": the first digit run gives day "7", "[/](\d+)" gives mon "/3",
                // and the digit run inside that gives month "3". The third number is not used.
                Regex regexday = new Regex(@"(\d+)");
                Match matchday = regexday.Match(dob);
                day = matchday.Value;

                Regex regexmon = new Regex(@"[/](\d+)");
                Match matchmon = regexmon.Match(dob);
                mon = matchmon.Value;

                Regex regexmonth = new Regex(@"(\d+)");
                Match matchmonth = regexmonth.Match(mon);
                month = matchmonth.Value;

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // CALLDEFAULTMSGTYPE takes @DefMsg "1" and returns the type through the
                // 50-character output parameter, which is readable after ExecuteNonQuery. A
                // database NULL arrives as DBNull, whose ToString is "". The second tab then falls
                // to the SMSWHATSAPP branch.
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();

                // BINDCUST must run before the count and the range defaults, because both read
                // dgvCust.Rows.Count. AllowUserToAddRows is false, so the count is exactly the
                // number of customer rows.
                BINDCUST();
                label9.Text = dgvCust.Rows.Count.ToString();
                 
                txtFROM.Text = "0";
                // The default range covers the whole grid; 25 rows gives 0 to 24. An empty grid
                // gives "-1", and the range check in btnSEND_Click rejects it because a From of 0
                // is not below a row count of 0.
                txtTO.Text = (dgvCust.Rows.Count - 1).ToString();

                reportpath = "C:\\ZENTETRA\\";
                POS.CLASS.IniFile i = new POS.CLASS.IniFile(reportpath + "SETTING.ini");

                // Reads the gateway settings from the [SP] section. pwd, smsuni and smsflash also
                // seed the hidden password box and the two hidden combos just below.
                id = i.IniReadValue("SP", "SMSID");
                pwd = i.IniReadValue("SP", "SMSPWD");
                sid = i.IniReadValue("SP", "SID");
                smsurl = i.IniReadValue("SP", "SMSURL");
                apikey = i.IniReadValue("SP", "AKEY");
                smstype = i.IniReadValue("SP", "SMSTYPE");
                smsuni = i.IniReadValue("SP", "UNICODE");
                smsflash = i.IniReadValue("SP", "FLASH");

                cmbUNICODE.Text = smsuni;
                cmbFLASH.Text = smsflash;
                txtPASSWORD.Text = pwd;

                // Loaded last, so a missing image file throws only after every other setting is in
                // place, and the only effect is a message box.
                btnSEND.Image = Image.FromFile(reportpath + "textmessageimage.jpg");
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is harmless after
                // the explicit Close above or after Fill.
                con.Close();
            }
        }
        /// <summary>
        /// Fills dgvCust with every customer who has a mobile number, ordered by name. DISTINCT
        /// applies to the number and name pair, so one number stored under two names gives two
        /// rows. The designer columns are 0 the tick box, 1 the number and 2 the name. The send
        /// code reads cells by those indexes, so the mapping here must stay on 1 and 2.
        /// </summary>
        private void BINDCUST()
        { 
            try
            {
                String query = "select distinct Cust_MobileNo,Cust_Name from APOS_Customer where Cust_MobileNo<>'' order by Cust_Name";
                da = new SqlDataAdapter(query, con);
                dtCUST = new DataTable();
                da.Fill(dtCUST);
                // With no rows the grid is unbound and shows zero rows. The count label, the range
                // defaults and the send loops all treat that as an empty list.
                if (dtCUST.Rows.Count > 0)
                {
                    dgvCust.AutoGenerateColumns = false;
                    dgvCust.Columns[1].Name = "Cust_MobileNo";
                    dgvCust.Columns[1].DataPropertyName = "Cust_MobileNo";

                    dgvCust.Columns[2].Name = "Cust_Name";
                    dgvCust.Columns[2].DataPropertyName = "Cust_Name";

                    dgvCust.DataSource = dtCUST;
                }
                else
                {
                    dgvCust.DataSource = null;
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        /// Rebuilds dgvWCust from the cmbWType choice. Birthday matches customers whose birth day
        /// and month equal the parsed day and month and whose Cust_DOBTYPE is YES. Anniversary
        /// matches the marriage date of Married customers. Anything else, including the placeholder
        /// text, lists everyone. Example: day "7" and month "3" select customers born on day 7 of
        /// month 3 in any year.
        /// </summary>
        private void BINDWCUST()
        {
            try
            {
                // Unbinding first means an empty result leaves the grid empty, and any earlier
                // ticks and Status values are dropped on every rebind.
                dgvWCust.DataSource = null;
                if (cmbWType.Text.Trim().Equals("Birthday"))
                {
                    // No ORDER BY here or in the Anniversary query, so row order, and with it what
                    // a range covers, is whatever the database returns.
                    String query = "select distinct Cust_MobileNo,Cust_Name from APOS_Customer where datePart(dd,Cust_DOB)='" + day + "' and datePart(mm,Cust_DOB)='" + month + "' and Cust_MobileNo<>'' and Cust_DOBTYPE='YES'";
                    da = new SqlDataAdapter(query, con);
                    dtWCUST = new DataTable();
                    da.Fill(dtWCUST);
                }
                else if (cmbWType.Text.Trim().Equals("Anniversary"))
                {
                    String query = "select distinct Cust_MobileNo,Cust_Name from APOS_Customer where datePart(dd,Cust_MarriageDate)='" + day + "' and datePart(mm,Cust_MarriageDate)='" + month + "' and Marital_Status='Married' and Cust_MobileNo<>''";
                    da = new SqlDataAdapter(query, con);
                    dtWCUST = new DataTable();
                    da.Fill(dtWCUST);
                }
                else
                {
                    String query = "select distinct Cust_MobileNo,Cust_Name from APOS_Customer where Cust_MobileNo<>'' order by Cust_Name";
                    da = new SqlDataAdapter(query, con);
                    dtWCUST = new DataTable();
                    da.Fill(dtWCUST);
                }

                // On an empty result the grid stays unbound from the first step, so its row count
                // is 0.
                if (dtWCUST.Rows.Count > 0)
                {
                    dgvWCust.AutoGenerateColumns = false;
                    dgvWCust.Columns[1].Name = "Cust_MobileNo";
                    dgvWCust.Columns[1].DataPropertyName = "Cust_MobileNo";

                    dgvWCust.Columns[2].Name = "Cust_Name";
                    dgvWCust.Columns[2].DataPropertyName = "Cust_Name";
                    dgvWCust.DataSource = dtWCUST;
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        /// Sends from whichever tab is showing. The text tab checks the hidden password and the
        /// range boxes, then the connection, then picks one mode in this order: range, all
        /// customers, ticked rows when no number is typed, typed numbers. The second tab checks the
        /// content for the chosen file type, then the connection, then sends by range, by ticked
        /// rows or to one typed number. Any exception, such as an overflowing range number, is
        /// shown and stops the rest of the send.
        /// </summary>
        private void btnSEND_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabSMS.SelectedIndex == 0)
                {
                    // pwd comes from SETTING.ini and the box is hidden, so this only fails when
                    // SMSPWD is empty or missing.
                    if ((String.IsNullOrEmpty((txtPASSWORD.Text.Trim()))))
                    {
                        MessageBox.Show("Password Shouldn't Empty");
                    }
                    else if ((String.IsNullOrEmpty((txtFROM.Text.Trim()))))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("SHOULDN'T EMPTY", txtFROM);
                        txtFROM.Focus();
                    }
                    else if ((String.IsNullOrEmpty((txtTO.Text.Trim()))))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("SHOULDN'T EMPTY", txtTO);
                        txtTO.Focus();
                    }
                    else
                    {
                        // These hidden combos still hold the INI values set in Load, so those
                        // values are what reach the sends.
                        smsuni = cmbUNICODE.Text.Trim();
                        smsflash = cmbFLASH.Text.Trim();
                        // The check runs synchronously on the UI thread, so the form waits until
                        // the request finishes or fails.
                        if (CheckInternetConnection())
                        {
                            //IN RANGE
                            if (chkINRANGE.Checked)
                            {
                                tosms = "";
                                //CHECK FOR GRID COUNT WITH FROM TO RANGE
                                int rowcount = dgvCust.Rows.Count;
                                int fromrange = Convert.ToInt32(txtFROM.Text.Trim());
                                int torange = Convert.ToInt32(txtTO.Text.Trim());

                                // Indexes are zero based, so both ends must be below the row
                                // count; 10 rows allows 0 to 9 and a To of 10 is rejected.
                                // Convert.ToInt32 throws on a digit string too large for an int,
                                // such as "99999999999", and the outer catch shows that message.
                                if (fromrange >= rowcount || torange >= rowcount)
                                {
                                    MessageBox.Show("RANGE SHOULD BE CORRECT");
                                    txtFROM.Focus();
                                }
                                else
                                {
                                    // Both ends are inclusive. From 2 and To 4 over rows numbered
                                    // a to e yield "c,d,e,".
                                    for (Int32 j = Convert.ToInt32(txtFROM.Text.Trim()); j <= Convert.ToInt32(txtTO.Text.Trim()); j++)
                                    {
                                        tosms = tosms + dgvCust.Rows[j].Cells[1].FormattedValue.ToString() + ",";
                                    }
                                    smsmsg = txtMESSAGE.Text.Trim();
                                    SMSBULK.SendSms(tosms, smsmsg, firm, session);

                                    MessageBox.Show("SMS SEND SUCCESSFULLY");
                                    txtMobile.Text = "";
                                    txtPASSWORD.Text = pwd;
                                    chkAllCust.Checked = false;
                                }
                            }
                            //ALL CUSTOMER
                            else if (chkAllCust.Checked)
                            {
                                // Sends the list that chkAllCust_CheckedChanged built when the box
                                // was ticked; the grid is not read here.
                                smsmsg = txtMESSAGE.Text.Trim();
                                SMSBULK.SendSms(tosms, smsmsg, smsuni, smsflash);

                                MessageBox.Show("SMS SEND SUCCESSFULLY");
                                txtMobile.Text = "";
                                txtPASSWORD.Text = pwd;
                                // Unticking fires chkAllCust_CheckedChanged, which empties tosms,
                                // so the next send cannot reuse the list built for this one.
                                chkAllCust.Checked = false;
                            }
                            //SELECTED USERS
                            else if ((String.IsNullOrEmpty((txtMobile.Text.Trim()))))
                            {
                                tosms = "";
                                for (Int32 k = 0; k < dgvCust.Rows.Count; k++)
                                {
                                    if (Convert.ToBoolean(dgvCust.Rows[k].Cells[0].Value))
                                    {
                                        tosms = tosms + dgvCust.Rows[k].Cells[1].FormattedValue.ToString() + ",";
                                    }
                                }
                                // With nothing ticked, nothing is sent and no message appears.
                                if (!(String.IsNullOrEmpty(tosms)))
                                {
                                    smsmsg = txtMESSAGE.Text.Trim();
                                    SMSBULK.SendSms(tosms, smsmsg, smsuni, smsflash);
                                    MessageBox.Show("SMS SEND SUCCESSFULLY");
                                    txtMobile.Text = "";
                                    txtPASSWORD.Text = pwd;
                                    chkAllCust.Checked = false;
                                }
                            }
                            else
                            {
                                // The typed text goes out as it stands, usually the comma list
                                // built by clicking grid rows.
                                tosms = txtMobile.Text.Trim();
                                smsmsg = txtMESSAGE.Text.Trim();
                                SMSBULK.SendSms(tosms, smsmsg, smsuni, smsflash);
                                MessageBox.Show("SMS SEND SUCCESSFULLY"); 
                                txtMobile.Text = "";
                                txtPASSWORD.Text = pwd;
                                chkAllCust.Checked = false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Net Not Available");
                        }
                    }
                }
                else if (cmbFileType.Text.Trim().Equals("Text") && String.IsNullOrEmpty(txtWMessage.Text.Trim()))
                {
                    MessageBox.Show("MESSAGE SHOULDN'T EMPTY");
                }
                else if (cmbFileType.Text.Trim().Equals("Image") && String.IsNullOrEmpty(txtImagePath.Text.Trim()))
                {
                    MessageBox.Show("ATTACHMENT SHOULDN'T EMPTY");
                }
                else if (cmbFileType.Text.Trim().Equals("Pdf") && String.IsNullOrEmpty(txtPath.Text.Trim()))
                {
                    MessageBox.Show("ATTACHMENT SHOULDN'T EMPTY");
                }
                else if (CheckInternetConnection())
                {
                    // Only this exact value from the database selects WHATSAPPAUTOMATION, whose
                    // calls receive the text box controls themselves. The other branch passes
                    // SMSWHATSAPP trimmed strings instead.
                    if (defmsgtype.Equals("Whats App Automation"))
                    {
                        filetype = cmbFileType.Text.Trim();

                        //IN RANGE
                        if (chkRANGE.Checked)
                        {
                            int rowcount = dgvWCust.Rows.Count;
                            // An empty From or To counts as 0, so with both empty only row 0 is
                            // sent. MaxLength 10 still admits "9999999999", which is past int
                            // range and throws OverflowException into the catch.
                            int fromrange = txtWAFrom.Text.Trim().Length > 0 ? Convert.ToInt32(txtWAFrom.Text.Trim()) : 0;
                            int torange = txtWATo.Text.Trim().Length > 0 ? Convert.ToInt32(txtWATo.Text.Trim()) : 0;

                            if (fromrange >= rowcount || torange >= rowcount)
                            {
                                MessageBox.Show("RANGE SHOULD BE CORRECT");
                                txtWAFrom.Focus();
                            }
                            else
                            {
                                // One call per row, each carrying that row's number and name. The
                                // returned text goes into the Status column, index 3, so results
                                // line up row by row.
                                for (Int32 i = fromrange; i <= torange; i++)
                                {
                                    String result = WHATSAPPAUTOMATION.SendBulkSms(dgvWCust.Rows[i].Cells[1].FormattedValue.ToString(), dgvWCust.Rows[i].Cells[2].FormattedValue.ToString(), txtWMessage, txtImagePath, txtPath, filetype, defmsgtype, firm, session);
                                    dgvWCust.Rows[i].Cells[3].Value = result;
                                }
                                // Setting the type back to Text fires cmbFileType_TextChanged only
                                // when the type was Image or Pdf. The lines below clear the
                                // attachment fields themselves, which also covers a send that was
                                // already of type Text.
                                cmbFileType.Text = "Text";
                                chkWALLCUST.Checked = false;
                                chkWSELECT.Checked = false;
                                chkWDESELECT.Checked = false;
                                picturePhoto.Image = null;
                                txtImagePath.Text = "";
                                txtPath.Text = "";
                                cmbFileType.Focus();
                            }
                        }
                        else if (String.IsNullOrEmpty((txtWMOBILENO.Text.Trim())))
                        {
                            for (Int32 i = 0; i < dgvWCust.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dgvWCust.Rows[i].Cells[0].Value))
                                {
                                    String result = WHATSAPPAUTOMATION.SendBulkSms(dgvWCust.Rows[i].Cells[1].FormattedValue.ToString(), dgvWCust.Rows[i].Cells[2].FormattedValue.ToString(), txtWMessage, txtImagePath, txtPath, filetype, defmsgtype, firm, session);
                                    dgvWCust.Rows[i].Cells[3].Value = result;
                                }
                            }
                            cmbFileType.Text = "Text";
                            chkWALLCUST.Checked = false;
                            chkWSELECT.Checked = false;
                            chkWDESELECT.Checked = false;
                            picturePhoto.Image = null;
                            txtImagePath.Text = "";
                            txtPath.Text = "";
                            cmbFileType.Focus();
                        }
                        else
                        {
                            // One number from txtWMOBILENO, which accepts only digits and control
                            // keys and at most 15 characters.
                            tosms = txtWMOBILENO.Text.Trim();
                            smsmsg = txtWMessage.Text.Trim();
                            WHATSAPPAUTOMATION.SendSingleSms(tosms, txtWMessage, txtImagePath, txtPath, filetype, defmsgtype, firm, session);
                            MessageBox.Show("WHATSAPP SMS SEND SUCCESSFULLY");
                            cmbFileType.Text = "Text";
                            chkWALLCUST.Checked = false;
                            chkWSELECT.Checked = false;
                            chkWDESELECT.Checked = false;
                            picturePhoto.Image = null;
                            txtImagePath.Text = "";
                            txtPath.Text = "";
                            cmbFileType.Focus();
                        }
                    }
                    else
                    {
                        filetype = cmbFileType.Text.Trim();

                        //IN RANGE
                        if (chkRANGE.Checked)
                        {
                            int rowcount = dgvWCust.Rows.Count;
                            int fromrange = txtWAFrom.Text.Trim().Length > 0 ? Convert.ToInt32(txtWAFrom.Text.Trim()) : 0;
                            int torange = txtWATo.Text.Trim().Length > 0 ? Convert.ToInt32(txtWATo.Text.Trim()) : 0;

                            if (fromrange >= rowcount || torange >= rowcount)
                            {
                                MessageBox.Show("RANGE SHOULD BE CORRECT");
                                txtWAFrom.Focus();
                            }
                            else
                            {
                                for (Int32 i = fromrange; i <= torange; i++)
                                {
                                    // Same per-row flow as the automation branch, but SMSWHATSAPP
                                    // receives trimmed text values instead of the controls.
                                    String result = SMSWHATSAPP.SendSms(dgvWCust.Rows[i].Cells[1].FormattedValue.ToString(), dgvWCust.Rows[i].Cells[2].FormattedValue.ToString(), txtWMessage.Text.Trim(), txtImagePath.Text.Trim(), txtPath.Text.Trim(), filetype, defmsgtype, firm, session);
                                    dgvWCust.Rows[i].Cells[3].Value = result;
                                }
                                cmbFileType.Text = "Text";
                                chkWALLCUST.Checked = false;
                                chkWSELECT.Checked = false;
                                chkWDESELECT.Checked = false;
                                picturePhoto.Image = null;
                                txtImagePath.Text = "";
                                txtPath.Text = "";
                                cmbFileType.Focus();
                            }
                        }
                        else if (String.IsNullOrEmpty((txtWMOBILENO.Text.Trim())))
                        {
                            for (Int32 i = 0; i < dgvWCust.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dgvWCust.Rows[i].Cells[0].Value))
                                {
                                    String result = SMSWHATSAPP.SendSms(dgvWCust.Rows[i].Cells[1].FormattedValue.ToString(), dgvWCust.Rows[i].Cells[2].FormattedValue.ToString(), txtWMessage.Text.Trim(), txtImagePath.Text.Trim(), txtPath.Text.Trim(), filetype, defmsgtype, firm, session);
                                    dgvWCust.Rows[i].Cells[3].Value = result;
                                }
                            }
                            MessageBox.Show("WHATSAPP SMS SEND SUCCESSFULLY");
                            cmbFileType.Text = "Text";
                            chkWALLCUST.Checked = false;
                            chkWSELECT.Checked = false;
                            chkWDESELECT.Checked = false;
                            picturePhoto.Image = null;
                            txtImagePath.Text = "";
                            txtPath.Text = "";
                            cmbFileType.Focus();
                        }
                        else
                        {
                            tosms = txtWMOBILENO.Text.Trim();
                            smsmsg = txtWMessage.Text.Trim();
                            // The helper's returned text is what the message box shows, so the
                            // success or failure wording comes from SMSWHATSAPP.
                            returnresult = SMSWHATSAPP.SendSingleSms(tosms, txtWMessage.Text.Trim(), txtImagePath.Text.Trim(), txtPath.Text.Trim(), filetype, defmsgtype, firm, session);
                            MessageBox.Show(returnresult);
                            cmbFileType.Text = "Text";
                            chkWALLCUST.Checked = false;
                            chkWSELECT.Checked = false;
                            chkWDESELECT.Checked = false;
                            picturePhoto.Image = null;
                            txtImagePath.Text = "";
                            txtPath.Text = "";
                            cmbFileType.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Net Not Available");
                }
            }
            catch (Exception ae)
            {
                // A failure part way through a loop keeps the Status values already written for
                // earlier rows and skips the resets that follow the loop.
                MessageBox.Show(ae.Message);
            }
        }
        /// <summary>
        /// Returns true once a stream to a fixed public web address opens, and false on any
        /// exception, such as a name lookup failure or a timeout. The using blocks dispose the
        /// client and the stream before returning, and nothing is read. Being static, it touches no
        /// form state.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        private void pbREFRESHMOBNO_Click(object sender, EventArgs e)
        {
            // Clears the comma list of typed or clicked numbers used by the typed-numbers path.
            txtMobile.Text = "";
        }

        private void dgvCust_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Removes the selection the grid makes after binding, so no row looks chosen; only the
            // ticks in column 0 choose rows for a send.
            dgvCust.ClearSelection();
        }

        private void picturePhoto_Click(object sender, EventArgs e)
        {
            // Shows the chosen picture and stores its path, which btnSEND_Click requires for an
            // Image send. The picture box is enabled only in Image mode, and Cancel leaves both
            // image and path unchanged.
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";

            if (open.ShowDialog() == DialogResult.OK)
            {
                picturePhoto.Image = Image.FromFile(open.FileName);
                txtImagePath.Text = open.FileName.ToString();
            }
        }

        private void btnREMOVEIMAGE_Click(object sender, EventArgs e)
        {
            // With the path cleared, an Image send fails the attachment check until a new picture
            // is picked.
            picturePhoto.Image = null;
            txtImagePath.Text = "";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // CheckFileExists and CheckPathExists make the dialog refuse a path that is not on
            // disk, so txtPath only receives an existing file name from here.
            OpenFileDialog open = new OpenFileDialog()
            {
                InitialDirectory = "C:\\",
                Title = "Browse Pdf Files",
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = "pdf",
                Filter = "PDF Files (*.pdf)|*.pdf",
                FilterIndex = 2,
                RestoreDirectory = true,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };

            if ((open.ShowDialog() == DialogResult.OK))
            {
                txtPath.Text = open.FileName.ToString();
            }
        }

        private void btnREMOVEPDF_Click(object sender, EventArgs e)
        {
            txtPath.Text = "";
        }

        private void cmbWType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing tosms and unticking chkAllCust drops any text-tab list built for an
                // earlier type.
                tosms = "";
                //BIND MESSAGE TYPE TO MESSAGE
                String query = "select SMS_Message,EMAIL_Message from APOS_Message where Type=@Type";
                da = new SqlDataAdapter(query, con);
                // Parameterized on the trimmed type text. A type with no stored template empties
                // the message box, and only the first matching row's SMS_Message is used.
                da.SelectCommand.Parameters.AddWithValue("@Type", cmbWType.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Message");
                if (ds.Tables["APOS_Message"].Rows.Count > 0)
                {
                    txtWMessage.Text = ds.Tables["APOS_Message"].Rows[0]["SMS_Message"].ToString();
                }
                else
                {
                    txtWMessage.Text = "";
                }

                chkAllCust.Checked = false;
                // Rebinding after the template load keeps the listed customers in step with the
                // chosen type.
                BINDWCUST();
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        /// Sets up the second tab for the chosen content kind and drops everything tied to the old
        /// one. In each case the ticks, the image, both paths and the message text are cleared.
        /// Image enables the picture box and its remove button, Pdf enables browse and remove for
        /// the PDF, and Text enables only the message box. Any other text falls into the Text
        /// branch.
        /// </summary>
        private void cmbFileType_TextChanged(object sender, EventArgs e)
        {
            if (cmbFileType.Text.Trim().Equals("Image"))
            {
                chkWALLCUST.Checked = false;
                chkWSELECT.Checked = false;
                chkWDESELECT.Checked = false;
                picturePhoto.Image = null;
                btnREMOVEIMAGE.Enabled = true;
                txtImagePath.Text = "";
                picturePhoto.Image = null;
                picturePhoto.Enabled = true;
                btnBrowse.Enabled = false;
                btnREMOVEPDF.Enabled = false;
                txtPath.Text = "";

                txtWMessage.Text = "";
                txtWMessage.Enabled = false;
            }
            else if (cmbFileType.Text.Trim().Equals("Pdf"))
            {
                chkWALLCUST.Checked = false;
                chkWSELECT.Checked = false;
                chkWDESELECT.Checked = false;
                picturePhoto.Image = null;
                btnREMOVEIMAGE.Enabled = false;
                txtImagePath.Text = "";
                picturePhoto.Image = null;
                picturePhoto.Enabled = false;
                btnBrowse.Enabled = true;
                btnREMOVEPDF.Enabled = true;
                txtPath.Text = "";

                txtWMessage.Text = "";
                txtWMessage.Enabled = false;
            }
            else
            {
                chkWALLCUST.Checked = false;
                chkWSELECT.Checked = false;
                chkWDESELECT.Checked = false;
                picturePhoto.Image = null;
                btnREMOVEIMAGE.Enabled = false;
                txtImagePath.Text = "";
                picturePhoto.Image = null;
                picturePhoto.Enabled = false;
                btnBrowse.Enabled = false;
                btnREMOVEPDF.Enabled = false;
                txtPath.Text = "";

                txtWMessage.Text = "";
                txtWMessage.Enabled = true;
                cmbFileType.Focus();
            }
        }

        private void chkWSELECT_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking SELECT unticks DESELECT and ticks every row. Unticking SELECT leaves the
            // rows as they are.
            if (chkWSELECT.Checked)
            {
                chkWDESELECT.Checked = false;
                for (Int32 i = 0; i < dgvWCust.Rows.Count; i++)
                {
                    dgvWCust.Rows[i].Cells[0].Value = true;
                }
            }
        }

        private void chkWDESELECT_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of SELECT: ticking DESELECT unticks SELECT and clears every row's tick.
            if (chkWDESELECT.Checked)
            {
                chkWSELECT.Checked = false;
                for (Int32 i = 0; i < dgvWCust.Rows.Count; i++)
                {
                    dgvWCust.Rows[i].Cells[0].Value = false;
                }
            }
        }

        private void dgvWCust_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCust.ClearSelection();
        }

        private void cmbFileType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every key press keeps the type to the three list entries. The KeyDown
            // handler below blocks Delete, which never reaches KeyPress.
            e.Handled = true;
        }

        private void cmbFileType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        //WHATSAPP ALL CUSTOMER
        private void chkWALLCUST_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking rebinds dgvWCust for the current type before ticking every row, so the ticks
            // cover a fresh list and earlier Status values are dropped. Unticking clears only the
            // ticks and does not rebind.
            try
            {
                if (chkWALLCUST.Checked)
                {
                    BINDWCUST();
                    for (Int32 i = 0; i < dgvWCust.Rows.Count; i++)
                    {
                        dgvWCust.Rows[i].Cells[0].Value = true;
                    }
                }

                if (!chkWALLCUST.Checked)
                {
                    for (Int32 i = 0; i < dgvWCust.Rows.Count; i++)
                    {
                        dgvWCust.Rows[i].Cells[0].Value = false;
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        /// Each tab swap reloads that tab's grid and resets its inputs. It also clears tosms, so a
        /// list built on one tab is not sent from the other. The button image is read from disk
        /// under reportpath on every swap.
        /// </summary>
        private void tabSMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabSMS.SelectedIndex == 0)
            {
                tosms = "";
                btnSEND.Image = Image.FromFile(reportpath + "textmessageimage.jpg");
                BINDCUST(); GETRESET();
            }
            if (tabSMS.SelectedIndex == 1)
            {
                tosms = "";
                btnSEND.Image = Image.FromFile(reportpath + "whatsappimage.jpg");
                BINDWCUST(); GETRESET(); 
            }
        }

        private void txtWMOBILENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            //only allow numbers
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resets only the tab that is showing. On the text tab, unticking chkAllCust runs its
        /// handler and empties tosms. The count and range are recomputed from dgvCust, which
        /// callers bind first. On the second tab, setting the type to Text runs
        /// cmbFileType_TextChanged only when the type was something else.
        /// </summary>
        private void GETRESET()
        {
            if (tabSMS.SelectedIndex == 0)
            {
                txtMobile.Text = "";
                txtPASSWORD.Text = pwd;
                chkAllCust.Checked = false;
                chkINRANGE.Checked = false;
                label9.Text = dgvCust.Rows.Count.ToString(); 
                txtFROM.Text = "0";
                txtTO.Text = (dgvCust.Rows.Count - 1).ToString();
                chkWSELECT.Checked = false;
                chkWDESELECT.Checked = false;
                txtMobile.Focus();
            }
            if (tabSMS.SelectedIndex == 1)
            {
                txtWMessage.Text = "";
                cmbFileType.Text = "Text";
                chkWALLCUST.Checked = false;
                chkWSELECT.Checked = false;
                chkWDESELECT.Checked = false;
                picturePhoto.Image = null;
                btnREMOVEIMAGE.Enabled = false;
                txtImagePath.Text = "";
                btnBrowse.Enabled = false;
                btnREMOVEPDF.Enabled = false;
                txtPath.Text = "";

                txtWMessage.Text = "";
                cmbFileType.Focus();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closing needs OK in the confirmation; Cancel keeps the form open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void SENDCUSTOMERMESSAGE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form from any focused control and asks
            // before closing.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        private void dgvCust_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the number or name column add a number. Clicking the same row twice
            // adds its number twice.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                // Appends the clicked row's mobile number and a comma, building the list used by the
                // typed-numbers path.
                txtMobile.Text = txtMobile.Text + dgvCust.CurrentRow.Cells[1].Value.ToString() + ",";
            }
        }

        private void chkAllCust_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking builds the whole list into tosms now, and the send uses it as it stands.
                // The list is cleared on each tick, on untick and on a type change, so each tick
                // holds exactly one copy.
                if (chkAllCust.Checked)
                {
                    // Ticking unticks chkINRANGE, and chkINRANGE_CheckedChanged unticks this box
                    // in turn, so at most one of the two stays ticked.
                    chkINRANGE.Checked = false;
                    tosms = "";
                    // The list follows the text tab's cmbType with the same day and month rules as
                    // BINDWCUST, and reads numbers straight from the database rather than from
                    // dgvCust. DISTINCT is on the number alone, so each number appears once.
                    // Numbers a, b and c give "a,b,c,".
                    if (cmbType.Text.Trim().Equals("Birthday"))
                    {
                        String query = "select distinct Cust_MobileNo from APOS_Customer where datePart(dd,Cust_DOB)='" + day + "' and datePart(mm,Cust_DOB)='" + month + "' and Cust_MobileNo<>'' and Cust_DOBTYPE='YES'";
                        da = new SqlDataAdapter(query, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            if (!(String.IsNullOrEmpty(dr["Cust_MobileNo"].ToString())))
                            {
                                tosms = tosms + dr["Cust_MobileNo"].ToString() + ",";
                            }
                        }
                    }
                    else if (cmbType.Text.Trim().Equals("Anniversary"))
                    {
                        String query = "select distinct Cust_MobileNo from APOS_Customer where datePart(dd,Cust_MarriageDate)='" + day + "' and datePart(mm,Cust_MarriageDate)='" + month + "' and Marital_Status='Married' and Cust_MobileNo<>''";
                        da = new SqlDataAdapter(query, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            if (!(String.IsNullOrEmpty(dr["Cust_MobileNo"].ToString())))
                            {
                                tosms = tosms + dr["Cust_MobileNo"].ToString() + ",";
                            }
                        }
                    }
                    else
                    { 
                        String query = "select distinct Cust_MobileNo from APOS_Customer where Cust_MobileNo<>''";
 
                        da = new SqlDataAdapter(query, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            if (!(String.IsNullOrEmpty(dr["Cust_MobileNo"].ToString())))
                            {
                                tosms = tosms + dr["Cust_MobileNo"].ToString() + ",";
                            }
                        }
                    }
                }

                // Also runs when the tick is cleared from code: after a send, in GETRESET, from
                // chkINRANGE or from cmbType_TextChanged.
                if (!chkAllCust.Checked)
                {
                    tosms = "";
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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

        private void txtMESSAGE_TextChanged(object sender, EventArgs e)
        {
            // Counts the untrimmed text, so spaces trimmed off at send time still count here.
            label5.Text = txtMESSAGE.Text.Length.ToString();
        }

        //TYPE
        private void cmbType_TextChanged(object sender, EventArgs e)
        {
            // Unticks chkAllCust, whose handler empties tosms, then loads the first SMS_Message
            // template stored for the type. Unlike cmbWType_TextChanged it does not rebind
            // dgvCust, which always lists every customer.
            try
            {
                tosms = ""; 
                chkAllCust.Checked = false;
                String query = "select SMS_Message,EMAIL_Message from APOS_Message where Type=@Type";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Type", cmbType.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtMESSAGE.Text = ds.Tables[0].Rows[0]["SMS_Message"].ToString();
                }
                else
                {
                    txtMESSAGE.Text = "";
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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

        private void cmbUNICODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked here, and Backspace and Delete in KeyDown, so these hidden combos
            // only change through their lists or from code.
            e.Handled = true;
        }

        private void cmbUNICODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        } 

        private void cmbFLASH_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFLASH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtFROM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing again hides the EMPTY tooltip that btnSEND_Click shows on this box; only
            // digits and control keys are accepted.
            tooltip.Hide(txtFROM);
            //only allow numbers
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtTO_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtTO);
            //only allow numbers
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void chkINRANGE_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the range unticks chkAllCust, whose handler clears tosms, so the range send
            // starts from its own list.
            if (chkINRANGE.Checked)
            {
                chkAllCust.Checked = false;
            }
        }

        private void chkSELECT_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks every dgvCust row for the ticked-rows send path and unticks DESELECT;
            // unticking SELECT leaves the rows alone.
            if (chkSELECT.Checked)
            {
                chkDESELECT.Checked = false;
                for (Int32 i = 0; i < dgvCust.Rows.Count; i++)
                {
                    dgvCust.Rows[i].Cells[0].Value = true;
                }
            }
        }

        private void chkDESELECT_CheckedChanged(object sender, EventArgs e)
        {
            // Clears every dgvCust tick and unticks SELECT, so the ticked-rows path then sends
            // nothing.
            if (chkDESELECT.Checked)
            {
                chkSELECT.Checked = false;
                for (Int32 i = 0; i < dgvCust.Rows.Count; i++)
                {
                    dgvCust.Rows[i].Cells[0].Value = false;
                }
            }
        }

        private void txtWAFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys only; MaxLength 10 bounds the length but not the value.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtWATo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void chkRANGE_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking opens the range boxes at 0 to 0, which covers only the first row, and shows
            // the current dgvWCust row count. That count is taken at tick time and is not
            // refreshed when the grid is rebound.
            if (chkRANGE.Checked)
            {
                txtWAFrom.Enabled = true;
                txtWATo.Enabled = true;
                txtWAFrom.Text = "0";
                txtWATo.Text = "0";
                lblWACount.Text = dgvWCust.Rows.Count.ToString();
                txtWAFrom.Focus();
            }
            // Unticking empties and disables the boxes, and btnSEND_Click then skips the range
            // branch.
            if (!chkRANGE.Checked)
            {
                txtWAFrom.Enabled = false;
                txtWATo.Enabled = false;
                txtWAFrom.Text = "";
                txtWATo.Text = "";
                lblWACount.Text = "0";
            }
        }

        /// <summary>
        /// Designer component container; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each combo's starting text is set before its TextChanged handler is
        /// attached, so building the form does not run the template or grid loads. dgvCust columns
        /// are tick, number and name, and dgvWCust adds Status as a fourth, matching the indexes
        /// the code reads.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SENDCUSTOMERMESSAGE));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.dgvCust = new DataGridView();
            this.Column3 = new DataGridViewCheckBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.btnCLOSE = new Button();
            this.btnRESET = new Button();
            this.btnSEND = new Button();
            this.txtPASSWORD = new TextBox();
            this.label3 = new Label();
            this.txtMESSAGE = new TextBox();
            this.label2 = new Label();
            this.chkAllCust = new CheckBox();
            this.txtMobile = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.cmbType = new ComboBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cmbUNICODE = new ComboBox();
            this.label8 = new Label();
            this.cmbFLASH = new ComboBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label12 = new Label();
            this.label14 = new Label();
            this.txtFROM = new TextBox();
            this.txtTO = new TextBox();
            this.chkINRANGE = new CheckBox();
            this.tabSMS = new TabControl();
            this.tbText = new TabPage();
            this.pbREFRESHMOBNO = new PictureBox();
            this.chkDESELECT = new CheckBox();
            this.chkSELECT = new CheckBox();
            this.tbWhatsapp = new TabPage();
            this.lblWACount = new Label();
            this.chkRANGE = new CheckBox();
            this.txtWATo = new TextBox();
            this.label20 = new Label();
            this.txtWAFrom = new TextBox();
            this.label21 = new Label();
            this.btnREMOVEPDF = new Button();
            this.btnREMOVEIMAGE = new Button();
            this.label19 = new Label();
            this.txtImagePath = new TextBox();
            this.btnBrowse = new Button();
            this.label18 = new Label();
            this.txtPath = new TextBox();
            this.txtWMOBILENO = new TextBox();
            this.label17 = new Label();
            this.chkWALLCUST = new CheckBox();
            this.label16 = new Label();
            this.txtWMessage = new TextBox();
            this.label15 = new Label();
            this.picturePhoto = new PictureBox();
            this.cmbFileType = new ComboBox();
            this.label13 = new Label();
            this.cmbWType = new ComboBox();
            this.label11 = new Label();
            this.chkWDESELECT = new CheckBox();
            this.chkWSELECT = new CheckBox();
            this.dgvWCust = new DataGridView();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).BeginInit();
            this.tabSMS.SuspendLayout();
            this.tbText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFRESHMOBNO)).BeginInit();
            this.tbWhatsapp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWCust)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(948, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "New";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::POS.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::POS.Properties.Resources.print;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Print";
            // 
            // dgvCust
            // 
            this.dgvCust.AllowUserToAddRows = false;
            this.dgvCust.AllowUserToDeleteRows = false;
            this.dgvCust.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvCust.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCust.ColumnHeadersHeight = 32;
            this.dgvCust.Columns.AddRange(new DataGridViewColumn[] {
            this.Column3,
            this.Column2,
            this.Column1});
            this.dgvCust.EnableHeadersVisualStyles = false;
            this.dgvCust.Location = new Point(522, 45);
            this.dgvCust.Name = "dgvCust";
            this.dgvCust.RowHeadersVisible = false;
            this.dgvCust.Size = new Size(402, 433);
            this.dgvCust.TabIndex = 24;
            this.dgvCust.CellClick += new DataGridViewCellEventHandler(this.dgvCust_CellClick);
            this.dgvCust.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvCust_DataBindingComplete);
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Choose";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 55;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Mobile No";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Customer Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 230;
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(856, 536);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 28;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ControlLightLight;
            this.btnRESET.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::POS.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(772, 536);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 45);
            this.btnRESET.TabIndex = 27;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnSEND
            // 
            this.btnSEND.BackColor = SystemColors.ControlLightLight;
            this.btnSEND.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSEND.ImageAlign = ContentAlignment.TopCenter;
            this.btnSEND.Location = new Point(688, 536);
            this.btnSEND.Name = "btnSEND";
            this.btnSEND.Size = new Size(85, 45);
            this.btnSEND.TabIndex = 26;
            this.btnSEND.Text = "SEND";
            this.btnSEND.TextAlign = ContentAlignment.BottomCenter;
            this.btnSEND.UseVisualStyleBackColor = false;
            this.btnSEND.Click += new EventHandler(this.btnSEND_Click);
            // 
            // txtPASSWORD
            // 
            this.txtPASSWORD.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPASSWORD.Location = new Point(7, 424);
            this.txtPASSWORD.Name = "txtPASSWORD";
            this.txtPASSWORD.Size = new Size(127, 27);
            this.txtPASSWORD.TabIndex = 7;
            this.txtPASSWORD.TabStop = false;
            this.txtPASSWORD.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Black;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(238, 70);
            this.label3.Name = "label3";
            this.label3.Size = new Size(178, 19);
            this.label3.TabIndex = 19;
            this.label3.Text = "TYPE MESSAGE BELOW";
            // 
            // txtMESSAGE
            // 
            this.txtMESSAGE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMESSAGE.Location = new Point(149, 91);
            this.txtMESSAGE.Multiline = true;
            this.txtMESSAGE.Name = "txtMESSAGE";
            this.txtMESSAGE.Size = new Size(370, 386);
            this.txtMESSAGE.TabIndex = 4;
            this.txtMESSAGE.TextChanged += new EventHandler(this.txtMESSAGE_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(3, 402);
            this.label2.Name = "label2";
            this.label2.Size = new Size(89, 19);
            this.label2.TabIndex = 17;
            this.label2.Text = "PASSWORD";
            // 
            // chkAllCust
            // 
            this.chkAllCust.AutoSize = true;
            this.chkAllCust.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkAllCust.Location = new Point(6, 66);
            this.chkAllCust.Name = "chkAllCust";
            this.chkAllCust.Size = new Size(138, 23);
            this.chkAllCust.TabIndex = 2;
            this.chkAllCust.Text = "ALL CUSTOMER";
            this.chkAllCust.UseVisualStyleBackColor = true;
            this.chkAllCust.CheckedChanged += new EventHandler(this.chkAllCust_CheckedChanged);
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMobile.Location = new Point(149, 8);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(627, 27);
            this.txtMobile.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(2, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(132, 19);
            this.label1.TabIndex = 14;
            this.label1.Text = "MOBILE NUMBER";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = SystemColors.HotTrack;
            this.label4.Location = new Point(1, 122);
            this.label4.Name = "label4";
            this.label4.Size = new Size(95, 19);
            this.label4.TabIndex = 25;
            this.label4.Text = "Char Count :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = SystemColors.Highlight;
            this.label5.Location = new Point(93, 124);
            this.label5.Name = "label5";
            this.label5.Size = new Size(18, 19);
            this.label5.TabIndex = 26;
            this.label5.Text = "0";
            // 
            // cmbType
            // 
            this.cmbType.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Default",
            "Offer",
            "Birthday",
            "Anniversary"});
            this.cmbType.Location = new Point(149, 37);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(178, 26);
            this.cmbType.TabIndex = 4;
            this.cmbType.Text = "--CHOOSE TYPE--";
            this.cmbType.TextChanged += new EventHandler(this.cmbType_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(1, 40);
            this.label6.Name = "label6";
            this.label6.Size = new Size(45, 19);
            this.label6.TabIndex = 27;
            this.label6.Text = "TYPE";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(1, 350);
            this.label7.Name = "label7";
            this.label7.Size = new Size(74, 19);
            this.label7.TabIndex = 29;
            this.label7.Text = "UNICODE";
            // 
            // cmbUNICODE
            // 
            this.cmbUNICODE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbUNICODE.FormattingEnabled = true;
            this.cmbUNICODE.Items.AddRange(new object[] {
            "true",
            "false",
            "0",
            "8"});
            this.cmbUNICODE.Location = new Point(5, 372);
            this.cmbUNICODE.Name = "cmbUNICODE";
            this.cmbUNICODE.Size = new Size(70, 27);
            this.cmbUNICODE.TabIndex = 8;
            this.cmbUNICODE.TabStop = false;
            this.cmbUNICODE.Text = "false";
            this.cmbUNICODE.KeyDown += new KeyEventHandler(this.cmbUNICODE_KeyDown);
            this.cmbUNICODE.KeyPress += new KeyPressEventHandler(this.cmbUNICODE_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(81, 350);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 19);
            this.label8.TabIndex = 31;
            this.label8.Text = "FLASH";
            // 
            // cmbFLASH
            // 
            this.cmbFLASH.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFLASH.FormattingEnabled = true;
            this.cmbFLASH.Items.AddRange(new object[] {
            "true",
            "false",
            "0",
            "1"});
            this.cmbFLASH.Location = new Point(85, 372);
            this.cmbFLASH.Name = "cmbFLASH";
            this.cmbFLASH.Size = new Size(56, 27);
            this.cmbFLASH.TabIndex = 9;
            this.cmbFLASH.TabStop = false;
            this.cmbFLASH.Text = "false";
            this.cmbFLASH.KeyDown += new KeyEventHandler(this.cmbFLASH_KeyDown);
            this.cmbFLASH.KeyPress += new KeyPressEventHandler(this.cmbFLASH_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = SystemColors.Highlight;
            this.label9.Location = new Point(3, 169);
            this.label9.Name = "label9";
            this.label9.Size = new Size(18, 19);
            this.label9.TabIndex = 33;
            this.label9.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = SystemColors.HotTrack;
            this.label10.Location = new Point(1, 149);
            this.label10.Name = "label10";
            this.label10.Size = new Size(114, 19);
            this.label10.TabIndex = 32;
            this.label10.Text = "Count Contact :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = SystemColors.HotTrack;
            this.label12.Location = new Point(1, 198);
            this.label12.Name = "label12";
            this.label12.Size = new Size(55, 19);
            this.label12.TabIndex = 34;
            this.label12.Text = "FROM:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = SystemColors.HotTrack;
            this.label14.Location = new Point(1, 245);
            this.label14.Name = "label14";
            this.label14.Size = new Size(32, 19);
            this.label14.TabIndex = 36;
            this.label14.Text = "TO:";
            // 
            // txtFROM
            // 
            this.txtFROM.Location = new Point(6, 220);
            this.txtFROM.Name = "txtFROM";
            this.txtFROM.Size = new Size(100, 22);
            this.txtFROM.TabIndex = 5;
            this.txtFROM.KeyPress += new KeyPressEventHandler(this.txtFROM_KeyPress);
            // 
            // txtTO
            // 
            this.txtTO.Location = new Point(6, 267);
            this.txtTO.Name = "txtTO";
            this.txtTO.Size = new Size(100, 22);
            this.txtTO.TabIndex = 6;
            this.txtTO.KeyPress += new KeyPressEventHandler(this.txtTO_KeyPress);
            // 
            // chkINRANGE
            // 
            this.chkINRANGE.AutoSize = true;
            this.chkINRANGE.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkINRANGE.Location = new Point(6, 91);
            this.chkINRANGE.Name = "chkINRANGE";
            this.chkINRANGE.Size = new Size(98, 23);
            this.chkINRANGE.TabIndex = 3;
            this.chkINRANGE.Text = "IN RANGE";
            this.chkINRANGE.UseVisualStyleBackColor = true;
            this.chkINRANGE.CheckedChanged += new EventHandler(this.chkINRANGE_CheckedChanged);
            // 
            // tabSMS
            // 
            this.tabSMS.Controls.Add(this.tbText);
            this.tabSMS.Controls.Add(this.tbWhatsapp);
            this.tabSMS.Location = new Point(7, 28);
            this.tabSMS.Name = "tabSMS";
            this.tabSMS.SelectedIndex = 0;
            this.tabSMS.Size = new Size(935, 508);
            this.tabSMS.TabIndex = 37;
            this.tabSMS.SelectedIndexChanged += new EventHandler(this.tabSMS_SelectedIndexChanged);
            // 
            // tbText
            // 
            this.tbText.Controls.Add(this.pbREFRESHMOBNO);
            this.tbText.Controls.Add(this.chkDESELECT);
            this.tbText.Controls.Add(this.chkSELECT);
            this.tbText.Controls.Add(this.txtMobile);
            this.tbText.Controls.Add(this.cmbFLASH);
            this.tbText.Controls.Add(this.txtTO);
            this.tbText.Controls.Add(this.cmbUNICODE);
            this.tbText.Controls.Add(this.txtPASSWORD);
            this.tbText.Controls.Add(this.label8);
            this.tbText.Controls.Add(this.label2);
            this.tbText.Controls.Add(this.chkINRANGE);
            this.tbText.Controls.Add(this.label14);
            this.tbText.Controls.Add(this.label7);
            this.tbText.Controls.Add(this.txtFROM);
            this.tbText.Controls.Add(this.label1);
            this.tbText.Controls.Add(this.cmbType);
            this.tbText.Controls.Add(this.label12);
            this.tbText.Controls.Add(this.chkAllCust);
            this.tbText.Controls.Add(this.label9);
            this.tbText.Controls.Add(this.label6);
            this.tbText.Controls.Add(this.label10);
            this.tbText.Controls.Add(this.dgvCust);
            this.tbText.Controls.Add(this.txtMESSAGE);
            this.tbText.Controls.Add(this.label3);
            this.tbText.Controls.Add(this.label4);
            this.tbText.Controls.Add(this.label5);
            this.tbText.Location = new Point(4, 23);
            this.tbText.Name = "tbText";
            this.tbText.Padding = new Padding(3);
            this.tbText.Size = new Size(927, 481);
            this.tbText.TabIndex = 0;
            this.tbText.Text = "Text Message";
            this.tbText.UseVisualStyleBackColor = true;
            // 
            // pbREFRESHMOBNO
            // 
            this.pbREFRESHMOBNO.Image = global::POS.Properties.Resources.refresh;
            this.pbREFRESHMOBNO.Location = new Point(778, 11);
            this.pbREFRESHMOBNO.Name = "pbREFRESHMOBNO";
            this.pbREFRESHMOBNO.Size = new Size(23, 22);
            this.pbREFRESHMOBNO.TabIndex = 39;
            this.pbREFRESHMOBNO.TabStop = false;
            this.pbREFRESHMOBNO.Click += new EventHandler(this.pbREFRESHMOBNO_Click);
            // 
            // chkDESELECT
            // 
            this.chkDESELECT.AutoSize = true;
            this.chkDESELECT.BackColor = Color.Red;
            this.chkDESELECT.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkDESELECT.ForeColor = Color.White;
            this.chkDESELECT.Location = new Point(834, 23);
            this.chkDESELECT.Name = "chkDESELECT";
            this.chkDESELECT.Size = new Size(87, 20);
            this.chkDESELECT.TabIndex = 38;
            this.chkDESELECT.Text = "DESELECT";
            this.chkDESELECT.UseVisualStyleBackColor = false;
            this.chkDESELECT.CheckedChanged += new EventHandler(this.chkDESELECT_CheckedChanged);
            // 
            // chkSELECT
            // 
            this.chkSELECT.AutoSize = true;
            this.chkSELECT.BackColor = Color.Green;
            this.chkSELECT.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkSELECT.ForeColor = Color.White;
            this.chkSELECT.Location = new Point(834, 3);
            this.chkSELECT.Name = "chkSELECT";
            this.chkSELECT.Size = new Size(71, 20);
            this.chkSELECT.TabIndex = 37;
            this.chkSELECT.Text = "SELECT";
            this.chkSELECT.UseVisualStyleBackColor = false;
            this.chkSELECT.CheckedChanged += new EventHandler(this.chkSELECT_CheckedChanged);
            // 
            // tbWhatsapp
            // 
            this.tbWhatsapp.Controls.Add(this.lblWACount);
            this.tbWhatsapp.Controls.Add(this.chkRANGE);
            this.tbWhatsapp.Controls.Add(this.txtWATo);
            this.tbWhatsapp.Controls.Add(this.label20);
            this.tbWhatsapp.Controls.Add(this.txtWAFrom);
            this.tbWhatsapp.Controls.Add(this.label21);
            this.tbWhatsapp.Controls.Add(this.btnREMOVEPDF);
            this.tbWhatsapp.Controls.Add(this.btnREMOVEIMAGE);
            this.tbWhatsapp.Controls.Add(this.label19);
            this.tbWhatsapp.Controls.Add(this.txtImagePath);
            this.tbWhatsapp.Controls.Add(this.btnBrowse);
            this.tbWhatsapp.Controls.Add(this.label18);
            this.tbWhatsapp.Controls.Add(this.txtPath);
            this.tbWhatsapp.Controls.Add(this.txtWMOBILENO);
            this.tbWhatsapp.Controls.Add(this.label17);
            this.tbWhatsapp.Controls.Add(this.chkWALLCUST);
            this.tbWhatsapp.Controls.Add(this.label16);
            this.tbWhatsapp.Controls.Add(this.txtWMessage);
            this.tbWhatsapp.Controls.Add(this.label15);
            this.tbWhatsapp.Controls.Add(this.picturePhoto);
            this.tbWhatsapp.Controls.Add(this.cmbFileType);
            this.tbWhatsapp.Controls.Add(this.label13);
            this.tbWhatsapp.Controls.Add(this.cmbWType);
            this.tbWhatsapp.Controls.Add(this.label11);
            this.tbWhatsapp.Controls.Add(this.chkWDESELECT);
            this.tbWhatsapp.Controls.Add(this.chkWSELECT);
            this.tbWhatsapp.Controls.Add(this.dgvWCust);
            this.tbWhatsapp.Location = new Point(4, 23);
            this.tbWhatsapp.Name = "tbWhatsapp";
            this.tbWhatsapp.Padding = new Padding(3);
            this.tbWhatsapp.Size = new Size(927, 481);
            this.tbWhatsapp.TabIndex = 1;
            this.tbWhatsapp.Text = "Whats App";
            this.tbWhatsapp.UseVisualStyleBackColor = true;
            // 
            // lblWACount
            // 
            this.lblWACount.AutoSize = true;
            this.lblWACount.Font = new Font("Cambria", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWACount.ForeColor = Color.Purple;
            this.lblWACount.Location = new Point(5, 45);
            this.lblWACount.Name = "lblWACount";
            this.lblWACount.Size = new Size(18, 20);
            this.lblWACount.TabIndex = 106;
            this.lblWACount.Text = "0";
            // 
            // chkRANGE
            // 
            this.chkRANGE.AutoSize = true;
            this.chkRANGE.BackColor = Color.Blue;
            this.chkRANGE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkRANGE.ForeColor = Color.White;
            this.chkRANGE.Location = new Point(144, 38);
            this.chkRANGE.Name = "chkRANGE";
            this.chkRANGE.Size = new Size(69, 20);
            this.chkRANGE.TabIndex = 104;
            this.chkRANGE.Text = "RANGE";
            this.chkRANGE.UseVisualStyleBackColor = false;
            this.chkRANGE.CheckedChanged += new EventHandler(this.chkRANGE_CheckedChanged);
            // 
            // txtWATo
            // 
            this.txtWATo.Enabled = false;
            this.txtWATo.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWATo.Location = new Point(422, 34);
            this.txtWATo.MaxLength = 10;
            this.txtWATo.Name = "txtWATo";
            this.txtWATo.Size = new Size(80, 27);
            this.txtWATo.TabIndex = 101;
            this.txtWATo.KeyPress += new KeyPressEventHandler(this.txtWATo_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = SystemColors.HotTrack;
            this.label20.Location = new Point(372, 38);
            this.label20.Name = "label20";
            this.label20.Size = new Size(32, 19);
            this.label20.TabIndex = 103;
            this.label20.Text = "TO:";
            // 
            // txtWAFrom
            // 
            this.txtWAFrom.Enabled = false;
            this.txtWAFrom.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWAFrom.Location = new Point(278, 34);
            this.txtWAFrom.MaxLength = 10;
            this.txtWAFrom.Name = "txtWAFrom";
            this.txtWAFrom.Size = new Size(80, 27);
            this.txtWAFrom.TabIndex = 100;
            this.txtWAFrom.KeyPress += new KeyPressEventHandler(this.txtWAFrom_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = SystemColors.HotTrack;
            this.label21.Location = new Point(218, 38);
            this.label21.Name = "label21";
            this.label21.Size = new Size(55, 19);
            this.label21.TabIndex = 102;
            this.label21.Text = "FROM:";
            // 
            // btnREMOVEPDF
            // 
            this.btnREMOVEPDF.BackColor = SystemColors.ButtonHighlight;
            this.btnREMOVEPDF.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnREMOVEPDF.Location = new Point(774, 203);
            this.btnREMOVEPDF.Name = "btnREMOVEPDF";
            this.btnREMOVEPDF.Size = new Size(72, 29);
            this.btnREMOVEPDF.TabIndex = 17;
            this.btnREMOVEPDF.TabStop = false;
            this.btnREMOVEPDF.Text = "REMOVE";
            this.btnREMOVEPDF.UseVisualStyleBackColor = false;
            this.btnREMOVEPDF.Click += new EventHandler(this.btnREMOVEPDF_Click);
            // 
            // btnREMOVEIMAGE
            // 
            this.btnREMOVEIMAGE.BackColor = SystemColors.ButtonHighlight;
            this.btnREMOVEIMAGE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnREMOVEIMAGE.Location = new Point(849, 130);
            this.btnREMOVEIMAGE.Name = "btnREMOVEIMAGE";
            this.btnREMOVEIMAGE.Size = new Size(72, 38);
            this.btnREMOVEIMAGE.TabIndex = 14;
            this.btnREMOVEIMAGE.TabStop = false;
            this.btnREMOVEIMAGE.Text = "REMOVE";
            this.btnREMOVEIMAGE.UseVisualStyleBackColor = false;
            this.btnREMOVEIMAGE.Click += new EventHandler(this.btnREMOVEIMAGE_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new Point(520, 149);
            this.label19.Name = "label19";
            this.label19.Size = new Size(97, 19);
            this.label19.TabIndex = 99;
            this.label19.Text = "IMAGE PATH";
            // 
            // txtImagePath
            // 
            this.txtImagePath.Enabled = false;
            this.txtImagePath.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtImagePath.Location = new Point(524, 171);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.Size = new Size(322, 26);
            this.txtImagePath.TabIndex = 15;
            this.txtImagePath.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = SystemColors.ButtonHighlight;
            this.btnBrowse.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new Point(703, 203);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(72, 29);
            this.btnBrowse.TabIndex = 16;
            this.btnBrowse.TabStop = false;
            this.btnBrowse.Text = "BROWSE";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(520, 211);
            this.label18.Name = "label18";
            this.label18.Size = new Size(110, 19);
            this.label18.TabIndex = 96;
            this.label18.Text = "ATTACH (PDF)";
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.Location = new Point(524, 233);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(322, 26);
            this.txtPath.TabIndex = 18;
            this.txtPath.TabStop = false;
            // 
            // txtWMOBILENO
            // 
            this.txtWMOBILENO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWMOBILENO.Location = new Point(278, 5);
            this.txtWMOBILENO.MaxLength = 15;
            this.txtWMOBILENO.Name = "txtWMOBILENO";
            this.txtWMOBILENO.Size = new Size(224, 27);
            this.txtWMOBILENO.TabIndex = 11;
            this.txtWMOBILENO.KeyPress += new KeyPressEventHandler(this.txtWMOBILENO_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(141, 9);
            this.label17.Name = "label17";
            this.label17.Size = new Size(132, 19);
            this.label17.TabIndex = 94;
            this.label17.Text = "MOBILE NUMBER";
            // 
            // chkWALLCUST
            // 
            this.chkWALLCUST.AutoSize = true;
            this.chkWALLCUST.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkWALLCUST.Location = new Point(509, 270);
            this.chkWALLCUST.Name = "chkWALLCUST";
            this.chkWALLCUST.Size = new Size(138, 23);
            this.chkWALLCUST.TabIndex = 19;
            this.chkWALLCUST.Text = "ALL CUSTOMER";
            this.chkWALLCUST.UseVisualStyleBackColor = true;
            this.chkWALLCUST.CheckedChanged += new EventHandler(this.chkWALLCUST_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Black;
            this.label16.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = Color.White;
            this.label16.Location = new Point(668, 272);
            this.label16.Name = "label16";
            this.label16.Size = new Size(178, 19);
            this.label16.TabIndex = 90;
            this.label16.Text = "TYPE MESSAGE BELOW";
            // 
            // txtWMessage
            // 
            this.txtWMessage.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWMessage.Location = new Point(508, 293);
            this.txtWMessage.Multiline = true;
            this.txtWMessage.Name = "txtWMessage";
            this.txtWMessage.Size = new Size(413, 158);
            this.txtWMessage.TabIndex = 20;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(520, 92);
            this.label15.Name = "label15";
            this.label15.Size = new Size(117, 19);
            this.label15.TabIndex = 88;
            this.label15.Text = "CHOOSE IMAGE";
            // 
            // picturePhoto
            // 
            this.picturePhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picturePhoto.Enabled = false;
            this.picturePhoto.Location = new Point(668, 62);
            this.picturePhoto.Name = "picturePhoto";
            this.picturePhoto.Size = new Size(178, 106);
            this.picturePhoto.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picturePhoto.TabIndex = 87;
            this.picturePhoto.TabStop = false;
            this.picturePhoto.Click += new EventHandler(this.picturePhoto_Click);
            // 
            // cmbFileType
            // 
            this.cmbFileType.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Items.AddRange(new object[] {
            "Text",
            "Image",
            "Pdf"});
            this.cmbFileType.Location = new Point(668, 33);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new Size(178, 26);
            this.cmbFileType.TabIndex = 13;
            this.cmbFileType.Text = "Text";
            this.cmbFileType.TextChanged += new EventHandler(this.cmbFileType_TextChanged);
            this.cmbFileType.KeyDown += new KeyEventHandler(this.cmbFileType_KeyDown);
            this.cmbFileType.KeyPress += new KeyPressEventHandler(this.cmbFileType_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(520, 36);
            this.label13.Name = "label13";
            this.label13.Size = new Size(81, 19);
            this.label13.TabIndex = 44;
            this.label13.Text = "FILE TYPE";
            // 
            // cmbWType
            // 
            this.cmbWType.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbWType.FormattingEnabled = true;
            this.cmbWType.Items.AddRange(new object[] {
            "Default",
            "Offer",
            "Birthday",
            "Anniversary"});
            this.cmbWType.Location = new Point(668, 4);
            this.cmbWType.Name = "cmbWType";
            this.cmbWType.Size = new Size(178, 26);
            this.cmbWType.TabIndex = 12;
            this.cmbWType.Text = "--CHOOSE TYPE--";
            this.cmbWType.TextChanged += new EventHandler(this.cmbWType_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(520, 7);
            this.label11.Name = "label11";
            this.label11.Size = new Size(45, 19);
            this.label11.TabIndex = 42;
            this.label11.Text = "TYPE";
            // 
            // chkWDESELECT
            // 
            this.chkWDESELECT.AutoSize = true;
            this.chkWDESELECT.BackColor = Color.Red;
            this.chkWDESELECT.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkWDESELECT.ForeColor = Color.White;
            this.chkWDESELECT.Location = new Point(6, 23);
            this.chkWDESELECT.Name = "chkWDESELECT";
            this.chkWDESELECT.Size = new Size(87, 20);
            this.chkWDESELECT.TabIndex = 40;
            this.chkWDESELECT.Text = "DESELECT";
            this.chkWDESELECT.UseVisualStyleBackColor = false;
            this.chkWDESELECT.CheckedChanged += new EventHandler(this.chkWDESELECT_CheckedChanged);
            // 
            // chkWSELECT
            // 
            this.chkWSELECT.AutoSize = true;
            this.chkWSELECT.BackColor = Color.Green;
            this.chkWSELECT.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkWSELECT.ForeColor = Color.White;
            this.chkWSELECT.Location = new Point(6, 3);
            this.chkWSELECT.Name = "chkWSELECT";
            this.chkWSELECT.Size = new Size(71, 20);
            this.chkWSELECT.TabIndex = 39;
            this.chkWSELECT.Text = "SELECT";
            this.chkWSELECT.UseVisualStyleBackColor = false;
            this.chkWSELECT.CheckedChanged += new EventHandler(this.chkWSELECT_CheckedChanged);
            // 
            // dgvWCust
            // 
            this.dgvWCust.AllowUserToAddRows = false;
            this.dgvWCust.AllowUserToDeleteRows = false;
            this.dgvWCust.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvWCust.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWCust.ColumnHeadersHeight = 32;
            this.dgvWCust.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column4});
            this.dgvWCust.EnableHeadersVisualStyles = false;
            this.dgvWCust.Location = new Point(6, 65);
            this.dgvWCust.Name = "dgvWCust";
            this.dgvWCust.RowHeadersVisible = false;
            this.dgvWCust.Size = new Size(496, 413);
            this.dgvWCust.TabIndex = 25;
            this.dgvWCust.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvWCust_DataBindingComplete);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Choose";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 55;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Mobile No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Customer Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 245;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Status";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 70;
            // 
            // SENDCUSTOMERMESSAGE
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(948, 585);
            this.Controls.Add(this.tabSMS);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSEND);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SENDCUSTOMERMESSAGE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SEND MESSAGE TO CUSTOMER";
            this.Load += new EventHandler(this.SENDCUSTOMERMESSAGE_Load);
            this.KeyDown += new KeyEventHandler(this.SENDCUSTOMERMESSAGE_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).EndInit();
            this.tabSMS.ResumeLayout(false);
            this.tbText.ResumeLayout(false);
            this.tbText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFRESHMOBNO)).EndInit();
            this.tbWhatsapp.ResumeLayout(false);
            this.tbWhatsapp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWCust)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls. For the grid column fields, the order in each AddRange sets
        /// the cell index that the send and select code reads.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private DataGridView dgvCust;
        private Button btnCLOSE;
        private Button btnRESET;
        private Button btnSEND;
        private TextBox txtPASSWORD;
        private Label label3;
        private TextBox txtMESSAGE;
        private Label label2;
        private CheckBox chkAllCust;
        private TextBox txtMobile;
        private Label label1;
        private Label label4;
        private Label label5;
        private ComboBox cmbType;
        private Label label6;
        private Label label7;
        private ComboBox cmbUNICODE;
        private Label label8;
        private ComboBox cmbFLASH;
        private Label label9;
        private Label label10;
        private Label label12;
        private Label label14;
        private TextBox txtFROM;
        private TextBox txtTO;
        private CheckBox chkINRANGE;
        private DataGridViewCheckBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column1;
        private TabControl tabSMS;
        private TabPage tbText;
        private TabPage tbWhatsapp;
        private CheckBox chkDESELECT;
        private CheckBox chkSELECT;
        private PictureBox pbREFRESHMOBNO;
        /// <summary>
        /// Second-tab grid: column 0 holds the ticks, 1 the number, 2 the name, and 3 receives each
        /// send's result.
        /// </summary>
        private DataGridView dgvWCust;
        private CheckBox chkWDESELECT;
        private CheckBox chkWSELECT;
        private ComboBox cmbWType;
        private Label label11;
        private ComboBox cmbFileType;
        private Label label13;
        private PictureBox picturePhoto;
        private Label label15;
        private TextBox txtWMessage;
        private Label label16;
        private CheckBox chkWALLCUST;
        private TextBox txtWMOBILENO;
        private Label label17;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column4;
        private TextBox txtPath;
        private Label label18;
        private Button btnBrowse;
        private Label label19;
        private TextBox txtImagePath;
        private Button btnREMOVEIMAGE;
        private Button btnREMOVEPDF;
        /// <summary>
        /// Range boxes for the second tab, disabled until chkRANGE is ticked and limited to 10
        /// digits each.
        /// </summary>
        private TextBox txtWATo;
        private Label label20;
        private TextBox txtWAFrom;
        private Label label21;
        private CheckBox chkRANGE;
        private Label lblWACount;
    }
}
