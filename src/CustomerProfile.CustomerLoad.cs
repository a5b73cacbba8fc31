/*
 * Fills the CustomerProfile form with everything stored about the customer whose code is typed in
 * cmbCustCode, and resets the form when no customer has that code. It runs as one chain of
 * parameterised queries on the shared connection `con`, keyed by the trimmed code plus the
 * form-level `firm`, `session` and POS selection. The queries cover the profile row, bill history,
 * session totals, group discounts and credit limits. Results go into controls and form fields such
 * as `oldpoint`, `discount`, `credit` and `credittype`. Each query reuses the shared adapter,
 * table and data-set fields, so whichever query ran last is what those fields hold.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        #region Sql

        /// <summary>
        /// Runs on every text change, so each keystroke in the code box triggers a lookup. A
        /// partial code that matches no customer takes the reset branch at the end. Existence
        /// checks open `con` by hand and close it at once, while the adapters open and close it
        /// themselves, so the connection is closed between steps.
        /// </summary>
        private void cmbCustCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sql;
                // All fields the form shows come from this one row. The column list must contain
                // every column read below, or reading a missing name throws ArgumentException and
                // the rest of the form stays unfilled.
                sql = "select Cust_Source,Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_ShippingAddress,Cust_Like,Cust_Image,Cust_Dislike,Cust_PhoneNo,Cust_MobileNo,Cust_Route,Cust_EmailId,Cust_Identifier,Cust_AADHAR,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_CreditRating,Cust_Credit,Cust_RateCard,Vehical_Type,Vehical_No,Cust_Company,Cust_Designation,Cust_Profession,Cust_Education,LifeStyle,Personality,Cust_PANNo,Cust_Remark,Cust_DOB,Cust_SpouseDOB,Cust_MarriageDate,Member_Type,Point,Value,Cust_TINNO,Cust_LoyalityEffDate,Cust_InfoDate,Cust_GRT,Cust_CT,Cust_DOBTYPE,Cust_StateType,Cust_Comment,Cust_SalePerson,DefCust,DueDays,Cust_SMS,Cust_PMBNo from APOS_Customer where Cust_Code=@Cust_Code";
                daCUSTDETAIL = new SqlDataAdapter(sql, con);
                // The code is trimmed before binding, so " C001 " and "C001" find the same
                // customer. This trimmed text is the key for every later query in this method.
                daCUSTDETAIL.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                dsCUSTDETAIL = new DataSet();
                daCUSTDETAIL.Fill(dsCUSTDETAIL, "APOS_Customer");
                // Zero rows means the code does not exist. Control then goes to the reset branch,
                // not the load path.
                if (dsCUSTDETAIL.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    // Text fields are filled with ToString(), so a database null shows as an empty
                    // string and does not throw.
                    cmbCustSource.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Source"].ToString();
                    cmbTitle.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    txtCName.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    txtAddress.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    cmbLocality.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Locality"].ToString();
                    cmbCity.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    cmbState.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_State"].ToString();
                    txtSCode.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_StateCode"].ToString();
                    cmbCountry.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Country"].ToString();
                    txtPincode.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PinCode"].ToString();
                    rtbShippingAddress.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_ShippingAddress"].ToString();
                    txtPhoneNo.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PhoneNo"].ToString();
                    txtMobileNo.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    txtROUTE.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Route"].ToString();
                    txtEmailId.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                    txtIdentifier.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    // Unlike the text fields, these five date columns go through
                    // Convert.ToDateTime. A null in any of them throws InvalidCastException, and a
                    // date outside the picker's MinDate–MaxDate range throws
                    // ArgumentOutOfRangeException. Either way the general handler catches it, and
                    // every control set after this point keeps what it showed before.
                    dateDOB.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_DOB"]);
                    dateSDOB.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_SpouseDOB"]);
                    dateMARRIAGE.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_MarriageDate"]);
                    dateTimePicker4.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_InfoDate"]);
                    dateTimePicker5.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_LoyalityEffDate"]);
                    // The picture is cleared first, so a customer with no stored image does not
                    // keep the previous customer's photo.
                    picCUSTIMAGE.Image = null;
                    if (dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Image"] != DBNull.Value)
                    {
                        // The image column is read as raw bytes and decoded through a
                        // MemoryStream. Bytes that are not a valid image make Image.FromStream
                        // throw, which the general handler reports.
                        photo_aray = (byte[])dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Image"];
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(photo_aray);
                        picCUSTIMAGE.Image = Image.FromStream(ms);
                    }
                    string Cust_Gender;
                    Cust_Gender = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Gender"].ToString();
                    // Only the exact values "M" and "F" pick a radio button. Any other value,
                    // including empty, leaves the gender buttons as they were.
                    if (Cust_Gender == "M")
                    {
                        rbtnM.Checked = true;
                    }
                    if (Cust_Gender == "F")
                    {
                        rbtnF.Checked = true;
                    }
                    txtSpouseName.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_SpouseName"].ToString();
                    cmbCCRating.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_CreditRating"].ToString();
                    txtCCredit.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();
                    cmbRCard.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_RateCard"].ToString();
                    rtxtCustLike.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Like"].ToString();
                    rtxtCustDislike.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Dislike"].ToString();
                    cmbVType.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Vehical_Type"].ToString();
                    txtVNo.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Vehical_No"].ToString();
                    txtCompany.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Company"].ToString();
                    txtDesignation.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Designation"].ToString();
                    txtProfession.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Profession"].ToString();
                    txtEducation.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Education"].ToString();
                    txtLifeStyle.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["LifeStyle"].ToString();
                    txtPersonality.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Personality"].ToString();
                    txtPANNO.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PANNo"].ToString();
                    txtRemarks.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Remark"].ToString();
                    cmbMemType.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                    txtValue.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                    txtPoint.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                    // Keeps the point balance as it was loaded, trimmed, before the user can edit
                    // txtPoint.
                    oldpoint = txtPoint.Text.Trim();
                    txtTIN.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    txtAADHARNO.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_AADHAR"].ToString();
                    cmbGRT.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_GRT"].ToString();
                    cmbCT.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_CT"].ToString();
                    cmbMS.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Marital_Status"].ToString();
                    // A null DOB type gives "" from ToString(), so it ticks checkNO just like any
                    // value other than the exact text "YES".
                    if (dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_DOBTYPE"].ToString().Equals("YES"))
                    {
                        checkYES.Checked = true;
                    }
                    else
                    {
                        checkNO.Checked = true;
                    }
                    cmbStateType.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString();
                    rtxtComment.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Comment"].ToString();
                    cmbSalePerson.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_SalePerson"].ToString();
                    txtDueDays.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["DueDays"].ToString();
                    cmbDEFCUST.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["DefCust"].ToString();
                    // A null Cust_SMS or Cust_PMBNo leaves the matching box unchecked.
                    chkSMS.Checked = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_SMS"] != DBNull.Value && Convert.ToBoolean(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_SMS"]);
                    chkPMNO.Checked = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PMBNo"] != DBNull.Value && Convert.ToBoolean(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PMBNo"]);
                    // Called here, after the profile fields are filled and before the bill and
                    // balance queries run.
                    OPNBALBIND();
                    // The bill history is filtered by the POS chosen in cmbPOS and by firm, but
                    // not by session, so it lists bills from every session. Cancelled bills are
                    // left out.
                    sql = "select Bill_No,Date,Amount,Point,Point_Discount,Bill_Status from APOS_BillPrint where Bill_Status<>'Cancelled' and Cust_Code=@Cust_Code and Firm=@Firm and POS_Code=@POS_Code";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Columns are mapped by hand with auto-generation off. Only these six source
                    // columns show, and the grid must already have at least six columns or
                    // indexing throws.
                    dataGridView4.AutoGenerateColumns = false;
                    dataGridView4.Columns[0].Name = "Date";
                    dataGridView4.Columns[0].DataPropertyName = "Date";
                    dataGridView4.Columns[1].Name = "Bill_No";
                    dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                    dataGridView4.Columns[2].Name = "Amount";
                    dataGridView4.Columns[2].DataPropertyName = "Amount";
                    dataGridView4.Columns[3].Name = "Point";
                    dataGridView4.Columns[3].DataPropertyName = "Point";
                    dataGridView4.Columns[4].Name = "Point_Discount";
                    dataGridView4.Columns[4].DataPropertyName = "Point_Discount";
                    dataGridView4.Columns[5].Name = "Bill_Status";
                    dataGridView4.Columns[5].DataPropertyName = "Bill_Status";
                    dataGridView4.DataSource = dt;
                    dataGridView4.ClearSelection();

                    string sql2;
                    // These are this customer's bills in the current session and firm. They fill
                    // listBill with Bill_No used for both display and value.
                    sql2 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sql2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_CustBill");
                    if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                    {
                        listBill.DataSource = ds.Tables["APOS_CustBill"];
                        listBill.ValueMember = "Bill_No";
                        listBill.DisplayMember = "Bill_No";
                    }
                    else
                    {
                        // With no bills the list is unbound, so entries from the previous customer
                        // do not stay.
                        listBill.DataSource = null;
                    }
                    Double netoutstanding = 0, Credit = 0;
                    string str_customer;
                    // The credit column is read again on its own. Rows[0] exists here because the
                    // profile query above already found this code.
                    str_customer = "select Cust_Credit from APOS_Customer where Cust_Code=@Cust_Code";
                    da = new SqlDataAdapter(str_customer, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Customer");
                    label40.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();

                    string sql1, strINCR, strINTNCR, strPD, strTINT, strTA;
                    // Each total is wrapped in ISNULL at row level and again around the SUM. An
                    // aggregate with no GROUP BY always returns exactly one row, so a customer
                    // with no bills gets one row of zeros and Rows[0] is always there.
                    sql1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cash),0)),0) as TotalCash,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Credit_Card),0)),0) as TotalCreditCard,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cust_Credit),0)),0) as TotalCustCredit,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cheque),0)),0) as TotalCheque,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Transfer_Amt),0)),0) as TotalTransferAmt  from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtBT = new DataTable();
                    da.Fill(dtBT);
                    strINCR = dtBT.Rows[0]["TotalCash"].ToString();
                    strINTNCR = dtBT.Rows[0]["TotalCreditCard"].ToString();
                    strTINT = dtBT.Rows[0]["TotalCustCredit"].ToString();
                    strPD = dtBT.Rows[0]["TotalCheque"].ToString();
                    strTA = dtBT.Rows[0]["TotalTransferAmt"].ToString();
                    // The outstanding figure adds cash, card, cheque and transfer, and leaves out
                    // customer credit, which is kept apart. Example: cash 100, card 50, cheque 0,
                    // transfer 25 and customer credit 40 give label6 "175.00" and label44 "40.00".
                    netoutstanding = Convert.ToDouble(strINCR) + Convert.ToDouble(strINTNCR) + Convert.ToDouble(strPD) + Convert.ToDouble(strTA);
                    Credit = Convert.ToDouble(strTINT);

                    string sqllastbillDate;
                    // Takes the newest non-cancelled bill of this session by sorting on Date
                    // descending and keeping one row. The found date goes back into the same
                    // string variable that held the query.
                    sqllastbillDate = "select top(1) Date from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by Date desc";
                    da = new SqlDataAdapter(sqllastbillDate, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dslbdr = new DataSet();
                    da.Fill(dslbdr, "APOS_BillPrint");
                    if (dslbdr.Tables[0].Rows.Count > 0)
                    {
                        sqllastbillDate = dslbdr.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();
                    }
                    // Both totals are formatted with two decimals. label45 and label48 are set to
                    // "0.00" here and are not computed in this method.
                    label6.Text = netoutstanding.ToString("0.00");
                    label44.Text = Credit.ToString("0.00");
                    label45.Text = "0.00";
                    label48.Text = "0.00";
                    // An existence check run as a reader on the connection this method opens
                    // itself.
                    con.Open();
                    string query12 = "select Customer_Code from APOS_Customer_Disc where Customer_Code=@Customer_Code and Firm=@Firm";
                    cmd = new SqlCommand(query12, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readerdisc = cmd.ExecuteReader();
                    // HasRows is read into a local before the connection closes, because the
                    // reader can only be used while the connection is open. Everything after uses
                    // this saved flag.
                    bool hasrowsdisc = readerdisc != null && readerdisc.HasRows;
                    con.Close();
                    if (hasrowsdisc == true)
                    {
                        string sql12;
                        // DISTINCT collapses the per-group discount rows into their shared header
                        // values. Only the first row decides the validity dates and the two flags.
                        sql12 = "select distinct Discount_Valid,Valid_To,Active,TaxActive from APOS_Customer_Disc where  Customer_Code=@Customer_Code and Firm=@Firm";
                        da = new SqlDataAdapter(sql12, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsCUSTACT = new DataSet();
                        da.Fill(dsCUSTACT, "APOS_Customer_Disc");
                        if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                        {
                            dateTimePicker6.Value = Convert.ToDateTime(dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Discount_Valid"]);
                            dateTimePicker7.Value = Convert.ToDateTime(dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Valid_To"]);
                            // Only the exact text "Y" ticks the box. Any other value, including
                            // null, unticks it.
                            if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Active"].ToString().Equals("Y"))
                            {
                                chkACTIVEDISC.Checked = true;
                            }
                            else
                            {
                                chkACTIVEDISC.Checked = false;
                            }
                            if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["TaxActive"].ToString().Equals("Y"))
                            {
                                chkTAXACTIVE.Checked = true;
                            }
                            else
                            {
                                chkTAXACTIVE.Checked = false;
                            }

                        }
                        // One query runs per grid row, so a grid of N groups costs N round trips.
                        // Each row's group code is taken from cell 2 as displayed text.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            string sql1disc;
                            sql1disc = "select Discount,TaxCode from APOS_Customer_Disc where Group_Code=@Group_Code and Customer_Code=@Customer_Code and Firm=@Firm";
                            da = new SqlDataAdapter(sql1disc, con);
                            da.SelectCommand.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsDISC = new DataSet();
                            da.Fill(dsDISC, "APOS_Customer_Disc");
                            if (dsDISC.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                            {
                                discount = dsDISC.Tables["APOS_Customer_Disc"].Rows[0]["Discount"].ToString();
                                // Cell 0 gets the discount and cell 1 gets the tax code for that
                                // group, from the first matching row.
                                dataGridView2.Rows[i].Cells[0].Value = discount;
                                dataGridView2.Rows[i].Cells[1].Value = dsDISC.Tables["APOS_Customer_Disc"].Rows[0]["TaxCode"].ToString();
                            }
                            else
                            {
                                // A group with no discount row gets a blank discount and the
                                // literal tax code "NT".
                                dataGridView2.Rows[i].Cells[0].Value = "";
                                dataGridView2.Rows[i].Cells[1].Value = "NT";
                            }
                        }
                    }
                    else
                    {
                        // A customer with no discount rows at all gets only the discount column
                        // blanked. The tax code column keeps whatever it held before.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[0].Value = "";
                        }
                        chkTAXACTIVE.Checked = false;
                        chkACTIVEDISC.Checked = false;
                    }
                    // This checks the radio button's current state, which may still be left from
                    // the previous customer. If it is set, the group list is reloaded before the
                    // credit-type query below can change the selection.
                    if (rbtnGrp.Checked == true)
                    {
                        string sql1group;
                        sql1group = "select distinct GroupCode from APOS_Group_Master where Firm=@Firm";
                        da = new SqlDataAdapter(sql1group, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }
                    con.Open();
                    // Same open-read-close existence check as for discounts, here on the credit
                    // table. The saved flag decides both the branch that follows and the fallback
                    // near the end.
                    string query123 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and Firm=@Firm";
                    cmd = new SqlCommand(query123, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readerType = cmd.ExecuteReader();
                    bool hasrows = false;
                    hasrows = readerType != null && readerType.HasRows;
                    con.Close();
                    if (hasrows == true)
                    {
                        string sql12;
                        sql12 = "select Type from APOS_Customer_Credit where Customer_Code=@Customer_Code and Firm=@Firm";
                        da = new SqlDataAdapter(sql12, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsTYPE = new DataSet();
                        da.Fill(dsTYPE, "APOS_Customer_Credit");
                        if (dsTYPE.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                        {
                            // Only the first credit row's Type counts. "Group" and "Category"
                            // choose their radio button, and any other value falls back to Group.
                            credittype = dsTYPE.Tables["APOS_Customer_Credit"].Rows[0]["Type"].ToString();
                            if (credittype == "Group")
                            {
                                rbtnGrp.Checked = true;
                            }
                            else if (credittype == "Category")
                            {
                                rbtnCat.Checked = true;
                            }
                            else
                            {
                                rbtnGrp.Checked = true;
                            }
                            if (rbtnGrp.Checked == true)
                            {
                                string sql1group1;
                                sql1group1 = "select distinct GroupCode from APOS_Group_Master where Firm=@Firm";
                                da = new SqlDataAdapter(sql1group1, con);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                // In this path the first column is renamed "Code" with header
                                // "Group". The no-credit fallback further down names it
                                // "GroupCode" instead, so code that looks up this column by name
                                // sees different names depending on the path taken.
                                dataGridView5.Columns[0].HeaderText = "Group";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();
                                con.Open();
                                string query124 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and Firm=@Firm";
                                cmd = new SqlCommand(query124, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                readerCredit = cmd.ExecuteReader();
                                bool hasrowscredit = false;
                                hasrowscredit = readerCredit != null && readerCredit.HasRows;
                                con.Close();
                                // The second existence check repeats the earlier credit query.
                                // When it finds rows, each group row gets its credit limit and the
                                // POS check list is synced.
                                if (hasrowscredit == true)
                                {
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        string sql1group2;
                                        // Limits are matched by the row's displayed group code as
                                        // Description, restricted to Type 'Group'. A group with no
                                        // row gets an empty limit cell.
                                        sql1group2 = "select Credit_Limit,POS_Code from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group' and Firm=@Firm";
                                        da = new SqlDataAdapter(sql1group2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].FormattedValue.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dsCUSTCR = new DataSet();
                                        da.Fill(dsCUSTCR, "APOS_Customer_Credit");
                                        if (dsCUSTCR.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                        {
                                            credit = dsCUSTCR.Tables["APOS_Customer_Credit"].Rows[0]["Credit_Limit"].ToString();
                                            dataGridView5.Rows[i].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[i].Cells[1].Value = "";
                                        }
                                        // For each grid row, every checked-list item is looked up
                                        // by POS code for this customer within the firm. The
                                        // first row's Status decides the tick, and
                                        // the match is against the exact text "True". An item with
                                        // no row keeps its previous state.
                                        for (int chkitems = 0; chkitems < checkedListBox1.Items.Count; chkitems++)
                                        {
                                            // Each entry of the check list is cast to string and
                                            // used as a POS code, so the list must hold string
                                            // items or the cast throws.
                                            str = (string)checkedListBox1.Items[chkitems];
                                            string sqlchk;
                                            sqlchk = "select Status from APOS_Customer_Credit where POS_Code=@POS_Code and Customer_Code=@Customer_Code and Type='Group' and Firm=@Firm";
                                            da = new SqlDataAdapter(sqlchk, con);
                                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", str);
                                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                            dsAPOS = new DataSet();
                                            da.Fill(dsAPOS, "APOS_Customer_Credit");
                                            if (dsAPOS.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                            {
                                                chkactive = dsAPOS.Tables["APOS_Customer_Credit"].Rows[0]["Status"].ToString();
                                                if (chkactive == "True")
                                                {
                                                    checkedListBox1.SetItemCheckState(chkitems, CheckState.Checked);
                                                }
                                                else
                                                {
                                                    checkedListBox1.SetItemCheckState(chkitems, CheckState.Unchecked);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no credit rows, every limit is blanked and every POS
                                    // entry unticked, so nothing is carried over from the previous
                                    // customer.
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        dataGridView5.Rows[i].Cells[1].Value = "";
                                    }
                                    for (int chkitems = 0; chkitems < checkedListBox1.Items.Count; chkitems++)
                                    {
                                        checkedListBox1.SetItemCheckState(chkitems, CheckState.Unchecked);
                                    }
                                }
                            }
                            // The category path is checked after the group path, not as an else.
                            // With category chosen the grid is rebuilt from the category master,
                            // and no POS check-list update happens.
                            if (rbtnCat.Checked == true)
                            {
                                string sql1category;
                                sql1category = "select distinct Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                                da = new SqlDataAdapter(sql1category, con);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                // Same renaming as the group path, so the first column is named
                                // "Code" either way. Only the header and bound source column
                                // differ.
                                dataGridView5.Columns[0].HeaderText = "Category";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();
                                con.Open();
                                string query125 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and Firm=@Firm";
                                cmd = new SqlCommand(query125, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                readerCredit = cmd.ExecuteReader();
                                bool hasrowscredit = false;
                                hasrowscredit = readerCredit != null && readerCredit.HasRows;
                                con.Close();
                                if (hasrowscredit == true)
                                {
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        string sql1category2;
                                        // Same limit lookup as for groups, but matched on the
                                        // category description with Type 'Category'.
                                        sql1category2 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category' and Firm=@Firm";
                                        da = new SqlDataAdapter(sql1category2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].FormattedValue.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dsCUSTCR = new DataSet();
                                        da.Fill(dsCUSTCR, "APOS_Customer_Credit");
                                        if (dsCUSTCR.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                        {
                                            credit = dsCUSTCR.Tables["APOS_Customer_Credit"].Rows[0]["Credit_Limit"].ToString();
                                            dataGridView5.Rows[i].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[i].Cells[1].Value = "";
                                        }
                                    }
                                }
                                else
                                {
                                    // No credit rows gives blank limits. The POS check list is
                                    // left untouched in this path.
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        dataGridView5.Rows[i].Cells[1].Value = "";
                                    }
                                }
                            }
                        }
                        
                    }
                    // A customer with no credit rows is shown in group mode with the full group
                    // list and no limits filled in.
                    if (hasrows == false)
                    {
                        rbtnGrp.Checked = true;
                        string sql1group;
                        sql1group = "select distinct GroupCode from APOS_Group_Master where Firm=@Firm";
                        da = new SqlDataAdapter(sql1group, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }
                }
                else
                {
                    // The reset branch for a code that matches no customer: it reloads titles,
                    // applies the default title, blanks the summary labels and calls GETRESET.
                    string sqlt;
                    sqlt = "select Title from APOS_Title";
                    da = new SqlDataAdapter(sqlt, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Title");
                    if (ds.Tables["APOS_Title"].Rows.Count > 0)
                    {
                        cmbTitle.DataSource = ds.Tables["APOS_Title"];
                        cmbTitle.ValueMember = "Title";
                        // SelectedIndex -1 leaves the freshly bound list with nothing selected, so
                        // only a default title found below fills the box.
                        cmbTitle.SelectedIndex = -1;
                    }
                    string sqldefaultt;
                    // If the default-title table has rows, the first one is written into the title
                    // box. An empty table leaves it blank.
                    sqldefaultt = "select Default_Title from APOS_DefaultTitle";
                    da = new SqlDataAdapter(sqldefaultt, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_DefaultTitle");
                    if (ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                    {
                        cmbTitle.Text = ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                    }
                    listBill.Text = "";
                    // The summary labels get a single space here, not "0.00", which tells them
                    // apart from a real customer with zero totals.
                    label6.Text = " ";
                    label44.Text = " ";
                    label45.Text = " ";
                    label48.Text = " ";
                    // Called last, after the title defaults are set.
                    GETRESET();
                }
            }
            catch (SqlException ex)
            {
                // SqlException derives from Exception, so this handler must come before the
                // general one to be reached. Database failures show the full exception text under
                // the caption "Error 2997".
                MessageBox.Show(ex.ToString(), "Error 2997", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure shows under "Error 3001". This includes failed date or boolean
                // conversions, bad image bytes and grid index errors. Work done before the failure
                // stays on the form.
                MessageBox.Show(ex.ToString(), "Error 3001", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection even when a throw comes between a manual Open and its
                // Close. Calling Close on an already closed SqlConnection does not throw, so
                // closing again on the normal path is harmless.
                con.Close();
            }
        }
        #endregion Sql
    }
}
