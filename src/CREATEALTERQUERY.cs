/*
 * Keeps a local list of SQL command texts in AUTO_CAQUERY, each marked type C or A by the two top
 * radio buttons, and runs chosen ones against the local database. Load reads a session and firm
 * out of the owner form's title, fills the POS and location combos, binds the grid for the checked
 * type, and then builds a second connection, iconn, from a LOCAL_DB row. SAVE, DELETE, F1/F2 and
 * the radio handlers all rebind the grid with the same select, filtered by type. IMPORT, SERIES
 * and REFERENCE NO. read query texts over iconn and store or run them on con, so they depend on
 * Load having reached ITEMCONN. Handlers open con only around each call and close it again in
 * finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class CREATEALTERQUERY : Form
    {
        /// <summary>
        /// Local database connection used by every handler; the constructor replaces this instance
        /// with one built from dlac's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();                       
        DataLAccess dlac = new DataLAccess();  
        /// <summary>
        /// Second connection, built in ITEMCONN from the LOCAL_DB row. It stays null until ITEMCONN
        /// runs, which happens only at the end of a Load that did not throw earlier.
        /// </summary>
        SqlConnection iconn; 
        SqlCommand cmd, cmdtxtquery, cmdcagridquery;
        SqlDataAdapter da,daSERVER;
        /// <summary>
        /// Shared reader for the existence checks; each check reads HasRows before con.Close(),
        /// because the reader cannot be used once its connection is closed.
        /// </summary>
        SqlDataReader readCAQuery;
        DataSet ds;
        DataTable dt, dtSERVER;
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Machine name, the key for looking up the LOCAL_DB row in ITEMCONN.
        /// </summary>
        string mname;
        string firm;
        string session;
        /// <summary>
        /// Row index recorded by a row-header click; -1 means no row has been picked.
        /// </summary>
        int index = -1;
        public CREATEALTERQUERY()
        {
            // CreateConnection has to run before SqlCon is read on the next line, since its
            // connection string seeds con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Load only works when the form is shown with an owner; otherwise Owner.Text throws, the
        /// generic catch shows the message, and ITEMCONN is skipped.
        /// </summary>
        private void CREATEALTERQUERY_Load(object sender, EventArgs e)
        {
            try
            {
                string ownertext = Owner.Text;

                // IndexOf returns the position of the first dash of "--", and adding 1 keeps the
                // text from the second dash onward. If "--" is missing, -1 + 1 = 0, so the whole
                // title is searched instead.
                string afterDash = ownertext.Substring(ownertext.IndexOf("--") + 1);

                // Takes the first run of digits, a dash, then more digits. For a tail of "- 5-6
                // x", session becomes "5-6"; with no match, session is the empty string.
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match r = regex.Match(afterDash);
                session = r.Value;

                // Lazy capture of the text between the first "->" and the next "-@-", then
                // trimmed. A title containing "-> ABC -@-" gives firm "ABC"; with no match, firm
                // is empty.
                string pattern = @"->(.*?)-@-";
                Match firmMatch = Regex.Match(ownertext, pattern);
                firm = firmMatch.Groups[1].Value.Trim();

                mname = Environment.MachineName;

                //POSCODE
                string poscode = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                // Fill opens and closes the closed connection by itself, so no explicit Open is
                // needed around these adapter calls.
                da = new SqlDataAdapter(poscode, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // With no POS rows the combo stays empty, and cmbPOS.Text is then the empty string
                // that SERIES and REFERENCE NO. pass as @POS_Code.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                   cmbPOS.DataSource=ds.Tables["APOS_SaleInfo"];
                   cmbPOS.DisplayMember = "POS_Code";
                   cmbPOS.SelectedIndex=0;
                }

                //Location
                string bsloc = "select Location from APOS_DefaultLocation";
                da = new SqlDataAdapter(bsloc, con);              
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    cmbLOCATION.DataSource = ds.Tables["APOS_DefaultLocation"];
                    cmbLOCATION.DisplayMember = "Location";
                    cmbLOCATION.SelectedIndex = 0;
                }              

                txtQuery.Focus();

                // Same binding as CAGRIDBIND's create branch. The radio starts checked from the
                // designer before its handler is attached, so CheckedChanged does not fire at
                // start-up and this block does the first bind.
                if (rbtnCQUERY.Checked)
                {
                    string cagridquery1 = "select CAQuery,CADate,CAStatus from AUTO_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cagridquery1, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "C");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // Only the designer's four columns are kept. The first three are mapped by
                        // DataPropertyName to the result columns, and the fourth, the RUN check
                        // box, stays unbound, so its ticks live only in the grid and are lost on
                        // each rebind.
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        // An empty result clears the grid instead of leaving the previous type's
                        // rows on display.
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
                }
                // Placed last in the try, so any failure above leaves iconn unset.
                ITEMCONN();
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

        //Load CAQuery Datagridview Data
        private void CAGRIDBIND()
        {
            try
            {
                if (rbtnCQUERY.Checked)
                {
                    string cagridquery1 = "select CAQuery,CADate,CAStatus from AUTO_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cagridquery1, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "C");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
                }
                else
                {
                    string cagridquery2 = "select CAQuery,CADate,CAStatus from AUTO_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cagridquery2, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "A");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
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

        //SERVER CONNECTION
        private void ITEMCONN()
        {
            try
            {
                string servername = "";
                string databasename = "";
                string userid = "";
                string password = "";
                
                string SSQL = "select ServerNameldb,dbnameldb,uidldb,pwdldb,PORT,CODEPAGE from LOCAL_DB where mnameldb=@mnameldb and ServerId=@ServerId";
                da = new SqlDataAdapter(SSQL, con);
                da.SelectCommand.Parameters.AddWithValue("@mnameldb", mname);
                da.SelectCommand.Parameters.AddWithValue("@ServerId", "2");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    servername = ds.Tables[0].Rows[0]["ServerNameldb"].ToString();
                    databasename = ds.Tables[0].Rows[0]["dbnameldb"].ToString();
                    userid = ds.Tables[0].Rows[0]["uidldb"].ToString();
                    password = (POS.CLASS.EDLConn.Decrypt(ds.Tables[0].Rows[0]["pwdldb"].ToString()));
                    string PORT = ds.Tables[0].Rows[0]["PORT"].ToString();
                    string CODEPAGE = ds.Tables[0].Rows[0]["CODEPAGE"].ToString();
                }

                iconn = new SqlConnection("Server='" + servername + "';database='" + databasename + "';uid='" + userid + "';pwd='" + password + "'");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Upserts the trimmed query text under the current type. An existing row with the same
        /// text and type only gets its type rewritten; a new row starts with CAStatus "0" and
        /// today's date with the time stripped.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input counts as empty: the tooltip is shown and nothing touches
                // the database.
                if (string.IsNullOrEmpty(txtQuery.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("QUERY SHOULDN'T EMPTY", txtQuery);
                    txtQuery.Focus();
                }
                else
                {
                    if (rbtnCQUERY.Checked)
                    {
                        con.Open();
                        string casavequery1 = "select * from AUTO_CAQUERY where CAQuery=@CAQuery and CAType=@CAType";
                        cmd = new SqlCommand(casavequery1, con);
                        cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                        cmd.Parameters.AddWithValue("@CAType", "C");
                        readCAQuery = cmd.ExecuteReader();
                        // The flag is captured before the connection closes, because closing also
                        // closes the open reader.
                        bool existenceqq = ((readCAQuery != null) && (readCAQuery.HasRows));
                        con.Close();

                        if (existenceqq == true)
                        {
                            // This update matches on the text alone, so every row holding this
                            // text is set to type C, whichever type it had before.
                            string casavequery2 = "update AUTO_CAQUERY set CAType=@CAType where CAQuery=@CAQuery";
                            cmd = new SqlCommand(casavequery2, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "C");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY UPDATED SUCCESSFULLY");
                            CAGRIDBIND();
                            // Rebind before clearing the text box so the grid already shows the
                            // saved row.
                            GETRESET();
                        }
                        else
                        {
                            string casavequery3 = "insert into AUTO_CAQUERY(CAQuery,CAType,CAStatus,CADate)values(@CAQuery,@CAType,@CAStatus,@CADate)";
                            cmd = new SqlCommand(casavequery3, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "C");
                            cmd.Parameters.AddWithValue("@CAStatus", "0");
                            cmd.Parameters.AddWithValue("@CADate", System.DateTime.Now.Date);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY SAVED SUCCESSFULLY");
                            CAGRIDBIND();
                            GETRESET();
                        }
                    }
                    else
                    {
                        con.Open();
                        string casavequery1 = "select * from AUTO_CAQUERY where CAQuery=@CAQuery and CAType=@CAType";
                        cmd = new SqlCommand(casavequery1, con);
                        cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                        cmd.Parameters.AddWithValue("@CAType", "A");
                        readCAQuery = cmd.ExecuteReader();
                        bool existenceqq = ((readCAQuery != null) && (readCAQuery.HasRows));
                        con.Close();

                        if (existenceqq == true)
                        {
                            // As in the create branch, the update matches on the text alone and
                            // sets type A on every row with this text.
                            string casavequery3 = "update AUTO_CAQUERY set CAType=@CAType where CAQuery=@CAQuery";
                            cmd = new SqlCommand(casavequery3, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "A");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY UPDATED SUCCESSFULLY");
                            CAGRIDBIND();
                            GETRESET();
                        }
                        else
                        {
                            string casavequery2 = "insert into AUTO_CAQUERY(CAQuery,CAType,CAStatus,CADate)values(@CAQuery,@CAType,@CAStatus,@CADate)";
                            cmd = new SqlCommand(casavequery2, con);
                            cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                            cmd.Parameters.AddWithValue("@CAType", "A");
                            cmd.Parameters.AddWithValue("@CAStatus", "0");
                            cmd.Parameters.AddWithValue("@CADate", System.DateTime.Now.Date);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("QUERY SAVED SUCCESSFULLY");
                            CAGRIDBIND();
                            GETRESET();
                        }
                    }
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

        /// <summary>
        /// Deletes by exact trimmed text alone, so rows of both types holding that text are
        /// removed. Text with no match only gets a "QUERY NOT FOUND" tooltip.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtQuery.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("QUERY SHOULDN'T EMPTY", txtQuery);
                    txtQuery.Focus();
                }
                else
                {
                    con.Open();
                    string casavequery1 = "select * from AUTO_CAQUERY where CAQuery=@CAQuery";
                    cmd = new SqlCommand(casavequery1, con);
                    cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                    readCAQuery = cmd.ExecuteReader();
                    bool existenceqq = ((readCAQuery != null) && (readCAQuery.HasRows));
                    con.Close();

                    if (existenceqq == true)
                    {
                        string casavequery2 = "delete from AUTO_CAQUERY where CAQuery=@CAQuery";
                        cmd = new SqlCommand(casavequery2, con);
                        cmd.Parameters.AddWithValue("@CAQuery", txtQuery.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("QUERY DELETED SUCCESSFULLY");
                        CAGRIDBIND();
                        GETRESET();
                    }
                    else
                    {
                        tooltip.ToolTipTitle = "WRONG INPUT";
                        tooltip.Show("QUERY NOT FOUND", txtQuery);
                        txtQuery.Focus();
                    }   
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

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            { Close(); }  
        }

        /// <summary>
        /// Runs, in grid order, each row whose RUN box is ticked, executing the row's query text as
        /// a command on con. Each row is then marked CAStatus '1' and unticked. If a command
        /// throws, the loop stops in the catch: rows before it stay run and marked, and later
        /// ticked rows are left untouched.
        /// </summary>
        private void btnRUN_Click(object sender, EventArgs e)
        {
            try
            {
                for (int g = 0; g < dgvCAQUERY.Rows.Count; g++)
                {
                    // Convert.ToBoolean turns a null cell, meaning a box never ticked, into false.
                    // AllowUserToAddRows is false, so no blank new-row line is looped over.
                    if (Convert.ToBoolean(dgvCAQUERY.Rows[g].Cells[3].Value))
                    {
                        cmdcagridquery = new SqlCommand(dgvCAQUERY.Rows[g].Cells[0].Value.ToString(), con);
                        con.Open();
                        cmdcagridquery.ExecuteNonQuery();
                        con.Close();
                        cmdcagridquery.Parameters.Clear();

                        // The status update matches on the text alone, so every row with this
                        // text, of either type, is marked as run.
                        string cabq = "update AUTO_CAQuery set CAStatus='1' where CAQuery=@CAQuery";
                        cmd = new SqlCommand(cabq, con);
                        cmd.Parameters.AddWithValue("@CAQuery", dgvCAQUERY.Rows[g].Cells[0].Value.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        cmd.Parameters.Clear();
                        // Unticking keeps a second RUN click from executing the same row again,
                        // although the grid is not rebound, so the STATUS column still shows the
                        // old value until REFRESH.
                        dgvCAQUERY.Rows[g].Cells[3].Value = false;
                    }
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

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            { Close(); }   
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            txtQuery.Text = "";
            txtQuery.Focus();
        }

        private void GETRESET()
        {
            txtQuery.Text = "";
            txtQuery.Focus();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control does.
        /// </summary>
        private void CREATEALTERQUERY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key stops Enter from reaching the control, so it only moves
                // focus to the next control in tab order.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult ld = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (ld == DialogResult.OK)
                { Close(); }
                if (ld == DialogResult.Cancel)
                    return;
            }

            if (e.KeyCode == Keys.F1)
            {
                // If the radio is already checked, CheckedChanged does not fire, so the explicit
                // CAGRIDBIND is what refreshes the grid. When it does fire, the grid is simply
                // bound twice.
                rbtnCQUERY.Checked = true;
                CAGRIDBIND();
                GETRESET();
            }

            if (e.KeyCode == Keys.F2)
            {
                rbtnAQUERY.Checked = true;
                CAGRIDBIND();
                GETRESET();
            }
        }       

        /// <summary>
        /// CheckedChanged fires on both the radio being cleared and the other being set, so the
        /// Checked test lets only the newly selected radio rebind.
        /// </summary>
        private void rbtnCQUERY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnCQUERY.Checked)
                {
                    string cagridquery1 = "select CAQuery,CADate,CAStatus from AUTO_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cagridquery1, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "C");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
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

        private void btnSERIES_Click(object sender, EventArgs e)
        {
            try
            {               
                string insertservercaquery1 = "select CAQuery from AUTO_CAQuery where QueryType=@QueryType";
                daSERVER = new SqlDataAdapter(insertservercaquery1, iconn);
                daSERVER.SelectCommand.Parameters.AddWithValue("@QueryType", "Series");
                dtSERVER = new DataTable();
                daSERVER.Fill(dtSERVER);
                if (dtSERVER.Rows.Count > 0)
                {
                    foreach (DataRow prow in dtSERVER.AsEnumerable())
                    {
                        string insertservercaquery2 = prow["CAQuery"].ToString();
                        cmd = new SqlCommand(insertservercaquery2, con);
                        // Parameters are added per row because each row gets a fresh SqlCommand.
                        cmd.Parameters.AddWithValue("@POS_Code",cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }

                MessageBox.Show("CA QUERY FINISHED SUCCESSFULLY");
            }
            catch(SqlException ex)
            {
                // Unlike most handlers, these catches show ex.ToString(), which includes the stack
                // trace, not just the message.
                MessageBox.Show(ex.ToString());
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close(); 
            }                          
        }    

        private void btnREFERENCENO_Click(object sender, EventArgs e)
        {
            try
            {

                if (rbtnPOS.Checked)
                {
                    string insertservercaquery1 = "select CAQuery from AUTO_CAQuery where QueryType=@QueryType";
                    daSERVER = new SqlDataAdapter(insertservercaquery1, iconn);
                    daSERVER.SelectCommand.Parameters.AddWithValue("@QueryType", "Reference No POS");
                    dtSERVER = new DataTable();
                    daSERVER.Fill(dtSERVER);
                    if (dtSERVER.Rows.Count > 0)
                    {
                        foreach (DataRow prow in dtSERVER.AsEnumerable())
                        {
                            string insertservercaquery2 = prow["CAQuery"].ToString();
                            cmd = new SqlCommand(insertservercaquery2, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                // A separate if rather than an else, though the two radios share a group, so at
                // most one of the two branches runs.
                if(rbtnLOCATION.Checked)
                {
                    string insertservercaquery1 = "select CAQuery from AUTO_CAQuery where QueryType=@QueryType";
                    daSERVER = new SqlDataAdapter(insertservercaquery1, iconn);
                    daSERVER.SelectCommand.Parameters.AddWithValue("@QueryType", "Reference No Location");
                    dtSERVER = new DataTable();
                    daSERVER.Fill(dtSERVER);
                    if (dtSERVER.Rows.Count > 0)
                    {
                        foreach (DataRow prow in dtSERVER.AsEnumerable())
                        {
                            string insertservercaquery2 = prow["CAQuery"].ToString();
                            cmd = new SqlCommand(insertservercaquery2, con);
                            cmd.Parameters.AddWithValue("@Location", cmbLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                MessageBox.Show("CA QUERY FINISHED SUCCESSFULLY");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }  

        /// <summary>
        /// Mirror of rbtnCQUERY_CheckedChanged for type "A"; it binds only when its own radio has
        /// become checked.
        /// </summary>
        private void rbtnAQUERY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnAQUERY.Checked)
                {
                    string cagridquery1 = "select CAQuery,CADate,CAStatus from AUTO_CAQUERY where CAType=@CAType order by CADate DESC";
                    da = new SqlDataAdapter(cagridquery1, con);
                    da.SelectCommand.Parameters.AddWithValue("@CAType", "A");
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvCAQUERY.AutoGenerateColumns = false;
                        dgvCAQUERY.Columns[0].Name = "CAQuery";
                        dgvCAQUERY.Columns[0].DataPropertyName = "CAQuery";
                        dgvCAQUERY.Columns[1].Name = "CADate";
                        dgvCAQUERY.Columns[1].DataPropertyName = "CADate";
                        dgvCAQUERY.Columns[2].Name = "CAStatus";
                        dgvCAQUERY.Columns[2].DataPropertyName = "CAStatus";
                        dgvCAQUERY.DataSource = dt;
                        dgvCAQUERY.ClearSelection();
                    }
                    else
                    {
                        dgvCAQUERY.DataSource = null;
                        dgvCAQUERY.ClearSelection();
                    }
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

        private void txtQuery_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke in the box hides the empty or not-found tooltip that SAVE, DELETE or
            // RUN TEXT QUERY may have shown.
            tooltip.Hide(txtQuery);
        }

        private void btnGREFRESH_Click(object sender, EventArgs e)
        {
            CAGRIDBIND();
        }

        /// <summary>
        /// Copies server rows of QueryType "AutoPart" dated within the picker range into the local
        /// table, skipping any text and type pair already present locally. Copied rows keep the
        /// server's status and date. When the server returns nothing, no message appears and the
        /// grid is not rebound.
        /// </summary>
        private void btnIMPORT_Click(object sender, EventArgs e)
        {
            try
            {
                string importservercaquery1 = "select CAQuery,CAType,CAStatus,CADate from AUTO_CAQuery where CADate between @FCADate and @TCADate and QueryType=@QueryType";
                daSERVER = new SqlDataAdapter(importservercaquery1, iconn);
                // The pickers' text is in "dd MMMM yyyy" form, so parsing it gives midnight of
                // each chosen day, and BETWEEN includes both bounds.
                daSERVER.SelectCommand.Parameters.AddWithValue("@FCADate", Convert.ToDateTime(dateFCA.Text));
                daSERVER.SelectCommand.Parameters.AddWithValue("@TCADate", Convert.ToDateTime(dateTCA.Text));
                daSERVER.SelectCommand.Parameters.AddWithValue("@QueryType", "AutoPart");
                dtSERVER = new DataTable();
                daSERVER.Fill(dtSERVER);
                if (dtSERVER.Rows.Count > 0)
                {
                    foreach (DataRow prow in dtSERVER.AsEnumerable())
                    {
                        con.Open();
                        string importcaquery1 = "select CAQuery from AUTO_CAQuery where CAQuery=@CAQuery and CAType=@CAType";
                        cmd = new SqlCommand(importcaquery1, con);
                        cmd.Parameters.AddWithValue("@CAQuery", prow["CAQuery"].ToString());
                        cmd.Parameters.AddWithValue("@CAType", prow["CAType"].ToString());
                        readCAQuery = cmd.ExecuteReader();
                        bool flagimvalue = ((readCAQuery != null) && (readCAQuery.HasRows));
                        con.Close();

                        // Only missing pairs are inserted, so importing the same range twice adds
                        // nothing the second time.
                        if (flagimvalue == false)
                        {
                            string importcaquery2 = "insert into AUTO_CAQuery(CAQuery,CAType,CAStatus,CADate)values(@CAQuery,@CAType,@CAStatus,@CADate)";
                            cmd = new SqlCommand(importcaquery2, con);
                            cmd.Parameters.AddWithValue("@CAQuery", prow["CAQuery"].ToString());
                            cmd.Parameters.AddWithValue("@CAType", prow["CAType"].ToString());
                            cmd.Parameters.AddWithValue("@CAStatus", prow["CAStatus"].ToString());
                            // The server date is round-tripped through its string form and parsed
                            // again with the current culture.
                            cmd.Parameters.AddWithValue("@CADate", Convert.ToDateTime(prow["CADate"].ToString()));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    MessageBox.Show("CA QUERY IMPORT SUCCESSFULLY");
                    CAGRIDBIND();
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

        /// <summary>
        /// A row-header click copies that row's query text into the box, ready for SAVE, DELETE or
        /// RUN TEXT QUERY. The text is taken from e.RowIndex, while index comes from the current
        /// cell.
        /// </summary>
        private void dgvCAQUERY_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            index = -1;
            index = this.dgvCAQUERY.CurrentCell.RowIndex;
            txtQuery.Text = Convert.ToString(dgvCAQUERY[0, e.RowIndex].Value);
            txtQuery.Focus();
        }

        /// <summary>
        /// Executes whatever is typed in the box directly on con, without saving it to AUTO_CAQUERY
        /// or touching any status.
        /// </summary>
        private void btnRTQUERY_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtQuery.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("QUERY SHOULDN'T EMPTY", txtQuery);
                    txtQuery.Focus();
                }
                else
                {
                    cmdtxtquery = new SqlCommand(txtQuery.Text.Trim(), con);
                    con.Open();
                    cmdtxtquery.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("QUERY EXECUTE SUCCESSFULLY");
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
    }
}
