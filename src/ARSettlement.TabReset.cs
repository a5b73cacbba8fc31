/*
 * Runs the customer receipt tab and the supplier payment tab of the settlement form. It fills
 * lookup lists, resets each panel, recomputes a party's running totals when its code changes, and
 * reloads a saved supplier payment when its receipt number is picked. Every query goes through the
 * form-wide con and da, and most reuse shared result fields such as ds and dt, so each method
 * replaces what the previous one left and must read its results before the next query runs.
 * GETCRECEIPT works out getposcode and defloc; GETSRECEIPT and cmbSRECEIPT_TextChanged only read
 * them as filters, so they depend on GETCRECEIPT having set them. Typing a customer or supplier
 * code runs a totals query and then CUSTBILL or SUPBILL to refill the open-bill lists. The key
 * handlers at the end limit what can be typed into the amount and bank boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Web.UI;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using OfficeOpenXml;
using OfficeOpenXml.Style;

using System.Security.Cryptography;

namespace POS
{
    public partial class ARSettlement : Form
    {
        /// <summary>
        /// Reloads a saved supplier payment into the supplier panel whenever the receipt combo's
        /// text changes, so it also runs when the list is rebound or cleared in code. Only the
        /// first matching row is used.
        /// </summary>
        private void cmbSRECEIPT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The receipt number alone is not the key: the row must also match the current
                // session, POS code, location and firm held in form fields.
                string cmd = "select PInvoiceNo,Cust_Code,Cust_Name,CR,DR,Settlement_Mode,Received_Date,Narration,Cheque_No,CBank_Name,TBank_Name,CSABANK,SPReturnNo,SPReturn,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,Member_Credit,Loyality_Card,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Session=@Session and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsPAYMENT = new DataSet();
                da.Fill(dsPAYMENT, "APOS_AR_CustSettlement");
                if (dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    txtSCode.Text=dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cust_Code"].ToString();
                    txtSName.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cust_Name"].ToString();
                    txtPAmount.Text = (Convert.ToDouble(dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["CR"]) + Convert.ToDouble(dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["DR"])).ToString("0.00");
                    // Only the exact code "MS" restores per-channel amounts. In that case the mode
                    // combo is blanked and the split-mode box is ticked before the channel boxes
                    // are filled.
                    if(dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Settlement_Mode"].ToString().Equals("MS"))
                    {
                        cmbSSMode.Text = "";
                        chkSMSMODE.Checked = true;
                        txtSCash.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cash_Amt"].ToString();
                        txtSCCard.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["CrCard_Amt"].ToString();
                        txtSCheque.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cheque_Amt"].ToString();
                        txtSLLCard.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Loyality_Card"].ToString();
                        txtSMemCredit.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Member_Credit"].ToString();
                        txtSTAmt.Text= dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Transfer_Amt"].ToString();
                        txtSPAYTM.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["PAYTM"].ToString();
                        txtSGPAY.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["GPAY"].ToString();
                        txtSPHONEPE.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["PHONEPE"].ToString();
                        txtSUPI.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["UPI"].ToString();
                        txtSAMAZONPAY.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["AmazonPay"].ToString();
                        txtSBHARATPE.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["BharatPe"].ToString();
                    }
                    else
                    {
                        // For a single-mode receipt only the mode text is restored. Split mode is
                        // turned off, which disables and blanks the per-channel boxes.
                        cmbSSMode.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Settlement_Mode"].ToString();
                        chkSMSMODE.Checked = false;
                    }
                    // A null Received_Date makes Convert.ToDateTime throw, so the narration,
                    // cheque, bank, invoice and return fields below keep their old values.
                    datePayment.Value = Convert.ToDateTime(dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Received_Date"]);
                    txtSNarration.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Narration"].ToString();
                    txtCCCheque.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["Cheque_No"].ToString();
                    // The CSABANK column feeds cmbSPBANK; the other two bank columns feed the
                    // combos with the matching letters.
                    cmbSPBANK.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["CSABANK"].ToString();
                    cmbSCBName.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["CBank_Name"].ToString();
                    cmbSTBName.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["TBank_Name"].ToString();
                    cmbSINVOICE.Text= dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["PInvoiceNo"].ToString();
                    cmbDNNO.Text = dsPAYMENT.Tables["APOS_AR_CustSettlement"].Rows[0]["SPReturnNo"].ToString();
                }
                else
                {
                    // No matching receipt, which includes an empty or half-typed number, clears
                    // the panel and resets the date to today.
                    txtSCode.Text = "";
                    txtSName.Text = "";
                    txtPAmount.Text = "";
                    // The date goes through Text as a short date string, so it is parsed in the
                    // current culture.
                    datePayment.Text = DateTime.Now.ToShortDateString();
                    txtSNarration.Text = "";
                    txtCCCheque.Text = "";
                    cmbSPBANK.Text = "";
                    cmbSCBName.Text = "";
                    cmbSTBName.Text = "";
                    cmbSINVOICE.Text = "";
                    cmbDNNO.Text = "";
                    chkSMSMODE.Checked = false;
                    // Rebinding the mode list selects its first code, so the mode is not left
                    // blank when settlement codes exist.
                    GETSSETTMODE();
                }
                // Returning inside try still runs the finally block, so the connection is closed
                // on every path.
                return;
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
        /// Clears only the panel of the tab that is showing. It resets values but does not reload
        /// lists or change which boxes are enabled, unlike GETCRECEIPT and GETSRECEIPT.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            // Tab 0 is the customer receipt panel. label23 to label25 are its credit, debit and
            // balance totals, reset to zero along with the other counters.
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
                // The bank combo is reset to "NONE" rather than left blank.
                cmbCRBANK.Text = "NONE";

                txtCash.Text = "";
                txtCCard.Text = "";
                txtCheque.Text = "";
                chkMSMODE.Checked = false;
                label23.Text = "0.00";
                label24.Text = "0.00";
                label25.Text = "0.00";
                label49.Text = "0.00";
                label51.Text = "0.00";
                label58.Text = "0.00";
                label91.Text = "0.00";
            }
            // Tab 1 is the supplier panel. label43, label42 and label41 are the totals that
            // txtSCode_TextChanged fills.
            if (tabControl1.SelectedIndex == 1)
            {
                txtSCode.Text = "";
                txtSName.Text = "";
                cmbSINVOICE.Text = "";
                txtPAmount.Text = "";
                cmbSSMode.Text = "";
                txtCCCheque.Text = "";
                cmbSCBName.Text = "";
                txtSTAmt.Text = "";
                txtSPAYTM.Text = "";
                txtSGPAY.Text = "";
                txtSPHONEPE.Text = "";
                txtSUPI.Text = "";
                txtSAMAZONPAY.Text = "";
                txtSBHARATPE.Text = "";
                cmbSTBName.Text = "";
                cmbSPBANK.Text = "NONE";
                txtSCash.Text = "";
                txtSCCard.Text = "";
                txtSCheque.Text = "";
                txtSLLCard.Text = "";
                txtSMemCredit.Text = "";
                chkSMSMODE.Checked = false;
                label43.Text = "0.00";
                label42.Text = "0.00";
                label41.Text = "0.00";
                label54.Text = "0.00";
                label52.Text = "0.00";
                label83.Text = "0.00";
            }
        }
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            GETSRECEIPT();
        }
        /// <summary>
        /// Binds the supplier mode combo to every settlement code and selects the first one. If the
        /// table is empty the combo is left as it was.
        /// </summary>
        private void  GETSSETTMODE()
        {
            try
            {
                string cmdCode = "select Settlement_Code from APOS_Settlement_Master";
                da = new SqlDataAdapter(cmdCode, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");

                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbSSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbSSMode.DisplayMember = "Settlement_Code";
                    cmbSSMode.SelectedIndex = 0;
                }
            }
            catch (SqlException Sqle)
            {
                // Errors are swallowed here because the ToString result is discarded, so a failed
                // load shows nothing and the combo keeps its previous list.
                Sqle.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Resets the supplier panel to a blank entry state, then reloads the mode list, both bank
        /// lists and the list of this POS's supplier receipts.
        /// </summary>
        private void GETSRECEIPT()
        {
            txtSCode.Focus();
            // Clearing a code that was filled in raises txtSCode_TextChanged, which reruns the
            // totals and bill queries for an empty code before the lists below load.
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
            chkSMSMODE.Checked = false;
            // The per-channel amount boxes start disabled with split mode off. The text in the
            // cash, card, cheque, loyalty and member boxes is not cleared here.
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
            try
            {
                // GETSSETTMODE replaces da and ds, so it must finish before this method reuses
                // them for the bank query.
                GETSSETTMODE();
                string cmdBank = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(cmdBank, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    // Each bank query fills a new DataSet, so the two bank combos bind to
                    // different tables and keep separate selections. Bound to one table, they
                    // would share a position and move together.
                    cmbSCBName.DataSource = ds.Tables["AUTO_Bank"];
                    cmbSCBName.DisplayMember = "Bank_Name";
                    // SelectedIndex -1 leaves the bound combo with nothing chosen.
                    cmbSCBName.SelectedIndex = -1;
                }

                string cmdTBank = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(cmdTBank, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbSTBName.DataSource = ds.Tables["AUTO_Bank"];
                    cmbSTBName.DisplayMember = "Bank_Name";
                    cmbSTBName.SelectedIndex = -1;
                }

                // Lists type 'AS' receipts that are not cancelled, filtered by the POS code and
                // location that GETCRECEIPT set. Unlike the customer list, there is no ORDER BY.
                string cmdid = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AS' and Status<>'Cancelled' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(cmdid, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_AR_CustSettlement");
                // With no matching receipts the combo keeps whatever list it was bound to before.
                if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    cmbSRECEIPT.DataSource = ds.Tables["APOS_AR_CustSettlement"];
                    cmbSRECEIPT.DisplayMember = "AR_ReceiptNo";
                    cmbSRECEIPT.SelectedIndex = -1;
                }
                GETASRECEIPTSERIES();
            }
            catch (SqlException SQle)
            {
                MessageBox.Show(SQle.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block closes the connection even when a query threw partway through.
                con.Close();
            }
        }
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            GETCRECEIPT();
        }
        /// <summary>
        /// Same as GETSSETTMODE but for the customer mode combo. It sets ValueMember instead of
        /// DisplayMember, and it also swallows errors silently.
        /// </summary>
        private void GETSETTMODE()
        {
            try
            {
                string cmdCode = "select Settlement_Code from APOS_Settlement_Master";
                da = new SqlDataAdapter(cmdCode, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");

                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbSMode.ValueMember = "Settlement_Code";
                    cmbSMode.SelectedIndex = 0;
                }
            }
            catch (SqlException Sqle)
            {
                Sqle.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Resets the customer panel, works out the POS code and location used as filters across
        /// the form, then loads the mode list, bank lists and this POS's customer receipts.
        /// </summary>
        private void GETCRECEIPT()
        {
            txtCCode.Focus();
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
            cmbCRBANK.Text = "NONE";

            txtCash.Text = "";
            txtCCard.Text = "";
            txtCheque.Text = "";
            label23.Text = "0.00";
            label24.Text = "0.00";
            label25.Text = "0.00";
            label49.Text = "0.00";
            label51.Text = "0.00";
            label58.Text = "0.00";
            label91.Text = "0.00";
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
            try
            {
                GETSETTMODE();
                // Only the exact, case-sensitive string "True" turns on the machine lookup; any
                // other value takes the POS code from cmbPOS1 as it stands.
                if (spd == "True")
                {
                    string cmdPOS = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME";
                    da = new SqlDataAdapter(cmdPOS, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        // cmbPOS1 shows the first POS row returned for this machine name. The
                        // query has no ordering, so with several rows which one shows depends on
                        // the server.
                        cmbPOS1.Text = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    // A POS flagged PDEFAULT='Y' for the machine takes priority. For example, with
                    // rows A and B where only B is flagged, cmbPOS1 may show A but getposcode
                    // becomes B.
                    string cmddefpos1 = "select POSNAME from AUTO_CDPOS where MACHINENAME=@MACHINENAME and PDEFAULT='Y'";
                    da = new SqlDataAdapter(cmddefpos1, con);
                    da.SelectCommand.Parameters.AddWithValue("@MACHINENAME", mname);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        getposcode = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
                    }
                    else
                    {
                        // Without a flagged default, the displayed POS name becomes the code.
                        getposcode = cmbPOS1.Text.Trim();
                    }
                }
                else
                {
                    getposcode = cmbPOS1.Text.Trim();
                }
                #region location
                // assignloc is the firm's default location. If no row is flagged, assignloc keeps
                // whatever value it held before.
                string cmddefloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(cmddefloc, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                // A location assigned to this POS code wins; otherwise defloc falls back to the
                // firm default above.
                string cmdloc = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(cmdloc, con);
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
                    defloc = assignloc;
                }
                #endregion

                // As in GETSRECEIPT, the two bank combos get separate tables so their selections
                // stay independent.
                string cmdBank = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(cmdBank, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbBName.DataSource = ds.Tables["AUTO_Bank"];
                    cmbBName.DisplayMember = "Bank_Name";
                    cmbBName.SelectedIndex = -1;
                }

                string cmdTBank = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(cmdTBank, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");

                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbTBName.DataSource = ds.Tables["AUTO_Bank"];
                    cmbTBName.DisplayMember = "Bank_Name";
                    cmbTBName.SelectedIndex = -1;
                }

                // Lists non-cancelled type 'AR' receipts for this POS, session, location and firm,
                // sorted by receipt number.
                string cmdid = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and Status<>'Cancelled' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm order by AR_ReceiptNo";
                da = new SqlDataAdapter(cmdid, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_AR_CustSettlement");
                if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    cmbReceipt.DataSource = ds.Tables["APOS_AR_CustSettlement"];
                    cmbReceipt.DisplayMember = "AR_ReceiptNo";
                    cmbReceipt.SelectedIndex = -1;
                }
                GETARRECEIPTSERIES();
            }
            catch (SqlException SQle)
            {
                MessageBox.Show(SQle.Message.ToString(), "RunTime Error 40045", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40045", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Runs on every change to the customer code, including each keystroke and each clear made
        /// in code, and reruns all of the customer lookups.
        /// </summary>
        private void txtCCode_TextChanged(object sender, EventArgs e)
        {
            // trAmt and tbAmt are form fields that the loop below adds to, so they must be zeroed
            // first or each change would add on top of the last totals.
            trAmt = 0.0;
            tbAmt = 0.0;
            txtCCode.Focus();
            try
            {
                string qrystr = "select Cust_Name,Cust_Identifier,Cust_TINNO,Cust_MobileNo,Cust_EmailId,Value,Point from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(qrystr, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                dsCUSTINFO = new DataSet();
                da.Fill(dsCUSTINFO, "APOS_Customer");
                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    txtCName.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    label64.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                    label62.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                    // label79 holds the customer identifier, which the used-points query below
                    // takes as its card number.
                    label79.Text= dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                }
                else
                {
                    // With no matching customer, the value, point and identifier labels are reset,
                    // but txtCName keeps its previous text.
                    label64.Text = "0.00";
                    label62.Text = "0.00";
                    label79.Text = "";
                }

                // Reads the used points and amount for the card into upoint and damt. If there is
                // no row, or the identifier is blank and matches nothing, both become "0.00".
                string cmd1 = "select UPoint,DAmt from APOS_USEDPoint where Card_No=@Card_No";
                    da = new SqlDataAdapter(cmd1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Card_No", label79.Text);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        upoint = ds.Tables[0].Rows[0]["UPoint"].ToString();
                        damt = ds.Tables[0].Rows[0]["DAmt"].ToString();
                    }
                    else
                    {
                        upoint = "0.00";
                        damt = "0.00";
                    }
                    // Each change of customer also resets the discount choice to fixed and zeroes
                    // fdamt and perpoint.
                    rbtnFixed.Checked = true;
                    fdamt = "0.00";
                    perpoint = "0.00";

                    // Totals span all non-cancelled 'AR' and 'ARBILL' rows of the customer in this
                    // session and firm, across every POS and location.
                    string cmd = "select DR,CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and (Type='AR' or Type='ARBILL') and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(cmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        getcdr = dr["DR"].ToString();
                        getccr = dr["CR"].ToString();
                        trAmt = trAmt + Convert.ToDouble(getccr);
                        tbAmt = tbAmt + Convert.ToDouble(getcdr);
                    }
                    // Example: rows (DR 500, CR 0) and (DR 0, CR 300) give label23 "300.00",
                    // label24 "500.00" and label25 "-200.00".
                    label23.Text = (trAmt).ToString("0.00");
                    label24.Text = tbAmt.ToString("0.00");
                    label25.Text = (trAmt - tbAmt).ToString("0.00");
                    // The invoice list is unbound first because CUSTBILL binds only when rows
                    // exist; otherwise a customer with no open bills would still see the previous
                    // customer's list.
                    cmbCINVOICE.Text = "";
                    cmbCINVOICE.DataSource = null;
                    CUSTBILL();
            }
            catch (SqlException SQle)
            {
                MessageBox.Show(SQle.Message.ToString(), "Error - 4840", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 4844", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills the customer invoice combo with the distinct ARBILL receipt numbers of the current
        /// customer that are still open in this session and firm.
        /// </summary>
        private void CUSTBILL()
        {
            try
            {
                // Under standard SQL null rules, rows whose ReconStatus or Status is NULL fail the
                // <> tests and are left out, along with reconciled ('Y') and cancelled rows.
                string cmdid = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Type='ARBILL' and ReconStatus<>'Y' and Session=@Session and Status<>'Cancelled' and  Firm=@Firm";
                da = new SqlDataAdapter(cmdid, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsCUSTBILL = new DataSet();
                da.Fill(dsCUSTBILL, "APOS_AR_CustSettlement");
                if (dsCUSTBILL.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    cmbCINVOICE.DataSource = dsCUSTBILL.Tables["APOS_AR_CustSettlement"];
                    cmbCINVOICE.DisplayMember = "AR_ReceiptNo";
                    cmbCINVOICE.SelectedIndex = -1;
                }
            }
            catch (SqlException SQle)
            {
                MessageBox.Show(SQle.Message.ToString());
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
        /// Fills the supplier's open purchase invoices and open return notes, both taken from
        /// PInvoiceNo, for the code in txtSCode.
        /// </summary>
        private void SUPBILL()
        {
            try
            {
                string cmdid = "select distinct PInvoiceNo from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Type='ASPURCHASE' and ReconStatus<>'Y' and Session=@Session and Status<>'Cancelled' and  Firm=@Firm";
                da = new SqlDataAdapter(cmdid, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsSUPPBILL = new DataSet();
                da.Fill(dsSUPPBILL, "APOS_AR_CustSettlement");
                if (dsSUPPBILL.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    cmbSINVOICE.DataSource = dsSUPPBILL.Tables["APOS_AR_CustSettlement"];
                    cmbSINVOICE.DisplayMember = "PInvoiceNo";
                    cmbSINVOICE.SelectedIndex = -1;
                }
                // The return-note combo is cleared here, not by the caller, so a supplier with no
                // open returns shows an empty list.
                cmbDNNO.Text = "";
                cmbDNNO.DataSource = null;
                // Return notes are 'ASRETURN' rows with the same open, non-cancelled, same-session
                // rule as the purchases above.
                string cmdid1 = "select distinct PInvoiceNo from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Type='ASRETURN' and ReconStatus<>'Y' and Session=@Session and Status<>'Cancelled' and  Firm=@Firm";
                da = new SqlDataAdapter(cmdid1, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsSUPPRETURN = new DataSet();
                da.Fill(dsSUPPRETURN, "APOS_AR_CustSettlement");
                if (dsSUPPRETURN.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    cmbDNNO.DataSource = dsSUPPRETURN.Tables["APOS_AR_CustSettlement"];
                    cmbDNNO.DisplayMember = "PInvoiceNo";
                    cmbDNNO.SelectedIndex = -1;
                }
            }
            catch (SqlException SQle)
            {
                MessageBox.Show(SQle.Message.ToString());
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
        /// Recomputes the supplier's totals on every change to the supplier code, then refreshes
        /// the invoice and return lists.
        /// </summary>
        private void txtSCode_TextChanged(object sender, EventArgs e)
        {
            trAmt = 0.0;
            tbAmt = 0.0;
            try
            {
                // The sums are done in SQL over 'AS' and 'ASPURCHASE' rows, with each NULL counted
                // as 0 and each value cast to DECIMAL(18,2).
                string cmd = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as TotalDR,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as TotalCR,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),SPReturn),0)),0) as TotalSPR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and (Type=@TypeOne or Type=@TypeSecond) and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@TypeOne", "AS");
                da.SelectCommand.Parameters.AddWithValue("@TypeSecond", "ASPURCHASE");
                dt = new DataTable();
                da.Fill(dt);
                // An aggregate without GROUP BY returns exactly one row even when nothing matches,
                // and ISNULL turns the empty sums into 0, so this branch runs for any code.
                if (dt.Rows.Count > 0)
                {
                    getsdr = dt.Rows[0]["TotalDR"].ToString();
                    getscr = dt.Rows[0]["TotalCR"].ToString();
                    getspreturn = dt.Rows[0]["TotalSPR"].ToString();
                    // label43 is DR plus supplier returns and label41 subtracts CR. For example,
                    // DR 1000, SPReturn 200 and CR 700 give "1200.00", "700.00" and "500.00".
                    label43.Text = (Convert.ToDouble(getsdr)+Convert.ToDouble(getspreturn)).ToString("0.00");
                    // TotalCR is shown as the server returned it, already carrying two decimals
                    // from the cast.
                    label42.Text = getscr;
                    label41.Text = (Convert.ToDouble(getsdr) + Convert.ToDouble(getspreturn) - Convert.ToDouble(getscr)).ToString("0.00");
                }
                // The invoice combo is unbound before SUPBILL so that an empty result does not
                // leave the previous supplier's invoices listed.
                cmbSINVOICE.Text = "";
                cmbSINVOICE.DataSource = null;
                SUPBILL();
                return;
            }
            catch (SqlException SQle)
            {
                MessageBox.Show(SQle.Message.ToString(), "Error 4741", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 4745", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Opens the PAYMENTWITHROUTE form and passes the firm and session to it through the
        /// delPASSFS delegate before showing it.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            PAYMENTWITHROUTE pwr = new PAYMENTWITHROUTE();
            // The delegate is bound to the new form's DATA method and called before Show, so the
            // values are in place when the form first appears.
            delPASSFS del = new delPASSFS(pwr.DATA);
            del(firm, session);
            // Setting Owner keeps the new form above this one and ties its minimizing and closing
            // to this form.
            pwr.Owner = this;
            pwr.Show();
        }
        /// <summary>
        /// Leaving the box empty or with only spaces writes "0.00", so later numeric parsing never
        /// sees a blank value.
        /// </summary>
        private void txtSRA_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSRA.Text.Trim()))
            {
                txtSRA.Text = "0.00";
            }
        }
        /// <summary>
        /// Filters keystrokes in the amount box. Example: with "12.5" showing, '.' is rejected, '7'
        /// is accepted and 'a' is rejected.
        /// </summary>
        private void txtSRA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // The test looks at the whole text, so a dot is refused even when the selected
                // text containing the existing dot would be replaced.
                if (txtSRA.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Control keys such as Backspace, digits, '+' and '-' pass; '+' and '-' are
                // accepted at any position.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '+' && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same blank-to-"0.00" rule as txtSRA, applied to the received-amount box.
        /// </summary>
        private void txtCRAmt_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
            {
                txtCRAmt.Text = "0.00";
            }
        }
        /// <summary>
        /// Rejecting every typed character means the bank can only change by choosing from the list
        /// or by code, as with "NONE". Arrow keys do not raise KeyPress, so they still move through
        /// the list.
        /// </summary>
        private void cmbCRBANK_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbCRBANK_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Same typing block as cmbCRBANK, applied to the supplier bank combo.
        /// </summary>
        private void cmbSPBANK_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSPBANK_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
