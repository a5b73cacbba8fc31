/*
 * Maintains rows of APOS_Transaction_Type, which hold the reference-number scheme (type code,
 * prefix, code and whether the number is auto or manual) for each transaction description and
 * location, scoped to a firm and session taken from the owning window's title. On load it fills
 * the location and transaction-type pickers, then TRANBIND loads the grid; every later save or
 * delete reloads the grid through TRANBIND. Choosing a transaction type, through
 * cmbTType_TextChanged, sets the description and the trntype and prefixtype fields. Save and the
 * two grid-click handlers then use those fields to derive ttype, the prefix and no. All commands
 * share one SqlConnection that each handler opens and closes around its own work, closing it again
 * in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class RefNoSetup : Form
    {

        #region Declarations

        /// <summary>
        /// Shared by every handler; each one opens it just before executing and closes it again, so
        /// no handler may assume it is already open.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        /// <summary>
        /// ds is reused during load: first for the merged location list, then replaced by the
        /// pre-transaction type list. dsTRNTYPE and dsPTRANTYPE hold single-row lookups from
        /// APOS_PreTransactionType.
        /// </summary>
        private DataSet ds, dsTRNTYPE, dsPTRANTYPE;
        private DataTable dt;
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Value written to Ref_Auto: 1 when the code type is "1- By Reference no.", 2 when it is
        /// "2- Manually"; the grid handlers read "1" back from column 6 to choose the code type.
        /// </summary>
        public int no;
        public int id;
        /// <summary>
        /// ttype is the transaction code before the first space of the type text, e.g. "PO" from
        /// "PO Purchase Order". session and firm are parsed from the owner's title on load. trntype
        /// is stored as LTrnType on insert and keeps "Ssn" until a type lookup replaces it.
        /// </summary>
        public string ttype, cell1, cell2, cell3, cell4,cell5,cell6, type, desc, session,trntype="Ssn";
        /// <summary>
        /// When "Y", the transaction code is copied into the prefix box for reference-numbered
        /// types; cmbTType_TextChanged reloads it from PrefixType for each selected type.
        /// </summary>
        public string prefixtype = "Y"; 
        /// <summary>
        /// Output text of SP_CHECKTRANNO; an empty string lets btnSave_Click go on to write the
        /// row.
        /// </summary>
        public string result = "";
        public string firm;

        private ToolTip tooltip = new ToolTip();
        #endregion

        #region Constructor
        /// <summary>
        /// The connection string is taken from dlac.SqlCon after CreateConnection, so
        /// CreateConnection must run before the new connection is built.
        /// </summary>
        public RefNoSetup()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        #region Main Methods

        /// <summary>
        /// 0x112 is WM_SYSCOMMAND and 0xF010 is SC_MOVE; the low four bits of WParam are masked off
        /// before comparing. Returning early without passing the message on means the user cannot
        /// drag the window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Requires Owner to be set. With no owner, the Owner.Text access throws, and the general
        /// catch reports the error.
        /// </summary>
        private void Ref_No_Setup_Load(object sender, EventArgs e)
        {
            try
            {
                string ownerText = Owner.Text;
                // If "--" is absent, IndexOf gives -1 and the +1 makes the substring start at 0,
                // so the whole title is searched.
                string sessionna = ownerText.Substring(ownerText.IndexOf("--") + 1);
                // Takes the first digits-dash-digits run as the session, e.g. "12-13" from
                // "--12-13"; with no match, session becomes an empty string.
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match mc = re.Match(sessionna);
                session = mc.Value;

                // The firm is whatever sits between "->" and the next "-@-", trimmed, e.g. "ABC"
                // from "-> ABC -@-"; with no match, firm is empty.
                string regExpression = "->(.*?)-@-";
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(ownerText, regExpression);
                firm = match.Groups[1].Value.Trim();

                string q1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();

                string q2 = "select Location from APOS_DefaultLocation where Firm=@Firm";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataSet ds2 = new DataSet();
                con.Open();
                da.Fill(ds2, "APOS_DefaultLocation");
                con.Close();

                // Merge appends the location rows and adds a Location column. POS rows then have
                // no Location value, and location rows have no POS_Code value.
                ds.Tables[0].Merge(ds2.Tables[0]);

                ds.Tables[0].Columns.Add("All Location", typeof(string));

                // First pass copies POS_Code into the display column; a missing POS_Code becomes
                // "" through ToString on DBNull.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    row["All Location"] = row["POS_Code"].ToString();
                }

                // Second pass fills the still-empty entries from Location, so the combo shows POS
                // codes and default locations in one list.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (row["All Location"].ToString() == "")
                    {
                        row["All Location"] = row["Location"].ToString();
                    }
                }

                cmbLocation.DataSource = ds.Tables[0];
                cmbLocation.DisplayMember = "All Location";
                // Leaves the picker blank instead of preselecting the first location.
                cmbLocation.SelectedIndex = -1;


                string TRANTYPE = "select PreTransaction_Type from APOS_PreTransactionType order by PreTransaction_Type";
                da = new SqlDataAdapter(TRANTYPE, con);
                ds = new DataSet();
                // Fill opens and closes the closed connection by itself, which is why no
                // Open/Close surrounds this query.
                da.Fill(ds, "APOS_PreTransactionType");

                // With no pre-transaction types, cmbTType keeps the fixed item list set in the
                // designer.
                if (ds.Tables["APOS_PreTransactionType"].Rows.Count > 0)
                {
                    cmbTType.DataSource = ds.Tables["APOS_PreTransactionType"];
                    cmbTType.DisplayMember = "PreTransaction_Type";
                    cmbTType.SelectedIndex = -1;
                }
                TRANBIND();

                cmbTType.Focus();
            }
            catch (SqlException errstr2)
            {
                MessageBox.Show(errstr2.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception errstr)
            {
                MessageBox.Show(errstr.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Reloads the grid with the rows for this firm that belong to the current session, or that
        /// are marked LTrnType "All" and so appear in every session.
        /// </summary>
        private void TRANBIND()
        {
            try
            {
                // Clearing first means an empty result leaves the grid with no rows instead of
                // showing stale data.
                dgvTranType.DataSource = null;
                string q1 = "select Transaction_Id,Transaction_Type,Transaction_Description,Reference_No,Transaction_Location,Prefix,Ref_Auto from APOS_Transaction_Type where Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@LTrnType", "All");
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Binds by index: columns 0 to 6 are the designer's Column8 and Column1 to
                    // Column6, each renamed and mapped to a query column. Column 7, the Delete
                    // image, stays unbound. Reordering the designer columns would misalign this
                    // mapping and the index-based reads in the click handlers.
                    dgvTranType.AutoGenerateColumns = false;
                    dgvTranType.Columns[0].Name = "Transaction_Id";
                    dgvTranType.Columns[0].DataPropertyName = "Transaction_Id";
                    dgvTranType.Columns[1].Name = "Transaction_Type";
                    dgvTranType.Columns[1].DataPropertyName = "Transaction_Type";
                    dgvTranType.Columns[2].Name = "Transaction_Description";
                    dgvTranType.Columns[2].DataPropertyName = "Transaction_Description";
                    dgvTranType.Columns[3].Name = "Reference_No";
                    dgvTranType.Columns[3].DataPropertyName = "Reference_No";
                    dgvTranType.Columns[4].Name = "Transaction_Location";
                    dgvTranType.Columns[4].DataPropertyName = "Transaction_Location";
                    dgvTranType.Columns[5].Name = "Prefix";
                    dgvTranType.Columns[5].DataPropertyName = "Prefix";
                    dgvTranType.Columns[6].Name = "Ref_Auto";
                    dgvTranType.Columns[6].DataPropertyName = "Ref_Auto";
                    dgvTranType.DataSource = dt;
                }
            }
            catch (SqlException errstr2)
            {
                MessageBox.Show(errstr2.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception errstr)
            {
                MessageBox.Show(errstr.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Validates the type and code, derives ttype, no and the prefix from the selections, and
        /// runs CHECKTRANNO. It then updates the row matching description, location, firm and
        /// session/"All" if one exists, and otherwise inserts a new one.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbTType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Transaction Type", cmbTType);
                cmbTType.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Code format shouldn't blank", txtCode);
                txtCode.Focus();
                return;
            }
            try
            {
                string seltttype = cmbTType.Text.Trim();
                if (cmbCodeType.Text.Equals("1- By Reference no.") && !string.IsNullOrEmpty(seltttype))
                {
                    // Type text without a space makes IndexOf return -1, and Substring then
                    // throws; the general catch below shows that error.
                    ttype = seltttype.Substring(0, seltttype.IndexOf(" "));
                    if (prefixtype.Equals("Y"))
                    { 
                        txtCodePrefix.Text = ttype;
                    }
                    no = 1;
                }

                // In manual mode the prefix and code boxes are emptied after validation passed, so
                // the row is stored with empty Reference_No and Prefix and Ref_Auto 2.
                if (cmbCodeType.Text.Equals("2- Manually"))
                {
                    ttype = seltttype.Substring(0, seltttype.IndexOf(" "));
                    txtCodePrefix.Text = "";
                    txtCode.Text = "";
                    no = 2;
                }
                // If CHECKTRANNO catches an exception, it shows its own message and leaves result
                // empty, so execution still reaches the insert/update below.
                CHECKTRANNO();
                if (string.IsNullOrEmpty(result))
                {
                    con.Open();
                    string q1 = "select Transaction_Description,Transaction_Location from APOS_Transaction_Type where Transaction_Description=@Transaction_Description and Transaction_Location=@Transaction_Location and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)";
                    cmd = new SqlCommand(q1, con);
                    cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@LTrnType", "All");
                    SqlDataReader dr = null;
                    dr = cmd.ExecuteReader();
                    // The reader is not closed explicitly; closing the connection right after
                    // HasRows is what releases it before the next command.
                    bool exists = dr != null && dr.HasRows;
                    con.Close();
                    if (exists)
                    {
                        // The update matches on the same key as the existence check and leaves
                        // LTrnType and Session unchanged.
                        string q2 = "update APOS_Transaction_Type set Transaction_Type=@Transaction_Type,Reference_No=@Reference_No,Prefix=@Prefix,Ref_Auto=@Ref_Auto where Transaction_Description=@Transaction_Description and Transaction_Location=@Transaction_Location and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)";
                        cmd = new SqlCommand(q2, con);
                        cmd.Parameters.AddWithValue("@Transaction_Type", ttype);
                        cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reference_No", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Prefix", txtCodePrefix.Text.Trim());
                        cmd.Parameters.AddWithValue("@Ref_Auto", no);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@LTrnType", "All");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record Updated Successfully");
                        cmbTType.Text = "";
                        txtTName.Text = "";
                        cmbLocation.Text = "";
                        cmbCodeType.Text = "";
                        txtCode.Text = "";
                        txtCodePrefix.Text = "";
                        TRANBIND();
                        cmbTType.Focus();
                    }
                    else
                    {
                        string q2 = "insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values(@Transaction_Type,@Transaction_Description,@LTrnType,@Reference_No,@Transaction_Location,@Prefix,@Ref_Auto,@Session,@Firm)";
                        cmd = new SqlCommand(q2, con);
                        cmd.Parameters.AddWithValue("@Transaction_Type", ttype);
                        cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                        // trntype comes from the last cmbTType_TextChanged lookup, falling back to
                        // "Ssn"; a value of "All" makes the new row visible in every session
                        // through TRANBIND.
                        cmd.Parameters.AddWithValue("@LTrnType", trntype);
                        cmd.Parameters.AddWithValue("@Reference_No", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Prefix", txtCodePrefix.Text.Trim());
                        cmd.Parameters.AddWithValue("@Ref_Auto", no);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record Saved Successfully");
                        cmbTType.Text = "";
                        txtTName.Text = "";
                        cmbLocation.Text = "";
                        cmbCodeType.Text = "";
                        txtCode.Text = "";
                        txtCodePrefix.Text = "";
                        TRANBIND();
                        cmbTType.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Reference No. already exist...Please write different one");
                }
            }
            catch (SqlException errstr2)
            {
                MessageBox.Show(errstr2.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception errstr)
            {
                MessageBox.Show(errstr.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Asks SP_CHECKTRANNO whether prefix+code is already used, with the table, column and
        /// scope flags read from the APOS_PreTransactionType row for the selected type. The
        /// procedure's answer goes into result.
        /// </summary>
        private void CHECKTRANNO()
        {
            try
            {
                // Reset first so a type with no configuration row, which skips the procedure,
                // reports no conflict.
                result = "";
                string q1 = "select CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm from APOS_PreTransactionType where PreTransaction_Type=@PreTransaction_Type";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@PreTransaction_Type", cmbTType.Text.Trim());
                dsPTRANTYPE = new DataSet();
                da.Fill(dsPTRANTYPE, "APOS_PreTransactionType");
                if (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows.Count > 0)
                {
                    cmd = new SqlCommand("SP_CHECKTRANNO", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CheckTableType", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckTableType"].ToString());
                    cmd.Parameters.AddWithValue("@CheckColumnType", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckColumnType"].ToString());
                    cmd.Parameters.AddWithValue("@CheckColumnPos", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckColumnPos"].ToString());
                    cmd.Parameters.AddWithValue("@CheckColumnLoc", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckColumnLoc"].ToString());
                    cmd.Parameters.AddWithValue("@CheckPos", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckPos"].ToString());
                    cmd.Parameters.AddWithValue("@CheckLocation", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckLocation"].ToString());
                    cmd.Parameters.AddWithValue("@CheckSsn", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckSsn"].ToString());
                    cmd.Parameters.AddWithValue("@CheckFirm", dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckFirm"].ToString());
                    cmd.Parameters.AddWithValue("@TranLoc", cmbLocation.Text.Trim());
                    // Prefix and code are joined with no separator, e.g. prefix "PO" and code "15"
                    // give "PO15".
                    cmd.Parameters.AddWithValue("@CurrRefNo", txtCodePrefix.Text.Trim() + txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // Output text is at most 35 characters; a DBNull output becomes "" through
                    // ToString and counts as no conflict.
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    result = cmd.Parameters["@TEXTRETURN"].Value.ToString();
                }
            }
            catch (SqlException errstr2)
            {
                MessageBox.Show(errstr2.Message, "Error 445", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception errstr)
            {
                MessageBox.Show(errstr.Message, "Error 449", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears the input boxes only; ttype, no, trntype and prefixtype keep their last values
        /// until the next type or code-type change.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbTType.Text = "";
            txtTName.Text = "";
            cmbLocation.Text = "";
            cmbCodeType.Text = "";
            txtCode.Text = "";
            txtCodePrefix.Text = "";
            cmbTType.Focus();
        }

        /// <summary>
        /// Deletes by description and location. Unlike TRANBIND and the save lookup, it requires an
        /// exact Session match, so an "All" row saved under a different session is not removed
        /// here.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTName.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Transaction Name", txtTName);
                txtTName.Focus();
                return;
            }
            try
            {
                string q1 = "delete from APOS_Transaction_Type where Transaction_Description=@Transaction_Description and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(q1, con);
                cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                cmbTType.Text = "";
                txtTName.Text = "";
                cmbLocation.Text = "";
                cmbCodeType.Text = "";
                txtCode.Text = "";
                txtCodePrefix.Text = "";
                TRANBIND();
                cmbTType.Focus();
            }
            catch (SqlException errstr2)
            {
                MessageBox.Show(errstr2.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception errstr)
            {
                MessageBox.Show(errstr.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            { con.Close(); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Fires when the code-type text changes, either by user choice or by the grid handlers,
        /// and keeps ttype, the prefix box and no in step with it.
        /// </summary>
        private void cmbCodeType_TextChanged(object sender, EventArgs e)
        {
            string seltttype = cmbTType.Text.Trim();
            if (cmbCodeType.Text.Equals("1- By Reference no."))
            {
                try
                {
                    if (!string.IsNullOrEmpty(seltttype))
                    {
                        // A type text without a space throws on Substring; the catch reports it as
                        // "Prefix Not Found" and leaves ttype and no unchanged.
                        ttype = seltttype.Substring(0, seltttype.IndexOf(" "));
                        if (prefixtype.Equals("Y"))
                        {
                            txtCodePrefix.Text = ttype;
                        }
                        no = 1;
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show("Prefix Not Found");
                    er.ToString();
                }
            }
            if (cmbCodeType.Text.Equals("2- Manually"))
            {
                txtCodePrefix.Text = "";
                txtCode.Text = "";
                no = 2;
            }
        }

        /// <summary>
        /// Runs after every rebind so no row appears selected after a save, delete or reload.
        /// </summary>
        private void dgvTranType_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvTranType.ClearSelection();
        }

        private void cmbTType_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbTType);
        }

        /// <summary>
        /// Same loading logic as dgvTranType_CellClick, but triggered from the row header.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            txtTName.Text = dgvTranType[2, e.RowIndex].FormattedValue.ToString();
            cmbLocation.Text = dgvTranType[4, e.RowIndex].FormattedValue.ToString();
            txtCodePrefix.Text = dgvTranType[5, e.RowIndex].FormattedValue.ToString();
            // Setting cmbCodeType.Text fires cmbCodeType_TextChanged while cmbTType still holds
            // the previous type. The block after the cmbTType assignment repeats that logic with
            // the new type and its freshly loaded prefixtype.
            if (dgvTranType[6, e.RowIndex].FormattedValue.ToString() == "1")
            {
                cmbCodeType.Text = "1- By Reference no.";
                txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
            }
            else
            {
                cmbCodeType.Text = "2- Manually";
                txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
            }
            // Rebuilds the type text as code + space + description, e.g. "PO" and "Purchase Order"
            // give "PO Purchase Order". This fires cmbTType_TextChanged, which refreshes txtTName,
            // trntype and prefixtype.
            cmbTType.Text = dgvTranType[1, e.RowIndex].FormattedValue.ToString() + " " + dgvTranType[2, e.RowIndex].FormattedValue.ToString();
            string seltttype = cmbTType.Text.Trim();
            if (cmbCodeType.Text.Equals("1- By Reference no.") && !string.IsNullOrEmpty(seltttype))
            {
                ttype = seltttype.Substring(0, seltttype.IndexOf(" "));
                if (prefixtype.Equals("Y"))
                {
                    txtCodePrefix.Text = ttype;
                }
                no = 1;
            }
            // For manual rows this clears the code just loaded into txtCode, so the boxes show
            // blank prefix and code.
            if (cmbCodeType.Text.Equals("2- Manually"))
            {
                txtCodePrefix.Text = "";
                txtCode.Text = "";
                no = 2;
            }
            cmbTType.Focus();
        }

        /// <summary>
        /// Runs on every text change, including each typed character and programmatic assignments.
        /// It derives the description and reloads trntype and prefixtype for the exact type text.
        /// </summary>
        private void cmbTType_TextChanged(object sender, EventArgs e)
        {
            string selttype = cmbTType.Text.Trim();
            // Takes the text after the first space, e.g. "Purchase Order" from "PO Purchase
            // Order"; with no space, IndexOf+1 is 0 and the whole text is used. This local ttype
            // hides the field of the same name.
            string ttype = selttype.Substring(selttype.IndexOf(" ") + 1);
            txtTName.Text = ttype;
            cmbTType.Text.Trim();
            try
            {
                string q1 = "select TrnType,PrefixType from APOS_PreTransactionType where PreTransaction_Type=@PreTransaction_Type";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@PreTransaction_Type", cmbTType.Text.Trim());
                dsTRNTYPE = new DataSet();
                da.Fill(dsTRNTYPE, "APOS_PreTransactionType");
                if (dsTRNTYPE.Tables["APOS_PreTransactionType"].Rows.Count > 0)
                {
                    trntype = dsTRNTYPE.Tables["APOS_PreTransactionType"].Rows[0]["TrnType"].ToString();
                    prefixtype = dsTRNTYPE.Tables["APOS_PreTransactionType"].Rows[0]["PrefixType"].ToString();
                }
                else
                {
                    trntype = "Ssn";
                    prefixtype = "Y";
                }
            }
            catch (SqlException errstr2)
            {
                MessageBox.Show(errstr2.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception errstr)
            {
                MessageBox.Show(errstr.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            { con.Close(); }
        }


        /// <summary>
        /// Lets through only digits and control keys such as Backspace, so the code box holds at
        /// most nine digits.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCode);

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            
        }

        /// <summary>
        /// Discards every typed character; the transaction name is filled only from the type
        /// selection or the grid.
        /// </summary>
        private void txtTName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Receives keys before the focused control because the form has KeyPreview set.
        /// </summary>
        private void Ref_No_Setup_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, and SuppressKeyPress keeps the
            // key from reaching that control.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        private void cmbTType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbTType);
        }

        #endregion       

        #region Tool Strip Menu's Events

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        #endregion

        /// <summary>
        /// Only data cells in columns 1 to 6 load the row into the inputs. Hidden column 0, the
        /// Delete column 7 and header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dgvTranType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6))
            {
                txtTName.Text = dgvTranType[2, e.RowIndex].FormattedValue.ToString();
                cmbLocation.Text = dgvTranType[4, e.RowIndex].FormattedValue.ToString();
                txtCodePrefix.Text = dgvTranType[5, e.RowIndex].FormattedValue.ToString();
                // As in the row-header handler, cmbCodeType is set before cmbTType, so the
                // code-type handler first runs against the old type and its result is recomputed
                // below.
                if (dgvTranType[6, e.RowIndex].FormattedValue.ToString() == "1")
                {
                    cmbCodeType.Text = "1- By Reference no.";
                    txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
                }
                else
                {
                    cmbCodeType.Text = "2- Manually";
                    txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
                }
                cmbTType.Text = dgvTranType[1, e.RowIndex].FormattedValue.ToString() + " " + dgvTranType[2, e.RowIndex].FormattedValue.ToString();
                string seltttype = cmbTType.Text.Trim();
                if (cmbCodeType.Text.Equals("1- By Reference no.") && !string.IsNullOrEmpty(seltttype))
                {
                    ttype = seltttype.Substring(0, seltttype.IndexOf(" "));
                    if (prefixtype.Equals("Y"))
                    {
                        txtCodePrefix.Text = ttype;
                    }
                    no = 1;
                }
                if (cmbCodeType.Text.Equals("2- Manually"))
                {
                    txtCodePrefix.Text = "";
                    txtCode.Text = "";
                    no = 2;
                }
                cmbTType.Focus();
            }
        }

        /// <summary>
        /// Clicking the Delete image in column 7 removes the row straight away, with no
        /// confirmation, using the id from hidden column 0, and then reloads the grid.
        /// </summary>
        private void dgvTranType_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 7)
                {
                    id = Convert.ToInt32(dgvTranType.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from APOS_Transaction_Type where Transaction_Id=@Transaction_Id", con);
                    cmd.Parameters.AddWithValue("@Transaction_Id", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    TRANBIND();
                    cmbTType.Focus();
                }
            }
            catch (SqlException errstr2)
            {
                MessageBox.Show(errstr2.Message);
            }
            catch (Exception errstr)
            {
                MessageBox.Show(errstr.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Marks Delete as handled, alongside txtTName_KeyPress, which discards typed characters.
        /// </summary>
        private void txtTName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Discards typed characters, so the location text changes only through list selection or
        /// the grid handlers.
        /// </summary>
        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbCodeType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Discards typed characters, so the code type is set only through the list or the grid
        /// handlers, and each change goes through cmbCodeType_TextChanged.
        /// </summary>
        private void cmbCodeType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
