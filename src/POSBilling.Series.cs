using System.Data;
using System.Windows.Forms;
namespace POS
{
    public partial class POSBilling : System.Windows.Forms.Form
    {
        /// <summary>
        /// Asks SP_CHECKDBCONFIG whether another bill may be created for this count, plan, date,
        /// session and firm before anything is saved.
        /// </summary>
        private void btnSaveBill_Click(object sender, System.EventArgs e)
        {
            try
            {
                date = dateBill.Text;
                // cmd and con are fields shared by every method of this form. Outputs must be read
                // from cmd before another method replaces it.
                cmd = new System.Data.SqlClient.SqlCommand("SP_CHECKDBCONFIG", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Bill");
                cmd.Parameters.AddWithValue("@TN", tn);
                cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                cmd.Parameters.AddWithValue("@DF", df);
                // dateBill.Text must parse as a date under the current culture. Otherwise
                // Convert.ToDateTime throws FormatException, which is not a SqlException and is
                // not caught here.
                cmd.Parameters.AddWithValue("@TranDate", System.Convert.ToDateTime(date));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TEXTRETURN", System.Data.SqlDbType.VarChar, 45);
                cmd.Parameters["@TEXTRETURN"].Direction = System.Data.ParameterDirection.Output;
                // con must be closed on entry. Open on an already open SqlConnection throws
                // InvalidOperationException, which this handler does not catch.
                con.Open();
                cmd.ExecuteNonQuery();
                // Output parameters are filled once ExecuteNonQuery returns, so closing before
                // reading them is fine. The Close in finally is a no-op on a closed connection.
                con.Close();
                // A DBNull output converts to an empty string, so a missing answer is treated like
                // a refusal. The comparison is exact and case-sensitive.
                if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                {

                    // extdetail is compared with the string "True". When it matches and MS mode is
                    // off, the bill is not saved in this method: the data goes to OtherDetail and
                    // that form is shown without waiting.
                    if (chkMSMode.Checked == false && extdetail == "True")
                    {
                        OtherDetail od = new OtherDetail(this);
                        // Invoked synchronously before Show so OtherDetail holds bform, session
                        // and firm before it becomes visible.
                        new delPASSOD(od.ODDATA).Invoke(bform, session, firm);
                        // As an owned form, it stays above this form and is minimized and closed
                        // with it.
                        od.Owner = this;
                        od.Show();
                    }
                    else
                    {
                        SAVEBILL();
                    }
                }
                else
                {
                    // Reached for any answer other than "Allow". tn is the same bill count that
                    // was sent to the check.
                    MessageBox.Show("You can't create more than " + tn + " Bill...For further please contact to administrator...https://billing-support.example...");
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4756", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETCURRSERIES()
        {
            try
            {
                // Four variants. When asbsap is "Y", GETAPCURRSERIES is called without a POS code
                // or Manual flag; otherwise GETCURRSERIES is called with the POS code. Within
                // each, @SBS "Y" always goes with @Type "1" and "N" with "0". Any value other than
                // "Y", including null, takes the "N" path.
                if (asbsap == "Y")
                {
                    if (sbs == "Y")
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETAPCURRSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@SBS", "Y");
                        cmd.Parameters.AddWithValue("@Type", "1");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Prefix", System.Data.SqlDbType.VarChar, 15);
                        cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Prefix"].Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // On this path the returned number and prefix always overwrite txtBillNo
                        // and serprefix.
                        txtBillNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                        serprefix = cmd.Parameters["@Prefix"].Value.ToString();
                    }
                    else
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETAPCURRSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);

                        cmd.Parameters.AddWithValue("@SBS", "N");
                        cmd.Parameters.AddWithValue("@Type", "0");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Prefix", System.Data.SqlDbType.VarChar, 15);
                        cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Prefix"].Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        txtBillNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                        serprefix = cmd.Parameters["@Prefix"].Value.ToString();

                    }
                }
                else
                {
                    if (sbs == "Y")
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETCURRSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "Y");
                        cmd.Parameters.AddWithValue("@Type", "1");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Prefix", System.Data.SqlDbType.VarChar, 15);
                        cmd.Parameters.Add("@Manual", System.Data.SqlDbType.VarChar, 10);
                        cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Prefix"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Manual"].Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Only when the procedure reports Manual = "N" is the generated number put
                        // into txtBillNo. Otherwise the number the user typed stays, while
                        // serprefix is refreshed in both cases.
                        if (cmd.Parameters["@Manual"].Value.ToString().Equals("N"))
                        {
                            txtBillNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                        }
                        serprefix = cmd.Parameters["@Prefix"].Value.ToString();
                    }
                    else
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETCURRSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "N");
                        cmd.Parameters.AddWithValue("@Type", "0");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Prefix", System.Data.SqlDbType.VarChar, 15);
                        cmd.Parameters.Add("@Manual", System.Data.SqlDbType.VarChar, 10);
                        cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Prefix"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Manual"].Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        if (cmd.Parameters["@Manual"].Value.ToString().Equals("N"))
                        {
                            txtBillNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                        }
                        serprefix = cmd.Parameters["@Prefix"].Value.ToString();

                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        private void MCCHECK()
        {
            try
            {
                // Only open bills count: Sett_Type 'Bill', with a status other than Cancelled,
                // Refund or Finished. Grouping by the one filtered Cust_Code gives at most one
                // row. Any non-numeric Cust_Credit or AMOUNT makes the CAST raise a SqlException.
                string query = "select SUM(CAST(Cust_Credit as Float)) as TotalCredit,SUM(CAST(AMOUNT as Float)) as TM from APOS_BillPrint where Cust_Code=@Cust_Code and Sett_Type='Bill' and Bill_Status<>'Cancelled' and Bill_Status<>'Refund' and Bill_Status<>'Finished' and Firm=@Firm Group By Cust_Code";
                da = new System.Data.SqlClient.SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dscrdt = new System.Data.DataSet();
                // Fill opens the connection itself when it is closed and closes it again
                // afterwards, so no explicit Open is needed.
                da.Fill(dscrdt, "APOS_BillPrint");
                if (dscrdt.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    checkscrdt = dscrdt.Tables["APOS_BillPrint"].Rows[0]["TotalCredit"].ToString();
                    tsamt = dscrdt.Tables["APOS_BillPrint"].Rows[0]["TM"].ToString();

                }
                else
                {
                    checkscrdt = "0.00";
                    tsamt = "0.00";
                }
                // Set before the loop so the label's type stays in force when no level matches, or
                // when tsamt cannot be parsed and the loop throws.
                smemtype = lblMemType.Text;
                // Null or empty Amount and MAmount come back as '0'. An empty MAmount therefore
                // lets that level match only when Amount < total <= 0.
                string AmtL = "select Member_Type,CASE WHEN isNULL(Amount,'')=''  then '0' else Amount END as Amount,CASE WHEN isNULL(MAmount,'')=''  then '0' else MAmount END as MAmount from APOS_CustomerLevel";
                da = new System.Data.SqlClient.SqlDataAdapter(AmtL, con);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in dt.AsEnumerable())
                    {
                        // A level matches when Amount < total <= MAmount. The lower bound is
                        // exclusive and the upper bound inclusive: with Amount 1000 and MAmount
                        // 5000, a total of 1000 keeps the previous type and a total of 5000
                        // matches. If several rows match, the last one returned wins, and the
                        // query has no ORDER BY to fix that order.
                        if (System.Convert.ToDouble(dr["Amount"].ToString()) < System.Convert.ToDouble(tsamt) && System.Convert.ToDouble(dr["MAmount"].ToString()) >= System.Convert.ToDouble(tsamt))
                        {
                            smemtype = dr["Member_Type"].ToString();
                        }
                    }
                }
                else
                {
                    smemtype = lblMemType.Text;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        private void GETCUSTCURRSERIES()
        {
            try
            {
                // Only the description is sent: no session, firm or location, unlike the voucher
                // and receipt series. The code returned replaces whatever was typed in
                // txtCustomer.
                cmd = new System.Data.SqlClient.SqlCommand("GETCUSTCURRSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtCustomer.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 2643", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 2647", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETVOUCHERSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETVOUCHERSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Voucher");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                voucher1 = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void GETVOUCHERCURRSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETVOUCHERCURRSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Voucher");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                voucher1 = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Like the voucher pair, this method and GETRECEIPTCURRSERIES both fill prefno, and the
        /// later call wins.
        /// </summary>
        private void GETRECEIPTSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETRECEIPTSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                prefno = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        private void GETRECEIPTCURRSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETRECEIPTCURRSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                prefno = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Computes the card holder's new point total into totalpoint as balance plus earned minus
        /// redeemed, formatted to two decimals. This method only reads the balance and writes
        /// nothing back.
        /// </summary>
        private void POINTCALCULATE()
        {
            try
            {
                // When no card number is entered, nothing is computed and totalpoint and the other
                // fields keep their previous values.
                if (string.IsNullOrEmpty(txtCard.Text.Trim()) == false)
                {
                    // "P" earns a percentage of the bill amount; "F" earns the fixed number of
                    // points typed in txtPoint.
                    if (rbtnpercent.Checked == true)
                    {
                        pointtype = "P";
                    }
                    else
                    {
                        pointtype = "F";
                    }
                    cmd = new System.Data.SqlClient.SqlCommand("GETCUSTPOINT", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                    cmd.Parameters.Add("@CurrPoint", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters["@CurrPoint"].Direction = System.Data.ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty balance from the procedure counts as 0 points.
                    if (string.IsNullOrEmpty(cmd.Parameters["@CurrPoint"].Value.ToString()))
                    {
                        currpoint = 0;
                    }
                    else
                    {
                        currpoint = System.Convert.ToDouble(cmd.Parameters["@CurrPoint"].Value.ToString());
                    }
                    // txtDPoint holds the points redeemed on this bill, which are subtracted from
                    // the total below.
                    if (string.IsNullOrEmpty(txtDPoint.Text.Trim()))
                    {
                        pdiscount = "0";
                        lesspoint = "0.00";
                    }
                    else
                    {

                        pdiscount = txtDPoint.Text.Trim();
                        if (damt == "0.00" || damt == "0" || damt == "00" || damt == "0.00")
                        {
                            calpoint = 0;
                        }
                        else
                        {
                            calpoint = System.Convert.ToDouble(upoint) / System.Convert.ToDouble(damt);
                        }
                        lesspoint = System.Convert.ToDouble(txtDPoint.Text.Trim()).ToString("0.00");
                    }
                    calpoint = 0;
                    // With no earning rate, the new total is the balance less the points redeemed:
                    // a balance of 120 with 20 redeemed gives "100.00". An empty lblCardPoint
                    // leaves the balance out, giving "-20.00".
                    if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
                    {
                        point = "0.00";
                        if (string.IsNullOrEmpty(lblCardPoint.Text.Trim()))
                        {
                            totalpoint = (-1 * System.Convert.ToDouble(lesspoint)).ToString("0.00");
                        }
                        else
                        {
                            totalpoint = (currpoint - System.Convert.ToDouble(lesspoint)).ToString("0.00");
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
                        {
                            point = "0";
                        }
                        else
                        {
                            point = txtPoint.Text.Trim();
                        }
                        if (pointtype == "P")
                        {
                            // When pntg is "A", the percentage is taken of the gross plus advance
                            // amount; any other value uses the taxable amount. Example: 900 gross,
                            // 100 advance and a rate of 2 earn 20 points. With a balance of 120
                            // and 20 redeemed, the total is "120.00".
                            if (pntg == "A")
                            {
                                // An empty or non-numeric amount box throws FormatException here.
                                // The general catch shows it, and totalpoint keeps its previous
                                // value.
                                calpoint = (System.Convert.ToDouble(txtGAMT.Text.Trim()) + System.Convert.ToDouble(txtAdvAmt.Text.Trim())) * System.Convert.ToDouble(point) / 100;
                            }
                            else
                            {
                                calpoint = System.Convert.ToDouble(txtTaxAmt.Text.Trim()) * System.Convert.ToDouble(point) / 100;
                            }
                            if (string.IsNullOrEmpty(lblCardPoint.Text.Trim()))
                            {
                                totalpoint = (calpoint - System.Convert.ToDouble(lesspoint)).ToString("0.00");
                            }
                            else
                            {
                                totalpoint = (currpoint + calpoint - System.Convert.ToDouble(lesspoint)).ToString("0.00");
                            }

                        }
                        else
                        {

                            calpoint = System.Convert.ToDouble(txtPoint.Text.Trim());
                            if (string.IsNullOrEmpty(lblCardPoint.Text.Trim()))
                            {
                                totalpoint = (calpoint - System.Convert.ToDouble(lesspoint)).ToString("0.00");
                            }
                            else
                            {
                                totalpoint = (currpoint + calpoint - System.Convert.ToDouble(lesspoint)).ToString("0.00");
                            }

                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4640", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4644", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same calculation for the referring card in refpmemcard, using this bill's rate and
        /// amounts but with redemption fixed at zero. reftotalpoint is therefore the balance plus
        /// the points earned, and the result is written back through CUSTOMERRECORD.
        /// </summary>
        private void REFPOINTCALCULATE()
        {
            try
            {
                if (string.IsNullOrEmpty(refpmemcard) == false)
                {
                    if (rbtnpercent.Checked == true)
                    {
                        pointtype = "P";
                    }
                    else
                    {
                        pointtype = "F";
                    }
                    cmd = new System.Data.SqlClient.SqlCommand("GETCUSTPOINT", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Cust_Identifier", refpmemcard);
                    cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                    cmd.Parameters.Add("@CurrPoint", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters["@CurrPoint"].Direction = System.Data.ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    if (string.IsNullOrEmpty(cmd.Parameters["@CurrPoint"].Value.ToString()))
                    {
                        refcurrpoint = 0;
                    }
                    else
                    {
                        refcurrpoint = System.Convert.ToDouble(cmd.Parameters["@CurrPoint"].Value.ToString());
                    }
                    // The referrer redeems nothing on this bill, so nothing is subtracted.
                    // refpdiscount is only reset.
                    refpdiscount = "0";
                    reflesspoint = "0.00";
                    refcalpoint = 0;
                    if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
                    {
                        point = "0.00";
                        // An empty refppoint leaves the current balance out, so only the points
                        // earned on this bill are written as the new total.
                        if (string.IsNullOrEmpty(refppoint))
                        {
                            reftotalpoint = (-1 * System.Convert.ToDouble(reflesspoint)).ToString("0.00");
                        }
                        else
                        {
                            reftotalpoint = (refcurrpoint - System.Convert.ToDouble(reflesspoint)).ToString("0.00");
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
                        {
                            point = "0";
                        }
                        else
                        {
                            point = txtPoint.Text.Trim();
                        }
                        if (pointtype == "P")
                        {
                            if (pntg == "A")
                            {
                                refcalpoint = (System.Convert.ToDouble(txtGAMT.Text.Trim()) + System.Convert.ToDouble(txtAdvAmt.Text.Trim())) * System.Convert.ToDouble(point) / 100;
                            }
                            else
                            {
                                refcalpoint = System.Convert.ToDouble(txtTaxAmt.Text.Trim()) * System.Convert.ToDouble(point) / 100;
                            }
                            if (string.IsNullOrEmpty(refppoint))
                            {
                                reftotalpoint = (refcalpoint - System.Convert.ToDouble(reflesspoint)).ToString("0.00");
                            }
                            else
                            {
                                reftotalpoint = (refcurrpoint + refcalpoint - System.Convert.ToDouble(reflesspoint)).ToString("0.00");
                            }
                        }
                        else
                        {
                            refcalpoint = System.Convert.ToDouble(txtPoint.Text.Trim());
                            if (string.IsNullOrEmpty(refppoint))
                            {
                                reftotalpoint = (refcalpoint - System.Convert.ToDouble(reflesspoint)).ToString("0.00");
                            }
                            else
                            {
                                reftotalpoint = (refcurrpoint + refcalpoint - System.Convert.ToDouble(reflesspoint)).ToString("0.00");
                            }
                        }
                    }
                    // Runs only after every parse above has succeeded, since any exception jumps
                    // to the catch; a failed calculation therefore writes nothing. The old balance
                    // is sent with the new total as @PreviousPoint.
                    cmd = new System.Data.SqlClient.SqlCommand("CUSTOMERRECORD", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "PBREFCUSTUPDATE");
                    cmd.Parameters.AddWithValue("@Cust_Code", refpccode);
                    cmd.Parameters.AddWithValue("@Point", reftotalpoint);
                    cmd.Parameters.AddWithValue("@PreviousPoint", refcurrpoint);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4759", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4763", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
