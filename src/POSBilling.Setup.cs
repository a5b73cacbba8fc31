/*
 * Sets up the billing form: it loads lookup lists into combo boxes, reads per-machine and per-firm
 * switches through stored procedures, and drives either a serial pole display or a customer
 * display form on another monitor. Most of the database routines share the form's con and cmd
 * fields, fill a data set, copy one value into a string field, and close con in a finally block so
 * the next routine finds it closed. Switches are kept as strings and compared with "True"; a
 * missing row leaves "False" or "N". DISPLAY and CLEAR use comport and codepage, which ITEMCONN or
 * PDSELECT must set first, and EXTENDEDDISPLAY uses screenno from PDSELECT. Most failures are
 * shown in a message box rather than rethrown, and checkBill reports any failure as a duplicate.
 */
namespace POS
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Microsoft.VisualBasic;
    using OfficeOpenXml;
    using POS.CLASS;
    using POS.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Management;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class POSBilling : Form
    {
        /// <summary>
        /// Walks the control tree depth-first and hooks an Enter handler to each TextBox,
        /// RichTextBox and ComboBox. A control that matches one of the three types is not searched
        /// further, because only unmatched controls with children reach the recursive branch. Each
        /// call adds one more subscription per control, so running it twice on the same tree makes
        /// each handler fire twice.
        /// </summary>
        private void AttachEventsToAllTextBoxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBox)
                {
                    c.Enter += TextBox_Enter;
                }
                else if (c is RichTextBox)
                {
                    c.Enter += RichTextBox_Enter;
                }
                else if (c is ComboBox)
                {
                    c.Enter += ComboBox_Enter;
                }
                else if (c.HasChildren)
                {
                    AttachEventsToAllTextBoxes(c); // recursive for containers
                }
            }
        }
        /// <summary>
        /// The as-cast yields null for any other sender, so the handler does nothing then;
        /// otherwise the whole text is selected and the next keystroke replaces it.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }
        private void RichTextBox_Enter(object sender, EventArgs e)
        {
            // Unlike the other two handlers, this one moves the caret to the end instead of
            // selecting everything, which suits multi-line text that is appended to.
            if (sender is RichTextBox rtb)
            {
                // BeginInvoke posts the caret move to the message queue, so it runs after the
                // Enter event has returned and the focus change has been processed, not inside the
                // event.
                rtb.BeginInvoke(new Action(() =>
                {
                    // Setting SelectionStart to TextLength leaves an empty selection after the
                    // last character, and ScrollToCaret scrolls that point into view.
                    rtb.SelectionStart = rtb.TextLength;
                    rtb.ScrollToCaret();
                }));
            }
        }
        private void ComboBox_Enter(object sender, EventArgs e)
        {
            (sender as ComboBox)?.SelectAll();
        }


        /// <summary>
        /// Loads the order types flagged IsShow, sorted by name, into cmbOrderType and selects the
        /// first. When the query returns no rows, the combo keeps whatever source and selection it
        /// had.
        /// </summary>
        private void ADDORDERTYPE()
        {
            try
            {
                string adsel = "select Order_Type from AUTO_ORDERTYPE where IsShow=@IsShow order by Order_Type";
                // Fill opens con when it is closed and puts it back in the state it found it in;
                // the finally block closes con in either case.
                da = new SqlDataAdapter(adsel, con);
                da.SelectCommand.Parameters.AddWithValue("@IsShow", "True");
                 dsORDERTYPE = new DataSet();
                da.Fill(dsORDERTYPE, "AUTO_ORDERTYPE");

                if (dsORDERTYPE.Tables["AUTO_ORDERTYPE"].Rows.Count > 0)
                {
                    // The DataTable is bound directly, DisplayMember picks the column to show, and
                    // index 0 is the alphabetically first order type.
                    cmbOrderType.DataSource = dsORDERTYPE.Tables["AUTO_ORDERTYPE"];
                    cmbOrderType.DisplayMember = "Order_Type";
                    cmbOrderType.SelectedIndex = 0;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2765", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2769", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads three switches through ATTRIBUTESRECORD, each keyed by attribute name, machine
        /// name and firm, then shows or hides the matching label and value controls. Only the exact
        /// string "True" shows a group; a missing row stores "False", and any other value such as
        /// "1" hides the group as well.
        /// </summary>
        private void SHOWVISIBLE()
        {
            try
            {

                // A fresh command and adapter are built for each lookup, so the parameters added
                // for one attribute do not carry over into the next call.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show POS Service Charge");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Only the first row's Active column is used, even if the procedure returns
                    // more than one row.
                    showSChrg = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    showSChrg = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Purchase Cost");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    showpcost = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    showpcost = "False";
                }


                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    showmrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    showmrp = "False";
                }


                // The service-charge switch controls three label/textbox pairs: insurance, PF and
                // freight. Hiding them leaves any text already in the boxes unchanged.
                if (showSChrg == "True")
                {
                    label56.Visible = true;
                    txtInsurance.Visible = true;

                    label57.Visible = true;
                    txtPF.Visible = true;

                    label4.Visible = true;
                    txtFreight.Visible = true;
                }
                else
                {
                    label56.Visible = false;
                    txtInsurance.Visible = false;

                    label57.Visible = false;
                    txtPF.Visible = false;

                    label4.Visible = false;
                    txtFreight.Visible = false;
                }



                // The purchase-cost switch controls three label/value pairs: the last purchase
                // cost, the purchase GST and the purchase cost.
                if (showpcost == "True")
                {
                    label24.Visible = true;
                    lblLPurCost.Visible = true;

                    label1.Visible = true;
                    lblPurGST.Visible = true;

                    label46.Visible = true;
                    lblPurCost.Visible = true;
                }
                else
                {
                    label24.Visible = false;
                    lblLPurCost.Visible = false;


                    label1.Visible = false;
                    lblPurGST.Visible = false;


                    label46.Visible = false;
                    lblPurCost.Visible = false;
                }


                // The MRP switch controls a single label/value pair.
                if (showmrp == "True")
                {
                    label21.Visible = true;
                    lblMRP.Visible = true;
                }
                else
                {
                    label21.Visible = false;
                    lblMRP.Visible = false;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3211", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3215", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists the invoice types ordered by DefInvType descending, so the row with the highest
        /// DefInvType comes first and becomes the default selection. For example, if one type has
        /// DefInvType 1 and the rest have 0, that type is selected. With no rows the combo is left
        /// as it was.
        /// </summary>
        private void BINDINVOICETYPE()
        {
            try
            {
                string invtypesel = "select InvoiceType from AUTO_InvoiceType Order By DefInvType DESC";
                da = new SqlDataAdapter(invtypesel, con);
                dsINVTYPE = new DataSet();
                da.Fill(dsINVTYPE, "AUTO_InvoiceType");

                if (dsINVTYPE.Tables["AUTO_InvoiceType"].Rows.Count > 0)
                {
                    cmbInvType.DataSource = dsINVTYPE.Tables["AUTO_InvoiceType"];
                    cmbInvType.DisplayMember = "InvoiceType";
                    cmbInvType.SelectedIndex = 0;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2927", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2931", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();

            }
        }


        /// <summary>
        /// Reads this machine's local database row for ServerId "1" and builds iconn from it. The
        /// stored password is passed through EDLConn.Decrypt before it goes into the connection
        /// string. The same row supplies comport and codepage, which DISPLAY and CLEAR use. The
        /// connection is only created here, not opened.
        /// </summary>
        private void ITEMCONN()
        {
            try
            {
                string srv = "";
                string db = "";
                string uid = "";
                string pwd = "";

                string selectServerDetailLDB = "select ServerNameldb,dbnameldb,uidldb,pwdldb,PORT,CODEPAGE from LOCAL_DB where mnameldb=@mnameldb and ServerId=@ServerId";

                da = new SqlDataAdapter(selectServerDetailLDB, con);
                da.SelectCommand.Parameters.AddWithValue("@mnameldb", mname);
                da.SelectCommand.Parameters.AddWithValue("@ServerId", "1");
                ds = new DataSet();
                da.Fill(ds);
                // If no row matches, srv, db, uid and pwd stay empty and iconn is still built from
                // them, while comport and codepage keep whatever values they had before.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    srv = ds.Tables[0].Rows[0]["ServerNameldb"].ToString();
                    db = ds.Tables[0].Rows[0]["dbnameldb"].ToString();
                    uid = ds.Tables[0].Rows[0]["uidldb"].ToString();
                    pwd = EDLConn.Decrypt(ds.Tables[0].Rows[0]["pwdldb"].ToString());
                    comport = ds.Tables[0].Rows[0]["PORT"].ToString();
                    codepage = ds.Tables[0].Rows[0]["CODEPAGE"].ToString();
                }
                // Each value is placed between single quotes inside the connection string.
                iconn = new SqlConnection("Server='" + srv + "';database='" + db + "';uid='" + uid + "';pwd='" + pwd + "'");

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2991", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 2995", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills txtCode's autocomplete list from the firm's active items. When scc is "True" the
        /// suggestions are distinct Short_Code values; otherwise they are distinct Description
        /// values. The two branches differ only in the column selected.
        /// </summary>
        private void ITEMBIND()
        {
            try
            {
                if (scc == "True")
                {
                    AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                    string selValCode = "select distinct Short_Code from APOS_Item_Master where Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(selValCode, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // DISTINCT in the query already removes duplicates, so each row's first column
                    // is added as it comes.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        col.Add(dt.Rows[i][0].ToString());

                    }
                    // Suggest mode shows a drop-down of matches without completing the text
                    // inline, and CustomSource makes the box use the collection assigned next.
                    txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCode.AutoCompleteCustomSource = col;
                }
                else
                {
                    AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                    string selValCode = "select distinct Description from APOS_Item_Master where Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(selValCode, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        col.Add(dt.Rows[i][0].ToString());
                    }
                    txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCode.AutoCompleteCustomSource = col;

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3226", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3230", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                iconn.Close();
            }
        }

        /// <summary>
        /// Looks up a discount that applies at this moment for the current POS code and firm. The
        /// current date must lie between FrmDate and ToDate, the time of day between FrmTime and
        /// ToTime, and the lower-cased weekday name must appear in the comma-separated Discday
        /// list, which [dbo].[Split] turns into rows of a DATA column. For example, with Discday
        /// "monday,friday" and an English session language, a Friday gives datename "Friday",
        /// lowered to "friday", which matches.
        /// </summary>
        private void DISCCHECK()
        {
            try
            {
                string selectdisc = "select DiscCode,DiscType from AUTO_CHECKDISC where POS_Code=@POS_Code and Firm=@Firm and Active='Active' and (getdate() between FrmDate and ToDate) and (convert(time,getdate()) between FrmTime and ToTime) and Lower(datename(dw,getdate())) in (select [DATA] from [dbo].[Split](Discday,','))";
                da = new SqlDataAdapter(selectdisc, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_CHECKDISC");
                // The first matching row's DiscCode and DiscType are kept. The query has no ORDER
                // BY, so which match comes first is left to the server. With no match, both fields
                // become "N".
                if (ds.Tables["AUTO_CHECKDISC"].Rows.Count > 0)
                {
                    cdisccode = ds.Tables["AUTO_CHECKDISC"].Rows[0]["DiscCode"].ToString();
                    cdisctype = ds.Tables["AUTO_CHECKDISC"].Rows[0]["DiscType"].ToString();
                }
                else
                {
                    cdisccode = "N";
                    cdisctype = "N";
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3054", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3058", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads the "Item Line Discount" switch for this machine and firm into lid, in the same
        /// way as the lookups in SHOWVISIBLE; a missing row gives "False".
        /// </summary>
        private void ITEMLID()
        {
            
            try
            {
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Item Line Discount");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    lid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    lid = "False";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3090", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3094", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Calls SP_EDSELECT for the "Pole Display" settings of this machine and firm. It passes
        /// four inputs and declares seventeen output parameters, and reads ten of them back into
        /// form fields. If the settings switch the pole display on, the device is cleared and the
        /// two stored message lines are written to it.
        /// </summary>
        private void PDSELECT()
        {
            try
            {
                cmd = new SqlCommand("SP_EDSELECT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Pole Display");
                cmd.Parameters.AddWithValue("@EDType", "Pole Display");
                cmd.Parameters.AddWithValue("@MName", mname);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // The sizes declared on the string output parameters limit how much of each
                // returned string is read back, for example 45 characters for each message line.
                cmd.Parameters.Add("@ActivatePD", SqlDbType.Bit);
                cmd.Parameters.Add("@ActivateCD", SqlDbType.Bit);
                cmd.Parameters.Add("@MsgL1", SqlDbType.NVarChar, 45);
                cmd.Parameters.Add("@MsgL2", SqlDbType.NVarChar, 45);
                cmd.Parameters.Add("@SetDefault", SqlDbType.Bit);
                cmd.Parameters.Add("@ComPort", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@CodePage", SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@ScreenNo", SqlDbType.Int);
                cmd.Parameters.Add("@POSScreenDisplay", SqlDbType.Bit);
                cmd.Parameters.Add("@BillQRDisplay", SqlDbType.Bit);
                cmd.Parameters.Add("@DefaultScreenDisplay", SqlDbType.Bit);
                cmd.Parameters.Add("@StartSequence", SqlDbType.Int);
                cmd.Parameters.Add("@EndSequence", SqlDbType.Int);
                cmd.Parameters.Add("@OutputString", SqlDbType.NVarChar, 45);
                cmd.Parameters.Add("@CommParameterSetting", SqlDbType.VarChar, 45);
                cmd.Parameters.Add("@SerialPort", SqlDbType.VarChar, 20);
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                // Marking these parameters as Output makes ADO.NET copy the procedure's values
                // into each Value once ExecuteNonQuery has finished.
                cmd.Parameters["@ActivatePD"].Direction = ParameterDirection.Output;
                cmd.Parameters["@ActivateCD"].Direction = ParameterDirection.Output;
                cmd.Parameters["@MsgL1"].Direction = ParameterDirection.Output;
                cmd.Parameters["@MsgL2"].Direction = ParameterDirection.Output;
                cmd.Parameters["@SetDefault"].Direction = ParameterDirection.Output;
                cmd.Parameters["@ComPort"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CodePage"].Direction = ParameterDirection.Output;
                cmd.Parameters["@ScreenNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@POSScreenDisplay"].Direction = ParameterDirection.Output;
                cmd.Parameters["@BillQRDisplay"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DefaultScreenDisplay"].Direction = ParameterDirection.Output;
                cmd.Parameters["@StartSequence"].Direction = ParameterDirection.Output;
                cmd.Parameters["@EndSequence"].Direction = ParameterDirection.Output;
                cmd.Parameters["@OutputString"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CommParameterSetting"].Direction = ParameterDirection.Output;
                cmd.Parameters["@SerialPort"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                // Unlike Fill, ExecuteNonQuery needs an open connection, so con is opened
                // explicitly here and closed as soon as the call returns.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // A non-empty TEXTRETURN is taken to mean that settings were found; a DBNull value
                // converts to an empty string. When it is empty, every field keeps its earlier
                // value. GETDEFAULTCUST uses the opposite rule, where an empty TEXTRETURN means
                // success.
                if (!string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    pdactivate = cmd.Parameters["@ActivatePD"].Value.ToString();
                    cdactivate = cmd.Parameters["@ActivateCD"].Value.ToString();
                    pdtext1 = cmd.Parameters["@MsgL1"].Value.ToString();
                    pdtext2 = cmd.Parameters["@MsgL2"].Value.ToString();
                    pddefmsg = cmd.Parameters["@SetDefault"].Value.ToString();
                    comport = cmd.Parameters["@ComPort"].Value.ToString();
                    codepage = cmd.Parameters["@CodePage"].Value.ToString();
                    // A DBNull ScreenNo converts to an empty string, and Convert.ToInt32 then
                    // throws FormatException. The general handler reports it as ERROR 3295, and
                    // the fields assigned before this line keep their new values.
                    screenno = Convert.ToInt32(cmd.Parameters["@ScreenNo"].Value.ToString());
                    posscreendisplay = cmd.Parameters["@POSScreenDisplay"].Value.ToString();
                    billqrdisplay = cmd.Parameters["@BillQRDisplay"].Value.ToString();


                    // CLEAR and DISPLAY each open and close serialPort1 themselves, so they run
                    // one after the other here, not nested.
                    if (pdactivate.Equals("True"))
                    {
                        CLEAR();
                        DISPLAY(pdtext1, pdtext2);
                    }
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3291", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3295", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens serialPort1 on comport and sends three fixed control sequences, then the first
        /// line, then a positioning sequence, then the second line, and closes the port. The
        /// positioning sequence sent before the second line differs from the one sent before the
        /// first line only in its last byte, 2 instead of 1. Any failure, including a bad port name
        /// or code page, ends up in the message box.
        /// </summary>
        private void DISPLAY(string gptext1, string gptext2)
        {
            try
            {
                serialPort1.PortName = comport;
                serialPort1.Open();

                serialPort1.Write(Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(82)) + Convert.ToString(Convert.ToChar(2)));
                serialPort1.Write(Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(116)) + Convert.ToString(Convert.ToChar(19)));
                serialPort1.Write(Convert.ToString(Convert.ToChar(31)) + Convert.ToString(Convert.ToChar(36)) + Convert.ToString(Convert.ToChar(1)) + Convert.ToString(Convert.ToChar(1)));


                // When the stored code page is 932, three more control characters are sent one by
                // one before the text. A codepage that is empty or not a number makes
                // Convert.ToInt16 throw, and the catch below reports it.
                if (Convert.ToInt16(codepage) == 932)
                {
                    serialPort1.Write(Convert.ToString(Convert.ToChar(27)));
                    serialPort1.Write(Convert.ToString(Convert.ToChar(116)));
                    serialPort1.Write(Convert.ToString(Convert.ToChar(1)));

                }

                // The text is turned into bytes with the configured code page and written as raw
                // bytes, because Write(string) would use the port's own Encoding, which by default
                // is ASCII and replaces other characters with '?'.
                Encoding encPage = Encoding.GetEncoding(Convert.ToInt16(codepage));
                byte[] buffer = encPage.GetBytes(gptext1);
                serialPort1.Write(buffer, 0, buffer.Length);

                serialPort1.Write(Convert.ToString(Convert.ToChar(31)) + Convert.ToString(Convert.ToChar(36)) + Convert.ToString(Convert.ToChar(1)) + Convert.ToString(Convert.ToChar(2)));


                byte[] buffer2 = encPage.GetBytes(gptext2);
                serialPort1.Write(buffer2, 0, buffer2.Length);
                serialPort1.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Display Error !!" + ex.Message);
            }
        }

        /// <summary>
        /// Sends one control character, code 12, opening and closing the port around it as DISPLAY
        /// does; errors are shown the same way.
        /// </summary>
        private void CLEAR()
        {
            try
            {
                serialPort1.PortName = comport;
                serialPort1.Open();

                serialPort1.Write(Convert.ToString(Convert.ToChar(12)));
                serialPort1.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Display Error !!" + ex.Message);
            }

        }

        /// <summary>
        /// Creates the customer display form, gives it a back-reference to this form through
        /// pOSBilling, and sizes it to the whole screen at index screenno in Screen.AllScreens. It
        /// loads the form's item list and values, then shows it without blocking. Any exception is
        /// swallowed: for example, with two monitors a screenno of 2 is out of range, so nothing is
        /// shown and no message appears.
        /// </summary>
        private void EXTENDEDDISPLAY()
        {
            try
            {
                saleCustomerDisplay = new SaleCustomerDisplay();
                saleCustomerDisplay.pOSBilling = this;

                Screen[] scrn = Screen.AllScreens;
                // Manual start position makes Windows keep the bounds set next when the form is
                // shown, instead of placing it itself.
                saleCustomerDisplay.StartPosition = FormStartPosition.Manual;
                setFormLocation(saleCustomerDisplay, scrn[this.screenno]);
                saleCustomerDisplay.LOADITEMLISTVALUE();
                saleCustomerDisplay.LOADVALUE();
                saleCustomerDisplay.Show();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Sizes the form to the given screen and ignores any failure. Bounds is the full screen
        /// rectangle, taskbar included, so the form covers the entire monitor despite the
        /// variable's name.
        /// </summary>
        private void setFormLocation(Form form, Screen screen)
        {
            try
            {
                var workingArea = screen.Bounds;
                form.SetBounds(workingArea.X, workingArea.Y, workingArea.Width, workingArea.Height);
            }
            catch (Exception)
            {
            }

        }



        /// <summary>
        /// On close, closes the forms this one may have opened: the customer display when both
        /// cdactivate and posscreendisplay are "True", and the payment QR and MS mode forms when
        /// their check boxes are ticked.
        /// </summary>
        private void POS_Billing_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login login = (Login)this.MdiParent;

            if (cdactivate.Equals("True") && posscreendisplay.Equals("True"))
            {
                saleCustomerDisplay.Close();
            }

            if (chkPaymentQR.Checked)
            {
                // Application.OpenForms looks a form up by its Name and returns null if no open
                // form has that name; casting null succeeds, and ?. then skips the Close.
                PAYMENTQRCODE frm = (PAYMENTQRCODE)Application.OpenForms["PAYMENTQRCODE"];
                frm?.Close();
            }

            if (chkMSMode.Checked)
            {
                MSMODE frm = (MSMODE)Application.OpenForms["MSMODE"];
                frm?.Close();
            }
        }




        /// <summary>
        /// Lists the customer types in TypeSequence order, binds them to cmbCustSource and selects
        /// the first; with no rows the combo is left unchanged. Unlike most routines here it is
        /// public.
        /// </summary>
        public void CUSTOMERTYPE()
        {
            try
            {
                string selectcustomer = "select CustomerType from AUTO_CustomerType order by TypeSequence";
                da = new SqlDataAdapter(selectcustomer, con);
                dsCUSTOMERTYPE = new DataSet();
                da.Fill(dsCUSTOMERTYPE, "AUTO_CustomerType");

                if (dsCUSTOMERTYPE.Tables["AUTO_CustomerType"].Rows.Count > 0)
                {
                    cmbCustSource.DataSource = dsCUSTOMERTYPE.Tables["AUTO_CustomerType"];
                    cmbCustSource.DisplayMember = "CustomerType";
                    cmbCustSource.SelectedIndex = 0;

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();

            }
        }

        /// <summary>
        /// Checks rbtnCUSTN, asks the GETCUSTSERIES procedure for the current "Customer Code"
        /// series value (up to 30 characters) and puts it in txtCustomer. A DBNull result leaves
        /// the box empty.
        /// </summary>
        private void GETCUSTSERIES()
        {
            try
            {
                rbtnCUSTN.Checked = true;
                cmd = new SqlCommand("GETCUSTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtCustomer.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Does the same as GETCUSTSERIES, except that the series value goes into txtConsCustCode
        /// instead of txtCustomer.
        /// </summary>
        private void GETCONSCUSTSERIES()
        {
            try
            {
                rbtnCUSTN.Checked = true;
                cmd = new SqlCommand("GETCUSTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtConsCustCode.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Asks CUSTOMERDEFAULTSELECT for the default customer. If one is found, its code goes into
        /// txtCustomer, the box is passed to GETPASSVALUECUST, and focus moves to txtContactNo when
        /// scmc is "Both". Otherwise it falls back to GETCUSTSERIES for a series code. The command
        /// is kept in cmdGCD instead of cmd, which GETCUSTSERIES reassigns.
        /// </summary>
        private void GETDEFAULTCUST()
        {

            try
            {
                rbtnCUSTN.Checked = true;
                cmdGCD = new SqlCommand("CUSTOMERDEFAULTSELECT", con);
                cmdGCD.CommandType = CommandType.StoredProcedure;
                cmdGCD.Parameters.AddWithValue("@Action", "BILLDEFCUST");
                cmdGCD.Parameters.AddWithValue("@DefCust", "Y");
                cmdGCD.Parameters.AddWithValue("@Cust_Status", "InActive");
                cmdGCD.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
                cmdGCD.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
                cmdGCD.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdGCD.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
                cmdGCD.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
                cmdGCD.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdGCD.ExecuteNonQuery();
                con.Close();
                // Here an empty TEXTRETURN means a default customer was found; a non-empty one
                // sends control to the series fallback.
                if (string.IsNullOrEmpty(cmdGCD.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    set = cmdGCD.Parameters["@GCust_Code"].Value.ToString();
                    txtCustomer.Text = set;
                    GETPASSVALUECUST(txtCustomer);
                    if (scmc =="Both")
                    {
                        this.ActiveControl = txtContactNo;
                    }
                    
                }
                else
                {
                    // GETCUSTSERIES opens and closes con itself, and closing an already closed
                    // connection in the finally block below has no effect.
                    GETCUSTSERIES();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        #region Reason For Changes: Bill Sequence Settings 16-12-2025
        /// <summary>
        /// Returns true when the bill number already exists for this session and firm. Any error
        /// also yields true, so a failed lookup is treated as a duplicate and the bill is not saved.
        /// </summary>
        public bool checkBill()
        {
            try
            {
                // con must be closed on entry, because Open on an open connection throws and the
                // catch then reports a duplicate. When sbs is "Y" the check covers every POS in
                // the session and firm; otherwise it is limited to the POS code in cmbPOS. For
                // example, if bill "105" exists only at POS A, a check from POS B returns true
                // when sbs is "Y" and false otherwise.
                if (sbs == "Y")
                {
                    con.Open();
                    string selBillNo = "select Bill_No from APOS_Billing where Bill_No=@Bill_No and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(selBillNo, con);
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    // The ?? operator sends an empty string rather than null when session converts
                    // to null.
                    cmd.Parameters.AddWithValue("@Session", Convert.ToString(session) ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sdr_BillNo = cmd.ExecuteReader();
                    // HasRows tells whether any row matched without reading one, which is all the
                    // answer needs.
                    bool hasBillNo = sdr_BillNo != null && sdr_BillNo.HasRows;
                    con.Close();

                    if (hasBillNo)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {

                    con.Open();
                    // This query is the same as the one above, with the extra POS_Code condition.
                    string selBillNo = "select Bill_No from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(selBillNo, con);
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", Convert.ToString(session) ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sdr_BillNo = cmd.ExecuteReader();
                    bool hasBillNo = sdr_BillNo != null && sdr_BillNo.HasRows;
                    con.Close();

                    if (hasBillNo)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }


            }
            catch
            {
                return true;
            }
        }
        #endregion
    }
}
