/*
 * Keeps the billing form's auto-saved bill and its item discount in step with the database, and
 * filters what the cashier may type. SIOASAVE rewrites the stored copy of the current bill: it
 * clears the rows saved under the hold number, POS code, firm and session, then inserts one row
 * per grid line. GETQUANTDISC fills the discount box for the item being entered. It tries a dated
 * customer-and-group discount first, then a discount scheme limited by status, weekday, date range
 * and time of day, priced in up to two quantity slabs. The key-press handlers hide the field's
 * tooltip and accept or reject keys, and the two buttons reveal row headers for deletion or open
 * the item list. Database work runs through shared form fields (con, iconn, cmd, da, ds), so each
 * method leaves its last command, adapter and data set in those fields.
 */
using ZXing.QrCode;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Util;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Replaces the saved copy of the bill in AUTO_SAVEITEM with the current contents of
        /// dgvBILL. Rows are keyed by holdno, getposcode, firm and session, so these four fields
        /// must already hold the current bill's values when this runs. SQL errors show under the
        /// title "ERROR 10604" and any other error under "ERROR 10608". The finally block closes
        /// con even if an exception left it open.
        /// </summary>
        private void SIOASAVE()
        {
            try
            {
                // Deleting before inserting makes repeated saves of the same hold number replace
                // the stored rows instead of adding duplicate lines.
                string DELETEITEMS = "delete from AUTO_SAVEITEM where Bill_No=@Bill_No and POS_Code=@POS_Code and Firm=@Firm and Session=@Session";
                cmd = new SqlCommand(DELETEITEMS, con);
                cmd.Parameters.AddWithValue("@Bill_No", holdno);
                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@Session", session);
                // The connection is opened only around each statement and returned closed, which
                // is the state the finally block and other callers expect.
                con.Open(); cmd.ExecuteNonQuery(); con.Close();

                // One insert per grid row, each with its own open and close. Nothing wraps the
                // delete and the inserts together. An error partway through leaves the delete done
                // and only the earlier rows inserted; the message box is then the only sign.
                for (int i = 0; i < dgvBILL.Rows.Count; ++i)
                {
                    // Several parameter names differ from their columns: @Amount goes to
                    // NetAmount, @DiscPer to Discount_Percentage, @VatPer to VAT_Percentage,
                    // @DiscAmt to Discount, @VatAmt to VAT, @Tax_Amt to Taxable_Amt, @STPer/@STAmt
                    // to ST/ST_Value, and @VTPer/@VTAmt to VT/VT_Value. Keep the column list and
                    // the VALUES list in the same order when editing.
                    string INSERT = "insert into AUTO_SAVEITEM(Bill_No,S_No,Item_Code,Item_Description,PartNo,Rate,Quantity,SubTotal,SerialNo,NetAmount,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,Tax_Code,Type,NonTax_Amt,Round_Value,Item_Rate,Free_With,ST,ST_Value,VT,VT_Value,MRP,ITYPE,CessPer,CessAmt,SalePerson,SPCommPer,SPCommAmt,Pur_Cost,APur_Cost,IBSuppCode,Pur_GST,SUOM,MUOM,UC,UnitType,Date,POS_Code,Firm,Session,Location,MNAME)values(@Bill_No,@S_No,@Item_Code,@Item_Description,@PartNo,@Rate,@Quantity,@SubTotal,@SerialNo,@Amount,@DiscPer,@VatPer,@DiscAmt,@VatAmt,@Tax_Amt,@Tax_Code,@Type,@NonTax_Amt,@Round_Value,@Item_Rate,@Free_With,@STPer,@STAmt,@VTPer,@VTAmt,@MRP,@ITYPE,@CessPer,@CessAmt,@SalePerson,@SPCommPer,@SPCommAmt,@Pur_Cost,@APur_Cost,@IBSuppCode,@Pur_GST,@SUOM,@MUOM,@UC,@UnitType,@Date,@POS_Code,@Firm,@Session,@Location,@MNAME)";
                    cmd = new SqlCommand(INSERT, con);
                    cmd.Parameters.AddWithValue("@Bill_No", holdno);
                    // Cells are read by fixed column index, so reordering or inserting grid
                    // columns changes what is saved. FormattedValue is the displayed text, so
                    // every value goes to SQL Server as a string for the server to convert to the
                    // column type.
                    cmd.Parameters.AddWithValue("@S_No", dgvBILL.Rows[i].Cells[0].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Item_Code", dgvBILL.Rows[i].Cells[1].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Item_Description", dgvBILL.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@PartNo", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                    // Parameters are added out of the statement's order. AddWithValue binds by
                    // name, so the order of these calls does not matter.
                    cmd.Parameters.AddWithValue("@MRP", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Item_Rate", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@VatPer", dgvBILL.Rows[i].Cells[6].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Rate", dgvBILL.Rows[i].Cells[7].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Quantity", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SubTotal", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SerialNo", dgvBILL.Rows[i].Cells[10].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Amount", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@DiscPer", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@DiscAmt", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@VatAmt", dgvBILL.Rows[i].Cells[18].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Tax_Amt", dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Tax_Code", dgvBILL.Rows[i].Cells[20].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Type", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Free_With", dgvBILL.Rows[i].Cells[26].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@NonTax_Amt", dgvBILL.Rows[i].Cells[27].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Round_Value", dgvBILL.Rows[i].Cells[28].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@STPer", dgvBILL.Rows[i].Cells[29].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@STAmt", dgvBILL.Rows[i].Cells[30].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@VTPer", dgvBILL.Rows[i].Cells[31].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@VTAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@ITYPE", dgvBILL.Rows[i].Cells[33].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@CessPer", dgvBILL.Rows[i].Cells[34].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@CessAmt", dgvBILL.Rows[i].Cells[35].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SalePerson", dgvBILL.Rows[i].Cells[42].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SPCommPer", dgvBILL.Rows[i].Cells[43].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SPCommAmt", dgvBILL.Rows[i].Cells[44].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Pur_Cost", dgvBILL.Rows[i].Cells[45].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@APur_Cost", dgvBILL.Rows[i].Cells[46].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@IBSuppCode", dgvBILL.Rows[i].Cells[47].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Pur_GST", dgvBILL.Rows[i].Cells[48].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SUOM", dgvBILL.Rows[i].Cells[49].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@MUOM", dgvBILL.Rows[i].Cells[50].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@UC", dgvBILL.Rows[i].Cells[51].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@UnitType", dgvBILL.Rows[i].Cells[52].FormattedValue.ToString());
                    // The bill date is parsed from the date control's text on every row. Text that
                    // cannot be parsed throws on the first row, after the delete has already run,
                    // and is reported as "ERROR 10608".
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateBill.Text));
                    // The same four key values as the delete are stored, so the next save finds
                    // and clears exactly these rows.
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@MNAME", mname);
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                }
            }
            catch (SqlException es) { MessageBox.Show(es.Message.ToString(), "ERROR 10604", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            catch (Exception es) { MessageBox.Show(es.Message.ToString(), "ERROR 10608", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Sets txtDisc for the current item. offquan is the quantity tested against the scheme's
        /// slab thresholds. When no rule applies, txtDisc keeps whatever text it had, so a caller
        /// wanting a reset must clear it first. A found customer row also overwrites custig,
        /// custdiscdate, custdiscto and possibly taxcode and lblSaleGST. Any error shows a message
        /// box, and the finally block closes con but not iconn.
        /// </summary>
        private void GETQUANTDISC(double offquan)
        {
            try
            {
                // The Sodexo payment mode always gets a zero discount and skips every lookup.
                if (cmbSMode.Text.Trim().Equals("Sodexo"))
                    txtDisc.Text = "0";
                else
                {
                    // Looks for an active customer discount matching both the typed customer code
                    // and the item group held in ig.
                    string CUSTQUANTDISC = "select Group_Code,Discount,Discount_Valid,Valid_To,TaxCode,TaxActive from APOS_Customer_Disc where Customer_Code=@Customer_Code and Group_Code=@Group_Code and Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(CUSTQUANTDISC, con);
                    da.SelectCommand.Parameters.AddWithValue("@Customer_Code", txtCustomer.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Group_Code", ig);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCUSTQDISC = new DataSet();
                    // Fill opens con itself when it is closed and closes it again afterwards, so
                    // no explicit open is needed here.
                    da.Fill(dsCUSTQDISC, "APOS_Customer_Disc");
                    if (dsCUSTQDISC.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                    {
                        // Only the first matching row is used. CUSTQUANTDISC is reused here to
                        // hold the discount value rather than the SQL text.
                        custig = dsCUSTQDISC.Tables["APOS_Customer_Disc"].Rows[0]["Group_Code"].ToString();
                        CUSTQUANTDISC = dsCUSTQDISC.Tables["APOS_Customer_Disc"].Rows[0]["Discount"].ToString();
                        custdiscdate = dsCUSTQDISC.Tables["APOS_Customer_Disc"].Rows[0]["Discount_Valid"].ToString();
                        custdiscto = dsCUSTQDISC.Tables["APOS_Customer_Disc"].Rows[0]["Valid_To"].ToString();
                        // The tax-code override applies whenever a customer row exists, even if
                        // the discount itself turns out to be outside its date range below.
                        if (dsCUSTQDISC.Tables["APOS_Customer_Disc"].Rows[0]["TaxActive"].ToString().Equals("Y"))
                        {
                            taxcode = dsCUSTQDISC.Tables["APOS_Customer_Disc"].Rows[0]["TaxCode"].ToString();
                            lblSaleGST.Text = taxcode;
                        }
                        // The range is inclusive, so a bill dated exactly on Valid_To still gets
                        // the customer discount. An unparsable date in either field throws and
                        // ends in the general error box, with txtDisc unchanged.
                        if (Convert.ToDateTime(date) >= DateTime.Parse(custdiscdate) && Convert.ToDateTime(date) <= DateTime.Parse(custdiscto))
                            txtDisc.Text = CUSTQUANTDISC;
                        else
                        {
                            // The customer discount exists but is out of date, so this falls back
                            // to the scheme in cdisccode, read through iconn. This block matches
                            // the one used when there is no customer row at all.
                            string QUANTDISC = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(QUANTDISC, iconn);
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Discount_Master");
                            if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                // CUSTQUANTDISC is reused a second time and now holds the scheme's
                                // From_Date text.
                                CUSTQUANTDISC = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Date"].ToString();
                                string value = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Date"].ToString();
                                string value2 = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Status"].ToString();
                                string value3 = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Time"].ToString();
                                string value4 = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Time"].ToString();
                                // Days is a comma-separated list compared exactly against the
                                // English weekday name, such as "Monday". Entries with extra
                                // spaces or other spellings never match. The weekday comes from
                                // the system clock (DateTime.Today), while the date range below is
                                // checked against the form's date field.
                                string[] days = ds.Tables["APOS_Discount_Master"].Rows[0]["Days"].ToString().Split(',');
                                string todaysDay = DateTime.Today.DayOfWeek.ToString();
                                bool dayExists = days.Contains(todaysDay);
                                // Only the exact status text "Active" enables the scheme. Any
                                // other value, including a different letter case, leaves txtDisc
                                // untouched.
                                if (value2 == "Active")
                                {
                                    if (dayExists && Convert.ToDateTime(date) >= DateTime.Parse(CUSTQUANTDISC) && Convert.ToDateTime(date) <= DateTime.Parse(value))
                                    {
                                        // The current time is cut to hours and minutes, and both
                                        // it and From_Time/To_Time are parsed as times on today's
                                        // date, so this compares times of day inclusively. A
                                        // window whose From_Time is later than To_Time matches
                                        // nothing. The scheme must also be of type "ItemFixed".
                                        if (DateTime.Parse(DateTime.Now.ToString("HH:mm")) >= DateTime.Parse(value3) && DateTime.Parse(DateTime.Now.ToString("HH:mm")) <= DateTime.Parse(value4) && cdisctype == "ItemFixed")
                                        {
                                            // Reads the slab settings for the item code in txtCode
                                            // under the same scheme.
                                            // Off_Billed/Off_Discount/Off_DiscAmt form the first
                                            // slab, and the "S" columns form the second.
                                            string QUANTDISC3 = "select Off_Billed,Off_Discount,Off_DiscAmt,Off_BilledS,Off_DiscountS,Off_DiscAmtS from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                                            da = new SqlDataAdapter(QUANTDISC3, iconn);
                                            da.SelectCommand.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                            ds = new DataSet();
                                            da.Fill(ds, "APOS_Discount_Master");
                                            if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                                            {
                                                // The slab is picked from the two thresholds. When
                                                // both are positive, the first slab covers
                                                // Off_Billed up to, but not including, Off_BilledS,
                                                // and the second covers Off_BilledS and above.
                                                // Example: with thresholds 5 and 10, offquan 7 takes
                                                // the first slab, 12 takes the second, and 3 takes
                                                // neither. A threshold of zero or less turns its
                                                // slab off.
                                                if (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()) > 0)
                                                {
                                                    if (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()) > 0)
                                                    {
                                                        // Half-open range: a quantity equal to Off_BilledS
                                                        // belongs to the second slab, not the first.
                                                        if (offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()) && offquan < Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()))
                                                        {
                                                            // For "A - Amount" schemes the discount is a fixed
                                                            // amount. When the item is billed in the "AU" unit,
                                                            // the amount is divided by conversionunit and shown
                                                            // with two decimals; for example, 12 with
                                                            // conversionunit 12 gives "1.00". Any other discount
                                                            // type takes the percentage column as stored.
                                                            if (idisctype == "A - Amount")
                                                            {
                                                                if (lblUNITTYPE.Text.Equals("AU"))
                                                                    txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString()) / conversionunit).ToString("0.00");
                                                                else
                                                                    txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString();
                                                            }
                                                            else
                                                                txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Discount"].ToString();
                                                        }
                                                        else if (offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()))
                                                        {
                                                            // Second slab: the same amount, unit and percentage
                                                            // choice as the first, using Off_DiscAmtS and
                                                            // Off_DiscountS.
                                                            if (idisctype == "A - Amount")
                                                            {
                                                                if (lblUNITTYPE.Text.Equals("AU"))
                                                                    txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString()) / conversionunit).ToString("0.00");
                                                                else
                                                                    txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString();
                                                            }
                                                            else
                                                                txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscountS"].ToString();
                                                        }
                                                    }
                                                    else if (offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()))
                                                    {
                                                        // Only the second slab is set up, so a quantity
                                                        // below Off_BilledS gets no scheme discount at all.
                                                        if (idisctype == "A - Amount")
                                                        {
                                                            if (lblUNITTYPE.Text.Equals("AU"))
                                                                txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString()) / conversionunit).ToString("0.00");
                                                            else
                                                                txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString();
                                                        }
                                                        else
                                                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscountS"].ToString();
                                                    }
                                                }
                                                else if (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()) > 0 && offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()))
                                                {
                                                    // Only the first slab is set up, so it has no upper
                                                    // limit and any quantity from Off_Billed upward uses
                                                    // it.
                                                    if (idisctype == "A - Amount")
                                                    {
                                                        if (lblUNITTYPE.Text.Equals("AU"))
                                                            txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString()) / conversionunit).ToString("0.00");
                                                        else
                                                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString();
                                                    }
                                                    else
                                                        txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Discount"].ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // No customer discount row exists for this customer and group, so the
                        // scheme is checked directly. The checks follow the fallback above step by
                        // step.
                        string QUANTDISC = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(QUANTDISC, iconn);
                        da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_Discount_Master");
                        if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                        {
                            // From_Date gets its own variable here; the other branch reused
                            // CUSTQUANTDISC for it.
                            string fromDate = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Date"].ToString();
                            string value = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Date"].ToString();
                            string value2 = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Status"].ToString();
                            string value3 = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Time"].ToString();
                            string value4 = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Time"].ToString();
                            string[] days = ds.Tables["APOS_Discount_Master"].Rows[0]["Days"].ToString().Split(',');
                            string todaysDay = DateTime.Today.DayOfWeek.ToString();
                            // Exact match against the system clock's English weekday name, as in
                            // the other branch.
                            bool dayExists = days.Contains(todaysDay);
                            if (value2 == "Active")
                            {
                                // Status, weekday and the form's bill date must all pass; the date
                                // range is inclusive at both ends.
                                if (dayExists && Convert.ToDateTime(date) >= DateTime.Parse(fromDate) && Convert.ToDateTime(date) <= DateTime.Parse(value))
                                {
                                    // Time-of-day window compared at minute precision, inclusive,
                                    // and limited to "ItemFixed" schemes.
                                    if (DateTime.Parse(DateTime.Now.ToString("HH:mm")) >= DateTime.Parse(value3) && DateTime.Parse(DateTime.Now.ToString("HH:mm")) <= DateTime.Parse(value4) && cdisctype == "ItemFixed")
                                    {
                                        // Slab settings for the item code in txtCode; the first
                                        // slab uses the unsuffixed columns and the second the "S"
                                        // columns.
                                        string QUANTDISC3 = "select Off_Billed,Off_Discount,Off_DiscAmt,Off_BilledS,Off_DiscountS,Off_DiscAmtS from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        da = new SqlDataAdapter(QUANTDISC3, iconn);
                                        da.SelectCommand.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        ds = new DataSet();
                                        da.Fill(ds, "APOS_Discount_Master");
                                        if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                                        {
                                            // Same slab choice as in the fallback branch: with
                                            // thresholds 5 and 10, quantity 7 gets the first slab,
                                            // 10 or more the second, and 4 leaves txtDisc as it
                                            // was.
                                            if (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()) > 0)
                                            {
                                                if (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()) > 0)
                                                {
                                                    // A quantity equal to Off_BilledS falls through to
                                                    // the second-slab test below.
                                                    if (offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()) && offquan < Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()))
                                                    {
                                                        // An amount is divided by conversionunit for "AU"
                                                        // units; for example, 30 over 6 gives "5.00".
                                                        // Otherwise the percentage is copied as stored.
                                                        if (idisctype == "A - Amount")
                                                        {
                                                            if (lblUNITTYPE.Text.Equals("AU"))
                                                                txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString()) / conversionunit).ToString("0.00");
                                                            else
                                                                txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString();
                                                        }
                                                        else
                                                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Discount"].ToString();
                                                    }
                                                    else if (offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()))
                                                    {
                                                        // Second slab, the same amount or percentage logic
                                                        // with the "S" columns.
                                                        if (idisctype == "A - Amount")
                                                        {
                                                            if (lblUNITTYPE.Text.Equals("AU"))
                                                                txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString()) / conversionunit).ToString("0.00");
                                                            else
                                                                txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString();
                                                        }
                                                        else
                                                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscountS"].ToString();
                                                    }
                                                }
                                                else if (offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_BilledS"].ToString()))
                                                {
                                                    // Only the second slab is set up, and it applies
                                                    // from Off_BilledS upward.
                                                    if (idisctype == "A - Amount")
                                                    {
                                                        if (lblUNITTYPE.Text.Equals("AU"))
                                                            txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString()) / conversionunit).ToString("0.00");
                                                        else
                                                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmtS"].ToString();
                                                    }
                                                    else
                                                        txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscountS"].ToString();
                                                }
                                            }
                                            else if (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()) > 0 && offquan >= Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Billed"].ToString()))
                                            {
                                                // Only the first slab is set up, open-ended from
                                                // Off_Billed upward.
                                                if (idisctype == "A - Amount")
                                                {
                                                    if (lblUNITTYPE.Text.Equals("AU"))
                                                        txtDisc.Text = (Convert.ToDouble(ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString()) / conversionunit).ToString("0.00");
                                                    else
                                                        txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_DiscAmt"].ToString();
                                                }
                                                else
                                                    txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Off_Discount"].ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (SqlException es) { MessageBox.Show(es.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception es) { MessageBox.Show(es.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Every key is swallowed, so the serial number cannot be typed into; it can only be set by
        /// code.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtSNo);
            e.Handled = true;
        }

        /// <summary>
        /// Only hides the tooltip, so any key reaches the code box.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCode);
        }

        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtDescription);
            // Description can only be typed for item codes of 100 or less. A non-numeric or empty
            // code blocks typing.
            int codeValue;
            // Only the upper bound is checked, so zero and negative codes also allow typing. Text
            // too large for an int fails TryParse and blocks it. When typing is blocked, Backspace
            // is blocked too.
            if (int.TryParse(txtCode.Text.Trim(), out codeValue) && codeValue <= 100) e.Handled = false;
            else e.Handled = true;
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtRate);
            // The rate can be typed only when the crate flag is "Y"; otherwise every key,
            // including Backspace, is swallowed.
            if (crate == "Y")
            {
                e.Handled = false;
                if (e.KeyChar == '.')
                {
                    // Allows one decimal point. In "12.5" a second '.' is rejected, while digits
                    // and control keys such as Backspace still pass.
                    if (txtRate.Text.Contains(".")) e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                    e.Handled = true;
            }
            else e.Handled = true;
        }

        private void numericUpDown1_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(numericUpDown1);
        }

        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtDisc);
            // A "Fixed" discount type makes the box read-only from the keyboard. Its value then
            // comes only from code such as GETQUANTDISC.
            if (disctype == "Fixed") e.Handled = true;
            else
            {
                // Digits, control keys, '.' and a single '+' are accepted. A second '+' is
                // rejected once the text already contains one.
                if (e.KeyChar == '+')
                {
                    if (txtDisc.Text.Contains("+")) e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '+')
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Deletes nothing itself. It shows row headers and the first column and tells the user to
        /// click a row header to choose the row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            dgvBILL.RowHeadersVisible = true;
            dgvBILL.Columns[0].Visible = true;
            MessageBox.Show("Please Click on Row Header Which You Want to Delete");
        }

        /// <summary>
        /// Opens the item list for picking a code. str2 set to "Code" tells the list which lookup
        /// to run.
        /// </summary>
        private void pbItemHelp_Click(object sender, EventArgs e)
        {
            tooltip.Hide(txtCode);
            txtCode.Focus();
            str2 = "Code";
            var ln = new ListofUser(this);
            // The lookup type and POS code are passed through the delegate into the list's
            // TXTAData before it is shown, so the list has them when it first displays.
            new delPassData1(ln.TXTAData).Invoke(str2, getposcode);
            // Owning the list keeps it above the billing form. Show is non-modal, so this method
            // returns at once and the billing form stays usable.
            ln.Owner = this;
            ln.Show();
        }
    }
}
