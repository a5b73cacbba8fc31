/*
 * Looks up a customer card by mobile number or card identifier and switches its AD value between
 * "1" and "0" in APOS_Customer. On load it reads a session and firm from the owner form's caption,
 * builds its own SqlConnection from the DataLAccess connection string, and fills autocomplete
 * suggestions for the three text boxes. Typing a mobile number or card fills in the other two
 * boxes, and the clearing flag keeps the two lookup handlers from wiping each other's input.
 * Activate and Deactivate read the card's current AD value first and update it only when it
 * differs. Every handler shares the one connection field and closes it in its finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
 
namespace POS
{
    public partial class ADCARD : Form
    {
        /// <summary>
        /// Replaced in ADCARD_Load by a connection made from the DataLAccess connection string.
        /// SqlDataAdapter.Fill opens and closes a closed connection by itself, so only
        /// ExecuteNonQuery needs an explicit Open.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The adapter, command, data set and table are shared scratch fields that each query
        /// overwrites.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Taken from the owner's caption in ADCARD_Load.
        /// </summary>
        String firm;
        String session;
        DataLAccess dlac = new DataLAccess();
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// True only while a TextChanged handler blanks the other lookup box, so that box's own
        /// handler returns at once.
        /// </summary>
        private bool clearing;
 
        public ADCARD()
        {
            InitializeComponent();
        }
 
        private void ADCARD_Load(object sender, EventArgs e)
        {
            try {
                // If the form is shown without an Owner, this throws, the general catch swallows
                // it, and no suggestions are loaded.
                String caption = Owner.Text;
 
                // IndexOf gives -1 when "--" is absent, so the substring starts at 0 and is the
                // whole caption. For "Main--12-34" the match is at 4, giving "-12-34".
                string afterDash = caption.Substring(caption.IndexOf("--") + 1);
 
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                // The first digits-dash-digits run is taken as the session, "12-34" in the example
                // above.
                System.Text.RegularExpressions.Match sessionMatch = reg.Match(afterDash);
                session = sessionMatch.Value;
 
                // The lazy group captures everything between "->" and the first "-@-". For "x->
                // Shop A -@-y", firm is "Shop A" after Trim.
                string pattern = @"->(.*?)-@-";
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(caption, pattern);
                firm = m.Groups[1].Value.Trim();
 
                dlac.CreateConnection();
 
                // The form uses its own connection object and shares only the connection string.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
 
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                String query = "select Cust_Name from APOS_Customer";
                da = new SqlDataAdapter(query, con);
                dt = new DataTable();
                da.Fill(dt);
                // Each row's first column is added as text, so a null column adds an empty
                // suggestion.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    source.Add(dt.Rows[i][0].ToString());
                }
 
                // Suggest shows a dropdown list without completing the typed text in place.
                this.txtCUSTNAME.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.txtCUSTNAME.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtCUSTNAME.AutoCompleteCustomSource = source;
 
                AutoCompleteStringCollection source1 = new AutoCompleteStringCollection();
                String query1 = "select Cust_Identifier from APOS_Customer";
                da = new SqlDataAdapter(query1, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    source1.Add(dt.Rows[i][0].ToString());
                }
 
                this.txtCARD.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.txtCARD.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtCARD.AutoCompleteCustomSource = source1;
 
                AutoCompleteStringCollection source2 = new AutoCompleteStringCollection();
                String query2 = "select Cust_MobileNo from APOS_Customer";
                da = new SqlDataAdapter(query2, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    source2.Add(dt.Rows[i][0].ToString());
                }
 
                this.txtCONTACT.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.txtCONTACT.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtCONTACT.AutoCompleteCustomSource = source2;
            }
            catch (SqlException ez)
            {
                // The exception is discarded, so a failed load shows no message and leaves the
                // boxes without suggestions.
                ez.ToString();
                
            }
            catch (Exception ex)
            {
                ex.ToString();
                
            }
            finally
            {
                // Fill has already closed the connection, and Close on a closed connection does
                // nothing.
                con.Close();
            }
        }
 
        /// <summary>
        /// Looks up AD for the trimmed card text and sets it to '1' only when the first matching
        /// row does not already hold "1".
        /// </summary>
        private void btnACTIVATE_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "select AD from APOS_Customer where " +
                    "Cust_Identifier=@Cust_Identifier";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtCARD.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");
 
                if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
 
                    // AD is compared as text, so any value other than "1", including null, leads
                    // to the update.
                    if (ds.Tables["APOS_Customer"].Rows[0]["AD"].ToString() == "1")
                    {
                        MessageBox.Show("CARD ALREADY ACTIVATED");
                        this.txtCONTACT.Focus();
                    }
                    else
                    {
                        // The update changes every row with this identifier, not just the first
                        // row read above.
                        string query1 = "update APOS_Customer set AD='1' where Cust_Identifier=@Cust_Identifier";
                        cmd = new SqlCommand(query1, con);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtCARD.Text.Trim());
                        // The connection is opened just for the update and closed right after. The
                        // finally block closes it again if the update throws.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("CARD SUCCESSFULLY ACTIVATED");
                        // Blanking the boxes raises their TextChanged handlers, which then look up
                        // the empty text.
                        this.txtCARD.Text = "";
                        this.txtCONTACT.Text = "";
                        this.txtCUSTNAME.Text = "";
                        this.txtCONTACT.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("CUSTOMER/CARD NOT FOUND");
                    this.txtCONTACT.Focus();
                }
            }
            catch (SqlException ez)
            {
                MessageBox.Show(ez.Message);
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
 
        /// <summary>
        /// Works like the Activate handler in reverse: it writes '0' only when the first row's AD
        /// is not already "0".
        /// </summary>
        private void btnDEACTIVATE_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "select AD from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtCARD.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");
                if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    // Any value other than "0", including null, is treated as active and gets
                    // deactivated.
                    if (ds.Tables["APOS_Customer"].Rows[0]["AD"].ToString() == "0")
                    {
                        MessageBox.Show("CARD ALREADY DEACTIVATED");
                        this.txtCONTACT.Focus();
                    }
                    else
                    {
                        string query1 = "update APOS_Customer set AD='0' where Cust_Identifier=@Cust_Identifier";
                        cmd = new SqlCommand(query1, con);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtCARD.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("CARD SUCCESSFULLY DEACTIVATED");
                        this.txtCARD.Text = "";
                        this.txtCONTACT.Text = "";
                        this.txtCUSTNAME.Text = "";
                        this.txtCONTACT.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("CUSTOMER/CARD NOT FOUND");
                    this.txtCONTACT.Focus();
                }
            }
            catch (SqlException ez)
            {
                MessageBox.Show(ez.Message);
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
 
        /// <summary>
        /// Does the same reset as the toolbar's New button. The two must be changed together.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            this.txtCUSTNAME.Text = "";
            this.txtCONTACT.Text = "";
            this.txtCARD.Text = "";
            this.txtCONTACT.Focus();
        }
 
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
 
        /// <summary>
        /// Runs a query on every change of the mobile box, including each keystroke.
        /// </summary>
        private void txtCONTACT_TextChanged(object sender, EventArgs e)
        {
            if (clearing) return;
            try
            {
                String query = "select Cust_Name,Cust_Identifier from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtCONTACT.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");
 
                if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    // This assignment is not guarded, so it raises txtCARD_TextChanged. That
                    // handler looks the card up again and writes the mobile number and name back.
                    this.txtCARD.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    this.txtCUSTNAME.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                }
                else
                {
                    // Without the flag, the card handler would find no row for the empty card and
                    // blank txtCONTACT while the user is still typing in it.
                    clearing = true;
                    this.txtCARD.Text = "";
                    clearing = false;
                    // txtCUSTNAME has no TextChanged handler, so it needs no guard.
                    this.txtCUSTNAME.Text = "";
                }
            }
            catch (SqlException ez)
            {
                // Lookup errors are discarded silently and the boxes keep their current text.
                ez.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
 
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            this.txtCUSTNAME.Text = "";
            this.txtCONTACT.Text = "";
            this.txtCARD.Text = "";
            this.txtCONTACT.Focus();
        }
 
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
 
        /// <summary>
        /// KeyPreview is set on the form, so it sees Return and Escape before the focused control.
        /// </summary>
        private void ADCARD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops the focused control from also handling Return.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops, including nested ones, and wraps from the last
                // control back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
 
            if(e.KeyCode==Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
 
        /// <summary>
        /// The mirror of txtCONTACT_TextChanged: it looks up by card identifier and fills the
        /// mobile number and name.
        /// </summary>
        private void txtCARD_TextChanged(object sender, EventArgs e)
        {
            if (clearing) return;
            try
            {
                String query = "select Cust_Name,Cust_MobileNo from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtCARD.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");
 
                if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    this.txtCONTACT.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    this.txtCUSTNAME.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                }
                else
                {
                    // The flag stops txtCONTACT_TextChanged from looking up the empty mobile
                    // number and blanking the card being typed.
                    clearing = true;
                    this.txtCONTACT.Text = "";
                    clearing = false;
                    this.txtCUSTNAME.Text = "";
                }
            }
            catch (SqlException ez)
            {
                ez.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
    }
}
