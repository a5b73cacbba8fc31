using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    partial class POSBilling
    {
        /// <summary>
        /// Fills txtBillNo from the bill series, advances the stored counter, recalculates totals
        /// and, when art is "True", restarts the auto-save timer. When sioa is "True" the series is
        /// touched only if the box is empty. Otherwise it is touched on every call.
        /// </summary>
        public void addAutoItemGrid()
        {
            try
            {
                // On this path, a bill number already in the box skips all series work and only
                // recalculates (see the else branch further down).
                if (sioa == "True")
                {
                    if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                    {
                        if (sbs == "Y")
                        {
                            // A row in APOS_TempSeries is a number already reserved by this
                            // machine for this POS, firm, session and type. Reusing it keeps the
                            // counter from being advanced a second time for the same bill.
                            string selb = "select Current_No from APOS_TempSeries where Type=@Type and Session=@Session and Firm=@Firm and POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                            da = new SqlDataAdapter(selb, con);
                            da.SelectCommand.Parameters.AddWithValue("@Type", type);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                txtBillNo.Text = ds.Tables[0].Rows[0]["Current_No"].ToString();
                                GetVAT();
                                GetCalculate();
                            }
                            else
                            {
                                // MAX always yields one row. With no matching series it yields
                                // NULL, which ToString turns into "", so the empty check below
                                // catches a missing series.
                                string sel = "select MAX(Current_No) from APOS_Series_Master where OrderBill=@OrderBill and Session=@Session and Firm=@Firm and Type='1'";
                                cmd = new SqlCommand(sel, con);
                                cmd.Parameters.AddWithValue("@OrderBill", type);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                SqlDataReader dr = cmd.ExecuteReader();
                                if (dr.Read())
                                {

                                    string strno;
                                    strno = dr[0].ToString();
                                    // The value is read before Close because closing the
                                    // connection also ends the reader.
                                    con.Close();
                                    if (strno == "")
                                    {
                                        MessageBox.Show("Bill No. doesn't Exist. Please define Bill No");
                                        return;
                                    }
                                    else
                                    {
                                        if (CheckManual())
                                        {
                                            txtBillNo.Text = txtBillNo.Text.Trim();
                                        }
                                        else
                                        {
                                            billno = strno;
                                            txtBillNo.Text = billno;
                                        }

                                        // The box was empty on entry, so it is still empty here
                                        // only in manual mode. Then nothing is advanced and no
                                        // number is reserved.
                                        if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                                        {

                                            // Takes the first digit run and all letters of billno.
                                            // "A0099" gives "0099", format "0000", 99+1 = "0100",
                                            // and the stored next number is "A0100". A run that
                                            // outgrows its width widens: "A999" becomes "A1000".
                                            // With no digits Convert.ToInt32("") throws, and a run
                                            // beyond int range overflows; both end in the catch
                                            // below.
                                            string strNumber = System.Text.RegularExpressions.Regex.Match(billno, @"\d+").Value;
                                            string len = strNumber.Length.ToString();
                                            char sPad = '0';
                                            System.Text.StringBuilder COACode = new System.Text.StringBuilder();
                                            COACode.Append(sPad, Convert.ToInt32(len));
                                            string number = (Convert.ToInt32(strNumber) + 1).ToString(COACode.ToString());
                                            string alph = new string(billno.Where(char.IsLetter).ToArray());
                                            string BillNo = alph + number.ToString();
                                            // The series row is matched by the letters alone
                                            // (Series_No = alph), so the prefix must equal
                                            // Series_No exactly.
                                            SqlCommand cmd1 = new SqlCommand("update APOS_Series_Master set Current_No=@Current_No where Series_No=@Series_No and SBS='Y' and OrderBill=@OrderBill and Session=@Session and Firm=@Firm and Type='1'", con);
                                            cmd1.Parameters.AddWithValue("@Current_No", BillNo);
                                            cmd1.Parameters.AddWithValue("@Series_No", alph.ToString());
                                            cmd1.Parameters.AddWithValue("@OrderBill", type);
                                            cmd1.Parameters.AddWithValue("@Session", session);
                                            cmd1.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd1.ExecuteNonQuery();
                                            con.Close();

                                            // Reserves the shown number for this machine, so a
                                            // later call finds it at the lookup above instead of
                                            // taking the next one.
                                            string insertve = "insert into APOS_TempSeries(Current_No,Type,POS_Code,Firm,Session,Machine_Name)values(@Current_No,@Type,@POS_Code,@Firm,@Session,@Machine_Name)";
                                            cmd = new SqlCommand(insertve, con);
                                            cmd.Parameters.AddWithValue("@Current_No", txtBillNo.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Type", type);
                                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Session", session);
                                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        GetVAT();
                                        GetCalculate();
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Non-SBS series are kept per POS (SBS='N', Type='0'), and no
                            // reservation row is kept for them.
                            string sel = "select MAX(Current_No) from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and SBS='N' and Type='0' and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(sel, con);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@OrderBill", type);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {

                                string strno;
                                strno = dr[0].ToString();
                                con.Close();
                                if (strno == "")
                                {
                                    MessageBox.Show("Bill No. doesn't Exist. Please define Bill No");
                                    return;
                                }
                                else
                                {
                                    if (CheckManual())
                                    {
                                        txtBillNo.Text = txtBillNo.Text.Trim();
                                    }
                                    else
                                    {
                                        billno = strno;
                                        txtBillNo.Text = billno;
                                    }
                                    GetVAT();
                                    GetCalculate();
                                }
                            }

                        }

                        // Deletes the reservation matching the number now in the box, whether it
                        // was reused or inserted above. The next empty-box call then goes back to
                        // the master counter.
                        if (sbs == "Y")
                        {
                            string deltempseresb = "delete from APOS_TempSeries where Current_No=@Current_No and Firm=@Firm and Type=@Type and Session=@Session and Firm=@Firm and POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                            cmd = new SqlCommand(deltempseresb, con);
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Current_No", txtBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Type", type);
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }

                        else
                        {
                            // The non-SBS counter moves only for automatic numbering. It starts
                            // from billno, taken from MAX(Current_No) above, and uses the same
                            // digit and letter rule as the SBS case.
                            if (!CheckManual())
                            {
                                string strNumber = System.Text.RegularExpressions.Regex.Match(billno, @"\d+").Value;
                                string len = strNumber.Length.ToString();
                                char sPad = '0';
                                System.Text.StringBuilder COACode = new System.Text.StringBuilder();
                                COACode.Append(sPad, Convert.ToInt32(len));
                                string number = (Convert.ToInt32(strNumber) + 1).ToString(COACode.ToString());
                                string alph = new string(billno.Where(char.IsLetter).ToArray());
                                string BillNo = alph + number.ToString();
                                SqlCommand cmd1 = new SqlCommand("update APOS_Series_Master set Current_No=@Current_No where Series_No=@Series_No and SBS='N' and Type='0' and POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm", con);
                                cmd1.Parameters.AddWithValue("@Current_No", BillNo);
                                cmd1.Parameters.AddWithValue("@Series_No", alph.ToString());
                                cmd1.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd1.Parameters.AddWithValue("@OrderBill", type);
                                cmd1.Parameters.AddWithValue("@Session", session);
                                cmd1.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd1.ExecuteNonQuery();
                                con.Close();
                            }
                        }

                    }
                    else
                    {
                        // A number already present means no series work, only recalculation.
                        GetVAT();
                        GetCalculate();
                    }

                }

                else
                {
                    // Without sioa, this runs the same reuse-or-reserve sequence, but the
                    // reservation is kept and the non-SBS counter is not advanced.
                    if (sbs == "Y")
                    {
                        string selb = "select Current_No from APOS_TempSeries where Type=@Type and Session=@Session and Firm=@Firm and POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                        da = new SqlDataAdapter(selb, con);
                        da.SelectCommand.Parameters.AddWithValue("@Type", type);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtBillNo.Text = ds.Tables[0].Rows[0]["Current_No"].ToString();
                            GetVAT();
                            GetCalculate();
                        }
                        else
                        {
                            string sel = "select MAX(Current_No) from APOS_Series_Master where OrderBill=@OrderBill and Session=@Session and Firm=@Firm and Type='1'";
                            cmd = new SqlCommand(sel, con);
                            cmd.Parameters.AddWithValue("@OrderBill", type);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {

                                string strno;
                                strno = dr[0].ToString();
                                con.Close();
                                if (strno == "")
                                {
                                    MessageBox.Show("Bill No. doesn't Exist. Please define Bill No");
                                    return;
                                }
                                else
                                {
                                    if (CheckManual())
                                    {
                                        txtBillNo.Text = txtBillNo.Text.Trim();
                                    }
                                    else
                                    {
                                        billno = strno;
                                        txtBillNo.Text = billno;
                                    }
                                    if (!string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                                    {

                                        // Here the increment starts from the text box, so a
                                        // manually typed number is the base: "B0041" stores
                                        // "B0042" as the next number.
                                        string strNumber = System.Text.RegularExpressions.Regex.Match(txtBillNo.Text.Trim(), @"\d+").Value;
                                        string len = strNumber.Length.ToString();
                                        char sPad = '0';
                                        System.Text.StringBuilder COACode = new System.Text.StringBuilder();
                                        COACode.Append(sPad, Convert.ToInt32(len));
                                        string number = (Convert.ToInt32(strNumber) + 1).ToString(COACode.ToString());
                                        string alph = new string(txtBillNo.Text.Trim().Where(char.IsLetter).ToArray());
                                        string BillNo = alph + number.ToString();
                                        SqlCommand cmd1 = new SqlCommand("update APOS_Series_Master set Current_No=@Current_No where Series_No=@Series_No and SBS='Y' and OrderBill=@OrderBill and Session=@Session and Firm=@Firm and Type='1'", con);
                                        cmd1.Parameters.AddWithValue("@Current_No", BillNo);
                                        cmd1.Parameters.AddWithValue("@Series_No", alph.ToString());
                                        cmd1.Parameters.AddWithValue("@OrderBill", type);
                                        cmd1.Parameters.AddWithValue("@Session", session);
                                        cmd1.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd1.ExecuteNonQuery();
                                        con.Close();

                                        string insertve = "insert into APOS_TempSeries(Current_No,Type,POS_Code,Firm,Session,Machine_Name)values(@Current_No,@Type,@POS_Code,@Firm,@Session,@Machine_Name)";
                                        cmd = new SqlCommand(insertve, con);
                                        cmd.Parameters.AddWithValue("@Current_No", txtBillNo.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Type", type);
                                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    GetVAT();
                                    GetCalculate();
                                }
                            }
                        }
                    }
                    else
                    {
                        string sel = "select MAX(Current_No) from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and SBS='N' and Type='0' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sel, con);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            string strno;
                            strno = dr[0].ToString();
                            con.Close();
                            if (strno == "")
                            {
                                MessageBox.Show("Bill No. doesn't Exist. Please define Bill No");
                                return;
                            }
                            else
                            {
                                if (CheckManual())
                                {
                                    txtBillNo.Text = txtBillNo.Text.Trim();
                                }
                                else
                                {
                                    billno = strno;
                                    txtBillNo.Text = billno;
                                }
                                GetVAT();
                                GetCalculate();
                            }
                        }

                    }

                }
                if (art == "True")
                {
                    // Stopping before reconfiguring and starting at the end also restarts the
                    // countdown on every call.
                    timer1.Stop();
                    string sql7t = "select TimeIn_Sec from APOS_AutoSaveTime";
                    da = new SqlDataAdapter(sql7t, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_AutoSaveTime");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = ds.Tables["APOS_AutoSaveTime"].Rows[0];
                        // Only the first row counts. An empty or non-numeric TimeIn_Sec throws and
                        // is reported by the catch.
                        autotime = Convert.ToInt32(row["TimeIn_Sec"].ToString());
                    }
                    else
                    {
                        // Used when APOS_AutoSaveTime has no rows.
                        autotime = 25;
                    }
                    // Removing first keeps exactly one subscription however often this runs.
                    // Removing a handler that is not attached does nothing.
                    timer1.Tick -= new EventHandler(timer1_Tick);
                    timer1.Tick += new EventHandler(timer1_Tick);
                    timer1.Start();
                }



            }
            catch (SqlException ex)
            {
                // Both catches show the full exception text, then the same fixed message.
                MessageBox.Show(ex.ToString());
                MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early returns. Close on an already closed
                // connection does nothing.
                con.Close();
            }

        }
    }
}
