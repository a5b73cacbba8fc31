using System;
using System.Windows.Forms;
using POS.CLASS;

namespace POS
{
    partial class ARSettlement
    {
        /// <summary>
        /// Fetches the current AR receipt number for this POS, session and firm and shows it in
        /// cmbReceipt. On failure the message is shown and cmbReceipt keeps its old text. The
        /// method returns normally, so callers carry on unaware.
        /// </summary>
        private void GETARRECEIPTCURRSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETARRECEIPTCURRSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AR Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // Declared as varchar(30), so the procedure's value must fit 30 characters.
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value is read after Close; it stays on the parameter once
                // ExecuteNonQuery completes. A NULL output comes back as DBNull and shows as an
                // empty string.
                cmbReceipt.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Close on an already closed connection does nothing. It closes the connection
                // here when ExecuteNonQuery throws after Open.
                con.Close();
            }
        }

        private void GETASRECEIPTSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETASRECEIPTSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                cmbSRECEIPT.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void GETASRECEIPTCURRSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETASRECEIPTCURRSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                cmbSRECEIPT.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// prefno is written by the Receipt and Payment lookups below alike, so the last one called
        /// decides its value.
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
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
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
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same flow with "Payment" as the description; the result lands in prefno, not in a combo.
        /// </summary>
        private void GETPAYMENTSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETPAYMENTSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Payment");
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
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void GETPAYMENTCURRSERIES()
        {
            try
            {
                cmd = new System.Data.SqlClient.SqlCommand("GETPAYMENTCURRSERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Payment");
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
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the customer lookup without blocking, so this handler returns before any choice is
        /// made. Owner keeps the list above this form and closes it along with this form.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            tooltip.Hide(txtCCode);
            
            helptext = "CI for AR Settlement";
            FormList frm2 = new FormList(this);
            // helptext picks which list FormList loads; firm and session scope it.
            frm2.TXTSPDATA(helptext, firm, session);
            frm2.Owner = this;
            frm2.Show();
        }

        /// <summary>
        /// Supplier lookup, opened the same way. cmbSMode is handed to the list along with firm and
        /// session.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            tooltip.Hide(txtSCode);

            str = "Supplier Code Help for AR Settlement";
            ListofUser frm3 = new ListofUser(this);
            frm3.TXTSSNData(str, cmbSMode, firm, session);
            frm3.Owner = this;
            frm3.Show();
        }

        /// <summary>
        /// Clears only the tab now selected; any index other than 0 or 1 clears nothing. Amount
        /// labels go back to "0.00" rather than to empty.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                txtCCode.Text = "";
                txtCName.Text = "";
                cmbCINVOICE.Text = "";
                txtCRAmt.Text = "";
                txtSRA.Text = "";
                cmbSMode.Text = "";
                txtChequeNo.Text = "";
                cmbBName.Text = "";
                txtTAmount.Text = "";
                txtPAYTM.Text = "";
                txtGPAY.Text = "";
                txtPHONEPE.Text = "";
                txtUPI.Text = "";
                txtAMAZONPAY.Text = "";
                txtBHARATPE.Text = "";
                cmbTBName.Text = "";
                // The credit bank resets to "NONE" instead of blank, unlike the other bank combos.
                cmbCRBANK.Text = "NONE";
                txtCash.Text = "";
                txtCCard.Text = "";
                txtCheque.Text = "";
                txtPoint.Text = "";
                label23.Text = "0.00";
                label24.Text = "0.00";
                label25.Text = "0.00";
                label49.Text = "0.00";
                label51.Text = "0.00";
                label58.Text = "0.00";
                label91.Text = "0.00";
            }
            if (tabControl1.SelectedIndex == 1)
            {
                txtSCode.Text = "";
                txtSName.Text = "";
                cmbSINVOICE.Text = "";
                txtPAmount.Text = "";
                cmbSSMode.Text = "";
                txtCCCheque.Text = "";
                cmbSCBName.Text = "";
                cmbSPBANK.Text = "NONE";
                txtSTAmt.Text = "";
                txtSPAYTM.Text = "";
                txtSGPAY.Text = "";
                txtSPHONEPE.Text = "";
                txtSUPI.Text = "";
                txtSAMAZONPAY.Text = "";
                txtSBHARATPE.Text = "";
                cmbSTBName.Text = "";
                label43.Text = "0.00";
                label42.Text = "0.00";
                label41.Text = "0.00";
                label54.Text = "0.00";
                label52.Text = "0.00";
                label83.Text = "0.00";
            }
        }

        private void AR_Settlement_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A missing MdiParent casts to null without error; a parent of any other type throws
            // InvalidCastException.
            Login parentForm = (Login)this.MdiParent;
        }

        /// <summary>
        /// Runs every time the tab changes. It resets the tab's totals, disables the split-payment
        /// boxes and reloads every lookup from the database. Any exception stops the remaining
        /// steps and shows one titled error box. Lists bound before the failure stay bound, and
        /// getposcode and defloc keep whatever had been set by then.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    txtCCode.Focus();
                    label23.Text = "0.00";
                    label24.Text = "0.00";
                    label25.Text = "0.00";
                    label64.Text = "0.00";
                    label62.Text = "0.00";
                    label66.Text = "0.00";
                    label70.Text = "0.00";
                    label68.Text = "F";
                    chkMSMODE.Checked = false;
                    txtCash.Enabled = false;
                    txtCCard.Enabled = false;
                    txtCheque.Enabled = false;
                    txtCLLCard.Enabled = false;
                    txtCMemCredit.Enabled = false;
                    txtTAmount.Enabled = false;
                    txtPAYTM.Enabled = false;
                    txtGPAY.Enabled = false;
                    txtPHONEPE.Enabled = false;
                    txtUPI.Enabled = false;
                    txtAMAZONPAY.Enabled = false;
                    txtBHARATPE.Enabled = false;

                    //SettlementCode
                    string settlementcode = "select Settlement_Code from APOS_Settlement_Master";
                    da = new System.Data.SqlClient.SqlDataAdapter(settlementcode, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                        cmbSMode.ValueMember = "Settlement_Code";
                        // Index 0 preselects the first settlement code whenever any rows exist.
                        cmbSMode.SelectedIndex = 0;
                    }

                    // Only the exact string "False" takes this branch. Any other value, null
                    // included, takes the machine-based branch. This branch binds the POS list but
                    // leaves getposcode as it was.
                    if(spd=="False")
                    {
                        // Inside this block cmd is a local query string that hides the cmd field.
                        // After the block, cmd again means the shared SqlCommand field, which is
                        // reused for SP_DBCONFIGCHECK below.
                        string cmd = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new System.Data.DataSet();
                        da.Fill(ds, "APOS_SaleInfo");
                        if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                        {
                            cmbPOS1.DisplayMember = "POS_Code";
                            cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                            cmbPOS1.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        string poscode = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(poscode, con);
                        da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new System.Data.DataSet();
                        da.Fill(ds, "AUTO_CDPOS");
                        if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                        {
                            cmbPOS1.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                        }
                        // A firm-wide default POS (PDEFAULT='Y') wins over the machine's own POS
                        // for getposcode. The machine's POS only shows in cmbPOS1, and becomes
                        // getposcode when no default row exists.
                        string poscode1 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(poscode1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new System.Data.DataSet();
                        da.Fill(ds, "AUTO_CDPOS");
                        if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                        {
                            getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                        }
                        else
                        {
                            getposcode = cmbPOS1.Text.Trim();
                        }
                    }
                    //Assignloc(Default Location)
                    string assdefaultloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(assdefaultloc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_DefaultLocation");
                    // Tables[0] is the same table as the named one, since this DataSet holds only
                    // this one Fill.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }
                    //Defloc(POS wise Location)
                    string defloc1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(defloc1, con);
                    // A null getposcode becomes an empty string here. That matches no row, so
                    // defloc falls back to the default location.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_LocationAssign");
                    if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        defloc = assignloc;
                    }
                    
                    // Bank
                    string bankname = "select Bank_Name from AUTO_Bank";
                    da = new System.Data.SqlClient.SqlDataAdapter(bankname, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbBName.DataSource = ds.Tables["AUTO_Bank"];
                        cmbBName.DisplayMember = "Bank_Name";
                        // -1 leaves no bank selected after binding, so the user must pick one.
                        cmbBName.SelectedIndex = -1;
                    }
                    //TransferBank
                    string transbankname = "select Bank_Name from AUTO_Bank";
                    da = new System.Data.SqlClient.SqlDataAdapter(transbankname, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbTBName.DataSource = ds.Tables["AUTO_Bank"];
                        cmbTBName.DisplayMember = "Bank_Name";
                        cmbTBName.SelectedIndex = -1;
                    }
                    //CreditBank
                    string creditbankname = "select Bank_Name from AUTO_Bank";
                    da = new System.Data.SqlClient.SqlDataAdapter(creditbankname, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbCRBANK.DataSource = ds.Tables["AUTO_Bank"];
                        cmbCRBANK.DisplayMember = "Bank_Name";
                        cmbCRBANK.SelectedIndex = -1;
                    }

                    //Receipt
                    string strrNo = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and Status<>'Cancelled' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm order by AR_ReceiptNo";
                    da = new System.Data.SqlClient.SqlDataAdapter(strrNo, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_AR_CustSettlement");
                    if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                    {
                        cmbReceipt.DataSource = ds.Tables["APOS_AR_CustSettlement"];
                        cmbReceipt.DisplayMember = "AR_ReceiptNo";
                        cmbReceipt.SelectedIndex = -1;
                    }
                    // Runs after the lists are bound, so an error here leaves them in place.
                    // Action "AR" belongs to this tab; the AS tab passes "AS".
                    cmd = new System.Data.SqlClient.SqlCommand("SP_DBCONFIGCHECK", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "AR");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@TN", System.Data.SqlDbType.VarChar,120);
                    cmd.Parameters.Add("@PLANTYPE", System.Data.SqlDbType.VarChar,120);
                    cmd.Parameters.Add("@DF", System.Data.SqlDbType.VarChar,120);
                    cmd.Parameters["@TN"].Direction =System.Data.ParameterDirection.Output;
                    cmd.Parameters["@PLANTYPE"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@DF"].Direction = System.Data.ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // All three outputs pass through EDLicense.Decrypt and replace tn, plantype
                    // and df each time this tab is chosen.
                    tn = POS.CLASS.EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                    plantype = POS.CLASS.EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                    df = POS.CLASS.EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());
                    // Runs last, so the series number is written after cmbReceipt is bound with no
                    // row selected.
                    GETARRECEIPTSERIES();
                }
                if (tabControl1.SelectedIndex == 1)
                {
                    txtSCode.Focus();
                    label43.Text = "0.00";
                    label42.Text = "0.00";
                    label41.Text = "0.00";
                    chkSMSMODE.Checked = false;
                    txtSCash.Enabled = false;
                    txtSCCard.Enabled = false;
                    txtSCheque.Enabled = false;
                    txtSLLCard.Enabled = false;
                    txtSMemCredit.Enabled = false;
                    txtSTAmt.Enabled = false;
                    txtSPAYTM.Enabled = false;
                    txtSGPAY.Enabled = false;
                    txtSPHONEPE.Enabled = false;
                    txtSUPI.Enabled = false;
                    txtSAMAZONPAY.Enabled = false;
                    txtSBHARATPE.Enabled = false;

                    // Same POS selection as the AR tab, but bound to cmbPOS. getposcode is shared
                    // with the AR tab.
                    if (spd == "False")
                    {
                        string cmd = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new System.Data.DataSet();
                        da.Fill(ds, "APOS_SaleInfo");
                        if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                        {
                            cmbPOS.DisplayMember = "POS_Code";
                            cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                            cmbPOS.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        string poscode = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(poscode, con);
                        da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new System.Data.DataSet();
                        da.Fill(ds, "AUTO_CDPOS");
                        if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                        {
                            cmbPOS.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                        }
                        string poscode1 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(poscode1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new System.Data.DataSet();
                        da.Fill(ds, "AUTO_CDPOS");
                        if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                        {
                            getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                        }
                        else
                        {
                            getposcode = cmbPOS.Text.Trim();
                        }
                    }
                    //Assignloc(Default Location)
                    string assdefaultloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(assdefaultloc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_DefaultLocation");
                    if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                    {
                        assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }
                    //Defloc(POS wise Location)
                    string defloc1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(defloc1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_LocationAssign");
                    if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        defloc = assignloc;
                    }

                    //SettlementCode
                    string settlementcode = "select Settlement_Code from APOS_Settlement_Master";
                    da = new System.Data.SqlClient.SqlDataAdapter(settlementcode, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        cmbSSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                        cmbSSMode.DisplayMember = "Settlement_Code";
                        cmbSSMode.SelectedIndex = 0;
                    }
                    // Bank
                    string bankname = "select Bank_Name from AUTO_Bank";
                    da = new System.Data.SqlClient.SqlDataAdapter(bankname, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbSCBName.DataSource = ds.Tables["AUTO_Bank"];
                        cmbSCBName.DisplayMember = "Bank_Name";
                        cmbSCBName.SelectedIndex = -1;
                    }
                    //TransferBank
                    string transbankname = "select Bank_Name from AUTO_Bank";
                    da = new System.Data.SqlClient.SqlDataAdapter(transbankname, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbSTBName.DataSource = ds.Tables["AUTO_Bank"];
                        cmbSTBName.DisplayMember = "Bank_Name";
                        cmbSTBName.SelectedIndex = -1;
                    }
                    //CreditBank
                    string creditbankname = "select Bank_Name from AUTO_Bank";
                    da = new System.Data.SqlClient.SqlDataAdapter(creditbankname, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbSPBANK.DataSource = ds.Tables["AUTO_Bank"];
                        cmbSPBANK.DisplayMember = "Bank_Name";
                        cmbSPBANK.SelectedIndex = -1;
                    }
                    //Receipt
                    string strrNo = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AS' and Status<>'Cancelled' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(strrNo, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_AR_CustSettlement");
                    if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                    {
                        cmbSRECEIPT.DataSource = ds.Tables["APOS_AR_CustSettlement"];
                        cmbSRECEIPT.DisplayMember = "AR_ReceiptNo";
                        cmbSRECEIPT.SelectedIndex = -1;
                    }
                    cmd = new System.Data.SqlClient.SqlCommand("SP_DBCONFIGCHECK", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "AS");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@TN", System.Data.SqlDbType.VarChar,120);
                    cmd.Parameters.Add("@PLANTYPE", System.Data.SqlDbType.VarChar,120);
                    cmd.Parameters.Add("@DF", System.Data.SqlDbType.VarChar,120);
                    cmd.Parameters["@TN"].Direction =System.Data.ParameterDirection.Output;
                    cmd.Parameters["@PLANTYPE"].Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters["@DF"].Direction = System.Data.ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    tn = POS.CLASS.EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                    plantype = POS.CLASS.EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                    df = POS.CLASS.EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());
                    // Written after cmbSRECEIPT is bound with SelectedIndex -1, so the combo shows
                    // the series number instead of an existing receipt.
                    GETASRECEIPTSERIES();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40045", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40045", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes the connection itself when it is closed. This finally
                // covers a throw from the stored procedure between Open and Close.
                con.Close();
            }
        }
    }
}
