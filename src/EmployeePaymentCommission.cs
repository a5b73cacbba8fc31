/*
 * Records payment or commission entries for employees in AUTO_EMPPMTCOMM, with every query scoped
 * by a session and firm that are read from the owner window's title text. On load it takes the
 * date, session and firm from that title, fills the settlement-mode list and asks a stored
 * procedure for the number to display. In NEW mode, saving fetches the current number from a
 * second procedure and inserts a row with status "Completed". In MODIFY mode, the typed number
 * loads the matching Completed row, which Save updates and Cancel marks "Cancelled". One
 * SqlConnection is shared, opened and closed around each command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class EmployeePaymentCommission : Form
    {
        /// <summary>
        /// Shared adapter and command, replaced by each handler that queries; no handler relies on
        /// a previous handler's instance.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// ds holds settlement modes, dsPMTCOMM the record looked up by number, and dsEMPID the
        /// employee-name lookup; each is rebuilt on every query.
        /// </summary>
        DataSet ds, dsPMTCOMM, dsEMPID;
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string, so this first instance is never opened.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// currdate, session and firm are set once in Load from the owner's title; empname is
        /// refreshed by every change to the employee ID and is what Save writes as the name.
        /// </summary>
        string currdate, empname, type, helpemp, firm, session;
        /// <summary>
        /// One tooltip serves all validation messages; the KeyPress handlers of the number and
        /// amount boxes hide it once the user starts typing again.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        private DataLAccess dlac = new DataLAccess();
        public EmployeePaymentCommission()
        {
            // The connection string is copied from dlac.SqlCon after CreateConnection runs; only
            // this form's own SqlConnection is used afterwards.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Used by the report menu item to hand the employee ID box itself, plus session and firm,
        /// to the report form before it is shown.
        /// </summary>
        public delegate void delPASSPMTCOMM(TextBox txtemp, string ssn, string fm);

        /// <summary>
        /// Setting Text raises txtEMPID_TextChanged, so the name lookup runs and empname and label7
        /// follow the new ID; nm is not used here.
        /// </summary>
        public void PassEmpId(string id, string nm)
        {
            txtEMPID.Text = id;
        }

        private void EmployeePaymentCommission_Load(object sender, EventArgs e)
        {
            try
            {
                // If the form was shown without an owner, Owner is null, the general catch shows
                // the error, and the number series is never fetched.
                string ownerText = Owner.Text;
                // IndexOf returns -1 when "--" is absent, so the +1 makes the substring start at 0
                // and the whole title is searched; when present, the search starts from the second
                // dash.
                string afterDash = ownerText.Substring(ownerText.IndexOf("--") + 1);
                // Takes the first digits/digits/digits group in the title; with no match currdate
                // is empty and the later Convert.ToDateTime(currdate) in Save throws, which Save's
                // general catch reports.
                Regex dates = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match cdate = dates.Match(ownerText);
                currdate = cdate.Value;
                // First digits-dash-digits group after the marker, e.g. text "-- 7-8" gives
                // session "7-8"; with no match session is an empty string.
                Regex ssn = new Regex(@"(\d+)[-](\d+)");
                Match match = ssn.Match(afterDash);
                session = match.Value;

                // To Fetch Firm Name from the Name of Form
                string pattern = @"->(.*?)-@-";
                Match match1 = Regex.Match(ownerText, pattern);
                firm = match1.Groups[1].Value.Trim();
                // To Fetch Settlement Mode
                da = new SqlDataAdapter("select Description from APOS_Settlement_Master", con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                // With an empty settlement table the combo stays unbound and empty, and Save then
                // writes an empty settlement mode.
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    // The DataSet holds only the table filled just above, so Tables[0] is that
                    // same table.
                    cmbSMode.DataSource = ds.Tables[0];
                    cmbSMode.DisplayMember = "Description";
                    cmbSMode.SelectedIndex = 0;
                }
                // label7 is cleared before the number is fetched; the procedure's output lands in
                // txtEMPCOMMNO, whose TextChanged handler queries only in MODIFY mode, and NEW is
                // checked by the designer.
                label7.Text = ""; GETPMTCOMMSERIES(); txtEMPID.Focus();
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
                // da.Fill opens and closes the connection itself when it finds it closed, so this
                // Close is needed only after a failure between Open and Close.
                con.Close();
            }
        }

        /// <summary>
        /// Runs the GETPMTCOMMSERIES procedure for the "PmtComm" transaction within the current
        /// session and firm and shows its output parameter in txtEMPCOMMNO. It is called on load,
        /// after a NEW save and whenever NEW is selected.
        /// </summary>
        private void GETPMTCOMMSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETPMTCOMMSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "PmtComm");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // A varchar output parameter needs an explicit size, here 30 characters, for the
                // value to come back.
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                // A DBNull output becomes an empty string through ToString.
                txtEMPCOMMNO.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1484", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1488", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void GETPMTCOMMCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETPMTCOMMCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "PmtComm");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                txtEMPCOMMNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                // Errors are shown here and swallowed, so Save continues and inserts with whatever
                // number txtEMPCOMMNO already holds.
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1515", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1519", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Employee ID is checked before amount, so with both empty only the ID tooltip is
                // shown. The amount box is set to "0.00" on Leave, so an empty amount is rare
                // here.
                if (string.IsNullOrEmpty(txtEMPID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("EMPLOYEE ID SHOULDN'T EMPTY", txtEMPID);
                    txtEMPID.Focus();
                }
                else if (string.IsNullOrEmpty(txtADVAMT.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PMT./COMM. AMOUNT SHOULDN'T EMPTY", txtADVAMT);
                    txtADVAMT.Focus();
                }
                else
                {
                    #region MODIFY
                    // The two regions are separate if blocks, but the radio buttons are exclusive,
                    // so one of them runs per click.
                    if (rbtnMODIFY.Checked)
                    {
                        // Rows are matched on number, session and firm. The date picker is not
                        // part of this update; the modify date comes from the owner title's date.
                        string update = "update AUTO_EMPPMTCOMM set EmpId=@EmpId,EmpName=@EmpName,PmtCommModifyDate=@PmtCommModifyDate,PmtCommType=@PmtCommType,PmtCommAmt=@PmtCommAmt,PmtCommSettMode=@PmtCommSettMode,PmtCommRemark=@PmtCommRemark where PmtCommNo=@PmtCommNo and PmtCommSession=@PmtCommSession and PmtCommFirm=@PmtCommFirm";
                        cmd = new SqlCommand(update, con);
                        cmd.Parameters.AddWithValue("@EmpId", txtEMPID.Text.Trim());
                        // empname comes from the last ID lookup; an ID with no employee row saves
                        // an empty name.
                        cmd.Parameters.AddWithValue("@EmpName", empname);
                        cmd.Parameters.AddWithValue("@PmtCommModifyDate", Convert.ToDateTime(currdate));
                        cmd.Parameters.AddWithValue("@PmtCommType", cmbPMTTYPE.Text.Trim());
                        // Convert.ToDecimal follows the current culture, e.g. "12.5" becomes 12.5;
                        // an input of only "." throws and lands in the general catch.
                        cmd.Parameters.AddWithValue("@PmtCommAmt", Convert.ToDecimal(txtADVAMT.Text.Trim()));
                        cmd.Parameters.AddWithValue("@PmtCommSettMode", cmbSMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@PmtCommRemark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@PmtCommNo", txtEMPCOMMNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@PmtCommSession", session);
                        cmd.Parameters.AddWithValue("@PmtCommFirm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("EMPLOYEE " + cmbPMTTYPE.Text.Trim() + " UPDATE SUCCESSFULLY");
                        // Clearing txtEMPID runs the name lookup, and clearing txtEMPCOMMNO while
                        // MODIFY is checked runs its lookup with an empty number, which resets the
                        // date to today and the amount to "0.00".
                        txtEMPID.Text = ""; label7.Text = ""; label8.Text = ""; txtADVAMT.Text = "";
                        txtREMARK.Text = ""; txtEMPCOMMNO.Text = ""; txtEMPCOMMNO.Focus();
                    }
                    #endregion
                    #region NEW
                    if (rbtnNEW.Checked)
                    {
                        // Must run before the insert command is built, because @PmtCommNo is read
                        // from txtEMPCOMMNO, which this call sets.
                        GETPMTCOMMCURRSERIES();
                        string insert = "insert into AUTO_EMPPMTCOMM(PmtCommNo,EmpId,EmpName,PmtCommDate,PmtCommInsertDate,PmtCommType,PmtCommAmt,PmtCommSettMode,PmtCommRemark,PmtCommStatus,PmtCommSession,PmtCommFirm)values(@PmtCommNo,@EmpId,@EmpName,@PmtCommDate,@PmtCommInsertDate,@PmtCommType,@PmtCommAmt,@PmtCommSettMode,@PmtCommRemark,@PmtCommStatus,@PmtCommSession,@PmtCommFirm)";
                        cmd = new SqlCommand(insert, con);
                        cmd.Parameters.AddWithValue("@PmtCommNo", txtEMPCOMMNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@EmpId", txtEMPID.Text.Trim());
                        cmd.Parameters.AddWithValue("@EmpName", empname);
                        // The picker shows "dd MMMM yyyy", and Convert.ToDateTime parses that text
                        // with the current culture.
                        cmd.Parameters.AddWithValue("@PmtCommDate", Convert.ToDateTime(currentDate.Text));
                        cmd.Parameters.AddWithValue("@PmtCommInsertDate", Convert.ToDateTime(currdate));
                        cmd.Parameters.AddWithValue("@PmtCommType", cmbPMTTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@PmtCommAmt", Convert.ToDecimal(txtADVAMT.Text.Trim()));
                        cmd.Parameters.AddWithValue("@PmtCommSettMode", cmbSMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@PmtCommRemark", txtREMARK.Text.Trim());
                        // "Completed" is the only status the MODIFY lookups match, and Cancel
                        // replaces it with "Cancelled".
                        cmd.Parameters.AddWithValue("@PmtCommStatus", "Completed");
                        cmd.Parameters.AddWithValue("@PmtCommSession", session);
                        cmd.Parameters.AddWithValue("@PmtCommFirm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("EMPLOYEE " + cmbPMTTYPE.Text.Trim() + " SAVED SUCCESSFULLY");
                        txtEMPID.Text = ""; label7.Text = ""; label8.Text = ""; txtADVAMT.Text = ""; txtREMARK.Text = "";
                        // Displays the next number for the following entry.
                        GETPMTCOMMSERIES(); txtEMPID.Focus();
                    }
                    #endregion
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR - 127", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR - 131", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            // The entry number, date, payment type and settlement mode are left as they are;
            // clearing txtEMPID triggers the lookup that empties empname.
            txtEMPID.Text = ""; label7.Text = ""; label8.Text = ""; txtADVAMT.Text = ""; txtREMARK.Text = "";
            txtEMPID.Focus();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form before the focused control.
        /// </summary>
        private void EmployeePaymentCommission_KeyDown(object sender, KeyEventArgs e)
        {
            #region Keyboard Shortcut Keys
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result1 == DialogResult.OK)
                {
                    Close();
                }
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the control from also handling Enter; SelectNextControl
                // moves forward in tab order through nested controls, wrapping after the last.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 and the help picture open the same ListofUser window; it receives this form,
                // and the delegate passes the help text, firm and session before it is shown.
                helpemp = "Employee Id help for EmpAtt";
                ListofUser ss = new ListofUser(this);
                delPassHELP dell = new delPassHELP(ss.TXTEMPData);
                ss.Owner = this; dell(helpemp, firm, session); ss.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                // Changing Checked raises the radio buttons' CheckedChanged handlers, which reset
                // the fields for the chosen mode.
                rbtnNEW.Checked = true;
            }
            if (e.KeyCode == Keys.F3)
            {
                rbtnMODIFY.Checked = true;
            }
            #endregion
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void txtEMPID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every keystroke, so typing "E12" queries three times; only the first
                // matching row's name is used.
                da = new SqlDataAdapter("select Employee_Name from AUTO_Employee where Employee_Id=@Employee_Id", con);
                da.SelectCommand.Parameters.AddWithValue("@Employee_Id", txtEMPID.Text.Trim());
                dsEMPID = new DataSet();
                da.Fill(dsEMPID, "AUTO_Employee");
                if (dsEMPID.Tables["AUTO_Employee"].Rows.Count > 0)
                {
                    empname = dsEMPID.Tables["AUTO_Employee"].Rows[0]["Employee_Name"].ToString();
                    label7.Text = "Employee Name: " + empname;
                }
                else
                {
                    empname = ""; label7.Text = "";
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

        private void btnCANCEL_Click(object sender, EventArgs e)
        {
            try
            {
                // In NEW mode the click does nothing.
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtEMPCOMMNO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PMT./COMM. NO. SHOULDN'T EMPTY", txtEMPCOMMNO);
                        txtEMPCOMMNO.Focus();
                    }
                    else
                    {
                        // Cancelling only changes the status, so the row stays in the table, but
                        // the Completed filter in the lookups no longer finds it.
                        string delete = "update AUTO_EMPPMTCOMM set PmtCommStatus=@PmtCommStatus where PmtCommNo=@PmtCommNo and PmtCommSession=@PmtCommSession and PmtCommFirm=@PmtCommFirm";
                        cmd = new SqlCommand(delete, con);
                        cmd.Parameters.AddWithValue("@PmtCommStatus", "Cancelled");
                        cmd.Parameters.AddWithValue("@PmtCommNo", txtEMPCOMMNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@PmtCommSession", session);
                        cmd.Parameters.AddWithValue("@PmtCommFirm", firm);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        MessageBox.Show("PMT./COMM. CANCELLED SUCCESSFULLY");
                        // Clearing the number while MODIFY is checked triggers the lookup that
                        // resets ID, date, amount and remark.
                        txtEMPCOMMNO.Text = ""; txtEMPCOMMNO.Focus();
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

        private void cmbSMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Together with the KeyPress handler below, this makes the combo accept no typed text,
            // so values come only from the list; arrow keys and the mouse still work.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)//for Disabling Backspace and Delete Key
            {
                e.Handled = true;
            }
        }

        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character is swallowed.
            e.Handled = true;
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when a button is unchecked as well as when it is checked, and
            // this handler does not test Checked, so it also runs when switching back to NEW.
            txtEMPCOMMNO.Text = ""; txtEMPCOMMNO.Enabled = true; txtEMPCOMMNO.Focus();
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            toolTip.Hide(txtEMPCOMMNO);
            // Resets the fields for a new entry; setting txtEMPID to empty runs the name lookup,
            // and the date is set through Text in the picker's own format.
            txtEMPID.Text = ""; txtADVAMT.Text = "0.00"; currentDate.Text = DateTime.Now.ToString("dd MMMM yyyy"); txtREMARK.Text = "";
            // Locks the number box, since NEW numbers come only from the stored procedures.
            txtEMPCOMMNO.Enabled = false; GETPMTCOMMSERIES(); txtEMPID.Focus();
        }

        private void txtEMPCOMMNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtEMPCOMMNO);
        }

        private void employeePaymentCommissionReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report form's PMTCOMMDATA receives the ID text box itself rather than its text,
            // so it reads whatever the box holds when it uses it.
            Report.EMPPMTCOMMFORM eMPPMTCOMMFORM = new Report.EMPPMTCOMMFORM();//Here EMPPMTCOMMFORM is a Form created for to show Employee Payment/Commission Report
            delPASSPMTCOMM dPd = new delPASSPMTCOMM(eMPPMTCOMMFORM.PMTCOMMDATA);
            dPd(txtEMPID, session, firm);
            eMPPMTCOMMFORM.Show();
        }

        private void txtADVAMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtADVAMT.Text.Trim()))
            {
                // Gives Save and Convert.ToDecimal a parseable value when the user leaves the box
                // blank.
                txtADVAMT.Text = "0.00";
            }
        }

        private void txtEMPCOMMNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only MODIFY mode loads records; in NEW mode the procedure calls also set this
                // text and nothing happens here.
                if (rbtnMODIFY.Checked)
                {
                    string select = "select EmpId,PmtCommDate,PmtCommType,PmtCommAmt,PmtCommSettMode,PmtCommRemark from AUTO_EMPPMTCOMM where PmtCommNo=@PmtCommNo and PmtCommStatus=@PmtCommStatus and PmtCommSession=@PmtCommSession and PmtCommFirm=@PmtCommFirm";
                    da = new SqlDataAdapter(select, con);
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommNo", txtEMPCOMMNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommStatus", "Completed");
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommSession", session);
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommFirm", firm);
                    dsPMTCOMM = new DataSet();
                    da.Fill(dsPMTCOMM, "AUTO_EMPPMTCOMM");
                    if (dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows.Count > 0)
                    {
                        // Setting the ID runs the name lookup, so empname and label7 match the
                        // loaded employee before any save.
                        txtEMPID.Text = dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows[0]["EmpId"].ToString();
                        currentDate.Value = Convert.ToDateTime(dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows[0]["PmtCommDate"]);
                        cmbPMTTYPE.Text = dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows[0]["PmtCommType"].ToString();
                        txtADVAMT.Text = dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows[0]["PmtCommAmt"].ToString();
                        cmbSMode.Text = dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows[0]["PmtCommSettMode"].ToString();
                        txtREMARK.Text = dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows[0]["PmtCommRemark"].ToString();
                    }
                    else
                    {
                        // With no Completed row for the number, the entry fields are reset, while
                        // the payment type and settlement mode keep their current values.
                        txtEMPID.Text = "";
                        currentDate.Text = DateTime.Now.ToString("dd MMMM yyyy");
                        txtADVAMT.Text = "0.00"; txtREMARK.Text = "";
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

        private void txtEMPCOMMNO_Leave(object sender, EventArgs e)
        {
            try
            {
                // Empty numbers are not checked here; Cancel has its own empty check.
                if (rbtnMODIFY.Checked && !string.IsNullOrEmpty(txtEMPCOMMNO.Text.Trim()))
                {
                    string select = "select EmpId,PmtCommDate,PmtCommType,PmtCommAmt,PmtCommSettMode,PmtCommRemark from AUTO_EMPPMTCOMM where PmtCommNo=@PmtCommNo and PmtCommStatus=@PmtCommStatus and PmtCommSession=@PmtCommSession and PmtCommFirm=@PmtCommFirm";
                    da = new SqlDataAdapter(select, con);
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommNo", txtEMPCOMMNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommStatus", "Completed");
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommSession", session);
                    da.SelectCommand.Parameters.AddWithValue("@PmtCommFirm", firm);
                    dsPMTCOMM = new DataSet();
                    da.Fill(dsPMTCOMM, "AUTO_EMPPMTCOMM");
                    // Moving focus back keeps the user in the number box while the typed number
                    // has no Completed row.
                    if (dsPMTCOMM.Tables["AUTO_EMPPMTCOMM"].Rows.Count <= 0)
                    {
                        toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("PMT./COMM. NO. DOESN'T EXIST", txtEMPCOMMNO);
                        txtEMPCOMMNO.Focus();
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

        private void cmbPMTTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Same blocking as the settlement combo, so the payment type is picked only from its
            // two designer items or set when a record loads.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)//for Disabling Backspace and Delete Key
            {
                e.Handled = true;
            }
        }

        private void cmbPMTTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtADVAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtADVAMT);
            // A second '.' is rejected, e.g. with "12.5" already typed another '.' is dropped.
            if (e.KeyChar == '.')
            {
                if (txtADVAMT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void pbhEMPID_Click(object sender, EventArgs e)
        {
            // Same help window as the F1 shortcut.
            helpemp = "Employee Id help for EmpAtt";
            ListofUser ss = new ListofUser(this);
            delPassHELP dell = new delPassHELP(ss.TXTEMPData);
            ss.Owner = this; dell(helpemp, firm, session); ss.Show();
        }
        /// <summary>
        /// Parameter order is help text, firm, session, matching both calls above.
        /// </summary>
        public delegate void delPassHELP(string shelp, string fm, string ssn);
    }
}
