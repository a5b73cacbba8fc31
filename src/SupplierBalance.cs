/*
 * Lists every supplier with its opening balance for the session and firm read from the owner
 * form's title, plus debit and credit totals and a remaining balance, lets the user edit and save
 * opening balances, and sends balance messages by text or WhatsApp. Load parses the session and
 * firm, builds the connection, adds three extra grid columns and then calls DGVBIND, which runs
 * three queries per supplier row to fill the unbound cells. The set-opening-balance button writes
 * the checked rows and calls DGVBIND again to refresh them. The send buttons walk the rows whose
 * send box is checked and write each helper's returned string into the Status column. All methods
 * share one SqlConnection field and address cells by fixed column index, so the column order built
 * in Load must hold.
 */
using POS.CLASS;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class SupplierBalance : Form
    {
        /// <summary>
        /// Shared by every query on the form; it is built in Load, so no button handler can run a
        /// query before Load has finished.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// SqlDataAdapter.Fill opens a closed connection itself and closes it again, so the adapter
        /// queries in DGVBIND need no explicit Open.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// tbcr holds the TextBox editing control for the opening-balance column, so the key filter
        /// can read its current text.
        /// </summary>
        TextBox tbdr, tbcr;

        /// <summary>
        /// session and firm are parsed once in Load and then filter every query; the other two are
        /// per-row scratch values that DGVBIND overwrites on each iteration.
        /// </summary>
        string session = "", firm = "", dgvopnbaltype = "", dgvopnbal = "";

        /// <summary>
        /// defmsgtype is read from the database in Load and decides which sender the WhatsApp
        /// button uses.
        /// </summary>
        string defmsgtype = "", imagepath = "", pdfpath = "", filetype = "Text";

        public SupplierBalance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Swallows the system Move command so the user cannot drag the dialog away from its
        /// centred position; every other message goes on to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of wParam are masked off so that both mouse and keyboard
                    // move requests compare equal to SC_MOVE.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == SC_MOVE)
                        return;
                    break;
            }
            base.WndProc(ref m);
        }

        private void SupplierPayment_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner's title carries the session and firm, so a form opened without an
                // owner fails here and is reported by the general catch below.
                string frmOwntext = Owner.Text;
                // If "--" is missing, IndexOf gives -1 and the +1 makes the substring start at 0,
                // so the whole title is searched instead.
                string afterDash = frmOwntext.Substring(frmOwntext.IndexOf("--") + 1);

                // Takes the first digits-dash-digits run after the dash marker as the session; for
                // example "... -- 5-6" yields "5-6", and no match leaves session empty.
                Regex rx = new Regex(@"(\d+)[-](\d+)");
                Match mFin = rx.Match(afterDash);
                session = mFin.Value;

                // Lazily captures the text between "->" and "-@-" and trims it to get the firm
                // name; with no match the group value is empty.
                var find = "->(.*?)-@-";
                var matches = Regex.Match(frmOwntext, find);
                firm = matches.Groups[1].Value.Trim();

                dlac.CreateConnection();

                // A separate SqlConnection is built from the connection string that DataLAccess
                // prepared, so this form opens and closes its own connection.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                
                // The three extra columns must exist at indexes 8, 9 and 10, after the designer's
                // eight columns, before DGVBIND runs, because it writes cells 8 and 9.
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                dgvSuppBalance.Columns.Insert(8, chk);
                chk.HeaderText = "Active Opn. Bal";
                chk.Width = 70;

                DataGridViewCheckBoxColumn chk2 = new DataGridViewCheckBoxColumn();
                dgvSuppBalance.Columns.Insert(9, chk2);
                chk2.HeaderText = "Send Text/WhatsApp";
                chk2.Width = 107;

                DataGridViewTextBoxColumn col10 = new DataGridViewTextBoxColumn();
                dgvSuppBalance.Columns.Insert(10, col10);
                col10.HeaderText = "Status";
                col10.Width = 70;

                DGVBIND();

                // Runs after binding so it covers every column, including the combo column that
                // the designer made sortable, keeping row order as the supplier-code order of the
                // query.
                foreach (DataGridViewColumn item in dgvSuppBalance.Columns)
                {
                    item.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Asks the stored procedure for the default message type through an output
                // parameter; the value is read only after execution and later compared against
                // "Whats App Automation".
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();

                ActiveControl = txtMessage;
            }
            catch (SqlException ex)
            { MessageBox.Show(ex.Message, "Error - 91", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                       
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error - 95", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            finally
            { if (con != null) con.Close(); }
        }

        /// <summary>
        /// Rebinds the grid to the supplier master and, for each row, reads the opening balance,
        /// the active opening amounts and the settlement totals, then writes columns 3 to 9; if the
        /// master is empty, the grid keeps whatever it showed before.
        /// </summary>
        private void DGVBIND()
        {
            try
            {
                dgvSuppBalance.ClearSelection();

                string str = "select Supplier_Code,Supplier_Name,MobileNo from APOS_Supplier_Master order by Supplier_Code";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // With auto-generation off, only the first three designer columns are bound
                    // through DataPropertyName; columns 3 to 10 stay unbound and are filled in the
                    // loop below.
                    dgvSuppBalance.AutoGenerateColumns = false;
                    dgvSuppBalance.Columns[0].Name = "Supplier_Code";
                    dgvSuppBalance.Columns[0].DataPropertyName = "Supplier_Code";
                    dgvSuppBalance.Columns[1].Name = "Supplier_Name";
                    dgvSuppBalance.Columns[1].DataPropertyName = "Supplier_Name";
                    dgvSuppBalance.Columns[2].Name = "MobileNo";
                    dgvSuppBalance.Columns[2].DataPropertyName = "MobileNo";


                    dgvSuppBalance.DataSource = dt;

                    // AllowUserToAddRows is false, so every row here is a data row and Cells[0]
                    // always holds a supplier code.
                    for (int i = 0; i < dgvSuppBalance.Rows.Count; i++)
                    {
                        // Reads the opening type and amount whatever the active flag is: the debit
                        // column for "Dr", the credit column otherwise, with nulls read as 0. A
                        // supplier with no opening row shows "Dr" and "0.00".
                        string str30 = "select OpnBalType, CASE WHEN OpnBalType='Dr' then (ISNULL(OpnDebit, 0)) ELSE (ISNULL(OpnCredit, 0)) END as OpnBal from APOS_SCOpnBal where OpnSCCode=@OpnSCCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                        da = new SqlDataAdapter(str30, con);
                        da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                        da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            dgvopnbaltype = ds.Tables[0].Rows[0]["OpnBalType"].ToString();
                            dgvopnbal = ds.Tables[0].Rows[0]["OpnBal"].ToString();
                        }
                        else
                        {
                            dgvopnbaltype = "Dr";
                            dgvopnbal = "0.00";
                        }

                        string debit = "0.00", credit = "0.00", deb = "0.00", cre = "0.00", remamt = "0.00";
                        double remainamt = 0;

                        // This second read counts the opening amounts only when the row is marked
                        // Active, so an inactive opening balance still shows in columns 3 and 4
                        // but is left out of the totals.
                        string str35 = "select OpnDebit,OpnCredit from APOS_SCOpnBal where OpnSCCode=@OpnSCCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                        da = new SqlDataAdapter(str35, con);
                        da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                        da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                        da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_SCOpnBal"); 
                        if (ds.Tables["APOS_SCOpnBal"].Rows.Count > 0)
                        {
                            if (String.IsNullOrEmpty(ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnDebit"].ToString())) { debit = "0.00"; }
                            else { debit = ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnDebit"].ToString(); }

                            if (String.IsNullOrEmpty(ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnCredit"].ToString())) { credit = "0.00"; }
                            else { credit = ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnCredit"].ToString(); }
                        }
                        else
                        {
                            debit = "0.00"; credit = "0.00";
                        }

                        // Sums the non-cancelled settlement debits and credits for this code in
                        // the current session and firm; the supplier code is matched against the
                        // Cust_Code column.
                        string str31 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(str31, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            deb = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                            cre = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        else
                        {
                            deb = "0.00"; cre = "0.00";
                        }
                        // Worked example: settlement DR 150 and CR 400, active opening debit 0 and
                        // credit 100, give a debit total of 150 and a credit total of 500, so the
                        // remaining amount is "350.00 Cr"; equal totals give "0.00 Dr".
                        double debamt = Convert.ToDouble(deb) + Convert.ToDouble(debit);
                        remainamt = Convert.ToDouble(cre) + Convert.ToDouble(credit);
                        if ((debamt) < (remainamt))
                        {
                            remamt = ((Convert.ToDouble(cre) + Convert.ToDouble(credit)) - (Convert.ToDouble(deb) + Convert.ToDouble(debit))).ToString("0.00") + " Cr";
                        }
                        else
                        {
                            remamt = ((Convert.ToDouble(deb) + Convert.ToDouble(debit)) - (Convert.ToDouble(cre) + Convert.ToDouble(credit))).ToString("0.00") + " Dr";
                        }

                        dgvSuppBalance[3, i].Value = dgvopnbaltype;
                        dgvSuppBalance[4, i].Value = dgvopnbal;

                        dgvSuppBalance[5, i].Value = (Convert.ToDouble(deb) + Convert.ToDouble(debit)).ToString("0.00");
                        dgvSuppBalance[6, i].Value = (Convert.ToDouble(cre) + Convert.ToDouble(credit)).ToString("0.00");
                        dgvSuppBalance[7, i].Value = remamt;
                        // Every refresh ticks both the Active and the Send box on each row,
                        // whatever the SELECT/UNSELECT checkbox currently shows.
                        dgvSuppBalance[8, i].Value = true;
                        dgvSuppBalance[9, i].Value = true;
                    }
                }
            }
            catch (SqlException ex)
            { MessageBox.Show(ex.Message, "Error - 223", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error - 227", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// For each row with the Active box ticked, updates the existing opening-balance row for
        /// this code, session and firm, or inserts one; then it reloads the grid. Each statement
        /// commits on its own, so when a later row throws, the rows before it stay saved.
        /// </summary>
        private void btnSetOpnBalance_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvSuppBalance.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvSuppBalance.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvSuppBalance.Rows[i].Cells[8].Value))
                        {
                            #region Opening Balance
                            string str13 = "select OpnBalType from APOS_SCOpnBal where OpnSCCode=@OpnSCCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                            da = new SqlDataAdapter(str13, con);
                            da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                            da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                            ds = new DataSet();
                            // "APOS_Supplier_Payment" is only the name of the local DataTable; the
                            // query reads APOS_SCOpnBal.
                            da.Fill(ds, "APOS_Supplier_Payment");
                            if (ds.Tables["APOS_Supplier_Payment"].Rows.Count > 0)
                            {
                                string str15 = "update APOS_SCOpnBal set OpnBalType=@OpnBalType,OpnDebit=@OpnDebit,OpnCredit=@OpnCredit,OpnMDate=@OpnMDate where OpnSCCode=@OpnSCCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                                cmd = new SqlCommand(str15, con);
                                cmd.Parameters.AddWithValue("@OpnBalType", dgvSuppBalance.Rows[i].Cells[3].FormattedValue.ToString());
                                // The amount goes to the debit column only when the type is "Dr",
                                // and to credit only when it is "Cr"; the other side is stored as
                                // 0, and an empty cell also becomes 0. Text that is not a number
                                // makes Convert.ToDecimal throw, which the general catch reports.
                                cmd.Parameters.AddWithValue("@OpnDebit", (dgvSuppBalance.Rows[i].Cells[3].FormattedValue.ToString().Equals("Dr") ? dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString()) : 0 : 0));
                                cmd.Parameters.AddWithValue("@OpnCredit", (dgvSuppBalance.Rows[i].Cells[3].FormattedValue.ToString().Equals("Cr") ? dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString()) : 0 : 0));
                                cmd.Parameters.AddWithValue("@OpnSCCode", dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString());
                                // Formatting the current time as day-month-year and parsing it
                                // back keeps only the date part; the parse follows the current
                                // culture.
                                cmd.Parameters.AddWithValue("@OpnMDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                                cmd.Parameters.AddWithValue("@OpnSession", session);
                                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // New rows are typed "Supplier" and stored as Active; the update
                                // branch above leaves the existing active flag as it was.
                                string str16 = "insert into APOS_SCOpnBal(OpnType,OpnSCCode,OpnBalType,OpnDebit,OpnCredit,OpnFirm,OpnSession,OpnActive,OpnDate)values(@OpnType,@OpnSCCode,@OpnBalType,@OpnDebit,@OpnCredit,@OpnFirm,@OpnSession,@OpnActive,@OpnDate)";
                                cmd = new SqlCommand(str16, con);
                                cmd.Parameters.AddWithValue("@OpnType", "Supplier");
                                cmd.Parameters.AddWithValue("@OpnSCCode", dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OpnBalType", dgvSuppBalance.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OpnDebit", (dgvSuppBalance.Rows[i].Cells[3].FormattedValue.ToString().Equals("Dr") ? dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString()) : 0 : 0));
                                cmd.Parameters.AddWithValue("@OpnCredit", (dgvSuppBalance.Rows[i].Cells[3].FormattedValue.ToString().Equals("Cr") ? dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(dgvSuppBalance.Rows[i].Cells[4].FormattedValue.ToString()) : 0 : 0));
                                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                                cmd.Parameters.AddWithValue("@OpnSession", session);
                                cmd.Parameters.AddWithValue("@OpnActive", "Active");
                                cmd.Parameters.AddWithValue("@OpnDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            #endregion
                        }
                    }

                    // Reloads from the database, so the grid shows the stored values and
                    // recomputed totals rather than what was typed.
                    DGVBIND();
                    MessageBox.Show("Record Saved Successfully");
                }
                else
                {
                    MessageBox.Show("Must be one value in Data");
                }
            }
            catch (SqlException ex)
            { MessageBox.Show(ex.Message, "Error - 316", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error - 320", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            finally
            {
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult sdr;
            sdr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (sdr == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// The editing control is reused between cells, so the handler is detached first to avoid
        /// stacking duplicates; it is attached again only for column 4, the opening balance.
        /// </summary>
        private void dgvSuppBalance_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column2_KeyPress);
            if (dgvSuppBalance.CurrentCell.ColumnIndex == 4) //Desired Column
            {
                tbcr = e.Control as TextBox;
                if (tbcr != null)
                {
                    // The cell's text is cleared when editing starts, so the user always types the
                    // whole amount again.
                    tbcr.Text = "";
                    tbcr.KeyPress += new KeyPressEventHandler(Column2_KeyPress);
                }
            }
        }

        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tbdr.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a single decimal point; for
        /// example, with "12.5" in the box a second "." is rejected.
        /// </summary>
        private void Column2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tbcr.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even while a grid cell or
        /// the textbox has focus.
        /// </summary>
        private void SupplierPayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult sdr;
                sdr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (sdr == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }

        private void dgvSuppBalance_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection after each bind so that no row appears highlighted when the
            // data loads or refreshes.
            dgvSuppBalance.ClearSelection();
        }

        /// <summary>
        /// Sends to each row whose Send box is ticked and which has a contact number. The WhatsApp
        /// helper is used only when the stored default type matches "Whats App Automation" exactly;
        /// otherwise the same SMS helper as the text button is used.
        /// </summary>
        private void btnSENDWHATSAPP_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtMessage.Text.Trim()))
                { MessageBox.Show("MESSAGE SHOULDN'T EMPTY"); txtMessage.Focus(); }
                else if (defmsgtype.Equals("Whats App Automation"))
                {
                    for (int i = 0; i < dgvSuppBalance.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvSuppBalance.Rows[i].Cells[9].Value) == true && !string.IsNullOrEmpty(dgvSuppBalance.Rows[i].Cells[2].FormattedValue.ToString()))
                        {
                            // Passes the code, name, number and the remaining-amount text such as
                            // "350.00 Cr", together with the message textbox itself; the returned
                            // string becomes the row's Status.
                            string result = CLASS.WHATSAPPAUTOMATION.SendSuppCustBalSms(dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[1].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[2].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[7].FormattedValue.ToString(), txtMessage, defmsgtype, firm, session);
                            dgvSuppBalance.Rows[i].Cells[10].Value = result;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dgvSuppBalance.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvSuppBalance.Rows[i].Cells[9].Value) == true && !string.IsNullOrEmpty(dgvSuppBalance.Rows[i].Cells[2].FormattedValue.ToString()))
                        {
                            string result = CLASS.SMSSUPPCUSTBALANCE.SendSuppBalSms(dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[1].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[2].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[7].FormattedValue.ToString(), txtMessage, defmsgtype, firm, session);
                            dgvSuppBalance.Rows[i].Cells[10].Value = result;
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Always uses the SMS helper, whatever the default message type is, for the rows whose
        /// Send box is ticked and which have a contact number.
        /// </summary>
        private void btnSENDTEXTMESSAGE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtMessage.Text.Trim()))
                { MessageBox.Show("MESSAGE SHOULDN'T EMPTY"); txtMessage.Focus(); }
                else
                {
                    for (int i = 0; i < dgvSuppBalance.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvSuppBalance.Rows[i].Cells[9].Value) == true && !string.IsNullOrEmpty(dgvSuppBalance.Rows[i].Cells[2].FormattedValue.ToString()))
                        {
                            string result = CLASS.SMSSUPPCUSTBALANCE.SendSuppBalSms(dgvSuppBalance.Rows[i].Cells[0].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[1].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[2].FormattedValue.ToString(), dgvSuppBalance.Rows[i].Cells[7].FormattedValue.ToString(), txtMessage, defmsgtype, firm, session);
                            dgvSuppBalance.Rows[i].Cells[10].Value = result;
                        }
                    }
                    
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The checkbox works as a one-shot button: it appends the placeholder and unticks itself,
        /// and the second CheckedChanged event this raises does nothing because Checked is then
        /// false.
        /// </summary>
        private void chkAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAmount.Checked == true)
            {
                // The placeholder text is appended at the end of the message, not at the caret
                // position.
                txtMessage.Text = txtMessage.Text + "{Amount}";
                chkAmount.Checked = false;
            }
        }

        private void chkSuppName_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSuppName.Checked == true)
            {
                txtMessage.Text = txtMessage.Text + "{SuppName}";
                chkSuppName.Checked = false;
            }
        }

        /// <summary>
        /// Same one-shot pattern as the amount box, appending the "{Firm}" placeholder.
        /// </summary>
        private void chkFirm_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFirm.Checked == true)
            {
                txtMessage.Text = txtMessage.Text + "{Firm}";
                chkFirm.Checked = false;
            }
        }

        /// <summary>
        /// Sets or clears the Send box on every row; it starts ticked in the designer, which
        /// matches the ticked boxes DGVBIND writes.
        /// </summary>
        private void chkWSELECT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWSELECT.Checked == true)
            {
                foreach (DataGridViewRow item in dgvSuppBalance.Rows)
                {
                    item.Cells[9].Value = true;
                }
            }

            if (chkWSELECT.Checked == false)
            {
                foreach (DataGridViewRow item in dgvSuppBalance.Rows)
                {
                    item.Cells[9].Value = false;
                }
            }
        }
    }
}
